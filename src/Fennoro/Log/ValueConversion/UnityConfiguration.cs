using Fennoro.Log.ValueConversion.Converters;
using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace Fennoro.Log.ValueConversion
{
    /// <summary>
    /// Registers the CPT area-corrected value types under their value-type keys, so that the
    /// value-type factory (a named resolve) finds them; the tension ratio finds the corrected tip
    /// and friction this way.
    /// </summary>
    public static class UnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container
                .RegisterType<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, AreaCorrectedTip>("Tip")
                .RegisterType<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, AreaCorrectedFriction>("Friction")
                .RegisterType<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, AreaCorrectedTension>("Tension");
        }
    }
}
