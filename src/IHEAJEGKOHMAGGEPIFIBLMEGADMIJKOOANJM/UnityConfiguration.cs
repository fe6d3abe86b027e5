using LogStitcher.Files;
using LogStitcher.Presenters;
using LogStitcher.Views;
using Microsoft.Practices.Unity;

namespace IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM
{
    /// <summary>
    /// The stitch tool's parts: the presenter that Program.Main and Tools > Merge Logs show, and
    /// its window (the engine's writer is registered beside LogStitcher's composition).
    /// </summary>
    public static class UnityConfiguration
    {
        [Fennoro.Misc.Unity.UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<ILogStitcherPresenter, FileGenerateLog>();
            container.RegisterType<IDepthLogFile, KPGPBOFKCKCHGCLBJEPCFCMJMHCNOEHIGNEB>();
        }
    }
}
