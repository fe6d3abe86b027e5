using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// Registers the presenters' services that join the build with the main window: the log file
    /// dialogs the open/add/import commands and the add-logs presenter take, and the hydrostatic key
    /// the single-log presenter's static-pressure command reads.
    /// </summary>
    public static class PresenterUnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO, OOGCKBJFNADAIAJGDLMKGNCHLCEHKCNGNPML>();
            DRARENEX.GJHIBADBKCKMNJHCACHHIOFFINHEKNJMMIIN.KeyAliases[DBEHGLDAIHDMIKLINOCKBAKFAKOGJANGDKOJ.HydrostaticKey] = typeof(HydrostaticValueTypes.HydrostaticPressureValueType);
        }
    }
}
