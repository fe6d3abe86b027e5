using EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD;
using IMKHLGDMJGMHEEDAIJKGJFGLMDPIMFIDMHJG = AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilLayerBuilder;
using JJGDOJKJHFMDJKPHMKGEGFKDMNBJJADHIAEA = Analytica.Calculations.CptSoilTypeCatalog;
using KFLBDDJDIOLCLBLAFODAPAEDNBPELEPMDIHI = AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilTypeCatalog;
using LOFDFAMAAMIBAHBHIOJJGKFKNECDBPAHECEA = AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.IEditableSoilLayerCollection;
using MGIMBPEBCGGDGGCHGAFCDHLPGPDEEPOJJBBI = AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilLayerDetector;
using NELINFDKIKGGEPMMOBFOOANNGEJABJGBAAEI = AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilLayerCollection;
using NJIIPMLDMKGMIGBHEEFGFAOHEGPECCPDJNHJ = IntervalTrees.IntervalTree;
using OJMEKHMBLMGNMOGCLLGNHBKPAPFBKLLCKGNL = AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilClassificationChart;
using PFOALKCBFCFGKACONAAJHIBINLPCEPEIOHBG = SoilClassification.SoilTypeChart;
using PKGOIOLCDMGENOCJAEBFCDCDKELJGKLLEHEP = AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ContainerModule;
using Microsoft.Practices.Unity;
using System;
using System.Runtime.CompilerServices;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC {
    public static class UnityConfiguration {
        private static IUnityContainer container;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Fennoro.Misc.Unity.UnityConfigurer]
        public static void Configure(IUnityContainer unityContainer) {
            container = unityContainer;
            // Single instance, so the object initialized in OnContainerPopulated is the one every
            // later resolve gets.
            container.RegisterType<CBKLCBEKKOEKPHONEHAOMLFPNFMJIBMKJIHG, PKGOIOLCDMGENOCJAEBFCDCDKELJGKLLEHEP>(new ContainerControlledLifetimeManager());
            container.RegisterType<OJMEKHMBLMGNMOGCLLGNHBKPAPFBKLLCKGNL, PFOALKCBFCFGKACONAAJHIBINLPCEPEIOHBG>();
            container.RegisterType<LOFDFAMAAMIBAHBHIOJJGKFKNECDBPAHECEA, NJIIPMLDMKGMIGBHEEFGFAOHEGPECCPDJNHJ>();
            container.RegisterType<CCOBKPAPCNJOLDBINDJOLBJBNLNHMEBMGGCD, HAENHBAONGHHNNCPFLKIJOIPLBPIAEDCDEPH>();
            container.RegisterType<MGIMBPEBCGGDGGCHGAFCDHLPGPDEEPOJJBBI, JPBEHOHANPNNPHKMCIONAGHHNEALODMHOFOG>();
            container.RegisterType<IMKHLGDMJGMHEEDAIJKGJFGLMDPIMFIDMHJG, LPGAKDOFGBEJGJJFHCPGANHEDJKFCJJABIKP>();
            container.RegisterType<KFLBDDJDIOLCLBLAFODAPAEDNBPELEPMDIHI, JJGDOJKJHFMDJKPHMKGEGFKDMNBJJADHIAEA>(new ContainerControlledLifetimeManager());
            // Resolving this Func yields a delegate that builds a new wrapper around the root
            // given to each call.
            container.RegisterType<Func<GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK, NELINFDKIKGGEPMMOBFOOANNGEJABJGBAAEI>>(new InjectionFactory((IUnityContainer c) => new Func<GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK, NELINFDKIKGGEPMMOBFOOANNGEJABJGBAAEI>((GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK root) => new HADLDLKIGIGFOFKOBNPFBGODBCNCLLDKNNEG(root))));
            // Named registration: only a resolve using the same name finds it.
            container.RegisterType<DRARENEX.BNFBGPHLJIPGHKKGKBHNJHCKOEEOHGEEFCNF, PFFMIPNHGGFLEJBAGPBKKAHIHJLGAMPDPAFB>(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(67248));
            // Initialization waits for this event because other plugins may still be registering
            // types the controller depends on.
            container.Resolve<EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.GGBKOIFFMPLLMOPCOBPMLIEHGDGPLFACHOMN>().ContainerPopulated += OnContainerPopulated;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnContainerPopulated(object sender, EventArgs e) {
            // Requires Configure to have run first, or container is still null.
            container.Resolve<CBKLCBEKKOEKPHONEHAOMLFPNFMJIBMKJIHG>().Initialize();
        }
    }
}
