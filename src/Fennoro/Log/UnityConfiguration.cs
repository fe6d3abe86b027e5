using System;
using DRARENEX;
using Fennoro.Log.Util;
using Fennoro.Log.ValueConversion.Converters;
using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace Fennoro.Log
{
    /// <summary>
    /// Registers the log parts of Fennoro.Log: the unit system the graph export follows (the unit
    /// preferences), the export dialog's view, the multi-log MIP response graph, the MIP detector titles of the log value types, and
    /// the CPT area-corrected value types under their value-type keys (so that the value-type
    /// factory, a named resolve, finds them; the tension ratio finds the corrected tip and
    /// friction this way). The area corrections follow the cone's area-factor changes.
    /// </summary>
    public static class UnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container
                .RegisterType<Fennoro.Log.Data.Providers.Masked.IMaskedDataProvider>(new InjectionFactory(c => c.Resolve<EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>()))
                .RegisterType<ECUFlasher.Logger.IExportSizeView, Fennoro.Log.UI.TimeGraphExporterForm>()
                .RegisterType<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD, Fennoro.Log.Graphing.MLGraph>()
                .RegisterType<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.IValueTypeTitleProvider, DetectorColumnTitleProvider>()
                .RegisterType<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>("Tip", new InjectionFactory(c => new AreaCorrectedTip(
                    c.Resolve<Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ>>(), c.Resolve<DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>(), ConeAreaFactors(c))))
                .RegisterType<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>("Friction", new InjectionFactory(c => new AreaCorrectedFriction(
                    c.Resolve<DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>(), c.Resolve<Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ>>(), ConeAreaFactors(c))))
                .RegisterType<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>("Tension", new InjectionFactory(c => new AreaCorrectedTension(
                    c.Resolve<Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ>>(), ConeAreaFactors(c), c.Resolve<Func<string, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>>())));
        }

        private static IValueChangeSource ConeAreaFactors(IUnityContainer container)
        {
            return container.Resolve<AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.PFFMIPNHGGFLEJBAGPBKKAHIHJLGAMPDPAFB>();
        }
    }
}
