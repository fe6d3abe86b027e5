/*
 * Resets the graph layout of one presenter to its default. For a single-log presenter that shows a
 * log graph, the log's graphs are reset. For an overlay presenter, the overlay graph is reset.
 * HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI binds the target through the base class and returns the
 * command for chaining.
 */
using System;

namespace EVDENIA
{
    /// <summary>
    /// Sets the graphs of the shown log (or the overlay) to the default layout.
    /// </summary>
    public class HMHNCPPKABGCIPNACPDIMMKFBBBIHCCJLJAK : PresenterLayoutCommand
    {
        public HMHNCPPKABGCIPNACPDIMMKFBBBIHCCJLJAK HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM(presenter);
            return this;
        }

        public override string Caption
        {
            get { return "Set graphs to the default layout"; }
        }

        protected override bool Serves(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            // Any other presenter, including a single-log one with no log graph that is not also
            // an overlay, leaves the command disabled.
            return LogGraphOf(presenter) != null || presenter is OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MEBNBPALKGKJLAGGNIDOBJGPJBANEDAPFPGJ;
        }

        protected override void Run(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH logGraph = LogGraphOf(presenter);
            // A log graph takes precedence: after it is reset, the method returns and the overlay
            // path is skipped.
            if (logGraph != null)
            {
                logGraph.SetSLDefaultGraphs();
                return;
            }
            // This point is reached only for presenters that Serves admitted without a log graph,
            // so the presenter is the overlay kind and the cast holds.
            OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MEBNBPALKGKJLAGGNIDOBJGPJBANEDAPFPGJ overlay = (OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MEBNBPALKGKJLAGGNIDOBJGPJBANEDAPFPGJ)presenter;
            // An overlay whose graph does not exist yet is left untouched.
            if (overlay.OverlayGraph != null)
            {
                overlay.OverlayGraph.SetDefaultGraphLayout();
            }
        }
    }
}
