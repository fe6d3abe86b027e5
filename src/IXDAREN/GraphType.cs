namespace IXDAREN
{
    /// <summary>
    /// The kind of graph chosen in the graph options dialog; value types are chosen only for a
    /// standard graph.
    /// </summary>
    public enum GraphType
    {
        Standard
    }
}
