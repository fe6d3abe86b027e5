/*
 * Registers this module's services with a Unity container in one fluent chain. Most services
 * become shared singletons, and the RegisterType entries use Unity's default lifetime, which
 * builds a new instance on each resolve. Each factory registration passes a lambda that takes the
 * container and returns a one-argument function. The container is only used when that function is
 * called, so the services it needs are resolved then and not at registration time.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using Microsoft.Practices.Unity;
using Fennoro.Misc.Unity;
using Fennoro.Log.Data;
using DRARENEX;

namespace CHCHOGADDICLAKIGMOIEAAGEIBCMOEJNIOLG
{
    /// <summary>
    /// Static holder for the container setup; it keeps no state of its own.
    /// </summary>
    public static class KOAMKJCLECNLEJLIHPJFGIGBOADELOAOKPOM
    {
        /// <summary>
        /// Its only effect is on the container that is passed in. Each Register call returns the
        /// container, so the next call can follow in the same chain. The function that builds
        /// KLGFGLPGBLCGKKGDPKFIKNNKAGGJOHHBIMAD resolves a singleton on every call, so every object
        /// it builds shares that one instance. The name-based factory simply forwards the name to
        /// Resolve.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            // The region is read when this singleton is first resolved, not when Configure runs.
            // Metric regions give Metric and all others give English, and a later region change
            // does not reach the cached instance.
            container
                .RegisterSingleton<IUnitSettingsCore, UnitSettingsCore>()
                .RegisterSingleton<HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI>(c => c.Resolve<KOEPNDCMJKFHFJNMLLALOMGNLJDMPCOCDDPF>()
                    .HHKCPGCGEDONNNKFJLJFJGFFMKENLIFOBLHH(RegionInfo.CurrentRegion.IsMetric ? UnitSystem.Metric : UnitSystem.English))
                .RegisterSingleton<OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE, JOCEIAONJEIIOFPHMLHECKIGKAIIMKDCJMHJ>()
                .RegisterSingleton<EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH, PCNPINMKLLBKGGJELPEFICELLPKMNPBHJGHJ>()
                .RegisterSingleton<OEAEJDAPFEHFIHACLJFEFPBHADFKCNHHFFHN, FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH>()
                .RegisterType<AJGJNIEBCJGPFNCJBDAHABMDBOFNAJHCBGMA, EAEGBEEHONAIKKEBDFPMOFOJMMJCJGCEIJEF>()
                .RegisterSingleton<DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB, DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP>()
                .RegisterSingleton<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL, LAOHKPNLIEHEMOKPPEINNCIBJDDNKJGKHOLO>()
                .RegisterSingleton<DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE, GJHIBADBKCKMNJHCACHHIOFFINHEKNJMMIIN>()
                .RegisterType<JGOEFDKIOFPHDCBIGGFBHHOJEPNLHBAFDFBA, DRARENEX.CombinedLogValueTypeSource>()
                .RegisterSingleton<AENJNMDFGFFBJPLFEIJIPHHBBLNKFBCLPBPL, MIFKBMPJDILMNKOOODBNMKBABHBGOIMHBMMD>()
                .RegisterSingleton<DNDEECDLCBBOAGLKJIDEGPNKBCFGABHAIEJH, EIGGHJKNMAMJNIMDOJBBLLHFFGOOCHPEMONM>()
                .RegisterFactory<PLBKOMHFADAKCMNJJDIPKEDFNJLMHHHKMNOP, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG>(
                    c => settings => c.Resolve<DCPKLKCPNFMHMMEBEFNDLLCMIDDACDKJBAOB>().IBHLNGFEOCLOEJKJPKLHCABKNNEBLFGLKDBO(settings))
                .RegisterType<LCKCIDLHEPMGGLDAGMPBBGPELHBFHGPHJDBG, HPPJKAENCDLNKEMNBCOKAMIIMOPMNNOIMPEE>()
                .RegisterFactory<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, string>(
                    c => name => c.Resolve<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>(name))
                .RegisterFactory<HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>(
                    c => configuration => new KLGFGLPGBLCGKKGDPKFIKNNKAGGJOHHBIMAD(configuration, c.Resolve<OEAEJDAPFEHFIHACLJFEFPBHADFKCNHHFFHN>()))
                .RegisterFactory<PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG>(
                    c => settings => c.Resolve<LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK>().DOCNGFIPIMLEDDJHDCCBGAMNLOLNHBIONOAM(settings))
                .RegisterSingleton<BFEJACNGGPGGNJLBBBMBIHNGKDNLBHKFNNLE, BBGPHJKKFPCOLEPBEKLKLGMMLGLKPHCFGCBE>();
        }
    }
}
