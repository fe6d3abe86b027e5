using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// The print-options step of the print document (its page setup panel) and the footer
    /// controller of the options dialog.
    /// </summary>
    public static class PrintUnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<OFIFBPEAIKJCPEGMJHMEGCBAEHDKAMJEGLBO, PrintOptionsController>()
                     .RegisterType<HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB, FooterController>();
        }
    }
}
