using System.Collections.Generic;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The response graphs of the program (one collection per container): each MIP response graph
    /// registers itself once set up, and a change of one graph's annotations (peaks, baselines)
    /// redraws every registered graph.
    /// </summary>
    public class ResponseGraphCollection : BNGOKHBEGPBCPDHKGIECGAJMJECJPIKKHECA
    {
        private readonly List<LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> graphs = new List<LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ>();

        public void ILAMLJFDHFKLPMJBCCNDKLIFKDOEGCLDGMBD(LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ p0)
        {
            if (!graphs.Contains(p0))
            {
                graphs.Add(p0);
            }
        }

        public void PHAOMLLONIHGBMCMMLLGKHMNGIHLPAJCMBCK()
        {
            foreach (var graph in graphs)
            {
                graph.Graph?.Invalidate();
            }
        }
    }
}
