namespace EVDENIA
{
    /// <summary>
    /// Tools > MIP detectors for the log of the single-log view: the main window hands it the
    /// shown log graph.
    /// </summary>
    public class NGFFHPLLCNNDPPGHFOLFIFFJDCGJLOLJNAGB : ShowDetectorsCommand
    {
        public void HNLLNMIFDDAGOKHMEDIGNOLLLHHDIAKHDKMM(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH logGraph)
        {
            SetTarget(logGraph);
        }
    }
}
