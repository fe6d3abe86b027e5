using LogStitcher.Views;
using Microsoft.Practices.Unity;

namespace IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM
{
    /// <summary>
    /// Tools > Merge Logs: opens the stitch window from the viewer's own container.
    /// </summary>
    public static class JNOKIBHJAPLHBLNMPEFHOOGBBNBDEPDKALGI
    {
        public static void EOGPGFJLJNOAAPLFDOGLANNEDLKHAHAINBCD()
        {
            GARRARIX.Program.GetContainer().Resolve<ILogStitcherPresenter>().Show();
        }
    }
}
