/*
 * A serializable document that holds a shear-wave log data set, exposes the overlay,
 * cross-section, response documents, graph and properties editor built around it, and implements
 * the program's document and properties-owner interfaces. The constructor takes a Unity container
 * and two factories, and copies the header text and logo from the application settings. Most
 * accessors first throw ObjectDisposedException once the document is disposed, then create their
 * object on first use through a factory or the container and cache it in a field. Dispose releases
 * the cached children once. FindMatchingLog looks for a log first in the data set, then in the
 * overlay and cross-section logs already created.
 */
using Microsoft.Practices.Unity;
using System;
using System.Drawing;
using System.IO;
using System.Linq;

using IDocument = GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
// The readable names of this file, pointed at the program's types (the display-log document).
using IPropertiesDocument = DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.IPropertiesEditorOwner;
using MNIPProperties = DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.IPropertiesEditor;
using PropertiesDialog = DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC;
using IShearWaveOverlay = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM;
using IHintSWaveHPTCrossSection = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DLCDHKEPMGBINHDCHPEBBLIAHDKGIGCCDCII;
using SLDataNamesAttribute = GARRARIX.GLNDABKHBIKLJIGMCBOGCDGMIKAMABHKHCBHAttribute;
using BinarySerializable = GARRARIX.HGNHJHCFAJFHBMDDMMFJANPGMBOAPLKKNBNP;
using SLDataViewModel = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH;
using HptSLLogDataViewModel = DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG;
using ILogData = DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG;
using MipResponseDataViewModel = GARRARIX.NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI;
using HPTResponseDataViewModel = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NFMMKEEABNMBDGEKINJNJLJFIDNEIPIKNCIP;
using ShearWaveGraphControl = MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK;
using IShearWaveGraphSource = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP;
using IParameters = DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB;
using IViewParameters = DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE;
using GlobalData = Fennoro.Apps.DisplayLog.IDLAppSettings;
using HPT_SWL_Properties = GARRARIX.GJJHPEGAANMBJMAALPCMPKMNCOMJLJHGBHLJ;

namespace Bravitra.IDFOwnerPlugin.PreparatoryOperations.HPT_SWL_Modules.ViewModel
{
    /// <summary>
    /// Serialization goes through GetObjectData below; the editor, dialog and disposal flag are
    /// marked NonSerialized.
    /// </summary>
    [Serializable()]
    public class HPT_SWL_DocViewModel : IDisposable, IDocument, ISerializable, IPropertiesDocument
    {
        #region Fields
        /// <summary>
        /// Both are created on first access of PropertiesEditor and PropertiesDialog and then
        /// reused.
        /// </summary>
        [NonSerialized] private MNIPProperties _PropertiesEditor;
        [NonSerialized] private PropertiesDialog _PropertiesDialog;
        [NonSerialized] bool _Disposed;

        /// <summary>
        /// Each factory is called at most once, by the Overlay or CrossSection getter, and the
        /// result is cached in the matching field below.
        /// </summary>
        private readonly Func<IShearWaveOverlay> _overlayFactory;
        private readonly Func<IHintSWaveHPTCrossSection> _crossSectionFactory;
        /// <summary>
        /// These stay null until first accessed. FindMatchingLog reads them directly, so parts
        /// never opened are skipped rather than created.
        /// </summary>
        private IShearWaveOverlay _overlay;
        private IHintSWaveHPTCrossSection _crossSection;

        /// <summary>
        /// Each of these four fields carries a string key through the SLDataNames attribute.
        /// </summary>
        [SLDataNames("slDataSet")]
        private SLDataViewModel _SLDataSet;

        [SLDataNames("mipResponseDoc")]
        private MipResponseDataViewModel _mipResponseDoc;

        [SLDataNames("hptSwlDoc")]
        private HPTResponseDataViewModel _hptSwlDoc;

        [SLDataNames("shearWaveDoc")]
        private GraphsSWViewModel _graphsSWaveDoc;

        private readonly IUnityContainer _container;
        #endregion

