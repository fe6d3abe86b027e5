using System.Runtime.CompilerServices;
using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Registers the log readers and the log parts of this namespace. Readers and RSP services keep
    /// per-file state (number format, atmospheric pressure), so each log gets its own; the
    /// threshold and interval the specific-conductivity type reads are one shared setting.
    /// </summary>
    public static class UnityConfiguration
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container
                .RegisterType<NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN, PBGDEEMCGLOOJHIGOADDKNBJNKKKKCPBJEDL>()
                .RegisterType<JOLOMKIMEPFHPGLPEJILFBPDPODOMHEIHJMA, PNBAHODEPIAGDMLLIKDEGKFCHIINAJAJDIAN>()
                .RegisterType<PFAAJCMOOCDPHOGGMIKCNIGBDHGAHJBADDGO, OLJHHHJDEAEJNOIILOBFPOJFOOIMGMDOHCKD>()
                .RegisterType<BEELPOAGDHBEHKNOBEBFHJJPDJHLCHOAPNIM, LKFINGPLIOGLKLKIICBLCOFOAMDMBPFDLHMH>()
                .RegisterType<BDABHCANPFJMFCKKKPAGJMLOHIGIJKJJBHKC, Fennoro.Misc.RspParser>()
                .RegisterFactory<IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF, FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH>(
                    c => log => c.Resolve<PressureNodeProfile>().Initialize(log))
                .RegisterSingleton<FNDIAGDINFFBDEKLCLDGJJEIFMFDMPLIKLMO, DOGMEAHKDMCGLAJEBOLFHBBCDNIIACCKJMBD>();
        }
    }
}
