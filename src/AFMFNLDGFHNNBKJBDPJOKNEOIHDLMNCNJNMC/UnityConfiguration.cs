/*
 * Registers the program's service types in a Unity container and defers initializing one module
 * until the container reports that it is populated. Configure stores the container in a static
 * field, adds the mappings, and then subscribes to ContainerPopulated on an object it resolves
 * from that container. The handler reads the same stored field, so it works only after Configure
 * has run.
 */
using EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD;
using Microsoft.Practices.Unity;
using System;
using System.Runtime.CompilerServices;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC {
    public static class UnityConfiguration {
        /// <summary>
        /// Shared by Configure and OnContainerPopulated; null until Configure runs.
        /// </summary>
        private static IUnityContainer container;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Fennoro.Misc.Unity.UnityConfigurer]
        public static void Configure(IUnityContainer unityContainer) {
            container = unityContainer;
            // With ContainerControlledLifetimeManager, every resolve returns one shared instance,
            // so the instance initialized in OnContainerPopulated is the one other consumers
            // receive.
            container.RegisterType<CBKLCBEKKOEKPHONEHAOMLFPNFMJIBMKJIHG, ContainerModule>(new ContainerControlledLifetimeManager());
            // Registrations without a lifetime manager get Unity's default transient lifetime,
            // which builds a new instance on each resolve.
            container.RegisterType<ISoilClassificationChart, SoilClassification.SoilTypeChart>();
            container.RegisterType<IEditableSoilLayerCollection, IntervalTrees.IntervalTree>();
            container.RegisterType<CCOBKPAPCNJOLDBINDJOLBJBNLNHMEBMGGCD, HAENHBAONGHHNNCPFLKIJOIPLBPIAEDCDEPH>();
            container.RegisterType<ISoilLayerDetector, JPBEHOHANPNNPHKMCIONAGHHNEALODMHOFOG>();
            container.RegisterType<ISoilLayerBuilder, LPGAKDOFGBEJGJJFHCPGANHEDJKFCJJABIKP>();
            container.RegisterType<ISoilTypeCatalog, Analytica.Calculations.CptSoilTypeCatalog>(new ContainerControlledLifetimeManager());
            // Consumers receive a delegate instead of an instance, and each call of that delegate
            // wraps the root it is given in a new HADLDLKIGIGFOFKOBNPFBGODBCNCLLDKNNEG.
            container.RegisterType<Func<GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK, ISoilLayerCollection>>(new InjectionFactory((IUnityContainer c) => new Func<GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK, ISoilLayerCollection>((GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK root) => new HADLDLKIGIGFOFKOBNPFBGODBCNCLLDKNNEG(root))));
            container.RegisterType<DRARENEX.BNFBGPHLJIPGHKKGKBHNJHCKOEEOHGEEFCNF, PFFMIPNHGGFLEJBAGPBKKAHIHJLGAMPDPAFB>(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(67248));
            // The event publisher is resolved here, so its type must already be registered when
            // Configure is called.
            container.Resolve<EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.GGBKOIFFMPLLMOPCOBPMLIEHGDGPLFACHOMN>().ContainerPopulated += OnContainerPopulated;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnContainerPopulated(object sender, EventArgs e) {
            // The event is subscribed only in Configure, so the container field is already set
            // when this runs.
            container.Resolve<CBKLCBEKKOEKPHONEHAOMLFPNFMJIBMKJIHG>().Initialize();
        }
    }
}