        #region Constructors
        public HPT_SWL_DocViewModel(
            IUnityContainer containerArg,
            Func<IShearWaveOverlay> overlayFactory,
            Func<IHintSWaveHPTCrossSection> crossSectionFactory)
        {
            // Only the container is checked. A null factory is accepted here and fails only when
            // Overlay or CrossSection is first read.
            if (containerArg == null) throw new ArgumentNullException();

            _container = containerArg;
            _overlayFactory = overlayFactory;
            _crossSectionFactory = crossSectionFactory;

            ///проставка компаний
            GlobalData GD = GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC();
            // Values are copied once at construction, so later changes to the settings object do
            // not reach an existing document.
            this.Company = GD.DocCompany;
            this.ProjectID = GD.DocProjectID;
            this.Operator = GD.DocOperator;
            this.Client = GD.DocClient;
            // The logo is loaded only when the name is non-null, is not empty after trimming, and
            // names an existing file. For example, "  " trims to "" and is skipped.
            string LogoFilename = GD.DocLogoFilename;
            if (LogoFilename != null)
            {
                LogoFilename = LogoFilename.Trim();

                if (LogoFilename != "" && System.IO.File.Exists(LogoFilename))
                {
                    Image img = null;
                    // Loading the logo is the constructor's last step, so returning here only
                    // leaves Logo null; the header strings are already set.
                    try { img = Image.FromFile(LogoFilename); }
                    catch { return; } // wrong or not supported image format
                    this.Logo = (Image)img.Clone(); // prevent lock over file
                    // The clone is the image that is kept; disposing the loaded original releases
                    // it.
                    img.Dispose();
                }
            }
        }

        [OnDeserialized]
        void AfterDeserialization(StreamingContext sc)
        {
            foreach (HptSLLogDataViewModel log in Overlay.Logs)
            {
            }
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
        }

        ~HPT_SWL_DocViewModel()
        {
            Dispose(false);
        }

        /// <summary>
        /// Runs from both Dispose and the finalizer. The _Disposed check makes a second call do
        /// nothing, and the children are released on both paths.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_Disposed) return;

            if (_overlay != null) _overlay.Dispose();
            // This goes through the SLDataSet setter while _Disposed is still false, so the
            // setter's check passes and SLDataSetChanged fires if a set was held.
            SLDataSet = null;
            if (_mipResponseDoc != null) _mipResponseDoc.Dispose();
            if (_hptSwlDoc != null) _hptSwlDoc.Dispose();
            if (_graphsSWaveDoc != null) _graphsSWaveDoc.Dispose();

            if (disposing)
            {
                // Only the explicit Dispose path removes the finalizer call, since that path has
                // already done the cleanup.
                GC.SuppressFinalize(this);
            }
            // Set last so the property setter used above still works during cleanup.
            _Disposed = true;
        }
        #endregion

        #region IDocument implementation
        public bool IsDisposed() { return this._Disposed; }

        public IShearWaveOverlay Overlay
        {
            get
            {
                if (_Disposed) throw new ObjectDisposedException("HPT_SWL_DocViewModel");
                return _overlay ?? (_overlay = _overlayFactory());
            }
        }

