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
            container.RegisterType<PIBGHPFMAPBLFDNHPDNHFEMFLDGOOBDDGIID, EIIHDPOOPDIHAMDDGEAOFPBONOKNALIDKHKG>()
                     .RegisterType<FJHDIMCCNGMIGPMPNAMHAOGHJFLFHJLPCGKD, GMOJNKEKAJPHFIIHDPJJIOCKPLOMGDKKBHCC>()
                     .RegisterType<FIJEKPKEECEOOFFOABHKEGONHKFIFMHJJBJD, IFFMMNNPCKGLNAEDHFCADKKGEGJKDDPHEKJN>()
                     .RegisterType<FHPLKCFCEOKMGGHBNFIFEDIIJGNDGMFDCJDH, IMHONNGPCHBNHOBOJPKHCDLOEJEJJPLAFMAC>()
                     .RegisterType<FLAFCHGHIJLKDDFDOOJCPMANBADOFENIFBFH, KCADEMJKDHAEEPMFHCLGCFLJKNBMPMHEILNJ>()
                     .RegisterType<FLOAHGOANFENJLKABDDPNHDJLACAEBMFKKBG, FPFPGENMOEOACPMAHBKJFNCGPLIDCDJKFGKF>();
        }
    }
}
