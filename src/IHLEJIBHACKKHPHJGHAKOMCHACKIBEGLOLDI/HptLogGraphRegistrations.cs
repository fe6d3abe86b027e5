using System.Runtime.CompilerServices;
using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The graphs of the HPT-type logs, by the log kind their typed initialisers take (see
    /// UnityConfiguration.GraphKinds): MIP-HPT, FFD-HPT, HPT with hydrostatics, FFD.
    /// </summary>
    public static class HptLogGraphRegistrations
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container
                .RegisterType<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP, MipHptLogGraph>(typeof(PCMHAODOJFGFDJOIKFPOMJFPAFCAGEGPGNFF).Name)
                .RegisterType<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP, KDEMIDBLNPHEDABLFOGJDDKEGJDOCINANGMB>(typeof(JLKAGLMOHOEMCMLHGJAOBPNDCHHMGBDJGDBE).Name)
                .RegisterType<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP, MMEPNGNBCPHMGFDFDHNDHOGILEFOHMPFLIPM>(typeof(FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH).Name)
                .RegisterType<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP, LCBDJFFCODLKGIMOPOFFCOHFPIKMHNJPEGNH>(typeof(ELOJOEFAJDMOFLFDJMHOEBOILPPBEEBAGKCP).Name);
        }
    }
}