        public IHintSWaveHPTCrossSection CrossSection
        {
            get
            {
                if (_Disposed) throw new ObjectDisposedException("HPT_SWL_DocViewModel");
                return _crossSection ?? (_crossSection = _crossSectionFactory());
            }
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_Disposed) throw new ObjectDisposedException("HPT_SWL_DocViewModel");
            BinarySerializable.AIPALNOBHECNHICHLBGPDFBBFJGMGGEKIMFN(this, typeof(HPT_SWL_DocViewModel), info, context);
        }

        public string Company { get; set; }
        public string ProjectID { get; set; }
        public string Operator { get; set; }
        public string Client { get; set; }
        public Image Logo { get; set; }
 

        public ShearWaveGraphControl ShearWaveGraph
        {
            get
            {
                if (_Disposed) throw new ObjectDisposedException("HPT_SWL_DocViewModel");
                // Null when no data set is held or when it does not implement the graph-source
                // interface.
                var owner = SLDataSet as IShearWaveGraphSource;
                // With a cached graphs document, its Graph is returned. Otherwise, if the source
                // already has a graph, that graph is returned, cast with as, so a graph of another
                // type gives null. If not, a GraphsSWViewModel is built from the source and from
                // parameters resolved from the container, then cached.
                if (_graphsSWaveDoc == null && owner != null)
                {
                    // this is the normal case when this doc was loaded from
                    // a saved file.
                    // ShearWaveGraph will be NULL only when the real graph
                    // is not created (because there is not graph data, e.g. in LogData doc)
                    if (owner.GetShearWaveGraph() != null) return owner.GetShearWaveGraph() as ShearWaveGraphControl;

                    // this looks like a re-open - have to make the graphs doc
                    _graphsSWaveDoc = new GraphsSWViewModel(
                        owner,
                        _container.Resolve<IParameters>(),
                        _container.Resolve<IViewParameters>()
                    );
                }
                // Null when there is no graphs document and no usable source.
                return _graphsSWaveDoc != null ? _graphsSWaveDoc.Graph : null;
            }
        }

        public MipResponseDataViewModel MipResponse
        {
            get
            {
                if (_Disposed) throw new ObjectDisposedException("HPT_SWL_DocViewModel");
                if (_mipResponseDoc == null)
                {
                    // Resolved once; later reads return the cached instance whatever the container
                    // registration is.
                    _mipResponseDoc = _container.Resolve<MipResponseDataViewModel>();
                }
                return _mipResponseDoc;
            }
        }

        /// <summary>
        /// Reads the field directly: no disposal check, and it does not create the document.
        /// </summary>
        public bool HptSwlDocCreated { get { return _hptSwlDoc != null; } }

        public HPTResponseDataViewModel HptSwlDoc
        {
            get
            {
                if (_Disposed) throw new ObjectDisposedException("HPT_SWL_DocViewModel");
                if (_hptSwlDoc == null) {
                    _hptSwlDoc = _container.Resolve<HPTResponseDataViewModel>();
                    // Raised only when the field changes from null. Nothing resets the field, so
                    // this fires at most once per document.
                    OnHptSwlDocCreatedChanged();
                }
                return _hptSwlDoc;
            }
        }

        public event EventHandler HptSwlDocCreatedChanged;

        protected virtual void OnHptSwlDocCreatedChanged()
        {
            if (HptSwlDocCreatedChanged != null)
                HptSwlDocCreatedChanged(this, EventArgs.Empty);
        }

        public SLDataViewModel SLDataSet
        {
            get
            {
                if (_Disposed) throw new ObjectDisposedException("HPT_SWL_DocViewModel");
                return _SLDataSet;
            }
            set {
                if (_Disposed) throw new ObjectDisposedException("HPT_SWL_DocViewModel");
                // Assigning the value already held raises no event.
                if (_SLDataSet == value) return;
                _SLDataSet = value;
                OnSLDataSetChanged();
            }
        }

        public event EventHandler SLDataSetChanged;
        protected virtual void OnSLDataSetChanged()
        {
            if (SLDataSetChanged != null) SLDataSetChanged(this, EventArgs.Empty);
        }
        public MNIPProperties PropertiesEditor
        {
            get {
                if (_Disposed) throw new ObjectDisposedException("HPT_SWL_DocViewModel");
                // The concrete properties type is resolved and exposed through the editor
                // interface.
                return _PropertiesEditor ?? (_PropertiesEditor = _container.Resolve<HPT_SWL_Properties>());
            }
        }

        public PropertiesDialog PropertiesDialog
        {
            get {
                if (_Disposed) throw new ObjectDisposedException("HPT_SWL_DocViewModel");
                // Creating the dialog also creates the editor through PropertiesEditor if it does
                // not exist yet.
                return _PropertiesDialog ?? (_PropertiesDialog = new PropertiesDialog(PropertiesEditor));
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// There is no disposal check here. A data set matching the log is returned at once;
        /// otherwise the overlay logs are searched, then the cross-section logs, and null is
        /// returned when nothing matches.
        /// </summary>
        public SLDataViewModel FindMatchingLog(ILogData log)
        {
            if (_SLDataSet != null && _SLDataSet.LogDataMatches(log))
                // fast answer matches initial set
                return _SLDataSet;

            var seaechList = Enumerable.Empty<ILogData>();
            if (_overlay != null)
                seaechList = seaechList.Concat(_overlay.Logs);

            if (_crossSection != null)
                seaechList = seaechList.Concat(_crossSection.Logs);

            // Entries that are not SLDataViewModel are dropped, and the first in search order
            // whose LogDataMatches accepts the log is returned.
            return seaechList.
                    Where(ld => ld is SLDataViewModel).
                    Cast<SLDataViewModel>().
                    Where(dl2 => dl2 != null).
                    Where(dl2 => dl2.LogDataMatches(log)).
                    FirstOrDefault();
        }
        #endregion
    }
}
