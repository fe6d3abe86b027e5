namespace MELTALIO
{
    /// <summary>
    /// One graph of a stack under the name the log layers use; SingleLineGraph implements it.
    /// </summary>
    public interface DFLIGDNFDDPJIJMENDNFHFJEKIPIPGMJIBGA : IXYGraph
    {
    }
}
