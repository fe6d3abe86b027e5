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
            // The single-log presenter looks its highlighted value type up by a key of its own (43374):
            // the hydrostatic pressure, whose band shows the static pressure nodes as annotations (the
            // highlight permissions show that annotations key's header). Indexed under that key so the
            // lookup resolves under placeholder texts too.
            DRARENEX.GJHIBADBKCKMNJHCACHHIOFFINHEKNJMMIIN.KeyAliases[EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(43374)] = typeof(HydrostaticValueTypes.HydrostaticPressureValueType);
        }
    }
}
