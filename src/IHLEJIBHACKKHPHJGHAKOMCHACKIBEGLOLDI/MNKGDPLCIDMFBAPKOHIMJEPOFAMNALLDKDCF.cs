using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using Microsoft.Practices.Unity;
using DRARENEX;
using CALLETO;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Detailed information for a single sweep type in the appropriate log type.
    /// </summary>
    public class MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF :
        HCMHEIJNABBIGCMKFEEPCFMMOLIJDMJKDAPK, JOCGJBNBIBOEINFHDCNIJLOPPNJPOLINEIOM, IGKOLJBDCJAEKIJOOPEJMPHBEJKJACCDGOEA,
        System.IDisposable, NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK
    {
        /// <summary>
        /// The graph to which this sweep type is attached, or <code>null</code> if it is not attached.
        /// </summary>
        private MELTALIO.IXYGraph attachedGraph;

        /// <summary>
        /// The type of value to be graphed on the default y-axis.
        /// </summary>
        private KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType;

        /// <summary>
        /// The type of value to be graphed on the alternate y-axis, if the graph has an alternate y-axis.
        /// </summary>
        private KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD altValueType;

        /// <summary>
        /// A <code>int</code> value that represents the current case index.
        /// </summary>
        ///
        /// <remarks>
        /// Cases are grouped by depth; this is the index of the displayed case within the current depth's list of
        /// cases.
        /// </remarks>
        private int caseIndex;

        /// <summary>
        /// A <code>int</code> representing the current depth index of the displayed case.
        /// </summary>
        ///
        /// <seealso cref="MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF.caseIndex"/> 
        private int depthIndex;

        /// <summary>
        /// A <code>GraphLineProperties</code> object holding the properties for the primary graph line (the left
        /// axis label).
        /// </summary>
        private GraphLineProperties graphLineProperties;

        /// <summary>
        /// A <code>GraphLineProperties</code> object holding the properties for the alternate graph line (the
        /// right axis label).
        /// </summary>
        private GraphLineProperties altGraphLineProperties;

        /// <summary>
        /// The properties object bound to the attached graph.
        /// </summary>
        private GraphLayouts.LineGraphSettings graphProperties;

        /// <summary>
        /// The unit preferences used to look up the display unit of each value type.  Its unit change
        /// notifications are used to rescale the graph.
        /// </summary>
        private EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH unitPreferences;

        /// <summary>
        /// Whether this object has been disposed of.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The object holding information about the data type and units of this dataset's columns.
        /// </summary>
        private DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnsInfo;

		/// <summary>
		/// The unit of the primary value type prior to the most recent unit change while no graph was attached.
		/// </summary>
		private EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC oldUnit;

		/// <summary>
		/// The unit of the alternate value type prior to the most recent unit change while no graph was attached.
		/// </summary>
		private EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC oldAltUnit;

        /// <summary>
        /// Set to true when a new primary value type has been assigned since the last graph was attached.
        /// </summary>
        private bool valueTypeChanged;

        /// <summary>
        /// Set to true when a new alternate value type has been assigned since the last graph was attached.
        /// </summary>
        private bool altValueTypeChanged;

        /// <summary>
        /// The units handler of this object.
        /// </summary>
        private OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE unitsHandler;

        /// <summary>
        /// The <see cref="HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG"/> object used to populate the graph lines.
        /// </summary>
        private HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG logGrapher;

        /// <summary>
        /// Creates a new object and starts listening to the cases and to unit changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF(NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK source) : base(source)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();

            // The preferences are resolved directly from the container during construction,
            // because the unit-change subscription below is needed before any property injection.
            unitPreferences = GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>();

            // Cases may be null or empty, in which case no case events are subscribed.
            if (Cases != null && Cases.Count > 0)
            {
                foreach (IList<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI> casesForOneDepth in Cases)
                {
                    // Each depth list must be a ReadOnlyCollection; a list of any other type makes
                    // this cast throw InvalidCastException.
                    foreach (KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI @case in (ReadOnlyCollection<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI>) casesForOneDepth)
                    {
                        @case.SwlPointCleared += OnSwlPointCleared;
                        @case.SwlPointSet += OnSwlPointSet;
                        @case.SwlPointChanged += OnSwlPointChanged;
                    }
                } 
                
                // Only the displayed case (depth 0, case 0 at construction) gets the title event,
                // while every case gets the SWL point events above. SetCase moves this
                // subscription whenever the displayed case changes.
                Cases[depthIndex][caseIndex]
                    .ValueTypeTitleChanged += OnValueTypeTitleChanged;
            }

            unitPreferences.UnitChanged += OnUnitChanged;
        }

        /// <summary>
        /// Gets and sets an DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB containing all of the columns' converters.
        /// </summary>
        ///
        /// <value>
        /// An DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB containing all of the columns' converters.
        /// </value>
        ///
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if an attempt is made to set the value of this property if the property already has a value (only the
        /// container should be able to set this value).
        /// </exception>
        [Unity.Dependency]
        public DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB ColumnsInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // When nothing was injected, the value is resolved from the container on first
                // read.
                if (columnsInfo == null)
                {
                    columnsInfo = GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>();
                }
                
                return columnsInfo;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Once a value exists, whether injected or lazily resolved by the getter, setting
                // again throws. Reading before injection therefore makes a later injection fail.
                if (columnsInfo != null)
                {
                    throw new System.InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51876));
                }

                columnsInfo = value;
            }
        }

        /// <summary>
        /// Event handler that updates the appropriate graph axis scales and graph lines if the unit of the
        /// primary or alternate value type changes.  If no graph is attached, the old unit is remembered so the
        /// axes can be rescaled when a graph is attached.
        /// </summary>
        /// 
        /// <param name="sender">The object that raised this event.</param>
        /// <param name="e">A <code>ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC</code> object used to identify if some
        /// relevant unit of this object has been modified.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUnitChanged(object sender, ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC e)
        {
            // Every later step indexes Cases[depthIndex][caseIndex], so events are ignored when
            // there is no case to show or after disposal.
            if (disposed || Cases == null || Cases.Count == 0)
            {
                return;
            }

            // This field is used to determine whether or not the graph lines in the graph have
            // changed, and if so, they must be redrawn.
            bool changedSomething = false;

            // A unit change is applied to the graph immediately when attached. When detached, only
            // the first old unit is kept, so one rescale at attach time covers any number of
            // changes.
            if (ValueType != null && e.UnitHasChanged(ValueType))
            {
                if (Graph != null)
                {
                    // If we're graphing and a change to the graph's units is detected, we scale what we're
                    // currently graphing using the appropriate scales.

                    HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(Graph.YAxis, e.GetOldUnit(ValueType), e.GetNewUnit(ValueType));

                    // Now we populate the line (it's up to date with current data).
                    LogGrapher.PopulateGraphLine(Graph.GraphLines[0], (KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG) Cases[depthIndex][caseIndex], ValueType);
                    // A redraw is needed only when a line was actually repopulated, which happens
                    // only while attached.
                    changedSomething = true;
                }
                else if (oldUnit == null)
                {
                    // If we're not graphing, we note the old unit of our value type so we can rescale later.

                    oldUnit = e.GetOldUnit(ValueType);
                }
            }

            if (AltValueType != null && e.UnitHasChanged(AltValueType))
            {
                if (Graph != null)
                {
                    // If we're graphing and a change to the graph's units is detected, we scale what we're
                    // currently graphing using the appropriate scales.

                    HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(Graph.AltYAxis, e.GetOldUnit(AltValueType), e.GetNewUnit(AltValueType));

                    // Now we populate the line (it's up to date with current data).
                    LogGrapher.PopulateGraphLine(Graph.GraphLines[1], (KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG) Cases[depthIndex][caseIndex], AltValueType);
                    changedSomething = true;
                }
                else if (oldAltUnit == null)
                {
                    // If we're not graphing, we note the old unit of our alt value type so we can
                    // rescale later.

                    oldAltUnit = e.GetOldUnit(AltValueType);
                }
            }

            // If we updated the actual line (via scaling or population) then we redraw the graph.
            if (changedSomething)
            {
                // Repopulating the lines does not update the SWL annotation, so a redraw follows.
                DrawGraph();
            }
        }

        /// <summary>
        /// Gets and sets the FennoroLog rd. table (headers column's) <code>NAME</code> (second parameter) value that
        /// represents the value type to be graphed on the alternate axis.
        /// </summary>
        ///
        /// <value>
        /// A <code>IGraphableUnitType</code> object representing the FennoroLog rd. table header's column's <code>NAME</code> (second
        /// parameter) value that represents the type of value to be graphed on the alternate (right) axis.
        /// </value>
        ///
        /// <exception cref="System.ObjectDisposedException">
        /// Thrown if an attempt is made to query or set the value of this property after this object has been
        /// disposed of.
        /// </exception>
        ///
        /// <exception cref="System.ArgumentException">
        /// Thrown if an attempt is made to set the value of this property to a value that requires a column which is
        /// not available.
        /// </exception>
        public KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD AltValueType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (disposed)
                {
                    throw new System.ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51928));
                }

                return altValueType;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (disposed)
                {
                    throw new System.ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51990));
                }

                // Assigning the same value returns without marking a change, so it does not force
                // an auto-scale on the next attachment.
                if (altValueType == value)
                {
                    return;
                }

                // Null is allowed here and removes the alternate axis; the primary ValueType
                // setter rejects null.
                if (value != null && value.RequiredColumns.Any(IsAltColumnUnsupported))
                {
                    throw new System.ArgumentException();
                }

                altValueType = value;
                // A remembered old unit belongs to the previous value type, so it is dropped. The
                // changed flag then makes the next attachment auto-scale instead.
                oldAltUnit = null;

                // If no graph is attached, the lines are set up when AttachToGraph is called.

                altValueTypeChanged = true;

                // When attached, lines and scale are rebuilt at once. When detached,
                // altValueTypeChanged defers this to AttachToGraph.
                if (Graph != null)
                {
                    AttachGraphLinesToGraph(Graph);
                    Graph.AutoScale();
                }
            }
        }

        /// <summary>
        /// Gets and sets the index of the case for which information is being displayed.
        /// </summary>
        ///
        /// <value>
        /// The index of the case corresponding to the object whose information is being displayed.
        /// </value>
        ///
        /// <exception cref="System.ObjectDisposedException">
        /// Thrown if <code>dispose</code> has been called at some point to release the resources held by this object.
        /// </exception>
        ///
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Thrown if the supplied index is not a valid case index for the current depth.
        /// </exception>
        public int CaseInd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (disposed)
                {
                    throw new System.ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52052));
                }

                return caseIndex;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (disposed)
                {
                    throw new System.ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52114));
                }

                // The depth stays the same; SetCase validates the index against the current
                // depth's case list.
                SetCase(DepthInd, value);
            }
        }

        /// <summary>
        /// Sets this object to display information about the case corresponding to the given depth and case
        /// index.
        /// </summary>
        ///
        /// <param name="depth">The depth's cases list from which a case will be retrieved.</param>
        /// <param name="caseCounter">The index of the case to retrieve from the given depth's cases
        /// list.</param>
        ///
        /// <exception cref="System.ObjectDisposedException">
        /// Thrown if this object has been disposed of.
        /// </exception>
        ///
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Thrown if the given depth parameter does not represent a valid depth, or if the given case counter
        /// parameter does not represent a valid case counter for the case list representing the given depth.
        /// </exception>
        ///
        /// <seealso cref="MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF.Cases"/> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCase(int depth, int caseCounter)
        {
            if (disposed)
            {
                throw new System.ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52176));
            }

            // Asking for the case already shown returns before any range check, so SetCase(0, 0)
            // does not throw even when Cases is empty.
            if (depth == depthIndex && caseCounter == caseIndex)
            {
                return;
            }

            if (depth < 0 || depth >= Cases.Count)
            {
                throw new System.ArgumentOutOfRangeException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52238));
            }

            if (caseCounter < 0 || caseCounter >= Cases[depth].Count)
            {
                throw new System.ArgumentOutOfRangeException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52258));
            }

            // This must run before the indices change, because it uses them to find the case that
            // loses the subscription; otherwise the old case would keep raising title changes into
            // this object.
            Cases[depthIndex][caseIndex]
                .ValueTypeTitleChanged -= OnValueTypeTitleChanged;

            depthIndex = depth;
            caseIndex = caseCounter;

            if (Graph != null)
            {
                AttachGraphLinesToGraph(Graph);
                Graph.AutoScale();
            }

            Cases[depthIndex][caseIndex]
                .ValueTypeTitleChanged += OnValueTypeTitleChanged;
        }

        /// <summary>
        /// Gets the <code>IXYGraph</code> to which this is information export type is
        /// attached.
        /// </summary>
        ///
        /// <value>
        /// The <code>IXYGraph</code> to which this information export type is attached, or
        /// <code>null</code> if this information export type is not currently attached to any graph.
        /// </value>
        public MELTALIO.IXYGraph Graph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (disposed)
                {
                    throw new System.ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52276));
                }

                return attachedGraph;
            }
        }

        /// <summary>
        /// Attaches the <code>MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF</code> object to the supplied graph.
        /// </summary>
        ///
        /// <remarks>
        /// After calling <code>AttachToGraph</code>, this object will graph the appropriate sweep data onto the
        /// specified graph.  To stop graphing it, call the <code>DetachFromGraph</code> method.
        /// </remarks>
        ///
        /// <param name="graph">The <code>IXYGraph</code> to which to attach the
        /// <code>MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF</code>.</param>
        ///
        /// <exception cref="System.ObjectDisposedException">
        /// Thrown if a call to this method is made after a call to <code>dispose</code> has been made to destroy
        /// the resources used by this object.
        /// </exception>
        ///
        /// <seealso cref="MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF.DetachFromGraph"/> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AttachToGraph(MELTALIO.IXYGraph graph)
        {
            if (disposed)
            {
                throw new System.ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52338));
            }

            // Detaching first unhooks the previous graph's line events and resets the unit
            // tracking.
            if (Graph != null)
            {
                // Go ahead and detach if we're already attached.
                DetachFromGraph();
            }

            // This must be read before graphProperties is created below, or the first attachment
            // would never auto-scale.
            bool axesNotInitialized = graphProperties == null;
            if (ValueType == null)
            {
                // This defaults to the SWL column's value type when none was set. It bypasses the
                // ValueType setter, so valueTypeChanged is not set and no required-column check is
                // made.
                valueType = ColumnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Hpt];
            }

            if (graphProperties == null)
            {
                // The properties object is created once and then moved between graphs, so settings
                // carry over to each new graph.
                graphProperties = new GraphLayouts.LineGraphSettings(graph);
            }
            else
            {
                graphProperties.AttachToGraph(graph, false);
            }

            // After clearing, index 0 is always the primary line owned by this object.
            // AttachGraphLinesToGraph and DrawGraph rely on GraphLines[0] existing.
            graph.GraphLines.Clear();
            MELTALIO.IGraphLine graphLine = graph.GraphLines.Add();

            if (graphLineProperties == null)
            {
                graphLineProperties = new GraphLineProperties(graphLine);
            }
            else
            {
                graphLineProperties.AttachToGraphLine(graphLine, false);
            }

            // Only the primary line's style events are observed, and DetachFromGraph unsubscribes
            // only GraphLines[0] to match.
            graphLine.LineColorChanged += OnGraphLinePropertyChanged;
            graphLine.PointsShapeChanged += OnGraphLinePropertyChanged;
            graphLine.PointsSizeChanged += OnGraphLinePropertyChanged;

            // Graph still returns null here because attachedGraph is only set at the end of this
            // method, so the graph is passed explicitly and AttachGraphLinesToGraph draws with
            // that argument rather than with the Graph property.
            AttachGraphLinesToGraph(graph);

            graph.XAxis.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52400);
            graph.XAxis.UnitText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52412);

            // A first attachment (no graph properties yet) or a value type changed while detached
            // gets a full auto-scale; otherwise the reused axis ranges are converted from the
            // remembered old units to the current ones.
            if (axesNotInitialized
                || valueTypeChanged
                || altValueTypeChanged)
            {
                graph.AutoScale();
            }
            else
            {
                // oldUnit holds the unit from before the first change made while detached, because
                // OnUnitChanged records it only while it is null. For example, changes from A to B
                // and then B to C while detached give one rescale here, from A to the current unit
                // C.
                if (oldUnit != null)
                {
                    HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(graph.YAxis, oldUnit, unitPreferences.GetUnit(valueType));
                }

                if (oldAltUnit != null
                    && altValueType != null)
                {
                    HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(graph.AltYAxis, oldAltUnit, unitPreferences.GetUnit(altValueType));
                }
            }

            // The recorded units and change flags apply only to the graph just attached and are
            // cleared for the next detached period.
            ResetUnitChangeTracking();

            // Set last, so Graph stays null during every step above; anything that reads Graph
            // during attachment sees the object as detached.
            attachedGraph = graph;
        }

        /// <summary>
        /// Method that resets relevant class members back to their default settings.  This allows us to ignore units
        /// changes that a newly bound graph would probably be indifferent to and instead just scale the graph axes
        /// automatically.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetUnitChangeTracking()
        {
            oldUnit = null;
            oldAltUnit = null;
            valueTypeChanged = false;
            altValueTypeChanged = false;
        }

        /// <summary>
        /// Detaches this object from the graph it is attached to.  Subsequent calls to this method have no effect
        /// until <code>AttachToGraph</code> is called.
        /// </summary>
        /// 
        /// <seealso cref="MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF.AttachToGraph"/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DetachFromGraph()
        {
            // Calling this while detached or after disposal does nothing.
            if (disposed || attachedGraph == null)
            {
                return;
            }

            // graphLineProperties is non-null whenever a graph is attached, because AttachToGraph
            // creates it.
            graphLineProperties.DetachFromAllGraphLines();
            if (altGraphLineProperties != null)
            {
                altGraphLineProperties.DetachFromAllGraphLines();
            }
            graphProperties.DetachFromGraph();

            // Stop listening to the primary graph line.
            if (Graph.GraphLines.Count > 0)
            {
                // Only the primary line was subscribed in AttachToGraph.
                MELTALIO.IGraphLine graphLine = Graph.GraphLines[0];
                graphLine.LineColorChanged -= OnGraphLinePropertyChanged;
                graphLine.PointsShapeChanged -= OnGraphLinePropertyChanged;
                graphLine.PointsSizeChanged -= OnGraphLinePropertyChanged;
            }

            attachedGraph = null;
            // After detaching, unit changes are recorded fresh so the next attachment can rescale
            // from them.
            ResetUnitChangeTracking();
        }

        /// <summary>
        /// Gets and sets the <code>UnitsHandler</code> that will hold the units information for this
        /// <code>MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF</code> object.
        /// </summary>
        ///
        /// <value>
        /// The object holding the appropriate over-arching units for this information export type.
        /// </value>
        ///
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if an attempt is made to set the value of this property if the property already has a value (only the
        /// container should be able to set this value).
        /// </exception>
        [Unity.Dependency]
        public OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE UnitsHandler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // When nothing was injected, the value is resolved from the container on first
                // read.
                if (unitsHandler == null)
                {
                    unitsHandler = GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE>();
                }

                return unitsHandler;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Once a value exists, from injection or from the getter's lazy resolve, setting
                // again throws.
                if (unitsHandler != null)
                {
                    throw new System.InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52422));
                }

                unitsHandler = value;
            }
        }

        /// <summary>
        /// Gets and sets the FennoroLog rd. table (headers column's) <code>NAME</code> (second parameter) value that
        /// represents the primary value type to be graphed.
        /// </summary>
        ///
        /// <value>
        /// A <code>IGraphableUnitType</code> object representing the FennoroLog rd. table header's column's <code>NAME</code> (second
        /// parameter) value that represents the type of value to graphed on the primary (left) axis.
        /// </value>
        ///
        /// <exception cref="System.ObjectDisposedException">
        /// Thrown if an attempt is made to query or set the value of this property after this object has been
        /// disposed of.
        /// </exception>
        ///
        /// <exception cref="System.ArgumentException">
        /// Thrown if an attempt is made to set the value of this property to <code>null</code> or to a value that
        /// requires a column which is not available.
        /// </exception>
        public KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (disposed)
                {
                    throw new System.ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52472));
                }

                return valueType;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (disposed)
                {
                    throw new System.ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52534));
                }

                if (valueType == value)
                {
                    return;
                }

                // Null is rejected because the primary line and axis always need a value type.
                if (value == null
                    || value.RequiredColumns.Any(IsColumnUnsupported))
                {
                    throw new System.ArgumentException();
                }

                valueType = value;
                // The remembered old unit applied to the previous value type, so it is discarded.
                oldUnit = null;

                valueTypeChanged = true;

                // When attached, lines and scale are rebuilt at once; otherwise valueTypeChanged
                // makes the next AttachToGraph auto-scale.
                if (Graph != null)
                {
                    AttachGraphLinesToGraph(Graph);
                    Graph.AutoScale();
                }
            }
        }

        /// <summary>
        /// Gets and sets the index of the depth corresponding to this object.
        /// </summary>
        ///
        /// <value>
        /// The index of the depth corresponding to the object whose information is being displayed.  In other words, this
        /// value is equal to the index of the list whose cases are accessible through this object's interface.
        /// </value>
        ///
        /// <exception cref="System.ObjectDisposedException">
        /// Thrown if <code>dispose</code> has been called at some point to release the resources held by this object.
        /// </exception>
        ///
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Thrown if the caller attempts to set the depth index to an invalid value.
        /// </exception>
        public int DepthInd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (disposed)
                {
                    throw new System.ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52596));
                }

                return depthIndex;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (disposed)
                {
                    throw new System.ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52658));
                }

                if (value < 0 || value >= Cases.Count)
                {
                    throw new System.ArgumentOutOfRangeException();
                }

                // The current case index is kept if the new depth has that many cases, otherwise
                // it falls back to 0. For example, case 3 with a switch to a depth holding 2 cases
                // shows case 0.
                SetCase(value, (CaseInd >= Cases[value].Count) ? 0 : CaseInd);
            }
        }

        /// <summary>
        /// Disposes of any resources held by this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Destructor (disposes of any relevant resources used by this object).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF()
        {
            Dispose(false);
        }

        /// <summary>
        /// This method disposes of the graph line and graph properties and stops listening to the current case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing once disposed.
            if (disposed)
            {
                return;
            }

            DetachFromGraph();

            if (graphLineProperties != null)
            {
                graphLineProperties.Dispose();
                graphLineProperties = null;
            }
            if (graphProperties != null)
            {
                graphProperties.Dispose();
                graphProperties = null;
            }
            // The title, SWL point and unit-change subscriptions are all removed here.
            if (Cases != null && Cases.Count > 0)
            {
                foreach (IList<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI> casesForOneDepth in Cases)
                {
                    foreach (KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI @case in casesForOneDepth)
                    {
                        @case.SwlPointCleared -= OnSwlPointCleared;
                        @case.SwlPointSet -= OnSwlPointSet;
                        @case.SwlPointChanged -= OnSwlPointChanged;
                    }
                }

                Cases[depthIndex][caseIndex]
                    .ValueTypeTitleChanged -= OnValueTypeTitleChanged;
            }
            if (unitPreferences != null)
            {
                unitPreferences.UnitChanged -= OnUnitChanged;
            }
            disposed = true;
            // The finalizer passes false, so finalization is suppressed only for an explicit
            // Dispose.
            if (disposing)
            {
                System.GC.SuppressFinalize(this);
            }
        }

		/// <summary>
		/// Gets and sets the <see cref="HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG"/> object used to populate the graph lines
		/// of this <see cref="MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF"/> object.
		/// </summary>
		/// <value>
		/// The <see cref="HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG"/> which will be used to populate the graph lines of this
		/// <see cref="MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF"/> object.
		/// </value>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if an attempt is made to set the value of this property if the property already has a value (only the
		/// container should be able to set this value).
		/// </exception>
        [Unity.Dependency]
        public HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG LogGrapher
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // When nothing was injected, the value is resolved from the container on first
                // read.
                if (logGrapher == null)
                {
                    logGrapher = GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG>();
                }

                return logGrapher;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Once a value exists, from injection or from the getter's lazy resolve, setting
                // again throws.
                if (logGrapher != null)
                {
                    throw new System.InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52720));
                }

                logGrapher = value;
            }
        }

        /// <summary>
        /// Populates the primary and, if set, the alternate graph line of the supplied graph with the current case
        /// and draws the graph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachGraphLinesToGraph(MELTALIO.IXYGraph graph)
        {
            KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI currentCase = Cases[depthIndex][caseIndex];
            MELTALIO.IGraphLineCollection graphLines = graph.GraphLines;
            // Index 0 must exist; AttachToGraph adds it before calling this method.
            MELTALIO.IGraphLine graphLine = graph.GraphLines[0];

            // First graph the regular y-axis data.
            string primaryValueTypeStr = currentCase.GetValueTypeTitle(valueType);

            LogGrapher.PopulateGraphLine(graphLine, (KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG) currentCase, valueType);
            graphLine.Name = valueType.Name;

            // Note that we don't call ApplyPropertiesToGraphLine here because that would cause the points and
            // points shape set after the creation of the graph line to be cleared.

            graph.YAxis.Text = primaryValueTypeStr;
            // The unit symbol is read from the preferences every time, so the axis label follows
            // the current display unit.
            graph.YAxis.UnitText = unitPreferences.GetUnit(valueType).Symbol;

            if (altValueType != null)
            {
                MELTALIO.IGraphLine altGraphLine = null;

                // A single line means no alternate line exists yet. It is created with its
                // properties, the alternate axis is shown, and the axis colour is taken from the
                // new line's colour.
                if (graphLines.Count == 1)
                {
                    altGraphLine = graphLines.Add();
                    if (altGraphLineProperties == null)
                    {
                        altGraphLineProperties = new GraphLineProperties(altGraphLine);
                    }
                    else
                    {
                        altGraphLineProperties.AttachToGraphLine(altGraphLine, false);
                    }

                    graph.AltYAxis.Visible = true;
                    graph.AltYAxis.ForeColor = altGraphLine.LineColor;
                }
                else
                {
                    // The existing second line is reused and repopulated, keeping its properties.
                    altGraphLine = graph.GraphLines[1];
                }

                altGraphLine.UseAltY = true;
                LogGrapher.PopulateGraphLine(altGraphLine, (KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG) currentCase, altValueType);
                // The alternate axis title starts as the value type's Name.
                // OnValueTypeTitleChanged later replaces it with the case's title for that value
                // type.
                graph.AltYAxis.Text = altValueType.Name;
                graph.AltYAxis.UnitText = unitPreferences.GetUnit(altValueType).Symbol;
                // Note that we don't call ApplyPropertiesToGraphLine here because that would cause the points and
                // points shape set after the creation of the graph line to be cleared.
            }
            else
            {
                // Index [0] is the left graph line, index [1] is the right graph line.  If we don't have the
                // alternate axis we don't display it.
                if (graphLines.Count > 1)
                {
                    // A second line exists only if it was added above, which also created
                    // altGraphLineProperties, so it is non-null here.
                    altGraphLineProperties.DetachFromAllGraphLines();
                }

                // Everything except the primary line is removed.
                while (graphLines.Count > 1)
                {
                    graphLines.RemoveAt(graphLines.Count - 1);
                }

                graph.AltYAxis.Visible = false;
            }

            // This draws with the argument rather than Graph, because during AttachToGraph the
            // Graph property is still null.
            DrawGraph(graph);
        }

        /// <summary>
        /// Redraws the graph, if this object is currently tied to a graph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawGraph()
        {
            DrawGraph(Graph);
        }

        /// <summary>
        /// Draws or re-draws the SWL annotation of the provided graph.  Does nothing beyond updating the converters'
        /// units if <paramref name="graph"/> is <code>null</code>.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawGraph(MELTALIO.IXYGraph graph)
        {
            KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI currentCase = Cases[depthIndex][caseIndex];
            MELTALIO.CPFMOOIDCGMLCKPANOHKAMGPPPKGCLFCAKNO oldLswAnnotation = null;

            HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ swlConverter = ColumnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Hpt].GetConverter();
            HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ sweepConverter = ColumnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Time].GetConverter();

            // The converters' units follow the preferences even when no graph is attached, which
            // is the only work done for a null graph.
            swlConverter.CurrentUnit = unitPreferences.GetUnit(swlConverter.ValueType);
            sweepConverter.CurrentUnit = unitPreferences.GetUnit(sweepConverter.ValueType);

            if (graph == null)
            {
                return;
            }

            // The annotation is shown only when SWL is graphed on one of the axes and the current
            // case has a point set (index of 0 or more). In every other case all annotations are
            // removed.
            if ((valueType != swlConverter.ValueType
                && altValueType != swlConverter.ValueType) // Not graphing SWL (only one that makes sense)
                 || (currentCase.SwlPointIndex < 0 || graph.GraphLines.Count == 0)) // No SWL point was set
            {
                graph.ClearAnnotations();
                return;
            }

            // The graph is expected to hold exactly one annotation of the SWL type. Anything else
            // is cleared and replaced with a fresh one.
            if (graph.Annotations.Count != 1 || !(graph.Annotations[0] is MELTALIO.CPFMOOIDCGMLCKPANOHKAMGPPPKGCLFCAKNO))
            {
                graph.ClearAnnotations(); // The graph should only have one annotation (the SWL annotation)
                oldLswAnnotation = new MELTALIO.CPFMOOIDCGMLCKPANOHKAMGPPPKGCLFCAKNO();
            }
            else
            {
                oldLswAnnotation = (MELTALIO.CPFMOOIDCGMLCKPANOHKAMGPPPKGCLFCAKNO) graph.Annotations[0];
            }

            // The annotation follows the primary line if it graphs SWL, otherwise the alternate
            // line. If both axes graph SWL, the primary line wins.
            MELTALIO.IGraphLine dataLine = graph.GraphLines[(valueType == swlConverter.ValueType) ? 0 : 1];
            FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL swlPoint = currentCase.DataTable[currentCase.SwlPointIndex];

            oldLswAnnotation.JOABMPAJIEFLIJMLKODBLLFIKEFONMAECOAP(dataLine.LineColor);
            oldLswAnnotation.KOANELBLHJDDMHDFDLLMGJNOFBAJLNMEEOEH(dataLine.PointsShape);
            // The marker is drawn at twice the line's point size so it stands out. For example, a
            // point size of 4 gives 8.
            oldLswAnnotation.AHEAPGDHPKBCILIBDPIAJEJECIFMEJCJFPEH(2f * dataLine.PointsSize);
            oldLswAnnotation.UseAltY = !(valueType == swlConverter.ValueType);
            // X comes from the sweep column and Y from the SWL column of the row at SwlPointIndex,
            // each through a converter whose unit was set above.
            oldLswAnnotation.KNPDNOEIEFNDDKGBHCLOBICKCLAMMHNBAAPL(new PointF(FNCLHFBKNMMIIOOHOADAOKAEIFLOOGGGLPDL.ENJAIPPJNKELNDKOPBDAKPADDPFLLBGMBLPB(sweepConverter, swlPoint), FNCLHFBKNMMIIOOHOADAOKAEIFLOOGGGLPDL.ENJAIPPJNKELNDKOPBDAKPADDPFLLBGMBLPB(swlConverter, swlPoint)));

            // The count is 0 only when the annotation was just created after ClearAnnotations; an
            // existing annotation is updated in place and not added again.
            if (graph.Annotations.Count == 0)
            {
                graph.AddAnnotation(oldLswAnnotation);
            }
        }

        /// <summary>
        /// Event handler that updates the appropriate axis title to contain the supplied value's title, if the
        /// change applies to this object's current case.
        /// </summary>
        /// 
        /// <param name="sender">The case that invoked this event.</param>
        /// <param name="e">The event arguments identifying the value whose title changed.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnValueTypeTitleChanged(object sender, EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK e)
        {
            KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG changedCase = sender as KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
            if (disposed || changedCase == null)
            {
                return;
            }

            // Only the displayed case's titles matter, and only while a graph is attached. Both
            // axes are checked because one value type may be graphed on either axis.
            if (Graph != null && changedCase == Cases[depthIndex][caseIndex])
            {
                if (valueType == e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN())
                {
                    Graph.YAxis.Text = changedCase.GetValueTypeTitle(e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
                }
                if (altValueType == e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN())
                {
                    Graph.AltYAxis.Text = changedCase.GetValueTypeTitle(e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
                }
            }
        }

        /// <summary>
        /// Redraws the graph when the SWL point of the current case is set.
        /// </summary>
        /// 
        /// <param name="sender">The case whose SWL point was set.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSwlPointSet(object sender, EventArgs e)
        {
            // Every case is subscribed, so events from cases other than the displayed one are
            // filtered out by reference here.
            if (!disposed && sender == Cases[depthIndex][caseIndex])
            {
                DrawGraph();
            }
        }

        /// <summary>
        /// Redraws the graph when the SWL point of the current case is cleared.
        /// </summary>
        /// 
        /// <param name="sender">The case whose SWL point was cleared.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSwlPointCleared(object sender, EventArgs e)
        {
            // Events from cases that are not displayed are ignored, as in OnSwlPointSet.
            if (!disposed && sender == Cases[depthIndex][caseIndex])
            {
                DrawGraph();
            }
        }

        /// <summary>
        /// Redraws the graph when the SWL point of the current case changes.
        /// </summary>
        /// 
        /// <param name="sender">The case whose SWL point changed.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSwlPointChanged(object sender, EventArgs e)
        {
            // Events from cases that are not displayed are ignored, as in OnSwlPointSet.
            if (!disposed && sender == Cases[depthIndex][caseIndex])
            {
                DrawGraph();
            }
        }

        /// <summary>
        /// Event handler that redraws the graph (which will update the annotation with the appropriate colors and
        /// properties), when the line color or points shape/size changes.
        /// </summary>
        /// 
        /// <param name="sender">The graph line that invoked this event.</param>
        /// <param name="e">The event arguments.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGraphLinePropertyChanged(object sender, EventArgs e)
        {
            // The annotation copies the data line's colour, shape and size, so any change to these
            // redraws it.
            if (!disposed)
            {
                DrawGraph();
            }
        }

        /// <summary>
        /// Checks whether a column required by an alternate value type is unavailable.
        /// </summary>
        /// 
        /// <param name="column">The column required by the value type.</param>
        /// <returns><code>true</code> if the supplied column is not available, <code>false</code> otherwise.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsAltColumnUnsupported(ColumnType column)
        {
            // A column counts as available only when it is a key in the map returned by
            // LogTypeSpecific.
            return !LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA()
                .ContainsKey(column);
        }

        /// <summary>
        /// Checks whether a column required by a primary value type is unavailable.
        /// </summary>
        /// 
        /// <param name="column">The column required by the value type.</param>
        /// <returns><code>true</code> if the supplied column is not available, <code>false</code> otherwise.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsColumnUnsupported(ColumnType column)
        {
            // A column counts as available only when it is a key in the map returned by
            // LogTypeSpecific.
            return !LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA()
                .ContainsKey(column);
        }
    }
}
