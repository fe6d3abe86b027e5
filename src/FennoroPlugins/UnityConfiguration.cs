using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace FennoroPlugins
{
    /// <summary>
    /// Registers the SWL graph kinds (the SWL view and the SWL log read them) and the SWL column
    /// units they are built from; one provider for the whole program.
    /// </summary>
    public static class UnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container
                .RegisterType<IUnitRetriever, SwlUnitRetriever>()
                .RegisterType<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PGNMGFGNGADHIBJAHNBJDOJJMMLAOOLCOHCL, GraphTypeProvider>(new ContainerControlledLifetimeManager());
        }
    }
}
