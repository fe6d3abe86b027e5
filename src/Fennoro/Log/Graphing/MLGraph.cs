#nullable enable
using Fennoro.Components.Graphing;
using Fennoro.Log;
using Fennoro.Log.Data;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Fennoro.Log.Graphing {
	using Graph = MELTALIO.IXYGraph;
	using GraphLine = MELTALIO.IGraphLine;
	using GraphLineList = MELTALIO.IGraphLineCollection;
	using GraphProperties = GraphLayouts.LineGraphSettings;
	using IGraphSource = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD;
	using MLLog = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ;
	using MLLogList = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ>;
	using LogVariable = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
	using IUnitProvider = DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH;
	using UnitChangedEventArgs = DRARENEX.ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC;
	using ILogProvider = DRARENEX.FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL;
	using LogHeader = DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP;
	using IConfigProvider = DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB;
	using Latch = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN;
	/// <summary>
	/// Attaches to a Graph instance to display ML-based parameters from an
	/// EventList of MLLog.
	/// </summary>
	public class MLGraph : IGraphSource, IDisposable {
		private Graph? graph;
		private GraphProperties? mlps;
		private readonly MLLogList logs;
		private LogVariable? valueType;
		private bool peaksAligned;
		private readonly IUnitProvider unitProvider;
		private readonly LogHeader mipRow;
		private readonly IConfigProvider configProvider;
		private readonly Latch receiveLatch;
		private readonly Latch redrawLatch;
		private bool disposed;

		/// <summary>
		/// Initializes a new instance of the MLGraph class.
		/// </summary>
		/// <param name="unitProvider">An IUnitProvider for updating the axis labels when the unit system changes.</param>
		/// <param name="logProvider">An ILogProvider for obtaining the MIP response header.</param>
		/// <param name="configProvider">An IConfigProvider for looking up the variables to graph.</param>
		/// <param name="latchFactory">A Latch factory for creating latches to delay delegate execution (two are required: one for receive, one for redraw).</param>
		/// <param name="logs">An EventList&lt;MLLog&gt; for obtaining the ML logs to graph.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MLGraph(IUnitProvider unitProvider, ILogProvider logProvider, IConfigProvider configProvider, Func<Latch> latchFactory, MLLogList logs) {
			if (unitProvider == null || logProvider == null || configProvider == null || logs == null)
				throw new ArgumentNullException();
			this.receiveLatch = latchFactory();
			this.redrawLatch = latchFactory();
			
			this.logs = logs;
			this.Logs.ItemInserted += this.ListEvent_ItemInserted;
			this.Logs.ItemRemoved += this.ListEvent_ItemRemoved;
			this.Logs.Clearing += this.ListEvent_Clearing;
			this.Logs.ItemsSwapped += this.ListEvent_ItemsSwapped;

			this.configProvider = configProvider;

			this.unitProvider = unitProvider;
			this.unitProvider.UnitChanged += UnitProvider_UnitChanged;

			// The MIP header is read once, and ValueType is validated against its columns.
			this.mipRow = logProvider.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.MipResponse];
		}

		#region Public

		/// <summary>
		/// Gets the Graph that this MLGraph is attached to, or null if
		/// this MLGraph is not attached to a Graph instance.
		/// </summary>
		public Graph? Graph { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.graph; } }

		/// <summary>
		/// Gets the EventList&lt;MLLog&gt; containing the ML logs used as the source for this
		/// MLGraph's datasets.
		/// </summary>
		public MLLogList Logs { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.logs; } }

		/// <summary>
		/// Gets or sets the value type to be graphed for all logs. Setting this value will cause AutoScale() to be called on
		/// the attached Graph (if the MLGraph is attached to one).
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">This MLGraph has been disposed.</exception>
		/// <exception cref="System.ArgumentNullException">The value was set to null.</exception>
		/// <exception cref="System.ComponentModel.InvalidEnumArgumentException">
		/// <para>One or more of the logs cannot use the value set. You should either use a different instance of
		///   MLGraph for those logs, or set the value to a LogVariable that all of the logs use.</para>
		/// 
		/// <para>-OR-</para>
		/// 
		/// <para>The value is not a column of the MIP response header.</para>
		/// </exception>
		public LogVariable ValueType {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.valueType!; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				if (this.disposed)
					throw new ObjectDisposedException(nameof(MLGraph));
				if (value == this.valueType)
					// Nothing to do
					return;
				if (value == null)
					throw new ArgumentNullException();
				// With no logs this check always passes, so any column of the MIP header is
				// accepted.
				if (!this.Logs.All(l => DRARENEX.ODPFECJPCDDFOGKHFPABFDGFAKEODOLFFKBG.CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF(value, l)))
					throw new InvalidEnumArgumentException();
				if (!DRARENEX.LODOPDLJDFPLKDLODPCDKBHKHJHIOIBOBGMI.MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI(this.mipRow.EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP(), value))
					throw new InvalidEnumArgumentException();

				this.valueType = value;
				
				if (this.graph != null) {
					// Redraw the graph
					this.graph.YAxis.UnitText = this.unitProvider.GetUnit(value).Symbol;
					this.graph.YAxis.Text = value.Name;
					// The counter advances only for attached logs, so the Nth attached log fills
					// graph line N.
					int ind = 0;
					foreach (var l in this.logs) {
						if (l.MLPlotProperties.IsAttached) {
							l.PopulateGraphLine(this.graph.GraphLines[ind], value);
							ind++;
						}
					}
					this.graph.AutoScale();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the logs' peaks are aligned. Setting this value will update the plot
		/// values and calculated values of each attached GraphLine, except this will cause AutoScale() to be called on the
		/// attached Graph (if the MLGraph is attached to one).
		/// </summary>
		/// <returns>True if the logs' peaks are aligned; false if the logs' data are taken directly from their source.</returns>
		public bool PeaksAligned {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.peaksAligned; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				if (value == this.peaksAligned)
					// Nothing to do.
					return;

				this.peaksAligned = value;
				// The flag is still stored with zero or one log, so logs inserted later are
				// aligned or cleared to match it.
				if (this.logs.Count <= 1)
					// Don't need to do anything for zero or one log
					return;

				// Lines are looked up by log index, so a redraw is only safe when every log has
				// exactly one line.
				bool redrawGraph = this.graph != null && this.graph.GraphLines.Count == this.logs.Count;
				if (!value) {
					// Cancel out any peak offsets
					for (int ind = 1; ind < this.logs.Count; ind++) {
						var l = this.logs[ind];
						l.ClearMLPeakOffsets();
						if (redrawGraph)
							l.PopulateGraphLine(this.graph!.GraphLines[ind], this.valueType!);
					}
				} else {
					// Update peak offsets relative to the first log
					var firstLog = this.logs[0];
					// This starts at 1 because log 0 is the reference. Its offsets are left as
					// they are.
					for (int ind = 1; ind < this.logs.Count; ind++) {
						var l = this.logs[ind];
						l.UpdateMLPeakOffsets(firstLog);
						if (redrawGraph)
							l.PopulateGraphLine(this.graph!.GraphLines[ind], this.valueType!);
					}
				}
				
				if (redrawGraph)
					this.graph!.AutoScale();
			}
		}

		/// <summary>
		/// Attaches the MLGraph to the specified graph. If needed, the MLGraph will automatically be detached
		/// from its previous Graph before attaching to the new graph.
		/// </summary>
		/// <param name="graph">The Graph instance to which this MLGraph will be attached.</param>
		/// <exception cref="System.ObjectDisposedException">This MLGraph has been disposed.</exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AttachToGraph(Graph graph) {
			var timeType = this.configProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Time];
			var ml = graph.GraphLines;

			if (this.disposed)
				throw new ObjectDisposedException(nameof(MLGraph));
			// Detaching first unhooks the previous graph's line events and detaches every log plot
			// from its old lines.
			if (this.graph != null)
				this.DetachFromGraph();
			// The GraphProperties is created on the first attach only and is reattached to each
			// later graph.
			if (this.mlps == null)
				this.mlps = new GraphProperties(graph);
			else
				this.mlps.AttachToGraph(graph, false);

			this.graph = graph;
			// The lines are cleared and re-added before the graph-line handlers are hooked at the
			// end of this method. If they were hooked first, the Cleared handler would clear the
			// logs collection, and each Add would post an InvalidOperationException.
			ml.Clear();

			// Use the value type that was selected before, if any
			this.valueType ??= this.configProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[this.mipRow.MNFBLDCBGLPNFPMKPOLFPPENGBBOPCGGNKIJ()[0]];

			// Configure graph titles
			graph.XAxis.Text = this.Logs.Count > 0 ? this.Logs[0].GetValueTypeTitle(this.configProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Time]) : timeType.Name;
			graph.XAxis.UnitText = this.unitProvider.GetUnit(timeType).Symbol;
			graph.YAxis.Text = this.Logs.Count > 0 ? this.Logs[0].GetValueTypeTitle(this.valueType) : this.valueType.Name;
			graph.YAxis.UnitText = this.unitProvider.GetUnit(this.valueType).Symbol;
			// Reversed units not implemented for ML logs
			graph.AltYAxis.Visible = false;

			foreach (var p in this.Logs) {
				// Pull in each log's data
				var gl = ml.Add();

				this.LogPlot_Attach(p, gl);
				p.PopulateGraphLine(gl, this.valueType);
				gl.Name = p.Name;
			}

			graph.AutoScale();

			// Hook into the graph's events
			ml.ItemAdded += this.ListEvent_Ml_ItemAdded;
			ml.ItemRemoved += this.ListEvent_Ml_ItemRemoved;
			ml.Sorted += this.ListEvent_Ml_Sorted;
			ml.Cleared += this.ListEvent_Ml_Cleared;
		}

		/// <summary>
		/// Detaches the MLGraph from its currently attached Graph, if any. If no graph is currently attached,
		/// this method does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DetachFromGraph() {
			if (this.disposed || this.graph == null)
				return;

			var ml = this.graph.GraphLines;

			// Unhook from graph events
			foreach (var l in this.logs)
				this.LogPlot_Attach(l, null);
			ml.ItemAdded -= this.ListEvent_Ml_ItemAdded;
			ml.ItemRemoved -= this.ListEvent_Ml_ItemRemoved;
			ml.Sorted -= this.ListEvent_Ml_Sorted;
			ml.Cleared -= this.ListEvent_Ml_Cleared;
			// mlps is never null here, because graph is only set after mlps has been created or
			// reattached in AttachToGraph.
			this.mlps!.DetachFromGraph();
			this.graph = null;
		}

		#endregion
		#region Private

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ListEvent_ItemInserted(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<MLLog> e) {
			// Notify that the logs collection has been modified
			if (this.disposed)
				return;
			// Peak offsets are set even with no graph attached, so the log is already aligned when
			// the graph is attached later.
			this.redrawLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
				// Align the new log's peaks to the first log, if needed.
				if (this.logs.Count <= 1 || !this.peaksAligned)
					e.Item.ClearMLPeakOffsets();
				else if (e.ItemIndex == 0)
					this.UpdatePeakOffsets();
				else
					e.Item.UpdateMLPeakOffsets(this.logs[0]);
				if (this.graph == null)
					return;
				// Attach to a GraphLines item and plot it.
				this.receiveLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => this.LogPlot_Attach(e));
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LogPlot_Attach(ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<MLLog> e) {
			var ml = e.Item;
			var gl = this.graph!.GraphLines.Add();
			// Line i draws log i, so a log inserted before the end moves its line to its index,
			// sorting with the line it goes before.
			if (e.ItemIndex < this.graph.GraphLines.Count - 1) {
				this.graph.GraphLines.Remove(gl);
				gl.Order = this.graph.GraphLines[e.ItemIndex].Order;
				this.graph.GraphLines.Insert(e.ItemIndex, gl);
			}

			this.LogPlot_Attach(ml, gl);
			ml.PopulateGraphLine(gl, this.valueType!);
			gl.Name = ml.Name;

			this.graph.AutoScale();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LogPlot_Attach(MLLog ml, GraphLine? gl) {
			// Pass null to detach the log plot from all graph lines.
			if (gl == null) {
				if (ml.MLPlotProperties != null)
					ml.MLPlotProperties.DetachFromAllGraphLines();
				return;
			}
			// An existing GraphLineProperties is reused by attaching it to the new line. A new one
			// is created only on the first attach.
			if (ml.MLPlotProperties == null)
				ml.MLPlotProperties = new GraphLineProperties(gl);
			else
				ml.MLPlotProperties.AttachToGraphLine(gl, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ListEvent_ItemRemoved(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<MLLog> e) {
			// Notify that the logs collection has been modified
			if (this.disposed)
				return;
			this.redrawLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
				// The log is detached from its line before that line is removed at the same index.
				this.LogPlot_Attach(e.Item, null);
				if (this.graph != null)
					this.receiveLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => this.graph!.GraphLines.RemoveAt(e.ItemIndex));

				// Realign the remaining logs if the first log was removed.
				if (e.ItemIndex == 0 && this.peaksAligned && this.logs.Count > 0)
					this.UpdatePeakOffsets();
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ListEvent_Clearing(object? sender, EventArgs e) {
			// Notify that the logs collection has been modified
			if (this.disposed)
				return;
			this.redrawLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
				// Detach all ML plots.
				foreach (var l in this.logs)
					this.LogPlot_Attach(l, null);
				if (this.graph != null)
					this.receiveLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => this.graph!.GraphLines.Clear());
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ListEvent_ItemsSwapped(object sender, ListItemsSwappedEventArgs<MLLog> e) {
			// Notify that the logs collection has been modified
			if (this.disposed || this.graph == null)
				return;
			this.redrawLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => this.receiveLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
				// Notes: items were already swapped in the logs list. The graph lines need to
				// swap their order to match.
				var line1 = this.graph!.GraphLines[e.Index1];
				var line2 = this.graph.GraphLines[e.Index2];
				this.graph.GraphLines.ResetOrder();
				// The two lines take each other's Order. For example, swapping 0 and 2 gives line1
				// Order 2 and line2 Order 0.
				line1.Order = e.Index2;
				line2.Order = e.Index1;
			}));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UnitProvider_UnitChanged(object sender, UnitChangedEventArgs e) {
			// Update the graph titles.
			if (this.graph == null || !e.UnitHasChanged(this.valueType!))
				return;
			// Only the Y axis follows the unit change. Every line is then repopulated, with log
			// index i mapping to graph line i.
			CALLETO.HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(this.graph!.YAxis, e.GetOldUnit(this.valueType!), e.GetNewUnit(this.valueType!));

			// Scale all the ML logs to the new title.
			for (int ind = 0; ind < this.Logs.Count; ind++)
				this.Logs[ind].PopulateGraphLine(this.graph.GraphLines[ind], this.valueType!);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ListEvent_Ml_ItemAdded(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<GraphLine> e) {
			// Graph lines may only be added through the logs collection.
			this.receiveLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => throw new InvalidOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ListEvent_Ml_ItemRemoved(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<GraphLine> e) {
			if (!(sender is GraphLineList))
				return; // Shouldn't happen

			this.receiveLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
				// The removed line's index is also used as the index of its log.
				var log = this.logs[e.ItemIndex];

				// Detach the line.
				this.LogPlot_Attach(log, null);

				// Recalculate peaks if the line that was removed was the
				// first line (other lines need to be aligned to this one).
				if (e.ItemIndex == 0 && this.peaksAligned && this.logs.Count > 0)
					this.UpdatePeakOffsets();
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ListEvent_Ml_Sorted(object? sender, EventArgs e) {
			// When lines are sorted, the actual logs and the summary logs should be
			// sorted simultaneously.
			if (this.Logs.Count <= 1)
				return; // Nothing to sort.

			this.receiveLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => this.receiveLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
				var ml = (GraphLineList)sender!;
				// This is captured before the reorder so the check below can tell whether the
				// reference log for peak alignment moved.
				var firstLog = this.Logs[0];

				// Move all logs in the logs collection to their new positions in the graph
				for (int i = 0; i < ml.Count; i++) {
					int ind;
					// Each move shifts the logs after position i, so the loop repeats until the
					// log drawn by ml[i] sits at i. For example, logs [A,B,C] with lines [C,A,B]
					// give index 2 for i=0, and moving C to 0 makes [C,A,B].
					while ((ind = this.GetLogIndex(ml[i])) != i) {
						// Move item from its old position to the current one
						this.redrawLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
							var curLog = this.Logs[ind];
							this.Logs.RemoveAt(ind);
							this.Logs.Insert(i, curLog);
						});
					}
				}

				if (!this.peaksAligned || this.Logs.IndexOf(firstLog) == 0)
					// Peaks were not aligned, or the first log was un-moved: nothing else
					// to do.
					return;

				// The first log was moved - recalculate all the peak offsets.
				firstLog = this.Logs[0];
				firstLog.ClearMLPeakOffsets();
				firstLog.PopulateGraphLine(ml[0], this.valueType!);
				for (int i = 1; i < ml.Count; i++) {
					var l = this.Logs[i];
					l.UpdateMLPeakOffsets(firstLog);
					l.PopulateGraphLine(ml[i], this.valueType!);
				}
				this.graph!.AutoScale();
			}));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ListEvent_Ml_Cleared(object? sender, EventArgs e) {
			// Detach all ML plots, then clear the logs collection
			this.receiveLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => this.receiveLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
				foreach (var l in this.logs)
					this.LogPlot_Attach(l, null);
				this.redrawLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => this.Logs.Clear());
			}));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdatePeakOffsets() {
			// Check whether the graph has been matched
			bool peaksAndGraph = this.graph != null && this.graph.GraphLines.Count == this.Logs.Count;

			// The first log is the reference, so it carries no offset.
			var aLog = this.Logs[0];
			var lines = peaksAndGraph ? this.graph!.GraphLines : null;
			aLog.ClearMLPeakOffsets();

			for (int i = 1; i < this.Logs.Count; i++) {
				// Redraw each line's data based on the new offset
				var l = this.Logs[i];
				l.UpdateMLPeakOffsets(aLog);
				if (peaksAndGraph)
					l.PopulateGraphLine(lines![i], this.valueType!);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetLogIndex(GraphLine glm) {
			for (int i = 0; i < this.Logs.Count; i++) {
				if (this.Logs[i].MLPlotProperties.IsAttachedTo(glm))
					return i;
			}
			// -1 means no log is attached to the line.
			return -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose() => this.Dispose(true);

		[MethodImpl(MethodImplOptions.NoInlining)]
		~MLGraph() => this.Dispose(false);

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose(bool disposing) {
			// DetachFromGraph must run before disposed is set, because it returns early once the
			// MLGraph is disposed and the graph would stay hooked. A second Dispose call returns
			// here and does nothing.
			if (this.disposed)
				return;
			if (this.graph != null)
				this.DetachFromGraph();
			this.disposed = true;

			if (disposing)
				GC.SuppressFinalize(this);
		}

		#endregion
	}
}
