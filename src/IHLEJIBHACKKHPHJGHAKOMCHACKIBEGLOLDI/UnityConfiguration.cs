using System.Linq;
using System.Runtime.CompilerServices;
using Fennoro.Misc.Unity;
using Fennoro.Log.Data;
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
        /// <summary>
        /// The log kinds a log graph is chosen by, most specific first (a MIP-HPT log is also a
        /// MIP log and an HPT log); each graph is registered under its kind's name.
        /// </summary>
        public static readonly System.Type[] GraphKinds =
        {
            typeof(PCMHAODOJFGFDJOIKFPOMJFPAFCAGEGPGNFF), typeof(JLKAGLMOHOEMCMLHGJAOBPNDCHHMGBDJGDBE), typeof(FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH),
            typeof(ELOJOEFAJDMOFLFDJMHOEBOILPPBEEBAGKCP), typeof(GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD), typeof(DRARENEX.MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB),
            typeof(GLFPHNCJFKINNCLBHGBKNKGJJIOPJIKCAAEA), typeof(CHAGFBOCNKAGOANNDFJCPKBKNJHEGHJPCAJF), typeof(NPKLIKOMOPAMEIABFIJLBCMLBOJIEBAFLJIA),
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            // The dissipation log resolves its tests one by one from the program's container.
            Permeability.Dependencies.ContainerProvider.Container = container;
            // The start-up registration of the value types: each named type of the value-type
            // table is registered under its name, and DNOKHCIN… resolves and registers them all.
            foreach (System.Collections.Generic.KeyValuePair<string, System.Type> valueType in HydrostaticValueTypes.HptValueTypes.ByKey)
            {
                container.RegisterType(typeof(DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD), valueType.Value, valueType.Key);
            }
            // The value types read the ones they build on by keys of their own: the corrected pressure
            // subtracts the hydrostatic one, the EC/HPT ratio and the estimated K divide by the corrected
            // pressure. Each key is registered under the name it is read by (by name from the container,
            // or by key from the value-type registry), so the lookups resolve under placeholder texts too.
            container.RegisterType(typeof(DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD), typeof(HydrostaticValueTypes.HydrostaticPressureValueType), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(49686));
            container.RegisterType(typeof(DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD), typeof(HydrostaticValueTypes.CorrectedPressureValueType), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(49820));
            DRARENEX.GJHIBADBKCKMNJHCACHHIOFFINHEKNJMMIIN.KeyAliases[EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(49946)] = typeof(HydrostaticValueTypes.CorrectedPressureValueType);
            container
                .RegisterType<GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB, DNOKHCINLDMLBPJFFBLEDPJLHGMIJCOMHJDP>()
                .RegisterType<IDissipationLogReader, DissipationLogReader>()
                .RegisterType<IDissipationTest, BILEHPIACIBHPMKCJKLHELFJBHNECBNIJHPO>()
                .RegisterType<NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN, PBGDEEMCGLOOJHIGOADDKNBJNKKKKCPBJEDL>()
                .RegisterType<IAreaFactorReader, PNBAHODEPIAGDMLLIKDEGKFCHIINAJAJDIAN>()
                .RegisterType<PFAAJCMOOCDPHOGGMIKCNIGBDHGAHJBADDGO, OLJHHHJDEAEJNOIILOBFPOJFOOIMGMDOHCKD>()
                .RegisterType<ILogVersionDetector, LKFINGPLIOGLKLKIICBLCOFOAMDMBPFDLHMH>()
                .RegisterType<BDABHCANPFJMFCKKKPAGJMLOHIGIJKJJBHKC, Fennoro.Misc.RspParser>()
                .RegisterFactory<IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF, FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH>(
                    c => log => c.Resolve<PressureNodeProfile>().Initialize(log))
                .RegisterSingleton<FNDIAGDINFFBDEKLCLDGJJEIFMFDMPLIKLMO, DOGMEAHKDMCGLAJEBOLFHBBCDNIIACCKJMBD>()
                // The dissipation-window log an HPT log graph makes of its dissipation tests.
                .RegisterFactory<DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC, NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK, ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC>(c => (tests, graph) => new GLBNHFFPPDDBKNIKBIGLJPMKBPCLGAKFDEDH().Initialize(tests, graph))
                // The log loader: the reader picks the log object by log type (a type with no
                // class of its own opens as the plain file log), and the CPT logs by their files.
                .RegisterType<OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG, LogReaders.PelraroLogReader>()
                .RegisterFactory<EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN, LogType>(c => logType =>
                    c.IsRegistered<EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN>(logType.ToString())
                        ? c.Resolve<EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN>(logType.ToString())
                        : c.Resolve<LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF>())
                .RegisterType<IDetectorList, MipDetectorCollection>()
                // The log lists (overlay, cross-section, SWL): each keeps the logs of one version family.
                .RegisterType(typeof(GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<>), typeof(FNFJBMIOLOALGCJIECICMLHMKJGEALBELLDL<>))
                .RegisterType<EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN, MipLog>(LogType.Mip.ToString())
                .RegisterType<EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN, JEHKDOIHEFLOBMGLOGBNPOLJBLBBNMKMLDOI>(LogType.Hpt.ToString())
                .RegisterType<EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN, JEHKDOIHEFLOBMGLOGBNPOLJBLBBNMKMLDOI>(LogType.HptPermeameter.ToString())
                .RegisterType<EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN, DissipationTestLog>(LogType.FFDHpt.ToString())
                .RegisterType<EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN, MipHptLog>(LogType.MipHpt.ToString())
                .RegisterSingleton<BNGOKHBEGPBCPDHKGIECGAJMJECJPIKKHECA, ResponseGraphCollection>()
                // A MIP log's pre- and post-test responses are drawn by the MIP response graph.
                .RegisterFactory<LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ, OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON>(c => response =>
                    c.Resolve<KFCCCPLLKAMMMAHBLPPMCJOAEGBCNADNAGGH>().NALHPOOIGBALFOFPHAPNCBJINFGCJICFGFMM(response))
                .RegisterFactory<EHFJGONEDIGFKFAOKHFFKMDPLKEOMLBAHLIO, string>(c => path => c.Resolve<EHFJGONEDIGFKFAOKHFFKMDPLKEOMLBAHLIO>().IBHLNGFEOCLOEJKJPKLHCABKNNEBLFGLKDBO(path))
                .RegisterFactory<GLFPHNCJFKINNCLBHGBKNKGJJIOPJIKCAAEA, string>(c => path => c.Resolve<CptLogTable>().Initialize(path))
                // The graph of an opened log: the wrapper registered for the first of the log kinds
                // (GraphKinds, most specific first) the log is, the plain log graph for any other log.
                .RegisterFactory<FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH, DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>(c => log =>
                    (GraphKinds.Where(kind => kind.IsInstanceOfType(log) && c.IsRegistered<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP>(kind.Name))
                        .Select(kind => c.Resolve<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP>(kind.Name))
                        .FirstOrDefault() ?? c.Resolve<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP>()).InitBaseLog(log))
                .RegisterType<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP, KOAAFBDDNFAEFFNLFIHIAHOEDLKCHLFLGHIP>(typeof(GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD).Name)
                .RegisterType<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP, HNEGFDPAMJJJLBPGLFCBJMCGGEHPNMJOMLPA>(typeof(DRARENEX.MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB).Name)
                .RegisterType<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP, CptLogGraph>(typeof(GLFPHNCJFKINNCLBHGBKNKGJJIOPJIKCAAEA).Name)
                .RegisterType<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP, GraphImageViewer>(typeof(CHAGFBOCNKAGOANNDFJCPKBKNJHEGHJPCAJF).Name)
                .RegisterType<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP, LOMMGODOAGEFBHJDHMNLGOEMGGBNHBBMJOHF>(typeof(NPKLIKOMOPAMEIABFIJLBCMLBOJIEBAFLJIA).Name)
                .RegisterType<IStaticPressureNodesOverlay, StaticPressureNodesOverlay>();
        }
    }
}
