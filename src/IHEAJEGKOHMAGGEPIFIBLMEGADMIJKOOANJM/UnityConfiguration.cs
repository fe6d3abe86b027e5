using LogStitcher.Files;
using LogStitcher.Presenters;
using LogStitcher.Readers;
using LogStitcher.Views;
using Microsoft.Practices.Unity;

namespace IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM
{
    /// <summary>
    /// The stitch tool's parts: the presenter that Program.Main and Tools > Merge Logs show, its
    /// window, and the writer the stitcher gets new for each stitch.
    /// </summary>
    public static class UnityConfiguration
    {
        [Fennoro.Misc.Unity.UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<ILogStitcherPresenter, FileGenerateLog>();
            container.RegisterType<IDepthLogFile, KPGPBOFKCKCHGCLBJEPCFCMJMHCNOEHIGNEB>();
            container.RegisterType<ILogStitcher, StitchingFile>();
        }
    }
}
