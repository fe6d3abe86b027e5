/*
 * Keeps two graphs in step: once Initialize subscribes to both, changes to mouse mode, back
 * colour, grid settings, x-axis range and x-axis precision on one graph are copied to the other
 * through the dispatcher. A drag on one graph mirrors its horizontal offset onto the other, and
 * both graphs get the larger recommended margin. Lines added to either graph share one
 * ILineAttachment, which the factory creates for the first line; lines are detached again when
 * they are removed or cleared. Autoscale gives both visible graphs one combined x range, and each
 * graph its own y range. Dispose only sets a flag that every handler checks before doing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using MELTALIO;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using GARRARIX;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;

namespace GARRARIX { 
	/// <summary>
	/// Initialize must run before Autoscale, because AutoscaleGraphs reads firstGraph and
	/// secondGraph directly, and the handlers only become active once Initialize subscribes them.
	/// </summary>
	public class DLDOHKPLFLNELOEODLEBGPEFJDOFODCDJJJN : JOLMHOFJAMKMDHILGPMCEOGIGNEDEANACHMG, IDisposable { 
		/// <summary>
		/// Set once by Dispose(bool) and never cleared; while it is true, every event handler
		/// returns early.
		/// </summary>
		private bool disposed;

		private readonly BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN dispatcher;

		/// <summary>
		/// Called only for the first line added to either graph, to create the shared attachment.
		/// </summary>
		private readonly Func<MELTALIO.IGraphLine, MELTALIO.ILineAttachment> graphLinePropertiesFactory;

		/// <summary>
		/// Null until the first line is added; after that one instance serves the lines of both
		/// graphs, which is why the detach calls use ?. for the time before it exists.
		/// </summary>
		private MELTALIO.ILineAttachment graphLineProperties;

		/// <summary>
		/// The graph whose drag is being mirrored; it is set only when a drag starts while the
		/// other graph is visible, and reset to null when that drag ends.
		/// </summary>
		private MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA draggingGraph;

		/// <summary>
		/// Null until Initialize runs, so it also serves as the marker that Initialize has already
		/// been called.
		/// </summary>
		private MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA firstGraph;

		private MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA secondGraph;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DLDOHKPLFLNELOEODLEBGPEFJDOFODCDJJJN( BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN dispatcher, Func<MELTALIO.IGraphLine, MELTALIO.ILineAttachment>graphLinePropertiesFactory) {
			IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			// Both arguments are required, and the exception carries no parameter name.
			if (dispatcher == null || graphLinePropertiesFactory == null) { 
				throw new ArgumentNullException( );
			}

			this.dispatcher = dispatcher;
			this.graphLinePropertiesFactory = graphLinePropertiesFactory;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Initialize( MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA first, MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA second) {
			// This check comes before the argument check, so any second call fails with
			// InvalidOperationException even if it passes nulls.
			if (firstGraph != null) {
				throw new InvalidOperationException( );
			}

			if (first == null || second == null) {
				throw new ArgumentNullException( );
			}

			// Both graphs are wired to the same handlers, which tell the two apart through
			// GetOtherGraph and GetOtherXAxis.
			firstGraph = first;
			SubscribeToGraph( firstGraph);
			secondGraph = second;
			SubscribeToGraph( secondGraph);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Autoscale( ) {
			// The work is handed to the dispatcher rather than running AutoscaleGraphs here.
			dispatcher.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC( AutoscaleGraphs);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AutoscaleYAxis( MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA graph) {
			// Gathers YRange from every line of this graph only and combines them with
			// NNMLKJBOEGGFMPKGOICCJJHEAHOBINIECFBL, so the other graph's lines play no part in
			// this axis.
			MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA range = MELTALIO.FBDGIMFJLMEONCCJFJAFKADEAINPNCJNEJFO.NNMLKJBOEGGFMPKGOICCJJHEAHOBINIECFBL(
				((IEnumerable<MELTALIO.IGraphLine>)graph.GraphLines).Select( (MELTALIO.IGraphLine gl) => gl.YRange ) );
			// The y path uses BAGBEECCHOMBOLBONMMCMIADCMGMPCAMGKAG, while the x path in
			// AutoscaleGraphs uses INCIAPEMKFLAANBPEFMNOFKIIHKDPPIANJDD, before each result is
			// passed an axis.
			range = range.BAGBEECCHOMBOLBONMMCMIADCMGMPCAMGKAG( );
			range.AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(graph.YAxis);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SubscribeToGraph(MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA graph) {
			graph.MouseModeChanged += OnMouseModeChanged;
			graph.DragOffsetsChanged += OnDragOffsetsChanged;
			graph.IsDraggingChanged += OnIsDraggingChanged;
			graph.GraphBackColorChanged += OnGraphBackColorChanged;
			graph.GridVisibleChanged += OnGridVisibleChanged;
			graph.GridXSpacingChanged += OnGridXSpacingChanged;
			graph.GridColorChanged += OnGridColorChanged;
			graph.RecommendedMarginChanged += OnRecommendedMarginChanged;
			// Axis and line-collection events have the axis or the collection as sender, not the
			// graph, which is why the x-axis handlers use GetOtherXAxis.
			MELTALIO.IGraphAxis xAxis = graph.XAxis;
			xAxis.RangeChanged += OnXAxisRangeChanged;
			xAxis.PrecisionChanged += OnXAxisPrecisionChanged;
			MELTALIO.IGraphLineCollection graphLines = graph.GraphLines;
			graphLines.Clearing += OnGraphLinesClearing;
			graphLines.ItemAdded += OnGraphLineAdded;
			graphLines.ItemRemoved += OnGraphLineRemoved;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnMouseModeChanged( object sender, System.EventArgs e) {
			if (disposed) {
				return;
			}

			MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA graph = sender as MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA;
			if (graph == null) {
				return;
			}

			// The lambda captures the graph, so MouseMode is read when the inner action runs, not
			// when the event fired.
			dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP( () => dispatcher.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC( () => GetOtherGraph( graph).MouseMode = graph.MouseMode));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnDragOffsetsChanged( object sender, System.EventArgs e) {
			// Acts only while a drag is recorded by OnIsDraggingChanged; offset changes from a
			// drag that began while the other graph was hidden are ignored.
			if (disposed || draggingGraph == null) {
				return;
			}

			// Uses draggingGraph rather than sender, so it follows the graph whose drag began.
			MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA other = GetOtherGraph( draggingGraph);
			if (draggingGraph.IsDragging) {
				// Only the horizontal part is mirrored: a DragPriOffset of width 12 and height -5
				// gives the other graph a DrawPriOffset of (12, 0).
				other.DrawPriOffset = new System.Drawing.SizeF( draggingGraph.DragPriOffset.Width, 0);
				other.Invalidate( );
			} else {
				// Offsets that arrive after dragging has stopped end the mirroring here as well,
				// in the same way OnIsDraggingChanged does.
				other.DrawOffsetOverride = false;
				draggingGraph = null;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnIsDraggingChanged( object sender, System.EventArgs e) {
			MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA graph = sender as MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA;
			if (disposed || graph == null) {
				return;
			}

			MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA other = GetOtherGraph( sender);
			// A drag is mirrored only when the other graph is visible; otherwise draggingGraph
			// stays null and OnDragOffsetsChanged ignores the drag.
			if (graph.IsDragging) {
				if (!other.Visible) {
					return;
				}

				draggingGraph = graph;
				// Both offsets are zeroed before DrawOffsetOverride is turned on, so the override
				// starts from zero rather than from a value left over from an earlier drag.
				other.DrawPriOffset = new System.Drawing.SizeF( 0, 0);
				other.DrawAltOffset = new System.Drawing.SizeF( 0, 0);
				other.DrawOffsetOverride = true;
			} else if (draggingGraph != null) {
				other.DrawOffsetOverride = false;
				other.Invalidate( );
				draggingGraph = null;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnGraphBackColorChanged( object sender, System.EventArgs e) {
			// The sender only needs to be an IXYGraph here, since the value is read from it and
			// written to GetOtherGraph(sender).
			MELTALIO.IXYGraph slg = sender as MELTALIO.IXYGraph;
			if (disposed || slg == null) {
				return;
			}

			dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP( () => dispatcher.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC( () => GetOtherGraph( sender).GraphBackColor = slg.GraphBackColor));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnGridVisibleChanged( object sender, System.EventArgs e) {
			MELTALIO.IXYGraph slg = sender as MELTALIO.IXYGraph;
			if (disposed || slg == null) {
				return;
			}

			dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP( () => dispatcher.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC( () => GetOtherGraph( sender).GridVisible = slg.GridVisible));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnGridXSpacingChanged( object sender, System.EventArgs e) {
			MELTALIO.IXYGraph slg = sender as MELTALIO.IXYGraph;
			if (disposed || slg == null) {
				return;
			}

			dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP( () => dispatcher.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC( () => GetOtherGraph( sender).GridXSpacing = slg.GridXSpacing));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnGridColorChanged( object sender, System.EventArgs e) {
			MELTALIO.IXYGraph slg = sender as MELTALIO.IXYGraph;
			if (disposed || slg == null) {
				return;
			}

			dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP( () => dispatcher.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC( () => GetOtherGraph( sender).GridColor = slg.GridColor));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnRecommendedMarginChanged(object sender, System.EventArgs e) {
			if (disposed) {
				return;
			}

			// Both graphs get the larger of the two recommended margins; for example, 30 and 45
			// give both a Margin of 45. This runs directly rather than through the dispatcher, and
			// it ignores which graph raised the event.
			firstGraph.Margin = secondGraph.Margin = Math.Max( firstGraph.RecommendedMargin, secondGraph.RecommendedMargin);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnXAxisRangeChanged( object sender, System.EventArgs e) {
			if (disposed) {
				return;
			}

			MELTALIO.IGraphAxis axis = sender as MELTALIO.IGraphAxis;
			if (disposed || axis == null) {
				return;
			}

			// NPPBDBCGKABBABNEFBBPIGBLJJIHENOMIBMN builds a value from the changed axis, and the
			// other graph's x-axis is passed to AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE, the same
			// call AutoscaleGraphs uses on its axes.
			dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP( () => dispatcher.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC( () => MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA.NPPBDBCGKABBABNEFBBPIGBLJJIHENOMIBMN(axis).AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(GetOtherXAxis( sender))));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnXAxisPrecisionChanged( object sender, System.EventArgs e) {
			MELTALIO.IGraphAxis axis = sender as MELTALIO.IGraphAxis;
			if (disposed || axis == null) {
				return;
			}

			dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP( () => dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP( () => {
				MELTALIO.IGraphAxis other = GetOtherXAxis(sender);
				// In auto mode only the flag is copied; otherwise auto is turned off first and the
				// fixed Precision is copied afterwards.
				if (axis.UsesAutoPrecision) { 
					other.UsesAutoPrecision = true;
				} else {
					other.UsesAutoPrecision = false;
					other.Precision = axis.Precision;
				}
				} ) );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnGraphLinesClearing(object sender, System.EventArgs e) {
			MELTALIO.IGraphLineCollection glc = sender as MELTALIO.IGraphLineCollection;
			if (disposed || glc == null) {
				return;
			}

			dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP( () => dispatcher.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC( () => {
				// Detaches each line in the collection from the shared attachment; ?. skips this
				// when no line has ever been added.
				foreach (MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA gl in glc) { 
					graphLineProperties?.DetachFromGraphLine( gl);
				}
				} ) );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnGraphLineAdded( object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<MELTALIO.IGraphLine> e) {
			MELTALIO.IGraphLine gl = e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(  );
			MELTALIO.IGraphLineCollection glc = sender as MELTALIO.IGraphLineCollection;
			if (disposed || glc == null || gl == null) {
				return;
			}

			dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP( () => dispatcher.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC( () => {
				// The first added line, from either graph, creates the shared attachment through
				// the factory and is not also passed to AttachToGraphLine; every later line is
				// attached with false as the second argument.
				if (graphLineProperties == null) {
					graphLineProperties = graphLinePropertiesFactory( gl);
				} else {
					graphLineProperties.AttachToGraphLine( gl, false);
				}
				} ) );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnGraphLineRemoved( object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<MELTALIO.IGraphLine> e) {
			// NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF is called again inside the lambda, so the line
			// that gets detached is read when the action runs.
			if (disposed || e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() == null) {
				return;
			}

			dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP( () => dispatcher.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC( () => graphLineProperties?.DetachFromGraphLine( e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF())));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA GetOtherGraph(object graph)
			=> graph != (object)firstGraph ? firstGraph : secondGraph;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private MELTALIO.IGraphAxis GetOtherXAxis(object axis)
			=> axis != (object)firstGraph.XAxis ? firstGraph.XAxis : secondGraph.XAxis;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispose()
			=> Dispose( true);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		~DLDOHKPLFLNELOEODLEBGPEFJDOFODCDJJJN()
			=> Dispose( false);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void Dispose( bool disposing) {
			if (disposed) {
				return;
			}

			disposed = true;
			if (disposing) {
				GC.SuppressFinalize( this);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AutoscaleGraphs() { 
			// Only visible graphs contribute x ranges, collected from all of their lines; for
			// example, with the second graph hidden, its lines have no effect and its axes are
			// left untouched.
			MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA combined = MELTALIO.FBDGIMFJLMEONCCJFJAFKADEAINPNCJNEJFO.NNMLKJBOEGGFMPKGOICCJJHEAHOBINIECFBL(
				new MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA[] { firstGraph, secondGraph }.Where( (MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA g) => g.Visible ).SelectMany( (MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA g) => (IEnumerable<MELTALIO.IGraphLine>)g.GraphLines ).Select( (MELTALIO.IGraphLine gl) => gl.XRange ) );
			// INCIAPEMKFLAANBPEFMNOFKIIHKDPPIANJDD is applied to the combined value, and the same
			// result goes to each visible graph's x-axis, so both share one x range.
			MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA range = combined.INCIAPEMKFLAANBPEFMNOFKIIHKDPPIANJDD( );
			if (firstGraph.Visible) {
				range.AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(firstGraph.XAxis);
				// Each visible graph then has its y-axis fitted from its own lines only.
				AutoscaleYAxis( firstGraph);
			}

			if (secondGraph.Visible) {
				range.AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(secondGraph.XAxis);
				AutoscaleYAxis( secondGraph);
			}
		}
	}
}
