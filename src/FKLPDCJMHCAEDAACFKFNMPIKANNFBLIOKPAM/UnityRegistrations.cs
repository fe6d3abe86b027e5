/*
 * Maps interfaces to the concrete classes a Unity container should build when each interface is
 * resolved. All mappings are added in one call to Configure, which keeps no state of its own.
 */
namespace FKLPDCJMHCAEDAACFKFNMPIKANNFBLIOKPAM {
    using System.Runtime.CompilerServices;
    using MELTALIO;
    using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
    using KFIEGHBOBGBFFBAJFPILFMMHCPNDCCJIGFDA;
    using OKCLGIHOBDPOFLFOAGDHEKNBLONOEOKKHMHD;
    using Fennoro.Components.Graphing;
    using Fennoro.Misc.Unity;
    using Microsoft.Practices.Unity;
    
    public static class UnityRegistrations {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [UnityConfigurer]
        public static void Configure(IUnityContainer container) {
            // Each RegisterType call returns the container, so the calls can chain in a single
            // statement.
            container.RegisterType<PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN, GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN>()
                .RegisterType<MFIODCFOIBANNMJDAFBCCPCFEGJGMABKLKEE, KHAFLGHBGBDJANHKFIOIKAMCGGLFHAFEMOLK>()
                .RegisterType<OLKLJOGGNEMMKLLEGEAPIKJFLPGKPODGEPLM, AOHPDCDGIJFMOEACGEACKHGNENPPFJOGDLEC>()
                .RegisterType<MELTALIO.ILineAttachment, GraphLineProperties>()
                .RegisterFactory<MELTALIO.ILineAttachment, IGraphLine>(c => gl => new GraphLineProperties(gl))
                .RegisterType<IOJKBPENMDJPCJMPCCKOCKEPCCIDACCMJAIE, AHLPCIAMHOGLFGHGEJPJFJKACHGCFMFPCPCE>()
                .RegisterType<GraphLayouts.IStackedLineGraphSettings, GraphLayouts.StackedLineGraphSettings>()
                .RegisterType<GraphLayouts.ILineGraphSettings, GraphLayouts.LineGraphSettings>();
            container.RegisterType<FKENJDNGPCHCDGAPDOOFEIKMNBMDADAMHBPA, EFNLGAGMBEAHINGLKELBGAGLLKEDNLLNAFAO>();
        }
    }
}
