using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// Maps the graph presenters' services to their classes.
    /// </summary>
    public static class UnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<CIEHDOAOENEHJFENJJDOJOMEFJAJMAFHBPLG, ErrorConsoleForm>()
                     .RegisterType<AGLJKGPCOFEPJMMPCDBCEIGOJNPPILAABHHE, ErrorConsolePresenter>()
                     .RegisterType<IXDAREN.BDEPHFNDGKOAPNPEPJAOKDJBFPCBEJJNDBIN, EmbeddedIconProvider>();
        }
    }
}
