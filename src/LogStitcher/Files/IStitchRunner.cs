namespace LogStitcher.Files
{
    /// <summary>
    /// Interface for runner
    /// </summary>
    public interface IStitchRunner
    {
        /// <summary>
        /// Runs the merge of the two logs.
        /// </summary>
        void Stitch();
    }
}
