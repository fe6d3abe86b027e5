namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// The log-graph command the container hands out for NGCHJHIL…: the action that shows the
    /// current stacked log graph in its own window (Fennoro.Log.Viewer.WPF.Stacked.ShowStackedLogGraphAction).
    /// </summary>
    public class CEANDODBMBMOIEEGEHBNLBCGNPPMPKADCKJJ : Fennoro.Log.Viewer.WPF.Stacked.ShowStackedLogGraphAction
    {
        public CEANDODBMBMOIEEGEHBNLBCGNPPMPKADCKJJ(Fennoro.Log.Stacked.StackedLogViewWindow view, Fennoro.Log.Stacked.StackedLogViewWindowFactory windowFactory)
            : base(view, windowFactory)
        {
        }
    }
}
