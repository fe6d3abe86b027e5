/*
 * Main window of a log-graph viewer. The constructor resolves presenters, commands and helpers
 * from a Unity container, replaces the designer's menu and tool strip with new ones filled from
 * the command registry, and links three graph presenters (single log, overlay, cross section) into
 * one presenter collection. It then reopens the newest previous log that can still be opened.
 * Event handlers keep command targets, allowed value types, the left panel's file list and
 * per-presenter mouse-mode bindings in step with the active presenter and the loaded single log.
 * The disposed flag, set in Dispose, makes several handlers return early. An elevation edit runs
 * on three worker threads, and the calling thread waits for them before auto-scaling.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.Unity;
using Fennoro.Components.Graphing;
using Fennoro.Mvp.Command;

namespace GARRARIX
{
    public partial class AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE : Form, GKDEGHEGAANNFLJCFKEOKFODINAODMNMFKEC, IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH
    {
        /// <summary>
        /// Static, so every instance shares it. HandleFormClosing sets it to true, and nothing in
        /// this class sets it back.
        /// </summary>
        public static bool IsClosing;
        /// <summary>
        /// Graph set resolved in the constructor. Its Overlay and CrossSection go to the overlay
        /// and cross presenters, and HandleLogGraphChanged stores the current single log in its
        /// SLDataSet.
        /// </summary>
        private IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN graphSet;
        /// <summary>
        /// Command registry. It receives the new main menu strip, every command registration in the
        /// constructor, and supplies the tool strip items. It is exposed through Commands.
        /// </summary>
        private CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.EEGHHKOANINFFECIGKBGCLKKNCNLECBAODFI commands;
        /// <summary>
        /// Shared by the left panel, the log loader and the startup reopen loop. It also maps a
        /// panel path to a log for HandleAddToOverlay and HandleAddToCross.
        /// </summary>
        private readonly EVDENIA.DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI openCommand;
        /// <summary>
        /// Holds the result of single.Initialize, not the resolved object itself. Overlay and cross
        /// are both initialized with it, so it must be assigned before them.
        /// </summary>
        private readonly OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK singlePresenter;
        private readonly OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MEBNBPALKGKJLAGGNIDOBJGPJBANEDAPFPGJ overlayPresenter;
        private readonly OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.LHEMEMHBLNJDMEDFJINOLBOFFLLDJPHLJGAD crossPresenter;
        /// <summary>
        /// Its inner Command is given the single log while the single presenter is active, and null
        /// otherwise.
        /// </summary>
        private readonly CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JOIOHLAFENCPIBHIGJFHLIGCNFNPHPOMAIFC<EVDENIA.OEJNCGHEGNDMFEJBBHKECECKFBIJPCIJFAAO> importCptCommand;
        /// <summary>
        /// Built with false. The instance built with true, below, is registered under the same
        /// FileExportLogData name. UpdateSingleLogCommands gives both the same LogGraph.
        /// </summary>
        private readonly EVDENIA.KBJKKLIGKMCCFICHDLKHDPLGOFBIGPMGAFPM exportLogDataCommand1;
        private readonly EVDENIA.KBJKKLIGKMCCFICHDLKHDPLGOFBIGPMGAFPM exportLogDataCommand2;
        private readonly EVDENIA.FNHFHOOCBPGEMLFBADIIOIEAJEEHCIPOMJMH<IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK> exportGraphCommand;
        /// <summary>
        /// Built with the presenter that is active during construction.
        /// HandleActivePresenterChanged retargets layoutCommand1 and layoutCommand2 but not
        /// layoutCommand3.
        /// </summary>
        private readonly EVDENIA.HMHNCPPKABGCIPNACPDIMMKFBBBIHCCJLJAK layoutCommand1;
        private readonly EVDENIA.LDOLLEFGOAJKFOPMLKIPHEADBMJINDJDLIID layoutCommand2;
        private readonly EVDENIA.JEJKMNNFIDNAMCNIIOPMKCBNOJINJBEKJPEN layoutCommand3;
        /// <summary>
        /// UpdateMipDetectorsCommand registers this instance under ToolsMipDetectors while the
        /// single presenter is active. Otherwise it registers multiLogMipDetectorsCommand under
        /// that name.
        /// </summary>
        private readonly EVDENIA.NGFFHPLLCNNDPPGHFOLFIFFJDCGJLOLJNAGB mipDetectorsCommand;
        private readonly EVDENIA.JIGEPDEEJPNIADAEGBEGMANAIMEOEEIMIMGG multiLogMipDetectorsCommand;
        private readonly EVDENIA.LCBGKFHKAJJENFNLBNNCKJJDCOLDGAMMLFFL mipResponseCommand;
        /// <summary>
        /// Returned by RegisterUnitCommands. It is given the single log's LogTypeSpecific, or null
        /// when another presenter is active.
        /// </summary>
        private readonly CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.KADMKBKFOININAHGMJHAAOIFKLHIJPCMJCMB unitCommands;
        private readonly EVDENIA.ABLKEDKIPHAOPMDANENLHKOFIBGDBMENOCPE mergeLogsCommand;
        private readonly EVDENIA.KIDOPCBKHKMKGELELDGEIICFDCJIOJGJLHLB additionalCommand;
        private readonly EVDENIA.EFOOHPBODBNAHDGOJGPKHPNJLPLMCDHLADPM customDataCommand;
        private readonly EVDENIA.KDLLFFEEILLBLLINFBHOPEPCLMKBCJLLOFAO renameCommand;
        private readonly EVDENIA.COAINIIGNICOLOIPKIFBLIAPOJDNMNOGLBND logZipCommand;
        private readonly EVDENIA.POKOJMECPAKDPFPOOIGKBFBEPIMMGNNDHALN extraCommand;
        /// <summary>
        /// Receives the combined allowed value types from UpdateAllowedValueTypes. It is also
        /// passed, cast, to the help references command.
        /// </summary>
        private readonly OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.EFJPKGDEMNNBJKBMGEHJEKOFPMFDBOEFBHKG valueTypeSettings;
        /// <summary>
        /// The presenter collection's view as a Control. It sits inside GraphPanel and is resized
        /// whenever GraphPanel is resized.
        /// </summary>
        private Control graphView;
        /// <summary>
        /// Copy of singlePresenter.LogGraph, updated only in HandleLogGraphChanged. It keeps the
        /// previous log so its SecondaryLogChanged handler can be detached before the new log is
        /// stored.
        /// </summary>
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH singleLog;
        /// <summary>
        /// Set to true at the start of Dispose. Several handlers and the Title accessors check it.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Holds the three presenters in the order single, overlay, cross. Its ActivePresenter
        /// decides which log the commands act on.
        /// </summary>
        private readonly IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO> graphPresenters;
        private readonly CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CHCAHNPIIILNPIPGFGDCCNFGIDCICHNDKNPC<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO> presenterMenu;
        /// <summary>
        /// One binding per presenter, keyed by presenter. A binding is disposed and removed when
        /// its presenter leaves the collection.
        /// </summary>
        private readonly Dictionary<IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK, IDisposable> mouseModeBindings;
        /// <summary>
        /// One binding variable shared by all presenters. It starts at Normal, and each binding
        /// built in BindMouseMode copies its value into one presenter's Graph.MouseMode.
        /// </summary>
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<GraphMouseMode> mouseMode;
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC bindingFactory;

        /// <summary>
        /// The steps here are ordered. Container objects are resolved before InitializeComponent,
        /// presenters are wired before commands are built from them, and event subscriptions come
        /// before the final ActivePresenter assignments and the reopen of the previous log.
        /// </summary>
        public AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE()
        {
            // Created first, so the dictionary exists before any handler could call BindMouseMode.
            mouseModeBindings = new Dictionary<IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK, IDisposable>();
            FormClosing += new FormClosingEventHandler(HandleFormClosing);
            // This factory creates every command and helper below through
            // LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<T>().
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA factory = (CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PKEDOMKEECAJLJLIDCCJFPJAJAIMKJAJEADA)NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve(typeof(CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PKEDOMKEECAJLJLIDCCJFPJAJAIMKJAJEADA));
            IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN graphs = UnityContainerExtensions.Resolve<IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH());
            // The as cast yields null if the resolved object has a different type. The null check
            // after the menu setup then throws.
            OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK single = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve(typeof(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.DPDOMDBLHCCGGFMKGPMAAIDMILDLMOJAGGCP)) as OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK;
            OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MEBNBPALKGKJLAGGNIDOBJGPJBANEDAPFPGJ overlay = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve(typeof(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.CHMIBGEOFOAAODINKJPNBDDMNPBOJMFBMAOM)) as OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MEBNBPALKGKJLAGGNIDOBJGPJBANEDAPFPGJ;
            OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.LHEMEMHBLNJDMEDFJINOLBOFFLLDJPHLJGAD cross = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve(typeof(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MKCLOBGGFJGKHMBANFGKEBBKJFEIAIGMMKFB)) as OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.LHEMEMHBLNJDMEDFJINOLBOFFLLDJPHLJGAD;
            // units is not part of the null check. It is used only in RegisterUnitCommands.
            DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH units = UnityContainerExtensions.Resolve(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH(), typeof(DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH)) as DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH;
            IXDAREN.EAJJCKPCMLHJHIGKKOJDIFECHMGGLAFLACEA<Fennoro.Apps.DisplayLog.IDLAppSettings> settingsUpdater = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve(typeof(IXDAREN.EAJJCKPCMLHJHIGKKOJDIFECHMGGLAFLACEA<Fennoro.Apps.DisplayLog.IDLAppSettings>)) as IXDAREN.EAJJCKPCMLHJHIGKKOJDIFECHMGGLAFLACEA<Fennoro.Apps.DisplayLog.IDLAppSettings>;
            OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.JLFLPIEKCGFBGFPHGHLJJLKEDDPANJEPMLHJ logLoader = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve(typeof(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.JLFLPIEKCGFBGFPHGHLJJLKEDDPANJEPMLHJ)) as OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.JLFLPIEKCGFBGFPHGHLJJLKEDDPANJEPMLHJ;
            presenterMenu = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve(typeof(CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CHCAHNPIIILNPIPGFGDCCNFGIDCICHNDKNPC<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO>)) as CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CHCAHNPIIILNPIPGFGDCCNFGIDCICHNDKNPC<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO>;
            bindingFactory = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve(typeof(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.MFKDABLLFMFCKIBGHDAAEBBNOLMLGEKALAPC)) as KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC;
            graphPresenters = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve(typeof(IXDAREN.KINHCDBAEPCCHBGJNMPIPBFFOMFINIFHOEKF<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO>)) as IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO>;
            commands = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve(typeof(CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.EEGHHKOANINFFECIGKBGCLKKNCNLECBAODFI)) as CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.EEGHHKOANINFFECIGKBGCLKKNCNLECBAODFI;
            InitializeComponent();
            // The designer sets AutoSize to true. Turning it off keeps the panel's size from
            // following its contents.
            PanelLeft.AutoSize = false;
            // The designer's tool strip and menu strip are disposed here. Replacements are created
            // next: a menu with merging off and a tool strip docked at the top.
            ToolBar.Dispose();
            MainMenuStrip.Dispose();
            MainMenuStrip = new MenuStrip { AllowMerge = false };
            ToolBar = new ToolStrip { Dock = DockStyle.Top };
            VisibleChanged += new EventHandler(HandleVisibleChanged);
            // The new menu strip is handed to the registry before any command is registered.
            commands.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(MainMenuStrip);
            // HandleCommandsChanged lays out the menu again when the registered commands change
            // while the form is visible.
            commands.ELBFIOCEAPBBFIGODIOPBDMPOKPKMKMEHCJH += new EventHandler(HandleCommandsChanged);
            presenterMenu.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(graphPresenters, Commands);
            MainMenuStrip.PerformLayout();
            this.Controls.Add(ToolBar);  //Controls are added in reverse order
            this.Controls.Add(MainMenuStrip);
            // Runs only after the menus are built. settingsUpdater, logLoader, presenterMenu,
            // bindingFactory, graphPresenters, commands and units are not checked here.
            if (factory == null || graphs == null || single == null || overlay == null || cross == null)
            {
                throw new System.ArgumentNullException();
            }
            graphSet = graphs;
            // Each argument is a new object initialized with one add-logs presenter: the first
            // with overlay's, the second with cross's. This is why overlay and cross are resolved
            // before this line.
            singlePresenter = single.Initialize(factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.NJKIDMECGBPKEMLMADNMGJKPIICOAHECECDL>().Initialize(overlay.AddLogsPresenter), factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.NJKIDMECGBPKEMLMADNMGJKPIICOAHECECDL>().Initialize(cross.AddLogsPresenter));
            overlayPresenter = overlay;
            // Overlay gets a new object initialized with singlePresenter. Cross gets the same kind
            // at the cross line below.
            overlayPresenter.Initialize(factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.DHJDOFBPPAFKPPHOFDHIANMJJHBNBMCJKEJD>().Initialize(singlePresenter));
            overlayPresenter.OverlayGraph = graphSet.Overlay;
            // HandleLogsAdded makes overlay or cross the active presenter when its add-logs
            // presenter raises LogsAdded.
            overlayPresenter.AddLogsPresenter.LogsAdded += new System.EventHandler(HandleLogsAdded);
            crossPresenter = cross;
            crossPresenter.Initialize(factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.DHJDOFBPPAFKPPHOFDHIANMJJHBNBMCJKEJD>().Initialize(singlePresenter));
            crossPresenter.CrossSection = graphSet.CrossSection;
            crossPresenter.AddLogsPresenter.LogsAdded += new System.EventHandler(HandleLogsAdded);
            // Explicit casts throw if a presenter is not of that type. HandlePresentersChanged is
            // subscribed later, so these three adds do not go through it.
            graphPresenters.Presenters.Add((OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO)singlePresenter);
            graphPresenters.Presenters.Add((OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO)overlayPresenter);
            graphPresenters.Presenters.Add((OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO)crossPresenter);
            // Handlers run in subscription order. HandleClosing clears the single log first, and
            // then the anonymous handler forwards the same sender and arguments.
            Closing += new CancelEventHandler(HandleClosing);
            Closing += new CancelEventHandler(delegate (object o, CancelEventArgs e)
            {
                NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.NLAEENJCBNGCJKGPMHKCOJGFGPLLNOOONLHH(o, e);
            });
            // The loader is given the presenters and the registry here. It receives openCommand
            // later, once that command exists.
            logLoader.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(graphPresenters, commands);
            WireLogEvents();
            // Uses whatever the collection reports as active now, before the two ActivePresenter
            // assignments near the end.
            layoutCommand1 = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.HMHNCPPKABGCIPNACPDIMMKFBBBIHCCJLJAK>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(graphPresenters.ActivePresenter);
            layoutCommand2 = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.LDOLLEFGOAJKFOPMLKIPHEADBMJINDJDLIID>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(graphPresenters.ActivePresenter);
            layoutCommand3 = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.JEJKMNNFIDNAMCNIIOPMKCBNOJINJBEKJPEN>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(graphPresenters.ActivePresenter);
            mipDetectorsCommand = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.NGFFHPLLCNNDPPGHFOLFIFFJDCGJLOLJNAGB>();
            multiLogMipDetectorsCommand = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.JIGEPDEEJPNIADAEGBEGMANAIMEOEEIMIMGG>();
            mergeLogsCommand = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.ABLKEDKIPHAOPMDANENLHKOFIBGDBMENOCPE>();
            additionalCommand = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.KIDOPCBKHKMKGELELDGEIICFDCJIOJGJLHLB>();
            renameCommand = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.KDLLFFEEILLBLLINFBHOPEPCLMKBCJLLOFAO>();
            customDataCommand = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.EFOOHPBODBNAHDGOJGPKHPNJLPLMCDHLADPM>();
            mipResponseCommand = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.LCBGKFHKAJJENFNLBNNCKJJDCOLDGAMMLFFL>();
            logZipCommand = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.COAINIIGNICOLOIPKIFBLIAPOJDNMNOGLBND>();
            openCommand = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(singlePresenter);
            // When the custom data window closes, HandleCustomDataClosing refreshes log data on
            // the presenters.
            customDataCommand.DLJJGOGPGNJFHAANHDDPNNEKMKAAMGKNHBNH += new FormClosingEventHandler(HandleCustomDataClosing);
            extraCommand = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.POKOJMECPAKDPFPOOIGKBFBEPIMMGNNDHALN>();
            valueTypeSettings = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.EFJPKGDEMNNBJKBMGEHJEKOFPMFDBOEFBHKG>();
            // Most registrations go through this helper. File properties acts on graphSet.
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.FileProperties, factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.BBHHKBMONMNDKIPECDKBNMAIKHGLFEJDHACE>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(graphSet));
            // File open is registered directly, with the Ctrl+O shortcut.
            commands.Register(CommandName.FileOpen, openCommand, Keys.O | Keys.Control);
            // importCptCommand is assigned inside the argument. It is the wrapper built from the
            // factory's command and an empty string.
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.FileImportCpt, importCptCommand = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HJHBEBEKBIDCLLMIKFPBHOLKPELPJMEDKOKL.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI<EVDENIA.OEJNCGHEGNDMFEJBBHKECECKFBIJPCIJFAAO>(factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JOIOHLAFENCPIBHIGJFHLIGCNFNPHPOMAIFC<EVDENIA.OEJNCGHEGNDMFEJBBHKECECKFBIJPCIJFAAO>>(), ""));
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.FileExportGraph, exportGraphCommand = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.FNHFHOOCBPGEMLFBADIIOIEAJEEHCIPOMJMH<IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK>>());
            // Both export commands are created here, with false then true, and the fields are
            // assigned inside the arguments.
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.FileExportLogData, exportLogDataCommand1 = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.KBJKKLIGKMCCFICHDLKHDPLGOFBIGPMGAFPM>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(false));
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.FileExportLogData, exportLogDataCommand2 = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.KBJKKLIGKMCCFICHDLKHDPLGOFBIGPMGAFPM>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(true));
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.FileExit, factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.NJIEPAHMAKOIKMLKBJNMINFKMPAIPDNCMGGK>());
            // Four commands share GraphDefaultLayouts, registered in the order layoutCommand1, the
            // unnamed one, layoutCommand3, layoutCommand2.
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.GraphDefaultLayouts, layoutCommand1);
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.GraphDefaultLayouts, factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.ALLLGEBMFOAJEILLKIFJPDGGDICCEBPDCFEH>());
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.GraphDefaultLayouts, layoutCommand3);
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.GraphDefaultLayouts, layoutCommand2);
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.ToolsMipDetectors, mipDetectorsCommand);
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.ToolsMipResponse, mipResponseCommand);
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.ToolsMergeLogs, mergeLogsCommand);
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.ToolsLogZip, logZipCommand);
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.ToolsCustomData, customDataCommand);
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.ToolsRenameCommand, renameCommand);
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.ToolsSwl, factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.HGFNPALNNAPMCIPBKOBKEHMCPMKFGFOOODOG>());
            // valueTypeSettings is cast explicitly, so this throws if it does not implement the
            // target interface.
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.HelpReferences, CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HJHBEBEKBIDCLLMIKFPBHOLKPELPJMEDKOKL.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.LMEGHCAMENLCHCOIDKELIHDANCFKDGIALOJL>(), (CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH)valueTypeSettings, ""));
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.HelpAbout, factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.NIAHAAFCCNDDJECPLIEGBDPGBCPLNONAIMBE>());
            CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(commands, CommandName.HelpUserGuide, factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<EVDENIA.JBBANCMOFHBBMDJJKKGJOHBENNBFPDADHFID>());
            this.Text = "";
            // The three expressions select the window size, location and state from the settings
            // type. The updater receives them together with this form.
            TrackWindowState(settingsUpdater, s => s.MainWindowSize, s => s.MainWindowLocation, s => s.MainWindowState);
            graphPresenters.ActivePresenterChanged += new EventHandler(HandleActivePresenterChanged);
            singlePresenter.ElevationModeChanged += new EventHandler(HandleElevationModeChanged);
            singlePresenter.LogGraphChanged += new EventHandler(HandleLogGraphChanged);
            overlayPresenter.MultiLog.Logs.ItemInserted += new EventHandler<ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>>(HandleLogInserted);
            crossPresenter.MultiLog.Logs.ItemInserted += new EventHandler<ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>>(HandleLogInserted);
            unitCommands = commands.RegisterUnitCommands(units);
            // FullName includes the assembly name, version, culture and key token. This branch
            // runs when any part contains the text DebugCommand.
            if (System.Reflection.Assembly.GetExecutingAssembly().FullName.Contains("DebugCommand"))
            {
                commands.BICCGDDMAODFNEDIIMGBNFEBCBEFCDBLILCD();
            }
            // Called once by hand. The import and export fields are now set, so
            // UpdateSingleLogCommands runs in full and the commands get targets before any change
            // event.
            HandleActivePresenterChanged(this, EventArgs.Empty);
            singlePresenter.ElevationButtonClicked += new System.EventHandler(HandleSingleElevationClicked);
            crossPresenter.ElevationButtonClicked += new System.EventHandler(HandleCrossElevationClicked);
            overlayPresenter.ElevationButtonClicked += new System.EventHandler(HandleOverlayElevationClicked);
            // The action runs on the new binding variable and sets it to Normal before the result
            // is stored in mouseMode.
            mouseMode = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<GraphMouseMode>>(bindingFactory.CreateBindingVariable<GraphMouseMode>(), new Action<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<GraphMouseMode>>(delegate (KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<GraphMouseMode> bv)
            {
                bv.Value = GraphMouseMode.Normal;
            }));
            // Subscribed after the three presenters were added. Only later collection changes
            // reach HandlePresentersChanged.
            graphPresenters.Presenters.CollectionChanged += new NotifyCollectionChangedEventHandler(HandlePresentersChanged);
            // If the view is not a Control, this is null and the next line throws
            // NullReferenceException.
            graphView = graphPresenters.View as Control;
            graphView.Size = GraphPanel.Size;
            GraphPanel.SizeChanged += new System.EventHandler(HandleGraphPanelSizeChanged);
            GraphPanel.Controls.Add(graphView);
            PanelLeft.LocationChanged += new System.EventHandler(HandleLeftPanelLocationChanged);
            // Called once so GraphPanel starts right of PanelLeft. Later moves of the panel call
            // it through the event.
            HandleLeftPanelLocationChanged(PanelLeft, System.EventArgs.Empty);
            // The final value is the single presenter. Assigning overlay first means the active
            // presenter changes twice rather than possibly staying the same.
            graphPresenters.ActivePresenter = overlayPresenter;
            graphPresenters.ActivePresenter = singlePresenter;
            // Runs after all registrations, so the tool strip items reflect every registered
            // command.
            BuildToolBar();
            PanelLeft.NLBNCFHIOLOFHGJNNILCLFAMLGKHKEAPFLIG += new EventHandler<PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK.IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH>(HandleLeftPanelOpen);
            PanelLeft.OAONLNLNKFMKFMDPPMMAONBHDNJCFHHKDEHA += new System.EventHandler<PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK.IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH>(HandleAddToOverlay);
            PanelLeft.IGALKHNPBNCEDPDNBKMFOEJPJKONINIKCANL += new System.EventHandler<PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK.IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH>(HandleAddToCross);
            PanelLeft.JJAAHHGIMIOFPDKLBGGOIAGHIEBDFAMCLMFG += new System.EventHandler(HandleLeftPanelRefreshRequested);
            // Gives openCommand to the object returned by EILBBBFNGAFECEGDLEIFADGBLKOILAPBBJHN.
            PanelLeft.EILBBBFNGAFECEGDLEIFADGBLKOILAPBBJHN().DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI = openCommand;
            logLoader.HPIMKJAHBNCCNINJNEILLCLCLFNLDBADPMOD(openCommand);
            if (NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PreviousLogs != null)
            {
                string openedPath = null;
                // Each pass picks the entry with the latest DateTime. An entry that is missing or
                // fails to open is removed, so the loop ends once a file opens or the dictionary
                // is empty. Example: {a: 10:00, b: 12:00} with b deleted. The first pass removes
                // b, the second opens a, and the loop stops. A log that opens successfully stays
                // in the dictionary.
                while (openedPath == null && NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PreviousLogs.Count > 0)
                {
                    KeyValuePair<string, DateTime> latest = Enumerable.First(Enumerable.OrderByDescending(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PreviousLogs, delegate (KeyValuePair<string, DateTime> x) { return x.Value; }));
                    string path = latest.Key;
                    if (System.IO.File.Exists(path))
                    {
                        // Set before the try so that a successful open ends the loop. The catch
                        // sets it back to null.
                        openedPath = path;
                        try { openCommand.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(path); }
                        catch
                        {
                            openedPath = null;
                            NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PreviousLogs.Remove(path);
                        }
                    }
                    else { NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PreviousLogs.Remove(path); }
                }
            }
            else { NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PreviousLogs = new Dictionary<string, DateTime>(); }
        }

        /// <summary>
        /// Runs at the start of FormClosing and sets the static flag for every instance.
        /// </summary>
        private void HandleFormClosing(object sender, FormClosingEventArgs e) { IsClosing = true; }

        /// <summary>
        /// Asks openCommand for a file list. A null result leaves the panel unchanged; otherwise
        /// the list is passed to the panel as a List.
        /// </summary>
        private void HandleLeftPanelRefreshRequested(object sender, EventArgs e) { IEnumerable<string> files = openCommand.CIIDBPGCKGAKOIDPEEEECIOOHNHNMFLHGDLK(); if (files == null) { return; } PanelLeft.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(Enumerable.ToList(files)); }

        /// <summary>
        /// Lays out the replacement menu again each time the form becomes visible.
        /// </summary>
        private void HandleVisibleChanged(object sender, EventArgs e) { if (this.Visible && MainMenuStrip != null) { MainMenuStrip.PerformLayout(); } }

        /// <summary>
        /// The view is hidden while GraphPanel moves and resizes, then shown again. GraphPanel
        /// starts at PanelLeft.Right and stretches to the client's right edge. For example, a
        /// client width of 884 and a panel right edge of 232 give Left 232 and Width 652.
        /// </summary>
        private void HandleLeftPanelLocationChanged(object sender, EventArgs e) { graphView.Visible = false; GraphPanel.Left = PanelLeft.Right; GraphPanel.Width = ClientSize.Width - PanelLeft.Right; graphView.Visible = true; }

        /// <summary>
        /// Adds the file path of the log just inserted into the overlay or cross collection to the
        /// left panel.
        /// </summary>
        private void HandleLogInserted(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> e) { PanelLeft.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF().FilePath); }

        private void HandleLeftPanelOpen(object sender, PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK.IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH e) { OpenLogFile(this, e); }

        /// <summary>
        /// Looks up the log for the panel's path through openCommand. A null result adds nothing to
        /// the overlay.
        /// </summary>
        private void HandleAddToOverlay(object sender, PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK.IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH e)
        {
            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH log = openCommand.PLONAMNKPLGKGGFFCJMCLGAAODOLKMOCDBPI(e.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK);
            if (log != null) { overlayPresenter.AddLogsPresenter.AddLog(log); }
        }

        /// <summary>
        /// Same as HandleAddToOverlay, but the log is added to the cross section.
        /// </summary>
        private void HandleAddToCross(object sender, PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK.IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH e)
        {
            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH log = openCommand.PLONAMNKPLGKGGFFCJMCLGAAODOLKMOCDBPI(e.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK);
            if (log != null) { crossPresenter.AddLogsPresenter.AddLog(log); }
        }

        /// <summary>
        /// Keeps the hosted view the same size as its panel. The view has no docking, so without
        /// this the sizes would drift apart.
        /// </summary>
        private void HandleGraphPanelSizeChanged(object sender, EventArgs e) { graphView.Size = GraphPanel.Size; }

        /// <summary>
        /// Both the left panel's open event and the startup loop open logs through the same
        /// openCommand method.
        /// </summary>
        private void OpenLogFile(object sender, PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK.IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH e) { openCommand.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(e.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK); }

        /// <summary>
        /// Collects the graph, file paths and logs for the chosen presenter, then runs the per-log
        /// step. It asks KFGCONCBFMLHHCMJBJEAJGJAKPGHJHEPMMHA for the changes keyed by file path.
        /// Every graph in elevation mode whose lines hold a changed path is adjusted, and the graph
        /// is auto-scaled afterwards. Each changed path is finally passed to
        /// MBAKMLCNAOKOLIFGGPMEBICMAGLACODBGIBF.
        /// </summary>
        private void AdjustElevation(Fennoro.Apps.DisplayLog.Presenter presenter)
        {
            IStackedLineGraph graph = null;
            List<string> paths = new List<string>();
            IEnumerable<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> logs = null;
            switch (presenter)
            {
                case Fennoro.Apps.DisplayLog.Presenter.Single:
                    // The graph comes from the cached singleLog, while the path and log come from
                    // singlePresenter.LogGraph.
                    graph = singleLog.Graph;
                    paths.Add(singlePresenter.LogGraph.FilePath);
                    logs = new[] { singlePresenter.LogGraph };
                    break;
                case Fennoro.Apps.DisplayLog.Presenter.Cross:
                    graph = crossPresenter.CrossSection.Graph;
                    // Cross section: one path per line, taken from the line's first GraphLine.
                    // Lines with no GraphLines are skipped.
                    foreach (SingleLineGraph line in graph)
                    {
                        if (line.GraphLines.Count != 0) { paths.Add(line.GraphLines.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).FilePath); }
                    }
                    logs = crossPresenter.MultiLog.Logs;
                    break;
                case Fennoro.Apps.DisplayLog.Presenter.Overlay:
                    graph = overlayPresenter.OverlayGraph.Graph;
                    // Overlay: every GraphLine of the first line, graph[0], gives a path. The
                    // other lines are not read here.
                    foreach (MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA line in graph[0].GraphLines) { paths.Add(line.FilePath); }
                    logs = overlayPresenter.MultiLog.Logs;
                    break;
            }
            // Each log on the graph gets its model length (model file, inf data or the prompt)
            // before the edit below reads the lengths of these paths.
            foreach (DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log in logs) { NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC.HEPGGEBLNHHCGGFAJNMMFHGCHOKDPOKBENCF.AFCNJHELJOKNIOODDJMDKKCOFLGNMHEFFMOO(log.Name, log.FilePath, log.InfText, graph.XAxis.UnitText == ""); }
            Dictionary<string, float> changes;
            // On false, the method returns before any thread starts, and nothing changes. Both
            // calls pass the same flag: true when the X axis unit text is empty.
            if (!NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC.HEPGGEBLNHHCGGFAJNMMFHGCHOKDPOKBENCF.KFGCONCBFMLHHCMJBJEAJGJAKPGHJHEPMMHA(paths, graph.XAxis.UnitText == "", out changes)) { return; }
            // finished counts the workers that are done. The refresh flags are indexed 0 for
            // single, 1 for overlay and 2 for cross.
            int finished = 0;
            bool[] refresh = new bool[3];
            // Single graph worker. It acts only when a single log exists and its graph is in
            // elevation mode, and it matches a line by its first GraphLine's path. It increments
            // finished whether or not it did any work.
            new Thread(delegate ()
            {
                if (singleLog != null && singleLog.Graph.ElevationMode)
                {
                    foreach (SingleLineGraph line in singleLog.Graph)
                    {
                        if (changes.ContainsKey(line.GraphLines.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).FilePath)) { line.ElevationAdjuster(line.ElevationMode); }
                    }
                    refresh[0] = true;
                }
                Interlocked.Increment(ref finished);
            }).Start();
            // Overlay worker. Every GraphLine of every line is checked, and ElevationAdjuster runs
            // once per matching entry, with the line's own ElevationMode.
            new Thread(delegate ()
            {
                if (overlayPresenter.OverlayGraph.Graph.ElevationMode)
                {
                    foreach (SingleLineGraph line in overlayPresenter.OverlayGraph.Graph)
                    {
                        foreach (MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA data in line.GraphLines)
                        {
                            if (changes.ContainsKey(data.FilePath)) { line.ElevationAdjuster(line.ElevationMode); }
                        }
                    }
                    refresh[1] = true;
                }
                Interlocked.Increment(ref finished);
            }).Start();
            // Cross section worker. It uses the same matching as the overlay worker, on the cross
            // section graph.
            new Thread(delegate ()
            {
                if (crossPresenter.CrossSection.Graph.ElevationMode)
                {
                    foreach (SingleLineGraph line in crossPresenter.CrossSection.Graph)
                    {
                        foreach (MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA data in line.GraphLines)
                        {
                            if (changes.ContainsKey(data.FilePath)) { line.ElevationAdjuster(line.ElevationMode); }
                        }
                    }
                    refresh[2] = true;
                }
                Interlocked.Increment(ref finished);
            }).Start();
            // Spins on this thread until all three workers finish, so no worker still changes
            // graph lines once this thread goes on to auto-scale and paint.
            do { } while (Volatile.Read(ref finished) < 3);
            // Only graphs whose worker adjusted lines are auto-scaled, and this happens on the
            // calling thread after the wait.
            if (refresh[0]) { singleLog.Graph.AutoScale(); }
            if (refresh[1]) { overlayPresenter.OverlayGraph.Graph.AutoScale(); }
            if (refresh[2]) { crossPresenter.CrossSection.Graph.AutoScale(); }
            // Runs for each changed path after all graphs are updated.
            foreach (string key in changes.Keys) { NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC.HEPGGEBLNHHCGGFAJNMMFHGCHOKDPOKBENCF.MBAKMLCNAOKOLIFGGPMEBICMAGLACODBGIBF(key); }
        }

        /// <summary>
        /// The overlay and cross log collections of graphSet report item and value type changes to
        /// the handlers below.
        /// </summary>
        private void WireLogEvents()
        {
            graphSet.Overlay.Logs.ItemsChanged += new NotifyCollectionChangedEventHandler(HandleOverlayLogsChanged);
            graphSet.Overlay.Logs.AllowedValueTypesChanged += new EventHandler(HandleOverlayValueTypesChanged);
            graphSet.CrossSection.Logs.ItemsChanged += new NotifyCollectionChangedEventHandler(HandleCrossLogsChanged);
            graphSet.CrossSection.Logs.AllowedValueTypesChanged += new EventHandler(HandleCrossValueTypesChanged);
        }

        /// <summary>
        /// Any sender other than the two add-logs presenters, including a null cast, changes
        /// nothing.
        /// </summary>
        private void HandleLogsAdded(object sender, EventArgs e)
        {
            OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH addLogs = sender as OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH;
            if (ReferenceEquals(addLogs, overlayPresenter.AddLogsPresenter))
            {
                graphPresenters.ActivePresenter = overlayPresenter;
                return;
            }
            if (ReferenceEquals(addLogs, crossPresenter.AddLogsPresenter))
            {
                graphPresenters.ActivePresenter = crossPresenter;
            }
        }

        /// <summary>
        /// Returns early after Dispose. Otherwise the allowed value types are recomputed.
        /// </summary>
        private void HandleOverlayValueTypesChanged(object sender, EventArgs e)
        {
            if (disposed) { return; }
            UpdateAllowedValueTypes();
        }

        /// <summary>
        /// The commands are refreshed only when overlay is the active presenter. Changes to an
        /// inactive overlay are ignored here.
        /// </summary>
        private void HandleOverlayLogsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (disposed) { return; }
            if (ReferenceEquals(graphPresenters.ActivePresenter, overlayPresenter))
            {
                UpdateMipResponseLogType();
                UpdateCustomDataPath();
            }
        }

        /// <summary>
        /// The cross section counterpart of HandleOverlayLogsChanged.
        /// </summary>
        private void HandleCrossLogsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (disposed) { return; }
            if (ReferenceEquals(graphPresenters.ActivePresenter, crossPresenter))
            {
                UpdateMipResponseLogType();
                UpdateCustomDataPath();
            }
        }

        /// <summary>
        /// Unlike the overlay handler, this one has no disposed check.
        /// </summary>
        private void HandleCrossValueTypesChanged(object sender, EventArgs e) { UpdateAllowedValueTypes(); }

        /// <summary>
        /// Single active: the log type is the single log's, or Invalid when there is none.
        /// Multi-log presenter active: the collection's LogType. Anything else: Invalid.
        /// </summary>
        private void UpdateMipResponseLogType()
        {
            if (ReferenceEquals(graphPresenters.ActivePresenter, singlePresenter))
            {
                mipResponseCommand.FJBMOJNLDFPIMAGEHCAIJKIGIAOKCMIBLLMM(singleLog == null ? Fennoro.Log.Data.LogType.Invalid : singleLog.LogType);
                return;
            }
            OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.PAJMNEAEKNIHLMMPHCFDNEKBBJBACLAGMLKA multiLogPresenter = graphPresenters.ActivePresenter as OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.PAJMNEAEKNIHLMMPHCFDNEKBBJBACLAGMLKA;
            if (multiLogPresenter != null)
            {
                mipResponseCommand.FJBMOJNLDFPIMAGEHCAIJKIGIAOKCMIBLLMM(multiLogPresenter.MultiLog.Logs.LogType);
                return;
            }
            mipResponseCommand.FJBMOJNLDFPIMAGEHCAIJKIGIAOKCMIBLLMM(Fennoro.Log.Data.LogType.Invalid);
        }

        /// <summary>
        /// Uses the single log whichever presenter is active. The path is an empty string when no
        /// single log is loaded.
        /// </summary>
        private void UpdateCustomDataPath() { customDataCommand.Path = singleLog == null ? "" : singleLog.FilePath; }

        /// <summary>
        /// The single presenter updates when a single log is loaded. Cross updates and repaints
        /// only with at least two allowed value types. Overlay updates and repaints only with at
        /// least one log.
        /// </summary>
        private void HandleCustomDataClosing(object sender, EventArgs e)
        {
            if (singleLog != null) { singlePresenter.UpdateLogData(); }
            if (crossPresenter != null && Enumerable.Count(crossPresenter.MultiLog.Logs.AllowedValueTypes) >= 2)
            {
                crossPresenter.UpdateLogData();
                crossPresenter.Graph.Invalidate();
            }
            if (overlayPresenter != null && overlayPresenter.MultiLog.Logs.Count >= 1)
            {
                overlayPresenter.UpdateLogData();
                overlayPresenter.Graph.Invalidate();
            }
        }

        /// <summary>
        /// Reads and writes go straight to the single presenter. The cached singleLog field changes
        /// only when HandleLogGraphChanged runs.
        /// </summary>
        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH SingleLog
        {
            get { return singlePresenter.LogGraph; }
            set { singlePresenter.LogGraph = value; }
        }

        /// <summary>
        /// The order matters. The handler is detached from the old log before the cache is
        /// replaced, and the single presenter becomes active before the commands are updated, so
        /// the update methods see the new log and the single presenter.
        /// </summary>
        private void HandleLogGraphChanged(object sender, EventArgs e)
        {
            if (disposed) { return; }
            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH log = singlePresenter.LogGraph;
            // Removing a newly created delegate works because delegates with the same target and
            // method are equal.
            if (singleLog != null) { singleLog.SecondaryLogChanged -= new EventHandler(HandleSecondaryLogChanged); }
            singleLog = log;
            graphSet.SLDataSet = log;
            graphPresenters.ActivePresenter = singlePresenter;
            if (log != null) { singlePresenter.LogGraph.SecondaryLogChanged += new EventHandler(HandleSecondaryLogChanged); }
            UpdateMipResponseLogType();
            UpdateCustomDataPath();
            UpdateSingleLogCommands();
            UpdateAllowedValueTypes();
            // A loaded log's path is added to the panel. The next call passes that path, or null
            // when the log was cleared.
            if (log != null) { PanelLeft.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(singleLog.FilePath); }
            PanelLeft.NBHHELDOHPALLLBILDLKMIBCGIICIJGOELNE(singleLog?.FilePath);
        }

        /// <summary>
        /// Copies the elevation mode of the cached single log's graph onto the graph set's
        /// single-log graph.
        /// </summary>
        private void HandleElevationModeChanged(object sender, EventArgs e)
        {
            if (graphSet.SLDataSet != null) { graphSet.SLDataSet.Graph.ElevationMode = singleLog.Graph.ElevationMode; }
        }

        /// <summary>
        /// A change to the single log's secondary log can change which value types are allowed, so
        /// they are recomputed.
        /// </summary>
        private void HandleSecondaryLogChanged(object sender, EventArgs e)
        {
            if (disposed) { return; }
            UpdateAllowedValueTypes();
        }

        /// <summary>
        /// Called once from the constructor and on every active-presenter change. layoutCommand3 is
        /// not retargeted here.
        /// </summary>
        private void HandleActivePresenterChanged(object sender, EventArgs e)
        {
            UpdateSingleLogCommands();
            layoutCommand1.MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM(graphPresenters.ActivePresenter);
            layoutCommand2.MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM(graphPresenters.ActivePresenter);
            exportGraphCommand.ActivePresenter = graphPresenters.ActivePresenter;
        }

        /// <summary>
        /// Returns early until the import and export fields are assigned in the constructor. After
        /// that, the single-log commands get singleLog while the single presenter is active, and
        /// null otherwise.
        /// </summary>
        private void UpdateSingleLogCommands()
        {
            if (importCptCommand == null || exportLogDataCommand1 == null || exportLogDataCommand2 == null) { return; }
            UpdateMipDetectorsCommand();
            if (ReferenceEquals(graphPresenters.ActivePresenter, singlePresenter))
            {
                importCptCommand.Command.MAJCJLCKHOOKFCEFACEDJCPBHMEMEEDPCLMB(singleLog);
                exportLogDataCommand1.LogGraph = singleLog;
                exportLogDataCommand2.LogGraph = singleLog;
                unitCommands.FJBMOJNLDFPIMAGEHCAIJKIGIAOKCMIBLLMM(singleLog?.LogTypeSpecific);
                return;
            }
            importCptCommand.Command.MAJCJLCKHOOKFCEFACEDJCPBHMEMEEDPCLMB(null);
            exportLogDataCommand1.LogGraph = null;
            exportLogDataCommand2.LogGraph = null;
            unitCommands.FJBMOJNLDFPIMAGEHCAIJKIGIAOKCMIBLLMM(null);
        }

        /// <summary>
        /// Switches the command registered under ToolsMipDetectors. The multi-log command gets null
        /// when the active presenter is not a multi-log presenter.
        /// </summary>
        private void UpdateMipDetectorsCommand()
        {
            if (ReferenceEquals(graphPresenters.ActivePresenter, singlePresenter))
            {
                mipDetectorsCommand.HNLLNMIFDDAGOKHMEDIGNOLLLHHDIAKHDKMM(singlePresenter.LogGraph);
                commands.Replace(CommandName.ToolsMipDetectors, mipDetectorsCommand);
                return;
            }
            OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.PAJMNEAEKNIHLMMPHCFDNEKBBJBACLAGMLKA multiLogPresenter = graphPresenters.ActivePresenter as OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.PAJMNEAEKNIHLMMPHCFDNEKBBJBACLAGMLKA;
            multiLogMipDetectorsCommand.CGHOONAADOOLEPGIGGALBGOOOIFMGBKLAEPC(multiLogPresenter != null ? multiLogPresenter.MultiLog : null);
            commands.Replace(CommandName.ToolsMipDetectors, multiLogMipDetectorsCommand);
        }

        /// <summary>
        /// Union of the value types from the single log, the overlay and the cross section, with
        /// duplicates removed by default equality. Example: single {A, B}, overlay {B}, cross {C}
        /// gives {A, B, C}.
        /// </summary>
        private void UpdateAllowedValueTypes()
        {
            IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> valueTypes = Enumerable.Empty<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();
            if (singlePresenter.LogGraph != null) { valueTypes = valueTypes.Concat(singlePresenter.LogGraph.GetAllowedValueTypes()); }
            valueTypes = valueTypes.Concat(overlayPresenter.OverlayGraph.Logs.AllowedValueTypes).Concat(crossPresenter.CrossSection.Logs.AllowedValueTypes).Distinct();
            valueTypeSettings.MLBHMODEIGHBJKGKEABCGFOLGOFKMHFFGFEA(valueTypes);
        }

        /// <summary>
        /// Forwards the form and the three selector expressions to the updater.
        /// </summary>
        public void TrackWindowState<T>(IXDAREN.EAJJCKPCMLHJHIGKKOJDIFECHMGGLAFLACEA<T> updater, System.Linq.Expressions.Expression<Func<T, Size>> sizeExp, System.Linq.Expressions.Expression<Func<T, Point>> locExp, System.Linq.Expressions.Expression<Func<T, FormWindowState>> stateExp) where T : class { updater.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(this, sizeExp, locExp, stateExp); }

        /// <summary>
        /// Reset rebuilds every binding from the current collection. Remove and Replace dispose the
        /// old items' bindings, and Add and Replace bind the new items. Move changes nothing.
        /// </summary>
        private void HandlePresentersChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (disposed) { return; }
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // Every binding is disposed before the dictionary is cleared, so none is left
                // active.
                foreach (IDisposable binding in mouseModeBindings.Values) { binding.Dispose(); }
                mouseModeBindings.Clear();
                foreach (IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK graphPresenter in graphPresenters.Presenters) { BindMouseMode(graphPresenter); }
                return;
            }
            if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK graphPresenter in e.OldItems)
                {
                    IDisposable binding;
                    if (mouseModeBindings.TryGetValue(graphPresenter, out binding))
                    {
                        mouseModeBindings.Remove(graphPresenter);
                        binding.Dispose();
                    }
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK graphPresenter in e.NewItems) { BindMouseMode(graphPresenter); }
            }
        }

        /// <summary>
        /// Builds a binding from mouseMode.Value to the presenter's Graph.MouseMode and stores its
        /// IDisposable under the presenter. Dictionary.Add throws ArgumentException if the
        /// presenter already has a binding.
        /// </summary>
        private void BindMouseMode(IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK graphPresenter)
        {
            var binding = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK>(graphPresenter, bindingFactory)
                .From<GraphMouseMode>(() => mouseMode.Value);
            binding.To(k => k.Graph.MouseMode)
                .Add(delegate (IDisposable b) { mouseModeBindings.Add(graphPresenter, b); });
        }

        /// <summary>
        /// Empty body: making this the main window needs no work here.
        /// </summary>
        public void SetAsMainWindow() { }

        /// <summary>
        /// This interface's Show does nothing. The Show of the other interface calls Form.Show, so
        /// the result depends on which interface the caller uses.
        /// </summary>
        void IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.Show() { }

        /// <summary>
        /// Exposes the registry through the interface type that presenterMenu receives in the
        /// constructor.
        /// </summary>
        public CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG Commands { get { return commands; } }

        /// <summary>
        /// Both accessors throw ObjectDisposedException once disposed is set. Otherwise they map to
        /// the form's Text.
        /// </summary>
        public string Title
        {
            get { if (disposed) { throw new System.ObjectDisposedException("AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE"); } return this.Text; }
            set { if (disposed) { throw new System.ObjectDisposedException("AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE"); } this.Text = value; }
        }

        /// <summary>
        /// Always returns null and ignores any assigned value.
        /// </summary>
        public IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD Content { get { return null; } set { } }

        /// <summary>
        /// Layout is suspended while the registry's items are added, then applied once.
        /// </summary>
        private void BuildToolBar() { ToolBar.SuspendLayout(); ToolBar.Items.AddRange(commands.KMCGMBGNMBOOLMMDFKCENJEEFFIEKKGMLCNG()); ToolBar.ResumeLayout(false); ToolBar.PerformLayout(); }

        void GKDEGHEGAANNFLJCFKEOKFODINAODMNMFKEC.Show() { base.Show(); }

        /// <summary>
        /// The explicit interface members below map directly to the Form's own members.
        /// </summary>
        Size IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.Size
        {
            get { return Size; }
            set { Size = value; }
        }

        FormWindowState IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.WindowState
        {
            get { return WindowState; }
            set { WindowState = value; }
        }

        event EventHandler IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.SizeChanged
        {
            add { this.SizeChanged += value; }
            remove { this.SizeChanged -= value; }
        }

        Point IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.Location
        {
            get { return Location; }
            set { Location = value; }
        }

        event EventHandler IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.LocationChanged
        {
            add { this.LocationChanged += value; }
            remove { this.LocationChanged -= value; }
        }

        bool IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.Focus() { return this.Focus(); }

        /// <summary>
        /// Handlers added through the interface join the form's Closing event, after the two
        /// handlers attached in the constructor.
        /// </summary>
        event CancelEventHandler IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.Closing
        {
            add { Closing += value; }
            remove { Closing -= value; }
        }

        /// <summary>
        /// Skipped after Dispose and while hidden. HandleVisibleChanged lays out the menu once the
        /// form becomes visible.
        /// </summary>
        private void HandleCommandsChanged(object sender, EventArgs e)
        {
            if (!disposed && this.Visible) { MainMenuStrip.PerformLayout(); }
        }

        /// <summary>
        /// Clearing the log here can raise HandleLogGraphChanged, which runs before the second
        /// Closing handler.
        /// </summary>
        private void HandleClosing(object sender, CancelEventArgs e) { singlePresenter.LogGraph = null; }

        /// <summary>
        /// Each elevation button passes its own presenter kind to AdjustElevation.
        /// </summary>
        private void HandleSingleElevationClicked(object sender, EventArgs e) { AdjustElevation(Fennoro.Apps.DisplayLog.Presenter.Single); }

        private void HandleCrossElevationClicked(object sender, EventArgs e) { AdjustElevation(Fennoro.Apps.DisplayLog.Presenter.Cross); }

        private void HandleOverlayElevationClicked(object sender, EventArgs e) { AdjustElevation(Fennoro.Apps.DisplayLog.Presenter.Overlay); }
    }
}
