using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace GARRARIX
{
    /// <summary>
    /// The graph-image print/export views and the page plotters they hand to the export host:
    /// log (HPT dissipation) image, HPT SWL image, graph image.
    /// </summary>
    public static class PrintUnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<ILogPrintDialog, EIIHDPOOPDIHAMDDGEAOFPBONOKNALIDKHKG>()
                     .RegisterType<ILogPrintView, GMOJNKEKAJPHFIIHDPJJIOCKPLOMGDKKBHCC>()
                     .RegisterType<FIJEKPKEECEOOFFOABHKEGONHKFIFMHJJBJD, IFFMMNNPCKGLNAEDHFCADKKGEGJKDDPHEKJN>()
                     .RegisterType<IMultiLogPrintView, IMHONNGPCHBNHOBOJPKHCDLOEJEJJPLAFMAC>()
                     .RegisterType<IGraphPrintDialog, KCADEMJKDHAEEPMFHCLGCFLJKNBMPMHEILNJ>()
                     .RegisterType<IGraphPrintView, FPFPGENMOEOACPMAHBKJFNCGPLIDCDJKFGKF>();
        }
    }
}
