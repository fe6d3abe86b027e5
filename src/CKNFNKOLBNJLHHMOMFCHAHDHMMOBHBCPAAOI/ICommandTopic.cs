namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// Interface for topics that have associated commands.
    /// </summary>
    /// <typeparam name="T">
    /// The type of the command.
    /// </typeparam>
    public interface ICommandTopic<T> : ITopic
        where T : class
    {
        /// <summary>
        /// Sets the caption of the presenter display.
        /// </summary>
        /// <param name="caption">
        /// The new caption.
        /// </param>
        void SetCaption(string caption);

        /// <summary>
        /// Gets the command that the presenter's view is associated
        /// with.
        /// </summary>
        T Command { get; }
    }
}
