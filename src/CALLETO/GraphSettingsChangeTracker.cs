/*
 * Tracks whether a stacked log graph's settings have changed since the flag was last cleared. A
 * per-scope bool starts false and is set true when the current graph raises GraphLayoutChanged or
 * any of its plot styles raises PropertyChanged. Each change of that bool is reported as
 * PropertyChanged for GraphSettingsHaveChanged. Callers read the flag and clear it with
 * ResetGraphSettingsHaveChanged. Dispose tears down the bindings built in the constructor, after
 * which the public members throw ObjectDisposedException.
 */
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DRARENEX;

namespace CALLETO
{
    class GraphSettingsChangeTracker : 
        AMHHOABEFOCJLKFBMDFAJAIILEALAKFONMFF,
        INotifyPropertyChanged,
        IDisposable
    {
        /// <summary>
        /// Backing field for LogGraph; only the setter changes it.
        /// </summary>
        Fennoro.Log.Graph.ILogStackedGraph
            logGraph;

        /// <summary>
        /// Holds the changed state for this scope; the constructor hooks its ValueChanged to raise
        /// PropertyChanged for GraphSettingsHaveChanged.
        /// </summary>
        readonly COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>
            graphSettingsChanged;

        /// <summary>
        /// Disposables from the graph and plot-style bindings, disposed one by one in
        /// Dispose(bool).
        /// </summary>
        readonly IList<IDisposable>
            bindings;

        /// <summary>
        /// Set once in Dispose(bool); it guards the public members and silences the handlers.
        /// </summary>
        bool
            disposed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GraphSettingsChangeTracker(KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC scope)
        {
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();

            // The value starts false, and the callback subscribes to its ValueChanged so every
            // change reaches PropertyChanged listeners.
            graphSettingsChanged =
                JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL
                <COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>>
                (
                    KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APFNLLJNKJLIOEHPLLIIAHAJJNLHDMFICKIN
                    <bool>(scope, false),
                    bv => bv.ValueChanged += (o, p) => OnPropertyChanged(x => x.GraphSettingsHaveChanged)
                );

            // Both handlers only set the flag, and check disposed so an event arriving while
            // teardown is under way changes nothing.
            EventHandler layoutChangedHandler = (o, p) => { if (!disposed)
                graphSettingsChanged.Value = true; };
            PropertyChangedEventHandler plotPropertyChangedHandler = (o, p) =>
            {
                if (!disposed)
                    graphSettingsChanged.Value = true;
            };

            // Filled through the Add callbacks below and then frozen, so the set of bindings is
            // fixed once construction ends.
            var bindingRefs = new List<IDisposable>();

            var owner = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLOMAFJBLOKACKKELFFCCGPKHLDEBIBGIKIN
                <GraphSettingsChangeTracker>(this, scope);
            // Binds to the LogGraph member: the first lambda subscribes the layout handler on a
            // graph, the second unsubscribes it.
            var graphBinding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.IDEFIKNJGPKIMLOEONIDHJIOBOGHKNEAFPPC
                <GraphSettingsChangeTracker>(
                owner
                    .ToOwner<Fennoro.Log.Graph.ILogStackedGraph>(x => x.LogGraph)
                    .Handler(
                        (Fennoro.Log.Graph.ILogStackedGraph lsg) => lsg.GraphLayoutChanged += layoutChangedHandler,
                        (Fennoro.Log.Graph.ILogStackedGraph lsg) => lsg.GraphLayoutChanged -= layoutChangedHandler)
                    .Add((IDisposable b) => bindingRefs.Add(b)),
                scope);

            // Chained on the graph binding to reach LogGraph.PlotStyles, pairing subscribe and
            // unsubscribe of the plot-style handler.
            graphBinding
                .ToDict<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Fennoro.Log.Graph.IGraphPlotStyle>(x => x.LogGraph.PlotStyles)
                .Handler(
                    (Fennoro.Log.Graph.IGraphPlotStyle gps) => gps.PropertyChanged += plotPropertyChangedHandler,
                    (Fennoro.Log.Graph.IGraphPlotStyle gps) => gps.PropertyChanged -= plotPropertyChangedHandler)
                .Add((IDisposable b) => bindingRefs.Add(b));

            bindings = bindingRefs.AsReadOnly();
        }


        public Fennoro.Log.Graph.ILogStackedGraph LogGraph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return logGraph; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (disposed)
                    throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG
                        (82460));
                // Assigning the same instance again returns early, so no redundant PropertyChanged
                // is raised.
                if (ReferenceEquals(value, logGraph))
                    return;

                logGraph = value;
                // Raised after the field is set, so handlers that read LogGraph see the new graph.
                OnPropertyChanged(x => x.LogGraph);
            }
        }


        public bool GraphSettingsHaveChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (disposed)
                    throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG
                        (82542));                
                return graphSettingsChanged.Value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetGraphSettingsHaveChanged()
        {
            if (disposed)
                throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG
                    (82618));
            // Example: a layout change sets the flag true, reads return true until this call sets
            // it false, and the next layout or plot-style change sets it true again.
            graphSettingsChanged.Value = false;
        }
        
        public event PropertyChangedEventHandler PropertyChanged;


        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnPropertyChanged<TProp>(Expression<Func<AMHHOABEFOCJLKFBMDFAJAIILEALAKFONMFF, TProp>> propExpr)
        {
            // The property name is pulled from the expression, e.g. x =>
            // x.GraphSettingsHaveChanged; with no subscribers this step is skipped.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(DFDHCHFBEICJNEAPPMBAMKBFKIAIOANKAAPG.IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM
                    <AMHHOABEFOCJLKFBMDFAJAIILEALAKFONMFF, TProp>(propExpr)));
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~GraphSettingsChangeTracker()
        {
            // The finalizer runs the same teardown with disposing false.
            Dispose(false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls return here, so teardown runs at most once.
            if (disposed)
                return;
            // Set before the bindings are disposed, so handlers firing during teardown do nothing.
            disposed = true;

            foreach(var b in bindings)
                b.Dispose();

            // Only on an explicit Dispose is the finalizer suppressed, since cleanup has already
            // run.
            if (disposing)
                GC.SuppressFinalize(this);
        }
    }
}
