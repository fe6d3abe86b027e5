/*
 * Registers the graph types with a Unity container in one fluent chain. RegisterSingleton mappings
 * share one instance per container, while RegisterType mappings, having no lifetime manager, yield
 * a new instance on each resolve. ILogStackedGraph gets a factory instead of a plain mapping,
 * because each graph must be bound to a log.
 */
using System.Linq.Expressions;
using DRARENEX;
using Microsoft.Practices.Unity;
using System.Runtime.CompilerServices;
using Fennoro.Misc.Unity;
using Fennoro.Log.Graph;


namespace CALLETO
{
    public static class GraphUnityConfiguration
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            // GraphSettingsChangeTracker is registered as transient, so each resolve gets its own
            // tracker with its own bindings and flag.
            container
                .RegisterSingleton<HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG,
                NJPBILGIMKFPGDDMBMIHNPHADODKLLNALCBJ>()
                .RegisterSingleton<DOOKMOBBAPBOKPNFJDCEIKFGMMOIBLNDOJKJ,
                HPDDGJAJEGODDCFEHPNBEBOLPOPFGFPBFGAJ>()
                .RegisterType<DKFPFBDIIHIPCBONBNKBKJGLJNICPFGPJOOA,
                LogGraphSeries>()
                .RegisterType<FLGKEOOPNGOJFFIDLJJILFPHGOHMGBMJAOOL,
                LogGraphing.AutoScalingDataProvider>()
                .RegisterType<CPLIBGHJAJPKHNJEIDHDGBKEFAONKILJOHBJ,
                CLJEPLPGFCCNPFGIHNAFDFJLENPHELEIFPCB>()
                .RegisterSingleton<KHPLAEMADBFIMOEAEMEIAKPBILFIOFMGOBHM,
                LineStyle>()
                .RegisterType<GKEGPMAAJMGLPNOJCJMBLJMBPDEOLKFHCIPJ,
                JEOFBDIOHMMMAIMFLJNFKMEFHKAEIEOHJHFJ>()
                .RegisterFactory<ILogStackedGraph, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG>(
                    c =>
                    {
                        // The factory returns a delegate; each call with a log resolves a fresh
                        // LogStackedGraph from the container c and returns the result of
                        // InitBaseLog(log).
                        return (log =>
                        {
                            return c
                                .Resolve<LogStackedGraph>()
                                .InitBaseLog(log);
                        });
                    })
                .RegisterSingleton<ISingleLogStackedGraphSettings,
                SingleLogStackedGraphSettings>()
                .RegisterSingleton<GMDLOEFMLNNEELIKBCEHEHPLFHLOEBMDEKGA,
                MCAGIMBDIOCMNMCJBGELDIFMBCEGCCODOOJD>()
                .RegisterType<IGraphPlotStyle, GraphPlotStyle>()
                .RegisterType<AMHHOABEFOCJLKFBMDFAJAIILEALAKFONMFF,
                GraphSettingsChangeTracker>();
        }
    }


}
