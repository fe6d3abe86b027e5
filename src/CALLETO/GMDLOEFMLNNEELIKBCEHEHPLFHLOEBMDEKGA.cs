namespace CALLETO
{
    /// <summary>
    /// The custom plots of the log graphs (a shared graph service this namespace's configurer
    /// registers to MCAGIMBD…, one instance): the graph that draws a value type its own way, looked
    /// up by that value type (the readable LogStitcher.Graphing.ISeismicDataGraphRegistry).
    /// </summary>
    public interface GMDLOEFMLNNEELIKBCEHEHPLFHLOEBMDEKGA : LogStitcher.Graphing.ISeismicDataGraphRegistry
    {
    }
}
