using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// Maps this folder's interfaces to their classes; DepthPressurePointList resolves a fresh
    /// row for every new grid line.
    /// </summary>
    public static class UnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE, DepthPressurePoint>()
                     .RegisterType<EHDHBJOKEBLDBIOEHGGECCFJBKGEOMJCFELJ, DepthPressurePointList>()
                     .RegisterType<PGBJJMDEGOEOKCGPKKOOKEBFFCEFGLOIDAIJ, EELPMMOONKPJMNENNCBGACLHOBHNNFCLGCFN>()
                     .RegisterType<JJANKOPAKCGIDJAOHCHJPGPFKMLLBMENGIBC, PrintOptionsForm>()
                     .RegisterType<JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP, KNMGIDEDLGNEJMMPEKGNLJIBEPMJGMDIMEED>();
        }
    }
}
