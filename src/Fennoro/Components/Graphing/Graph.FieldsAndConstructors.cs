/*
 * Defines the shared state of an abstract Windows Forms chart control: layout constants, static
 * drawing resources, per-instance view and mouse state, event backing fields, and the
 * constructors. The static constructor runs once for the type. It loads five cursors from embedded
 * resources, builds a shared marker path and brushes, and creates a tool-tip renderer only when
 * visual styles allow it. Both instance constructors set the same defaults and then pass their
 * axes (or nulls) and the GraphLines value to InitGraphBase. Derived classes supply drawing,
 * offset drawing, margins, minimum size and hit testing through the abstract members.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;
using Fennoro.Components.Graphing;
using MELTALIO;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;

namespace Fennoro.Components.Graphing
{
    public abstract partial class Graph : Control, JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF, CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK
    {
        #region Constants
        /// <summary>
        /// MarkerLength, MarkerWidth and MarkerTipSize are the three arguments the static
        /// constructor passes to DLDEKGLAKGOMBDDJINBGNFDDIFDCFCGAGKKF to build markerPath, so
        /// changing them changes the shared marker shape for every graph.
        /// </summary>
        private const float MarkerLength = 10f;
        private const float MarkerWidth = 2.2f;

        private const int MarkerTipSize = 7;
        private const int MarkerTipSizeLarge = 9;

        private const float CornerRadius = 3f;
        private const int ToolTipOffset = 18;

        private const int InnerPadding = 2;
        private const int OuterPadding = 4;
        #endregion

        #region Static Fields
        /// <summary>
        /// Static, so one path object is shared by all Graph instances; it is null until the static
        /// constructor assigns it.
        /// </summary>
        private static GraphicsPath markerPath;

        /// <summary>
        /// Shared brushes created once in the static constructor. Their alpha values set how
        /// strongly they tint: shadowBrush 0x33 is 51 of 255 (about 20% opaque), highlightBrush
        /// 0x22 is 34 (about 13%), and toolTipBackBrush 170 (about 67%).
        /// </summary>
        private static SolidBrush shadowBrush;
        private static SolidBrush textBrush;
        private static SolidBrush accentBrush;
        private static SolidBrush toolTipBackBrush;
        private static SolidBrush highlightBrush;

        /// <summary>
        /// Set to (1, 1) in the static constructor, so anything drawn with it lands one pixel right
        /// and one pixel down.
        /// </summary>
        private static PointF shadowOffset;

        private static Rectangle emptyBounds;
        #endregion

        #region Instance Fields
        private Rectangle scrollLeftBounds;
        private Rectangle scrollRightBounds;
        private Rectangle scrollUpBounds;
        private Rectangle scrollDownBounds;

        private bool scrollLeftHot;
        private bool scrollRightHot;

        /// <summary>
        /// scrollStep starts at -1 in both constructors.
        /// </summary>
        private Timer scrollTimer;
        private int scrollStep;

        /// <summary>
        /// Static even though it sits among instance fields. It stays null when visual styles are
        /// unsupported or the tool-tip element is undefined, so any code that draws with it has to
        /// allow for null.
        /// </summary>
        private static VisualStyleRenderer toolTipRenderer;

        private bool redrawPending;
        private Color frameColor;
        private bool showFrame;
        /// <summary>
        /// Both constructors start these at -1, which is outside the non-negative range of client
        /// coordinates.
        /// </summary>
        private float crosshairX;
        private float crosshairY;
        private GraphMouseMode mouseMode;

        private Rectangle dataBounds;
        private Rectangle zoomBounds;
        private SolidBrush zoomBrush;
        private string toolTipText;
        private Point lastMouseLocation;
        private AxisLabelEditor hitInfo;

        private DateTime lastClickTime;
        private DateTime lastUpdateTime;
        #endregion

        #region Fields
        protected Axis EALLOBAHFPCFBBCIDCHHMAOHNLGICKPNLCOG;
        protected Axis IABKLPFOGCGOPKMAFAGAFPGFAIDGEBAOAGKE;
        protected GraphLines JMKDNALFOOPIAAJDIGDGJPPPMOGMICKACIML;
        protected List<GraphChild> MFDFFACBKFLPHALCKHANPEEMENPCOHFDLFMB;
        #endregion

        #region Protected Fields
        protected bool IFFPCOAGHLBLNNMDBNDKNLOKJMJCMFEEJIAI;
        #endregion

        #region Field-Like Events
        /// <summary>
        /// Backing delegates for events; viewChangedHandler, selectionChangedHandler and
        /// cursorMovedHandler are updated lock-free by the accessors below.
        /// </summary>
        private EventHandler dataChangedHandler;
        private EventHandler axisChangedHandler;
        private EventHandler marginsChangedHandler;
        #endregion

        #region Public Events
        private EventHandler viewChangedHandler;
        private EventHandler selectionChangedHandler;
        private EventHandler cursorMovedHandler;

        /// <summary>
        /// The add accessor reads the current delegate and builds the combined one. CompareExchange
        /// stores the result only if the field still holds the value that was read. If another
        /// thread changed the field in between, the loop retries with the newer value, so a
        /// concurrent add or remove cannot drop a subscriber.
        /// </summary>
        public event EventHandler ALOBDDKKMFEKPDJCNBPNHPNCJNGKHPHFHNDC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler eventHandler = viewChangedHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref viewChangedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            // Same retry loop with Delegate.Remove. Removing a handler that is not subscribed
            // gives back the unchanged list, so the exchange succeeds on the first pass and
            // nothing changes.
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler eventHandler = viewChangedHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref viewChangedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        private bool raiseViewChanged;
        private EventHandler redrawRequestedHandler;

        /// <summary>
        /// Same lock-free add and remove pattern as above, applied to selectionChangedHandler.
        /// </summary>
        public event EventHandler DACHMNNLADACKCPKIAIOKLGBBBKPLEJAKJLH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler eventHandler = selectionChangedHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref selectionChangedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler eventHandler = selectionChangedHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref selectionChangedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Same lock-free add and remove pattern, applied to cursorMovedHandler.
        /// </summary>
        public event EventHandler BOOKPIGIAOOJOECMANKGEOANIOBKNIKKIEOO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler eventHandler = cursorMovedHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref cursorMovedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler eventHandler = cursorMovedHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref cursorMovedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        private bool eventsSuspended;
        #endregion

        #region Public Properties
        [Browsable(false)]
        public abstract bool AltXAxisInUse { get; }
        #endregion

        #region Event Fields
        private EventHandler layoutChangedHandler;
        private bool mouseInside;

        private bool mouseCaptured;

        private EventHandler zoomInHandler;
        private EventHandler zoomOutHandler;
        private EventHandler zoomResetHandler;
        private EventHandler panHandler;
        private EventHandler copyHandler;
        private EventHandler printHandler;
        private EventHandler printPreviewHandler;
        private EventHandler saveImageHandler;
        private EventHandler exportHandler;
        private EventHandler propertiesHandler;
        private EventHandler gridToggleHandler;
        private EventHandler legendToggleHandler;
        private EventHandler<CancelEventArgs> contextMenuOpeningHandler;
        #endregion

        #region Public Fields
        /// <summary>
        /// The public property that follows reads and writes this same field, so setting either one
        /// replaces the provider for both.
        /// </summary>
        public Graph.HPHINMCJHFGOENCMJFBLJEBHDKDFKJBIOBPI toolTipTextProvider;

        /// <summary>The tool-tip text provider, as a property.</summary>
        public Graph.HPHINMCJHFGOENCMJFBLJEBHDKDFKJBIOBPI EDPKJBBMGHJJICDBFHKBGDEKJHENDHDAGOOC { get { return toolTipTextProvider; } set { toolTipTextProvider = value; } }

        /// <summary>
        /// Fixed value of 100 as a double.
        /// </summary>
        private const double IPKFLPAHPLNECAEAHNLADLOLBIOIPFBDPHBC = 100d;
        #endregion

        #region Static Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Graph()
        {
            // Called first thing here and in each instance constructor, before any field is
            // initialised.
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            emptyBounds = new Rectangle(0, 0, 0, 0);

            Graph.markerPath = null;
            Graph.toolTipRenderer = null;

            // Resources are looked up in the assembly that defines Graph, not in the caller's
            // assembly, so derived types in other assemblies still find them.
            Assembly executingAssembly = typeof(Graph).Assembly;
            // The resource name comes from the numeric key passed to
            // HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG. Each stream is closed as soon as its Cursor
            // has been constructed, and the same local is reused for the next resource.
            Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(101612));
            Graph.zoomCursor = new Cursor(manifestResourceStream);
            manifestResourceStream.Close();

            manifestResourceStream = executingAssembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(101662));
            Graph.zoomInCursor = new Cursor(manifestResourceStream);
            manifestResourceStream.Close();

            manifestResourceStream = executingAssembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(101718));
            Graph.zoomOutCursor = new Cursor(manifestResourceStream);
            manifestResourceStream.Close();

            manifestResourceStream = executingAssembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(101776));
            Graph.panCursor = new Cursor(manifestResourceStream);
            manifestResourceStream.Close();

            manifestResourceStream = executingAssembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(101836));
            Graph.grabCursor = new Cursor(manifestResourceStream);
            manifestResourceStream.Close();

            // Built only after the brushes' constants are available, from the marker constants
            // declared at the top.
            Graph.markerPath = Graph.DLDEKGLAKGOMBDDJINBGNFDDIFDCFCGAGKKF(MarkerLength, MarkerWidth, MarkerTipSize);
            Graph.textBrush = new SolidBrush(Color.Black);
            Graph.toolTipBackBrush = new SolidBrush(Color.FromArgb(170, Color.White));
            // Opaque accent colour with red 225, green 113 and blue 0.
            Graph.accentBrush = new SolidBrush(Color.FromArgb(0xe1, 0x71, 0));
            Graph.shadowBrush = new SolidBrush(Color.FromArgb(0x33, Color.Black));
            Graph.highlightBrush = new SolidBrush(Color.FromArgb(0x22, Color.White));
            Graph.shadowOffset = new PointF(1f, 1f);

            // IsSupported is checked first so IsElementDefined is only asked when visual styles
            // are available. If either check fails, toolTipRenderer keeps the null assigned above.
            if (VisualStyleRenderer.IsSupported && VisualStyleRenderer.IsElementDefined(VisualStyleElement.ToolTip.Standard.Normal))
            {
                Graph.toolTipRenderer = new VisualStyleRenderer(VisualStyleElement.ToolTip.Standard.Normal);
            }
        }
        #endregion

        #region Overrides
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Refresh()
        {
            // Invalidate marks the whole client area dirty and Update paints it synchronously.
            // base.Refresh then invalidates and updates again, including child controls, so one
            // call can paint twice.
            Invalidate();
            Update();
            base.Refresh();
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Bitmaps used as drawing buffers, with bufferValid as the flag describing their state.
        /// </summary>
        private bool bufferValid;

        private Bitmap backBuffer;
        private Bitmap dataBuffer;
        private Bitmap overlayBuffer;
        #endregion

        #region Protected Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Graph(GraphLines contextMode)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // Both constructors assign identical defaults, so a change to one should be mirrored
            // in the other.
            this.redrawPending = true;

            this.frameColor = Color.DarkGray;
            this.showFrame = true;

            // -1 places the crosshair coordinates outside any client-area position.
            this.crosshairX = -1;
            this.crosshairY = -1;
            this.dataBounds = new Rectangle(0, 0, 0, 0);

            this.zoomBounds = new Rectangle(0, 0, 0, 0);

            this.lastMouseLocation = new Point(0, 0);
            // Starts at -1, the same value in both constructors.
            this.scrollStep = -1;

            // Protected flag that derived classes can read; it starts true.
            this.IFFPCOAGHLBLNNMDBNDKNLOKJMJCMFEEJIAI = true;

            // A tick count of 0 equals DateTime.MinValue, so any elapsed-time comparison against
            // these fields yields a very large interval until they are first set.
            this.lastClickTime = new DateTime(0L);
            this.lastUpdateTime = new DateTime(0L);

            // Passing null for both axes leaves axis setup to InitGraphBase and the GraphLines
            // value.
            this.InitGraphBase(null, null, contextMode);
        }

        /// <summary>
        /// Identical to the constructor above except that the caller's two axes are forwarded to
        /// InitGraphBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Graph(Axis firstAxis, Axis secondAxis, GraphLines contextMode)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            this.redrawPending = true;

            this.frameColor = Color.DarkGray;
            this.showFrame = true;

            this.crosshairX = -1;
            this.crosshairY = -1;
            this.dataBounds = new Rectangle(0, 0, 0, 0);

            this.zoomBounds = new Rectangle(0, 0, 0, 0);

            this.lastMouseLocation = new Point(0, 0);
            this.scrollStep = -1;

            this.IFFPCOAGHLBLNNMDBNDKNLOKJMJCMFEEJIAI = true;

            this.lastClickTime = new DateTime(0L);
            this.lastUpdateTime = new DateTime(0L);

            this.InitGraphBase(firstAxis, secondAxis, contextMode);
        }

        /// <summary>
        /// Each derived graph recalculates its own margins here.
        /// </summary>
        abstract protected void UpdateRecommendedMargins();
        #endregion

        #region Protected Methods
        // Draw(Graphics, RectangleF, bool) and Draw(Graphics, Rectangle, Rectangle) are declared
        // abstract in GraphControlBase.cs, the same class.

        /// <summary>
        /// Renders the <see cref="Graph"/> derived class within the specified
        /// <see cref="Graphics"/> context.
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> context in which to render.</param>
        /// <param name="dataRect">A <see cref="Rectangle"/> indicating the rectangle in which the data will be drawn.</param>
        /// <param name="graph">A <see cref="SingleLineGraph"/> indicating the graph to draw.</param>
        /// <param name="topAxisOffset">A <see cref="SizeF"/> indicating the offset of the top axis.</param>
        /// <param name="bottomAxisOffset">A <see cref="SizeF"/> indicating the offset of the bottom axis.</param>
        abstract protected void DrawOffset(Graphics g, Rectangle dataRect, SingleLineGraph graph, SizeF topAxisOffset, SizeF bottomAxisOffset);

        /// <summary>
        /// Derived classes pair these around offset drawing. FinishDrawOffset is internal, so other
        /// types in this assembly can call it.
        /// </summary>
        abstract protected void InitDrawOffset();
        abstract internal void FinishDrawOffset();

        /// <summary>
        /// Returns the minimum size at which the entire chart can be rendered.
        /// </summary>
        abstract public SizeF GetMinSize(Graphics g);

        /// <summary>
        /// Hit test for a point in client coordinates; the public method below only forwards to it.
        /// </summary>
        abstract protected GraphContext GetContext(Point location);

        /// <summary>
        /// What the point (client coordinates) hits, under the name the shear-wave plot calls.
        /// </summary>
        public GraphContext HAJJLCBIBJHCGCPJLENGLCPKNJOCHLCIMFHN(Point location) { return GetContext(location); }
        #endregion

        #region Private Fields
        /// <summary>
        /// State for the context menu and the GraphContext under the mouse.
        /// </summary>
        private object contextTag;
        private GraphContextType contextType;
        private ContextMenuStrip contextMenu;
        private List<ToolStripItem> contextMenuItems;
        private GraphContext currentContext;

        /// <summary>
        /// Static cursors shared by all instances, loaded once in the static constructor from
        /// embedded resources.
        /// </summary>
        private static Cursor zoomCursor;
        private static Cursor zoomInCursor;
        private static Cursor zoomOutCursor;
        private static Cursor panCursor;
        private static Cursor grabCursor;

        /// <summary>
        /// Drag state: the mode, whether a drag is in progress, and the contexts where it started
        /// and where it currently is.
        /// </summary>
        private GraphDragMode dragMode;
        private bool dragging;
        private GraphContext dragStartContext;
        private GraphContext dragCurrentContext;
        private float[] dashPattern;
        /// <summary>
        /// Initialised inline, so the stack already exists when a constructor body runs. Being the
        /// non-generic Stack, it holds plain objects that must be cast when popped.
        /// </summary>
        private System.Collections.Stack zoomStack = new System.Collections.Stack();
        private int zoomDepth;
        protected List<IGraphAnnotation> annotations;
        #endregion

        #region Offset State
        /// <summary>
        /// Top and bottom offsets are kept in two sets, pending and applied, each with its own
        /// flag. offsetGraph is the SingleLineGraph the offset refers to.
        /// </summary>
        private bool topOffsetPending;
        private SizeF pendingTopOffset;
        private SizeF pendingBottomOffset;
        private bool offsetApplied;
        private SizeF appliedTopOffset;
        private SizeF appliedBottomOffset;
        private bool offsetEnabled;
        private SingleLineGraph offsetGraph;

        /// <summary>
        /// Overlay object of type OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO.
        /// </summary>
        private OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO overlay;

        /// <summary>
        /// Painting switches: a suspend flag, plus whether to fill a background and with which
        /// colour.
        /// </summary>
        private bool suspendPainting;
        private bool drawBackground;
        private Color backgroundColor;

        /// <summary>
        /// Drag offsets along each axis, stored as floats.
        /// </summary>
        private float dragOffsetX;
        private float dragOffsetY;
        #endregion
    }
}
