/*
 * Draws one chosen value type of a log's measurement cases as lines on an XY graph, with one line
 * for each data item in the selected case. The constructor resolves the unit settings and a depth
 * converter from the container and subscribes to unit changes and to title changes of the current
 * case's first item. AttachToGraph prepares the graph, and ChangeLineInformationComponents
 * rebuilds the lines and the Y axis from the current case and value type. Detaching keeps the line
 * properties for reuse by index. Changes to the value type or a unit made while detached are
 * recorded and applied on the next attach. After Dispose, the Graph, ValueType and DepthInd
 * accessors and AttachToGraph throw ObjectDisposedException.
 */
#pragma warning disable 1591

namespace Fennoro.Log.Viewer.WindowsUI.Logs.Markup.TypeSpecific
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Fennoro.Components.Graphing;
    using Fennoro.Log.Data;
    using Microsoft.Practices.Unity;
    using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;

    /// <summary>
    /// A class for displaying specific values of logs in graphs.
    /// </summary>
    public class ValueGraphMarkup :
        HCMHEIJNABBIGCMKFEEPCFMMOLIJDMJKDAPK,
        JOCGJBNBIBOEINFHDCNIJLOPPNJPOLINEIOM,
        NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK,
        IDisposable
    {
        /// <summary>
        /// The index of the current measurement case.
        /// </summary>
        private int mDepthInd;

        /// <summary>
        /// The value type shown in the graph.
        /// </summary>
        private DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD mValueType;

        /// <summary>
        /// The graph this object is attached to.
        /// </summary>
        private MELTALIO.IXYGraph mGraph;

        /// <summary>
        /// The GraphLine properties.
        /// </summary>
        private List<GraphLineProperties> mLinesProperties;

        /// <summary>
        /// The GraphLine factory.
        /// </summary>
        private GraphLayouts.LineGraphSettings mBaseFactory;

        /// <summary>
        /// If true, the object has been disposed and any additional
        /// method calls should throw an exception.
        /// </summary>
        private bool mDisposed;

        /// <summary>
        /// The unit settings that report unit changes.
        /// </summary>
        private DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH mUnitSettings;

        /// <summary>
        /// The converter used for depth values.
        /// </summary>
        private DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ mDepthConverter;

        /// <summary>
        /// The unit of the displayed values before the first unit change
        /// that happened while no graph was attached.
        /// </summary>
        private DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC mOldValueUnit;

        /// <summary>
        /// If true, the graph is rescaled on the next attach.
        /// </summary>
        private bool mRescaleRequired;

        /// <summary>
        /// Resolved lazily from the container on first read unless it was injected first. The
        /// setter accepts a value only while this is still null.
        /// </summary>
        private DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB mColumnsInfo;

        /// <summary>
        /// Same lazy-resolve and set-once rule as mColumnsInfo.
        /// </summary>
        private CALLETO.HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG mLogGrapher;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="ValueGraphMarkup"/> class.
        /// </summary>
        /// <param name="markup">
        /// The markup holding the data to show.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValueGraphMarkup(NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK markup)
            : base(markup)
        {
            // Needed later for the Y axis unit symbol and for UnitChanged events, and unsubscribed
            // again in Dispose(bool).
            this.mUnitSettings =
                GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH()
                    .Resolve<DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>();

            // Taken from the depth column's info. It formats the depth value used in the line
            // names.
            this.mDepthConverter =
                GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH()
                    .Resolve<DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>()
                    .CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Depth]
                    .GetConverter();

            // With no cases there is no first item to subscribe to. Only item 0 of the current
            // case (index 0 at construction) is watched for title changes.
            if (this.Cases != null && this.Cases.Count > 0)
            {
                this.Cases[this.DepthInd][0].ValueTypeTitleChanged += this.OnValueTypeTitleChanged;
            }

            this.mUnitSettings.UnitChanged += this.OnUnitChanged;

            // The native unit system is set before the converter is handed to the unit settings
            // below.
            this.mDepthConverter.NativeUnitSystem = UnitSystem.English;

            this.mUnitSettings.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(this.mDepthConverter);
        }

        /// <summary>
        /// Gets the graph this object is attached to.
        /// </summary>
        public MELTALIO.IXYGraph Graph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Graph reads null while nothing is attached.
                if (this.mDisposed)
                {
                    throw new ObjectDisposedException(
                        EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52770));
                }

                return this.mGraph;
            }
        }

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AttachToGraph(MELTALIO.IXYGraph nativeGraph)
        {
            if (this.mDisposed)
            {
                throw new ObjectDisposedException(
                    EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52830));
            }

            // Detaches from the current graph first, so line properties and settings are never
            // bound to two graphs at once.
            if (this.Graph != null)
            {
                this.DetachFromGraph();
            }

            // Must be evaluated before mBaseFactory is created below, because a null factory is
            // what marks the first attach.
            bool isFirstAttach = this.mBaseFactory == null;

            // When no value type has been chosen, takes the column info for the first entry of
            // LogTypeGeneral's list. It writes the field directly, so it does not set
            // mRescaleRequired. Reading ColumnsInfo here also fixes it, so a later set throws.
            if (this.ValueType == null)
            {
                this.mValueType =
                    this.ColumnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[LogTypeGeneral.MNFBLDCBGLPNFPMKPOLFPPENGBBOPCGGNKIJ()[0]];
            }

            // The line settings are created once. Later attaches rebind the same instance, so they
            // survive detaches.
            if (this.mBaseFactory == null)
            {
                this.mBaseFactory =
                    new GraphLayouts.LineGraphSettings(nativeGraph);
            }
            else
            {
                this.mBaseFactory.AttachToGraph(nativeGraph, false);
            }

            // Emptying the collection makes ChangeLineInformationComponents add one fresh line per
            // data item and reattach the stored properties to them by index.
            nativeGraph.GraphLines.Clear();

            this.ChangeLineInformationComponents(nativeGraph);

            nativeGraph.XAxis.Text = "Time";
            nativeGraph.XAxis.UnitText = "s";

            // Autoscale on the first attach, or after a value type change made while detached.
            // Otherwise, a unit change recorded while detached is applied by converting the Y axis
            // from the old unit to the current one, which keeps the previous view.
            if (isFirstAttach || this.mRescaleRequired)
            {
                nativeGraph.AutoScale();
            }
            else if (this.mOldValueUnit != null)
            {
                CALLETO.HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(
                    nativeGraph.YAxis,
                    this.mOldValueUnit,
                    this.mUnitSettings.GetUnit(this.ValueType));
            }

            // The pending unit and rescale state is used up by this attach.
            this.mOldValueUnit = null;
            this.mRescaleRequired = false;

            // Assigned last, so Graph still reads null while the steps above run.
            this.mGraph = nativeGraph;
        }

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DetachFromGraph()
        {
            // Returns without doing anything when detached or disposed, so repeated calls are
            // harmless.
            if (this.Graph == null || this.mDisposed)
            {
                return;
            }

            // The properties are detached but kept in mLinesProperties, so the next attach can
            // reattach them by index.
            foreach (GraphLineProperties option in this.mLinesProperties)
            {
                option.DetachFromAllGraphLines();
            }

            this.mBaseFactory.DetachFromGraph();

            this.mGraph = null;
            // Clears the pending state. A later attach with no changes in between then keeps the
            // axis scaling unchanged.
            this.mOldValueUnit = null;
            this.mRescaleRequired = false;
        }

        /// <summary>
        /// Gets or sets the type of value shown in the graph.
        /// </summary>
        public DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.mDisposed)
                {
                    throw new ObjectDisposedException(
                        EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52890));
                }

                return this.mValueType;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this.mDisposed)
                {
                    throw new ObjectDisposedException("This object has been disposed.");
                }
                else if (ReferenceEquals(this.ValueType, value))
                {
                    return;
                }

                // Rejects null, and rejects any value type that needs a column that is not a key
                // of LogTypeSpecific's dictionary. The ArgumentException carries no message.
                if (value == null ||
                    value.RequiredColumns.Any(val => !LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA().ContainsKey(val)))
                {
                    throw new ArgumentException();
                }

                this.mValueType = value;
                // A new value type makes any remembered old unit meaningless. The rescale flag
                // makes the next attach autoscale if this object is currently detached.
                this.mOldValueUnit = null;
                this.mRescaleRequired = true;

                if (this.Graph != null)
                {
                    this.ChangeLineInformationComponents(this.Graph);
                    this.Graph.AutoScale();
                }
            }
        }

        /// <summary>
        /// Gets or sets the measurement case to show values
        /// for in this object.
        /// </summary>
        public int DepthInd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.mDisposed)
                {
                    throw new ObjectDisposedException(
                        EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(53010));
                }

                return this.mDepthInd;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this.mDisposed)
                {
                    throw new ObjectDisposedException("Can not change Depth at this time.");
                }
                else if (this.DepthInd == value)
                {
                    return;
                }

                // With 3 cases, only 0 to 2 are accepted, and 3 throws. Cases must be non-null
                // here.
                if (value < 0 || value >= this.Cases.Count)
                {
                    throw new ArgumentOutOfRangeException();
                }

                // Unsubscription must happen before mDepthInd changes, because the handler's
                // target is found through DepthInd. It then moves to item 0 of the new case.
                this.Cases[this.DepthInd][0].ValueTypeTitleChanged -= this.OnValueTypeTitleChanged;
                this.mDepthInd = value;

                if (this.Graph != null)
                {
                    this.ChangeLineInformationComponents(this.Graph);
                    this.Graph.AutoScale();
                }

                this.Cases[this.DepthInd][0].ValueTypeTitleChanged += this.OnValueTypeTitleChanged;
            }
        }

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~ValueGraphMarkup()
        {
            // Finalizer path: runs the same cleanup with disposing false, which skips
            // GC.SuppressFinalize.
            this.Dispose(false);
        }

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // A second call returns early, so disposal runs only once.
            if (this.mDisposed)
            {
                return;
            }

            // Disposes each line properties object and the line settings. The references are
            // dropped afterwards.
            if (this.mLinesProperties != null)
            {
                foreach (GraphLineProperties value in this.mLinesProperties)
                {
                    value.Dispose();
                }

                this.mLinesProperties = null;
            }

            if (this.mBaseFactory != null)
            {
                this.mBaseFactory.Dispose();
                this.mBaseFactory = null;
            }

            // Removes both event subscriptions, so the unit settings and the case item no longer
            // call back into this object.
            if (this.Cases != null && this.Cases.Count > 0)
            {
                this.Cases[this.DepthInd][0].ValueTypeTitleChanged -=
                    this.OnValueTypeTitleChanged;
            }

            if (this.mUnitSettings != null)
            {
                this.mUnitSettings.UnitChanged -= this.OnUnitChanged;
            }

            this.mDisposed = true;

            // Only an explicit Dispose suppresses the finalizer. The finalizer itself passes
            // false.
            if (disposing)
            {
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Triggers when the unit of the current value type is changed.
        /// Updates the labels (and unit) displaying "value" in the grapher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUnitChanged(
            object sender,
            DRARENEX.ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC e)
        {
            if (this.Cases == null)
            {
                return;
            }

            // Only unit changes that affect the current value type matter. While attached, the Y
            // axis is converted from the old unit to the new one, and the lines are rebuilt so the
            // line data and the unit text follow the change.
            if (this.ValueType != null && e.UnitHasChanged(this.ValueType))
            {
                if (this.Graph != null)
                {
                    CALLETO.HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(
                        this.Graph.YAxis,
                        e.GetOldUnit(this.ValueType),
                        e.GetNewUnit(this.ValueType));

                    this.ChangeLineInformationComponents(this.Graph);
                    return;
                }

                // While detached, the unit before the first change is kept so the next
                // AttachToGraph can convert the axis from the unit it was drawn in.
                this.mOldValueUnit ??= e.GetOldUnit(this.ValueType);
            }
        }

        /// <summary>
        /// Gets or sets the information about each column.
        /// </summary>
        [Unity.Dependency]
        public DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB ColumnsInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.mColumnsInfo == null)
                {
                    this.mColumnsInfo =
                        GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH()
                            .Resolve<DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>();
                }

                return this.mColumnsInfo;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Any earlier read resolves a value through the getter, so injection must happen
                // before first use or this throws.
                if (this.mColumnsInfo != null)
                {
                    throw new InvalidOperationException("Cannot change ColumnsInfo once it has been initialized.");
                }

                this.mColumnsInfo = value;
            }
        }

        /// <summary>
        /// Gets or sets the object that fills graph lines with log data.
        /// </summary>
        [Unity.Dependency]
        public CALLETO.HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG LogGrapher
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.mLogGrapher == null)
                {
                    this.mLogGrapher =
                        GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH()
                            .Resolve<CALLETO.HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG>();
                }

                return this.mLogGrapher;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Same set-once rule as ColumnsInfo: a read before injection resolves the value
                // and blocks later sets.
                if (this.mLogGrapher != null)
                {
                    throw new InvalidOperationException("Cannot change GraphCreator once it has been initialized.");
                }

                this.mLogGrapher = value;
            }
        }

        /// <summary>
        /// Changes the components used to show information on lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeLineInformationComponents(
            MELTALIO.IXYGraph nativeGraph)
        {
            // The items of the current case. Item i is drawn on line i.
            IList<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI> depthData = this.Cases[this.DepthInd];

            MELTALIO.IGraphLineCollection lineCollection = nativeGraph.GraphLines;

            // The Y axis title comes from the case's first item. The depth is read from Depths at
            // the same index as the case.
            string yAxisLabel = depthData[0].GetValueTypeTitle(this.ValueType);
            float depthValue = this.Depths[this.DepthInd];

            // The depth, formatted with the depth converter in the current culture, is the common
            // prefix of every line name.
            string genericLineName = DRARENEX.FNCLHFBKNMMIIOOHOADAOKAEIFLOOGGGLPDL.MDHEAMFBKOHHKBNIONMFDOILNDAJDDFJHBGF(
                this.mDepthConverter,
                depthValue,
                CultureInfo.CurrentCulture);

            if (this.mLinesProperties == null)
            {
                this.mLinesProperties = new List<GraphLineProperties>();
            }

            // Adds lines until there is one per item. Stored properties are reattached by index
            // when one exists, and new ones are created otherwise. Example: 2 lines, 4 items and 3
            // stored properties give a reattach at i=2 and a new entry at i=3.
            if (lineCollection.Count < depthData.Count)
            {
                for (int i = lineCollection.Count; i < depthData.Count; i++)
                {
                    MELTALIO.IGraphLine propertyForNew = lineCollection.Add();

                    if (i >= this.mLinesProperties.Count)
                    {
                        this.mLinesProperties.Add(new GraphLineProperties(propertyForNew));
                    }
                    else
                    {
                        this.mLinesProperties[i].AttachToGraphLine(propertyForNew, false);
                    }
                }
            }
            else if (lineCollection.Count > depthData.Count)
            {
                // Removes lines from the end, so RemoveAt indices stay valid. Example: 5 lines and
                // 3 items remove index 4, then index 3. Their properties are detached but kept for
                // later reuse.
                for (int i = lineCollection.Count - 1; i >= depthData.Count; i--)
                {
                    if (i < this.mLinesProperties.Count)
                    {
                        this.mLinesProperties[i].DetachFromAllGraphLines();
                    }

                    lineCollection.RemoveAt(i);
                }
            }

            for (int i = 0; i < depthData.Count; i++)
            {
                // Each name is the formatted depth, the depth unit symbol and a 1-based item
                // number. Each item is cast to the type PopulateGraphLine expects, and an item of
                // another type throws InvalidCastException.
                lineCollection[i].Name = $"{genericLineName} {this.mDepthConverter.CurrentUnit.Symbol} {i + 1}";

                this.LogGrapher.PopulateGraphLine(
                    lineCollection[i],
                    (DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)depthData[i],
                    this.ValueType);
            }

            // The title and unit symbol are set after the lines, from the unit settings' current
            // unit for the value type.
            nativeGraph.YAxis.Text = yAxisLabel;
            nativeGraph.YAxis.UnitText = this.mUnitSettings.GetUnit(this.ValueType).Symbol;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnValueTypeTitleChanged(
            object sender,
            DRARENEX.EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK e)
        {
            // Events from senders of any other type are ignored.
            if (!(sender is DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG graph))
            {
                return;
            }

            // Updates the title only when attached, when the event concerns the value type now
            // shown, and when the sender is item 0 of the current case, the item whose title
            // labels the Y axis.
            if (this.Graph != null &&
                ReferenceEquals(this.ValueType, e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN()) &&
                ReferenceEquals(graph, this.Cases[this.DepthInd][0]))
            {
                this.Graph.YAxis.Text = graph.GetValueTypeTitle(e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
            }
        }
    }
}

#pragma warning restore 1591
