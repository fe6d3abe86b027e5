using Fennoro.Apps.DisplayLog.Log;

namespace Fennoro.Apps.DisplayLog.Commands
{
    /// <summary>
    /// File > Export Graph of the MIP response window for the pre or the post response graph:
    /// the main window's export command (an image of the graph), pointed at that panel of the
    /// pre/post view. It is enabled only while the pre/post view is active and the panel shows
    /// its graph.
    /// </summary>
    public class ExportResponseGraphCommand : EVDENIA.FNHFHOOCBPGEMLFBADIIOIEAJEEHCIPOMJMH<IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK>
    {
        private ResponseTestTime testTime;

        public ExportResponseGraphCommand(EVDENIA.EMMHDDFLMKAOPIELKNGNEMCDEKNMNBKIEIFN dialog)
            : base(dialog)
        {
        }

        /// <summary>
        /// Chooses which panel's graph this command exports.
        /// </summary>
        public ExportResponseGraphCommand Initialize(ResponseTestTime testTime)
        {
            this.testTime = testTime;
            return this;
        }

        public override string Caption
        {
            get { return testTime == ResponseTestTime.Pre ? Resources.Strings.PreLog : Resources.Strings.PostLog; }
        }

        /// <summary>
        /// Takes the window's active presenter: the pre/post view's panel of this command's test
        /// time, or nothing when another view is active.
        /// </summary>
        public void UpdatePresenter(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            GARRARIX.IMipResponsePresenter responsePresenter = presenter as GARRARIX.IMipResponsePresenter;
            ActivePresenter = responsePresenter == null ? null : testTime == ResponseTestTime.Pre ? responsePresenter.PreLogPresenter : responsePresenter.PostLogPresenter;
            // The switch has just hidden the other view, and a graph hidden with its view may not
            // report it (Mono raises no VisibleChanged for it), so the state is announced anew.
            OnCanExecuteChanged();
        }
    }
}
