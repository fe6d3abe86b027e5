namespace Fennoro.Log.Graph
{
    /// <summary>
    /// Which stacked-graph view a default layout or plot style belongs to.
    /// </summary>
    public enum GraphView
    {
        SingleLog,
        Optical
    }
}
