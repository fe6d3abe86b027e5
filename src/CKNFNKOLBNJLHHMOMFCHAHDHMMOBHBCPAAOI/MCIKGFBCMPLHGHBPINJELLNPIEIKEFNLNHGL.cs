namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// The typed command wrapper the container hands out for JOIOHLAF…&lt;T&gt;: the typed command
    /// adapter of LogGraph.Commands around a command the container creates.
    /// </summary>
    public class MCIKGFBCMPLHGHBPINJELLNPIEIKEFNLNHGL<T> : LogGraph.Commands.CommandAdapter<T> where T : class
    {
        public MCIKGFBCMPLHGHBPINJELLNPIEIKEFNLNHGL(T command)
            : base(command)
        {
        }
    }
}
