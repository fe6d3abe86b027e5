namespace MELTALIO
{
    /// <summary>
    /// A graph line under the name the log and stitch layers use; the graph's line class implements it.
    /// </summary>
    public interface KPEJEJBMFFLKPJDPLAEGHCPMDJDNGCJEPNNG : IGraphLine
    {
    }
}
