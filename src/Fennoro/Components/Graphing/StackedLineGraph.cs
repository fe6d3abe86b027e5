using System;
using MELTALIO;
using GraphLineCollection = Fennoro.Components.Graphing.GraphLines;
using AxisRange = MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Fennoro.Components.Collections;
using Fennoro.Components.Drawing;
using Fennoro.Components.Graphing.Core;
using Fennoro.Components.Graphing.ImageDisplays;
using Fennoro.Components.Imaging;
using Fennoro.Components.Resources;
using TabularColumnType = Fennoro.Log.Data.ColumnDisplayType;

namespace Fennoro.Components.Graphing { 
    
	/// <summary>
	/// This control displays several <see cref="SingleLineGraph" />s
	/// arranged along the parameter axis, such that their plot lines
	/// line up properly. Each plot shares the same parameter axis.
	/// </summary>
	public partial class StackedLineGraph
		: Graph, CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK, IList<IXYGraph>, IStackedLineGraphControl, IStackedLineGraph, JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF
	{
		#region Instance Constant Members / Constructor

		/// <summary>
		/// Minimum proportion size of any one graph in a stacked line graph control.
		/// </summary>
		private const float MinGraphProportion = 0.1f;

		private float _intraMargin;
		private float _recommendedIntraMargin;
		private IList<IXYGraph> graphs;
		private bool updatingMargin;
		private bool updatingXAxisVertical;
		private bool updatingGridColor;
		private bool updatingGraphBackColor;
		private bool updatingGridXSpacing;
		private bool updatingGridVisible;
		/// <summary>
		/// One entry per graph, in all-graph space. NaN means the graph shares whatever space the
		/// others leave.
		/// </summary>
		private List<float> proportions;
		/// <summary>
		/// One entry per visible graph, as fractions of the viewport length; all zero when no
		/// layout fits.
		/// </summary>
		private List<float> actualProportions;
		private bool actualProportionsValid;
		/// <summary>
		/// Memoized minimum proportions for the current viewport, in viewport order.
		/// </summary>
		private float[] graphMinProportions;
		private bool graphMinProportionsValid;
		private int _viewportStart;
		private int _viewportLength;
		/// <summary>
		/// Layout cache for the client rectangle, valid while DataIsValid is set.
		/// </summary>
		private RectangleF[] ctlGraphAreas;
		private RectangleF ctlAllGraphsArea;
		private float ctlYTitleOfs;
		private float ctlAltYTitleOfs;


		[MethodImpl(MethodImplOptions.NoInlining)]
		private void init(  )
		{
			graphs = new List<IXYGraph>(  );
			proportions = new List<float>(  );
			actualProportions = new List<float>(  );

			// Some updating routines.
			this.OrientationChanged += new EventHandler(graph_OrientationChanged);
			this.GridColorChanged += new EventHandler(graph_GridColorChanged);
			this.GridVisibleChanged += new EventHandler(graph_GridVisibleChanged);
			this.GridXSpacingChanged += new EventHandler(graph_GridXSpacingChanged);
			this.GraphBackColorChanged += new EventHandler(graph_GraphBackColorChanged);

			// We need to detect changes to an axis's visibility, so that
			// we may have to re-calc our minimum size.
			foreach(Axis axis in new Axis[] { this.XAxis, this.AltXAxis })
			{
				axis.RangeChanged += new EventHandler(this.minSizeHandler);
				axis.TextChanged += new EventHandler(this.minSizeHandler);
				axis.UnitTextChanged += new EventHandler(this.minSizeHandler);
				axis.VisibleChanged += new EventHandler(this.minSizeHandler);
			}
		}

		
		/// <summary>
		/// An axis change can alter the minimum graph sizes, so the memo is dropped and
		/// MinSizeChanged is raised.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void minSizeHandler( object sender, EventArgs e )
		{
			this.graphMinProportionsValid = false;
			this.OnMinSizeChanged(  );
		}

		/// <summary>
		/// A <see cref="Point" /> representing the location of this
		/// component on the screen.
		/// </summary>
		public Point ScreenLocation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Point.Empty when the control has no parent.
				if(this.Parent != null)
					return this.Parent.PointToScreen(this.Location);
				else
					return Point.Empty;
			}
		}
		#endregion

		#region Instance Properties

		/// <summary>
		/// Intra margins are the space that divides each graph.
		/// </summary>
		public float IntraMargin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Logarithmic mode always reports 3 character units, whatever value was stored.
				if(Logarithmic)
					return 3f;
				else
					return _intraMargin;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if(value < 0f)
					throw new InvalidOperationException(StringTable.Get(104602));
				if(value != _intraMargin)
				{
					updatingMargin = true;

					_intraMargin = value;

					foreach(IXYGraph slg in this.graphs)
						slg.Margin = value;

					updatingMargin = false;

					this.graphMinProportionsValid = false;
					this.OnIntraMarginChanged(  );

					this.DataIsValid = false;
					this.Invalidate();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMarginChanged( EventArgs e )
		{
			this.graphMinProportionsValid = false;
			
			base.OnMarginChanged(e);
		}

		/// <summary>
		/// If <c>true</c>, each time the viewport is modified
		/// the intra margin will be recalculated.
		/// </summary>
		public override bool UsesAutoMargins
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{ 
				return base.UsesAutoMargins;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set 
			{
				// Turning auto margins on copies the current recommended intra margin into
				// IntraMargin before the base flag is set.
				bool usesAuto = base.UsesAutoMargins;
				if(value != usesAuto)
				{
					if(value == true)
						this.IntraMargin = this.RecommendedIntraMargin;
					base.UsesAutoMargins = value;
				}
			}
		}


		/// <summary>
		/// Recommended intra margin. This is recalculated whenever
		/// the viewport is changed (or a graph is added).
		/// </summary>
		public float RecommendedIntraMargin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _recommendedIntraMargin;
			}
		}


		/// <summary>
		/// If <c>true</c>, this line graph has one graph which has its
		/// alternate parameter axis visible.
		/// </summary>
		public override bool AltXAxisInUse
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{
				if(this.AltXAxis is LinkedAxis)
					return true;
				foreach(IXYGraph slg in this.graphs)
					if(((SingleLineGraph)slg).AltXAxisInUse) return true;
				return false;
			}
		}
		#endregion
		#region Instance Properties (Frame and Viewport)

		private bool _frameVisible;

		/// <summary>
		/// If <c>true</c>, a frame is drawn around the control.
		/// </summary>
		public bool FrameVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{ 
				return _frameVisible; 
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set 
			{ 
				_frameVisible = value;

				DataIsValid = false;
				Invalidate(  );
			}
		}


		private bool _viewportNavigationVisible = false;

		public bool ViewportNavigationVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _viewportNavigationVisible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set 
			{
				if(value == _viewportNavigationVisible)
					return;

				_viewportNavigationVisible = value;
				this.Invalidate(  );
			}
		}


		/// <summary>
		/// The index of the first graph which is displayed.
		/// </summary>
		public int ViewportStart
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _viewportStart;
			}
		}


		/// <summary>
		/// The number of graphs in the viewport. Zero indicates that the
		/// viewport reaches to the last graph.
		/// </summary>
		public int ViewportLength
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{
				return _viewportLength;
			}
		}

		#endregion
		#region Instance Events

		public event EventHandler ViewportChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnViewportChanged(  ) {
			// MinSizeChanged is raised before ViewportChanged, since the visible graphs set the
			// minimum size.
			this.OnMinSizeChanged(  );
			if(this.ViewportChanged != null)
				this.ViewportChanged(this, EventArgs.Empty);
		}

		public event EventHandler IntraMarginChanged;

		public event EventHandler RecommendedIntraMarginChanged;

		public event EventHandler Cleared;

		public event EventHandler Clearing;

		public event EventHandler<ItemEventArgs<IXYGraph>> GraphAdded;

		public event EventHandler<ItemEventArgs<SingleImageDisplay>> ImageDisplayAdded;

		public event EventHandler<ItemEventArgs<IXYGraph>> GraphRemoved;

		public event EventHandler<GraphProportionChangedEventArgs> GraphProportionChanged;

		public event EventHandler LogScaleChanged;

		public event EventHandler<ListItemsSwappedEventArgs<IXYGraph>> GraphsSwapped;

		public event NotifyCollectionChangedEventHandler GraphsChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnGraphsChanged(NotifyCollectionChangedEventArgs e)
		{
			if(GraphsChanged != null)
				GraphsChanged(this, e);
		}
		#endregion
		#region Instance Methods (Overridden)

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMarginChanged(  ) {
			this.graphMinProportionsValid = false;
			base.OnMarginChanged(  );
		}

		/// <summary>
		/// <see cref="OnSizeChanged(EventArgs)">.
		/// </see></summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnSizeChanged( EventArgs e ) {
			this.graphMinProportionsValid = false;
			base.OnSizeChanged( e );
		}

		/// <summary>
		/// Raises the <see cref="E:IntraMarginChanged"/> event. Graphs
		/// containing one instance of this class should overload this function
		/// in addition to <see cref="OnMarginChanged()"/>, as that function
		/// does not control hinting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnIntraMarginChanged(  ) {
			if(this.IntraMarginChanged != null)
				this.IntraMarginChanged(this, EventArgs.Empty);

			// If the intra-margin changes, we need to recalculate our minsize.
			this.OnMinSizeChanged(  );
		}

		/// <summary>
		/// This is called when the recommended intra margin is recalculated,
		/// whenever a graph is added or the viewport is modified.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnRecommendedIntraMarginChanged(  ) {
			if(this.RecommendedIntraMarginChanged != null)
				this.RecommendedIntraMarginChanged(this, EventArgs.Empty);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCleared( ) {
			if( this.Cleared != null) {
				this.Cleared(this, EventArgs.Empty);
			}

			this.OnGraphsChanged( new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Reset ) );

			// Remember, we need to recalculate the min size after
			// removing a graph.
			this.OnMinSizeChanged(  );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnClearing( ) {
			if( this.Clearing != null) {
				this.Clearing(this, EventArgs.Empty);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnGraphAdded(ItemEventArgs<IXYGraph> e) {
			if(this.GraphAdded != null) {
				this.GraphAdded(this, e);
			}
			this.OnGraphsChanged( new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Add, e.GetItem(  ) ) );

			// Remember, we need to recalculate the min size after
			// adding a graph.
			this.OnMinSizeChanged(  );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnImageDisplayAdded( ItemEventArgs<SingleImageDisplay> e )
		{
			if(this.ImageDisplayAdded != null)
			{
				this.ImageDisplayAdded(this, e);
			}

			// Image panes also raise GraphAdded, so GraphAdded listeners see every pane.
			this.OnGraphAdded(new ItemEventArgs<IXYGraph>(e.GetItem(), e.GetIndex()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnGraphRemoved( ItemEventArgs<IXYGraph> e ) {
			if(this.GraphRemoved != null) {
				this.GraphRemoved(this, e);
			}
			this.OnGraphsChanged( new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Remove, e.GetItem(  ), e.GetIndex(  ) ) );

			// Remember, we need to recalculate the min size after
			// removing a graph.
			this.OnMinSizeChanged(  );
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnGraphProportionChanged( GraphProportionChangedEventArgs e ) {
			if(this.GraphProportionChanged != null) {
				this.GraphProportionChanged(this, e);
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyOfLogScaleChanged(  )
		{
			OnLogScaleChanged(  );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnLogScaleChanged(  )
		{
			if(this.LogScaleChanged != null)
				this.LogScaleChanged(this, EventArgs.Empty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnGraphsSwapped( ListItemsSwappedEventArgs<IXYGraph> e )
		{
			if(this.GraphsSwapped != null)
				this.GraphsSwapped(this, e);
			// A swap is reported as Reset rather than an item change.
			this.OnGraphsChanged( new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Reset ) );
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowOipAltAxisDisplay(IEnumerable<StillItem> stills, Func<double, NativeMarker> getValueFromNative) {
		}

		/// <summary>
		/// Catches <see cref="E:XAxis.UnitTextChanged"/>.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void XAxis_UnitTextChanged( object sender, EventArgs e )
		{
			if(this.LinkedXAxis is LinkedAxis
				&& this.LinkedXAxis.UnitText != this.XAxis.UnitText )
			{
				this.LinkedXAxis.UnitText = this.XAxis.UnitText;
				( this.LinkedXAxis as LinkedAxis ).Synchronize(  );
			}
		}

		/// <summary>
		/// <see cref = "E:XAxis.RangeChanged"/>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void XAxis_RangeChanged( object sender, EventArgs e ) {
			// Mirrors the range onto a linked axis. Without one, the handler detaches itself, so a
			// linked axis set later gets no range updates from it.
			if(this.LinkedXAxis is LinkedAxis)
			{
				this.LinkedXAxis.Min = this.XAxis.Min;
				this.LinkedXAxis.Max = this.XAxis.Max;
			}
			else
			{
				this.XAxis.RangeChanged -= XAxis_RangeChanged;
				this.LinkedXAxis.Visible = false;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SyncMinMaxToGraph( StackedLineGraph graph )
		{
			// Each of the other graph's Y and alternate Y ranges is widened to cover both
			// controls' ranges, by index. An index this control lacks throws, and the catch moves
			// on to the next graph.
			for( int i = 0; i < graph.Count(); i++ )
			{
				try
				{
					graph[ i ].YAxis.Min = Math.Min( graph[ i ].YAxis.Min, this[ i ].YAxis.Min );
					graph[ i ].YAxis.Max = Math.Max( graph[ i ].YAxis.Max, this[ i ].YAxis.Max );

					graph[ i ].AltYAxis.Min = Math.Min( graph[ i ].AltYAxis.Min, this[ i ].AltYAxis.Min );
					graph[ i ].AltYAxis.Max = Math.Max( graph[ i ].AltYAxis.Max, this[ i ].AltYAxis.Max );
				}
				catch
				{
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyXScaleFromGraph( StackedLineGraph graph )
		{
			try
			{
				this.XAxis.Min = graph.XAxis.Min;
				this.XAxis.Max = graph.XAxis.Max;

				this.AltXAxis.Min = graph.AltXAxis.Min;
				this.AltXAxis.Max = graph.AltXAxis.Max;
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyYScalesFromGraph( StackedLineGraph graph )
		{
			// Copies ranges by index; graphs beyond the other control's count keep their own
			// ranges.
			for( int i = 0; i < graph.Count(); i++ )
			{
				try
				{
					this[ i ].YAxis.Min = graph[ i ].YAxis.Min;
					this[ i ].YAxis.Max = graph[ i ].YAxis.Max;

					this[ i ].AltYAxis.Min = graph[ i ].AltYAxis.Min;
					this[ i ].AltYAxis.Max = graph[ i ].AltYAxis.Max;
				}
				catch
				{
				}
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopySettingsFromGraph(StackedLineGraph graph)
		{
			this.XAxisVertical	= graph.XAxisVertical;
			this.FrameVisible	= graph.FrameVisible;

			this.IntraMargin		= graph.IntraMargin;
			// IntraMargin is copied before UsesAutoMargins, so if auto is being turned on, the
			// copied margin is replaced by this control's recommended one.
			this.UsesAutoMargins	= graph.UsesAutoMargins;
			this.UserPermissions	= graph.UserPermissions;

			this.Size			= graph.Size;
			this.Padding	    = graph.Padding;
			this.Margin			= graph.Margin;
			this.ElevationMode  = graph.ElevationMode;
		}


		/// <summary>
		/// Gets the intra-margin in units of page unit (if the page
		/// unit is Pixel, this method also rounds).
		/// </summary>
		/// <param name="g">The graphics object of this instance, or
		/// a similar instance (i.e., same pageunit, res, and
		///  text font)</param>
		/// <returns>The intra-margin in units of page unit.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public float GetIntraMarginPU(Graphics g)
		{
			// IntraMargin is in character units. Example: a character size of 7 and an intra
			// margin of 1.5 give 10.5, which rounds half to even to 10 in pixel units.
			float rv = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(g, this.Font) * IntraMargin;

			if(GraphicsUnit.Pixel == g.PageUnit)
				rv = (float)Math.Round(rv);

			return rv;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override SizeF GetMinSize(Graphics g)
		{
			return GetMinSize(g, this._viewportStart, this._viewportLength);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SizeF GetMinSize(Graphics g, int vStart, int vLen)
		{
			// A length of 0 means every graph from vStart to the end.
			int vCnt = ( vLen == 0 ) ? ( graphs.Count - vStart ) : vLen;
			int vEnd = vStart + vCnt;

			SizeF ms			  = new SizeF(0f, 0f),
				  tempYAxisSize   = new SizeF(0f, 0f),
				  tempAltYAxisSize = new SizeF(0f, 0f),
				  ms2, tms;
			float  paddingPU      = GetMarginPU(g),
				   intraMarginPU  = GetIntraMarginPU(g);

			// We put this after because if we're empty, the X and Y axis
			// labels will be non-existant.
			if(graphs.Count == 0)
				return new SizeF(0f, 0f);

			// vStart must be a valid index and vStart+vLen must not pass Count.
			if(vStart < 0 || vLen < 0 || vStart >= graphs.Count || vStart + vLen > graphs.Count)
				throw new ArgumentOutOfRangeException(  );

			{
				ms     = XAxis.GetMinSize(g, paddingPU);
				ms2    = AltXAxis.GetMinSize(g, paddingPU);

				
				SingleLineGraph slg;
				for(int i = vStart; i < vEnd; ++i)
				{
					slg = ( SingleLineGraph )graphs[i];
					tms = slg.YAxis.GetMinSize( g, paddingPU );
					tempYAxisSize.Width  = Math.Max( tempYAxisSize.Width, tms.Width );
					tempYAxisSize.Height = Math.Max( tempYAxisSize.Height, tms.Height );
					tms = slg.AltYAxis.GetMinSize( g, paddingPU );
					tempAltYAxisSize.Width = Math.Max( tempAltYAxisSize.Width, tms.Width );
					tempAltYAxisSize.Height = Math.Max( tempAltYAxisSize.Height, tms.Height );
				}

				if(this.XAxisVertical)
				{
					// With a vertical X axis graphs sit side by side, so width is the graph count
					// times the widest Y axis plus the margins between graphs. Height is the X
					// axis depth plus both Y axis depths.
					ms.Height = Math.Max(ms.Height, ms2.Height) + tempYAxisSize.Width + tempAltYAxisSize.Width;
					ms.Width = vCnt * Math.Max( tempYAxisSize.Width, tempAltYAxisSize.Width ) + ( vCnt - 1 ) * intraMarginPU;

					// 5% extra
					ms.Width *= 1.05f;
				}
				else
				{
					ms.Width = Math.Max(ms.Width, ms2.Width) + tempYAxisSize.Width + tempAltYAxisSize.Width;
					// Example: three graphs, a tallest axis of 40 and a margin of 6 give 3*40 +
					// 2*6 = 132, and 138.6 after the extra 5%.
					ms.Height = vCnt * Math.Max(tempYAxisSize.Height, tempAltYAxisSize.Height) + (vCnt - 1) * intraMarginPU;

					ms.Height *= 1.05f;
				}
			}

			return ms;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetViewport( int start, int len )
		{
			int cnt = this.graphs.Count;

			// Rules: start is a valid index, start+len stays within Count, and a length of 0 means
			// to the end. With no graphs only (0, 0) is allowed. Setting the same values again
			// does nothing.
			if(start < 0 || len < 0)
				throw new ArgumentOutOfRangeException(  );
			if(cnt == 0)
			{
				if(start != 0 || len != 0)
					throw new ArgumentOutOfRangeException(  );
			}
			else
			{
				if(start >= cnt || start + len > cnt)
					throw new ArgumentOutOfRangeException(  );
			}

			if(start == this._viewportStart && len == this._viewportLength)
				return;

			this._viewportStart = start;
			this._viewportLength = len;

			// Because the number of actual proportions has changed, we need to
			// reclaculate them.
			this.actualProportionsValid = false;
			this.graphMinProportionsValid = false;

			DataIsValid = false;

			this.OnViewportChanged(  );

			this.Invalidate(  );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IXYGraph IStackedLineGraph.AddGraph()
		{
			return this.AddGraph();
		}

		public bool HasImageDisplay => this.graphs.Any(input => input is IImageDisplay);

		public SingleImageDisplay ImageDisplay => this.graphs.OfType<SingleImageDisplay>().FirstOrDefault();

		/// <summary>
		/// Adds an image viewing graph to the current StackedLineGraph instance.
		/// The Graph is added in the same manner as any other graph.
		/// </summary>
		/// <param name="monitor">The displayer instance</param>
		/// <returns>The attached displayer graph instance</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MultiImageDisplay AddMultiImageDisplay( IImageMonitor monitor )
		{
			int origCount = this.graphs.Count;

			MultiImageDisplay slg = 
				new MultiImageDisplay( 
					this.XAxis, this.AltXAxis, monitor, this );

			slg.Margin			= this.IntraMargin;
			slg.MarginChanged  += new EventHandler( this.graph_MarginChanged );
			slg.OrientationChanged += graph_OrientationChanged;
			slg.XAxisVertical	= this.XAxisVertical;
			slg.Invalidated    += new InvalidateEventHandler(this.graph_Invalidated);
			slg.MarginChanged  += this.graph_MarginChanged;
			slg.OrientationChanged += this.graph_OrientationChanged;
			slg.GraphBackColorChanged += this.graph_GraphBackColorChanged;
			slg.GridVisibleChanged += this.graph_GridVisibleChanged;
			slg.GridColorChanged += this.graph_GridColorChanged;
			slg.GraphLines.Cleared += this.childGraphLines_Cleared;
			slg.GraphLines.ItemAdded += this.childGraphLines_ItemAdded;
			slg.GraphLines.ItemRemoved += this.childGraphLines_ItemRemoved;
			slg.GridXSpacingChanged += this.graph_GridXSpacingChanged;

			// We need to detect changes to an axis's visibility, so that
			// we may have to re-calc our minimum size.
			foreach( Axis axis in new Axis[] { slg.YAxis, slg.AltYAxis } )
			{
				axis.RangeChanged += YAxis_RangeChanged;
				axis.RangeChanged += this.minSizeHandler;
				axis.TextChanged += this.minSizeHandler;
				axis.UnitTextChanged += this.minSizeHandler;
				axis.VisibleChanged += this.minSizeHandler;
			}

			Controls.Add( slg );
			graphs.Add( slg );

			int cnt = this.graphs.Count;

			// If the count is 1, we know that we just added our first graph.
			if( 1 == cnt ) {
				// We need to clear our proportions. They're all the same, and
				// the default action is to reset them.
				this.proportions.Clear(  );
			}
			else {
				// Existing stored proportions shrink by origCount/cnt so room is left for the new
				// graph. Example: three graphs at 1/3 each become 0.25 each, and the new NaN entry
				// takes the remaining 0.25. NaN entries stay NaN.
				float f = ( float )origCount / ( float )cnt;
				int i;
				for( i = 0; i < origCount; i++ ) {
					if( !float.IsNaN( this.proportions[ i ] ) ) {
						this.proportions[ i ] *= f;
					}
				}
			}

			// Now that we've rescaled the other linegraphs, we need to add
			// our proportion.
			this.proportions.Add(float.NaN);

			this.actualProportionsValid = false;

			// origCount is the new graph's index. The memoized minimums are dropped only when that
			// index falls inside the viewport, meaning the viewport is open-ended or ends after
			// it.
			if(origCount >= this._viewportStart)
			{
				if(this._viewportLength == 0 || origCount < this._viewportStart + this._viewportLength)
				{
					this.graphMinProportionsValid = false;
				}
			}

			DataIsValid = false;
			this.UpdateRecommendedMargins(  );
			this.OnGraphAdded( new ItemEventArgs<IXYGraph>(slg, this.graphs.Count - 1));

			return slg;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SingleImageDisplay AddSingleImageDisplay( IImageMonitor monitor, EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL.IImageDisplaySettings settings )
		{
			// Returns null when any graph already implements IImageDisplay.
			if(this.HasImageDisplay)
				return null;

			int origCount = this.graphs.Count;

			SingleImageDisplay slg =
				new SingleImageDisplay( 
					this.XAxis, this.AltXAxis, monitor, this, settings );

			slg.Margin			= this.IntraMargin;
			slg.MarginChanged  += new EventHandler( this.graph_MarginChanged );
			slg.OrientationChanged += graph_OrientationChanged;
			slg.XAxisVertical	= this.XAxisVertical;
			slg.Invalidated    += new InvalidateEventHandler(this.graph_Invalidated);
			slg.MarginChanged  += this.graph_MarginChanged;
			slg.OrientationChanged += this.graph_OrientationChanged;
			slg.GraphBackColorChanged += this.graph_GraphBackColorChanged;
			slg.GridVisibleChanged += this.graph_GridVisibleChanged;
			slg.GridColorChanged += this.graph_GridColorChanged;
			slg.GraphLines.Cleared += this.childGraphLines_Cleared;
			slg.GraphLines.ItemAdded += this.childGraphLines_ItemAdded;
			slg.GraphLines.ItemRemoved += this.childGraphLines_ItemRemoved;
			slg.GridXSpacingChanged += this.graph_GridXSpacingChanged;

			// We need to detect changes to an axis's visibility, so that
			// we may have to re-calc our minimum size.
			foreach(Axis axis in new Axis[] { slg.YAxis, slg.AltYAxis })
			{
				axis.RangeChanged += YAxis_RangeChanged;
				axis.RangeChanged += this.minSizeHandler;
				axis.TextChanged += this.minSizeHandler;
				axis.UnitTextChanged += this.minSizeHandler;
				axis.VisibleChanged += this.minSizeHandler;
			}

			Controls.Add(slg);
			graphs.Add(slg);

			int cnt = this.graphs.Count;

			// If the count is 1, we know that we just added our first graph.
			if(1 == cnt)
			{
				// We need to clear our proportions. They're all the same, and
				// the default action is to reset them.
				this.proportions.Clear();
			}
			else
			{
				// Same rescale as for line graphs: existing proportions shrink by origCount/cnt to
				// make room for the new pane.
				float f = (float)origCount / (float)cnt;
				int i;
				for(i = 0; i < origCount; i++)
				{
					if(!float.IsNaN(this.proportions[i]))
					{
						this.proportions[i] *= f;
					}
				}
			}

			// Now that we've rescaled the other linegraphs, we need to add
			// our proportion.
			this.proportions.Add(float.NaN);

			this.actualProportionsValid = false;

			if(origCount >= this._viewportStart)
			{
				if(this._viewportLength == 0 || origCount < this._viewportStart + this._viewportLength)
				{
					this.graphMinProportionsValid = false;
				}
			}

			DataIsValid = false;
			this.UpdateRecommendedMargins();
			this.OnImageDisplayAdded(new ItemEventArgs<SingleImageDisplay>(slg, this.graphs.Count - 1));

			return slg;
		}



		/// <summary>
		/// Adds a <see cref="SingleLineGraph"/> to the current viewport.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SingleLineGraph AddGraph(  ) {
			SingleLineGraph slg = new SingleLineGraph( this.XAxis, this.AltXAxis );
			int origCount = this.graphs.Count;

			slg.Margin				  = this.IntraMargin;
			slg.XAxisVertical		  = this.XAxisVertical;
			slg.GridColor = this.GridColor;
			slg.GridVisible = this.GridVisible;
			slg.GridXSpacing = this.GridXSpacing;
			slg.GridYSpacing = this.GridYSpacing;
			slg.Invalidated           += this.graph_Invalidated;
			slg.MarginChanged         += this.graph_MarginChanged;
			slg.OrientationChanged    += this.graph_OrientationChanged;
			slg.GraphBackColorChanged += this.graph_GraphBackColorChanged;
			slg.GridVisibleChanged    += this.graph_GridVisibleChanged;
			slg.GridColorChanged      += this.graph_GridColorChanged;
			slg.GraphLines.Cleared += this.childGraphLines_Cleared;
			slg.GraphLines.ItemAdded  += this.childGraphLines_ItemAdded;
			slg.GraphLines.ItemRemoved += this.childGraphLines_ItemRemoved;
			slg.GridXSpacingChanged   += this.graph_GridXSpacingChanged;

			// We need to detect changes to an axis's visibility, so that
			// We may have to recalc our minimum size.
			foreach(Axis axis in new Axis[] { slg.YAxis, slg.AltYAxis })
			{
				axis.RangeChanged		+= YAxis_RangeChanged;
				axis.RangeChanged       += this.minSizeHandler;
				axis.TextChanged        += this.minSizeHandler;
				axis.UnitTextChanged    += this.minSizeHandler;
				axis.VisibleChanged     += this.minSizeHandler;
			}

			Controls.Add( slg );
			graphs.Add( slg );

			int cnt = this.graphs.Count;

			// If the count is 1, we know that we just added our first graph.
			if( 1 == cnt ) {
				// We need to clear our proportions. They're all the same, and
				// the default action is to reset them.
				this.proportions.Clear(  );
			}
			else {
				// Same rescale: existing proportions shrink by origCount/cnt and the new graph
				// gets a NaN proportion.
				float f = ( float )origCount / ( float )cnt;
				int i;
				for( i = 0; i < origCount; i++ ) {
					if( !float.IsNaN( this.proportions[ i ] ) ) {
						this.proportions[ i ] *= f;
					}
				}
			}

			// Now that we've rescaled the other linegraphs, we need to add
			// our proportion.
			this.proportions.Add( float.NaN );

			this.actualProportionsValid = false;

			if(origCount >= this._viewportStart)
			{
				if(this._viewportLength == 0 || origCount < this._viewportStart + this._viewportLength)
				{
					this.graphMinProportionsValid = false;
				}
			}

			DataIsValid = false;
			this.UpdateRecommendedMargins(  );
			this.OnGraphAdded( new ItemEventArgs<IXYGraph>(slg, this.graphs.Count - 1));

			return slg;
		}
		#endregion

		#region Instance Methods

		/// <summary>
		/// Rounds off the graph areas so there are no fractional differences
		/// between them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void roundGraphAreas( RectangleF[] graphAreas, RectangleF allGraphsArea, float intraMarginPU )
		{
			// len is the total graph length without the margins between graphs. Each area is
			// rounded first, then the rounding gap is spread back so the areas fill exactly that
			// length.
			float len = ( XAxisVertical ? allGraphsArea.Width : allGraphsArea.Height ) - intraMarginPU * ( graphAreas.Length - 1 );
			float orig = 0;

			PointF startPt = allGraphsArea.Location;


			int i;
			RectangleF area;
			for(i = 0; i < graphAreas.Length; i++)
			{
				area = graphAreas[i];
				if(XAxisVertical)
				{
					graphAreas[i] = new RectangleF( startPt, new SizeF( ( float )Math.Round( area.Width ), area.Height ) );

					orig += graphAreas[i].Width;
					startPt.X += graphAreas[i].Width + intraMarginPU;
				}
				else
				{
					graphAreas[i] = new RectangleF( startPt, new SizeF( area.Width, ( float )Math.Round( area.Height ) ) );

					orig += graphAreas[i].Height;
					startPt.Y += graphAreas[i].Height + intraMarginPU;
				}
			}


			// Distribute the rounding difference over the graphs.
			float diff = len - orig;
			// Positions are rebuilt from the start so each graph begins right after the previous
			// one plus the margin, even though sizes changed.
			startPt = allGraphsArea.Location;
			// Each remaining graph takes a rounded even share of the gap. Math.Round rounds halves
			// to even, so with a gap of 1 over three graphs the shares are round(1/3)=0,
			// round(1/2)=0 and round(1/1)=1, and the last graph absorbs it.
			for(int j = 0; j < graphAreas.Length && diff != 0; j++)
			{
				float delta = ( float )Math.Round( diff / ( graphAreas.Length - j ) );

				area = graphAreas[j];
				if(XAxisVertical)
				{
					graphAreas[j] = new RectangleF( startPt, new SizeF( area.Width + delta, area.Height ) );

					diff -= delta;
					startPt.X += graphAreas[j].Width + intraMarginPU;
				}
				else
				{
					graphAreas[j] = new RectangleF( startPt, new SizeF( area.Width, area.Height + delta ) );

					diff -= delta;
					startPt.Y += graphAreas[j].Height + intraMarginPU;
				}
			}
		}


		/// <summary>
		/// Helper method to calculate the RectangleF area that each graph takes on the
		/// current instance.
		/// </summary>
		/// <returns>An array of RectangleF structures, representing the area that each graph occupies on the
		/// current StackedLineGraph.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RectangleF[] calcGraphAreas(Graphics g, RectangleF bound, int vStart, int vLen, out RectangleF allGraphsArea, out float yTitleOfs, out float altYTitleOfs) {
			// A temporary list is used so that laying out a different bound or viewport leaves the
			// control's own actualProportions and memoized minimums alone.
			List<float> apList = new List<float>();
			updateActualProportions(vStart, vLen, apList, g, 
				XAxisVertical ? bound.Width : bound.Height);
			
			return _calcGraphAreas(g, bound, vStart, vLen, apList, out allGraphsArea, out yTitleOfs, out altYTitleOfs);
		}


		/// <summary>
		/// Helper method to calculate the RectangleF area that each graph takes on the
		/// current instance.
		/// </summary>
		/// <returns>An array of RectangleF structures, representing the area that each graph occupies on the
		/// current StackedLineGraph.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RectangleF[] calcGraphAreas(Graphics g, Rectangle bound) {
			RectangleF t1; float t2, t3;
			return calcGraphAreas(g, bound, out t1, out t2, out t3);
		}


		/// <summary>
		/// Helper method to calculate the RectangleF area that each graph takes on the
		/// current instance.
		/// </summary>
		/// <returns>An array of RectangleF structures, representing the area that each graph occupies on the
		/// current StackedLineGraph.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RectangleF[] calcGraphAreas(Graphics g, Rectangle bound, out RectangleF allGraphsArea, out float yTitleOfs, out float altYTitleOfs) {
			// This is so I don't have to re-do them all over the place... we do this a lot.
			if(bound.Equals(this.ClientRectangle))
			{
				if(!DataIsValid || ctlGraphAreas == null)
				{
					if(!actualProportionsValid)
						updateActualProportions(g);
					this.ctlGraphAreas = _calcGraphAreas(g, bound, _viewportStart, _viewportLength, actualProportions, out ctlAllGraphsArea, out ctlYTitleOfs, out ctlAltYTitleOfs);

				}
				allGraphsArea = this.ctlAllGraphsArea;
				yTitleOfs = this.ctlYTitleOfs;
				altYTitleOfs = this.ctlAltYTitleOfs;

				return this.ctlGraphAreas;
			}

			if(!actualProportionsValid)
				updateActualProportions(g);
			return _calcGraphAreas(g, bound, _viewportStart, _viewportLength, actualProportions, out allGraphsArea, out yTitleOfs, out altYTitleOfs);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RectangleF[] _calcGraphAreas(Graphics g, RectangleF bound, int vStart, int vLen, List<float> apList, out RectangleF allGraphsArea, out float yTitleOfs, out float altYTitleOfs) {
			float graphHeight;
			int vCnt = ( vLen == 0 ) ? ( graphs.Count - vStart ) : vLen;
			RectangleF[] rectList = new RectangleF[vCnt];
	
			yTitleOfs = altYTitleOfs = -1;
			allGraphsArea = bound;

			float axisWidth   = GetMarginPU(g),
				  intraMargin = GetIntraMarginPU(g);

			float xLeft   = axisWidth,
				  yTop    = axisWidth;

			float  xLabelsArea = XAxis.GetDepth(g, axisWidth),
				   xAltLabelsArea = AltXAxis.GetDepth(g, axisWidth);

			// Each call receives the result of the previous one, so the reserved depth covers
			// every graph in the list, not only the visible ones. yTop carries the primary Y axis
			// depth and xLeft the alternate Y axis depth.
			foreach(IXYGraph slg in graphs) {
				yTop  = slg.YAxis.GetDepth(g, yTop);
				xLeft = slg.AltYAxis.GetDepth(g, xLeft);
			}

			// add intra margins and axis areas
			if(XAxisVertical)
			{
				allGraphsArea.X += xLabelsArea;
				allGraphsArea.Width -= xLabelsArea + xAltLabelsArea;
				allGraphsArea.Y += yTop;
				allGraphsArea.Height -= yTop + xLeft;
				graphHeight = allGraphsArea.Width - (vCnt - 1) * intraMargin;
			}
			else
			{
				allGraphsArea.X += yTop;
				allGraphsArea.Width -= yTop + xLeft;
				allGraphsArea.Y += xAltLabelsArea;
				allGraphsArea.Height -= xLabelsArea + xAltLabelsArea;
				graphHeight = allGraphsArea.Height - ( vCnt - 1 ) * intraMargin;
			}

			// Start at the proper offset (instead of manually setting the left and top pixel
			// positions).
			PointF gaPoint = new PointF(allGraphsArea.X, allGraphsArea.Y);
			for(int i = 0; i < vCnt; i++) {
				// Viewport slots past the end of the list keep an empty rectangle, but the
				// following graphs still start after them.
				if(vStart + i < this.Count) {
					IXYGraph slg = graphs[i + vStart];

					float gh = graphHeight * apList[i];

					if( this.XAxisVertical ) {
						rectList[i] = new RectangleF(gaPoint, new SizeF(gh, allGraphsArea.Height));
						gaPoint.X += gh + intraMargin;
					}
					else {
						rectList[i] = new RectangleF(gaPoint, new SizeF(allGraphsArea.Width, gh));
						gaPoint.Y += gh + intraMargin;

						float w = slg.YAxis.GetMaxLabelLength(g, rectList[i].Height);

						yTitleOfs = w > yTitleOfs ? w : yTitleOfs;

						w = slg.AltYAxis.GetMaxLabelLength(g, rectList[i].Height);

						altYTitleOfs = w > altYTitleOfs ? w : altYTitleOfs;
					}
				}
			}

			// Rounding applies only in pixel units, so printed or metafile output keeps fractional
			// sizes.
			if(GraphicsUnit.Pixel == g.PageUnit)
				this.roundGraphAreas(rectList, allGraphsArea, intraMargin);
			return rectList;
		}


		/// <summary>
		/// Draws this control on a graphics container with the specified bounds (the top-left
		/// point is determined by <paramref name="g"/>'s transformation), optionally specifying
		/// a slice of this control to draw in.
		/// </summary>
		/// <param name="g">Graphics container to draw on.</param>
		/// <param name="bound">Bounds to draw graph in</param>
		/// <param name="vStart">Index of first graph to draw.</param>
		/// <param name="vLen">Number of graphs to draw of a maximum <see cref="Count"/> - the start index.
		/// 0 indicates to draw to the end.</param>
		/// <param name="inclAnnotations">If <c>false</c>, graph annotations will not
		/// be drawn.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Draw(Graphics g, RectangleF bound, int vStart, int vLen, bool inclAnnotations) {
			int vCnt = ( vLen == 0 ) ? ( graphs.Count - vStart ) : vLen;
			if(graphs.Count == 0)
				return;
			// Unlike GetMinSize, start+len may exceed Count here; the loop skips the missing
			// graphs.
			if(vStart < 0 || vLen < 0 || vStart >= graphs.Count)
				throw new ArgumentOutOfRangeException(  );

			if(_frameVisible) {
				// In pixel units, DrawRectangle with a one-pixel pen covers width+1 pixels, so the
				// size is reduced by one to stay inside the bound.
				if(GraphicsUnit.Pixel == g.PageUnit) {
					g.DrawRectangle(new Pen(this.ForeColor),
						bound.X, bound.Y, bound.Width - 1, bound.Height - 1);
				}
				else {
					g.DrawRectangle(new Pen(this.ForeColor),
						bound.X, bound.Y, bound.Width, bound.Height);
				}
			}

			RectangleF graphsArea;
			float yTitleOfs, altYTitleOfs;
			RectangleF[] gaList = calcGraphAreas(g, bound, vStart, vLen,
				out graphsArea, out yTitleOfs, out altYTitleOfs);

			if(XAxisVertical) {
				// magnitude (left)   +   depth (at the left) 
				// magnitude (right)  +   depth (at the right)
				this.XAxis.Draw(g, graphsArea.Top, graphsArea.Bottom, graphsArea.Left);
				this.AltXAxis.Draw(g, graphsArea.Top, graphsArea.Bottom, graphsArea.Right);
			}
			else {
				this.XAxis.Draw(g, graphsArea.Left, graphsArea.Right, graphsArea.Bottom);
				this.AltXAxis.Draw(g, graphsArea.Left, graphsArea.Right, graphsArea.Top);
			}

			for(int i = 0; i < vCnt; i++) {
				if(vStart + i < graphs.Count) {
					IXYGraph slg = graphs[vStart + i];
					RectangleF ga = gaList[i];

					if(XAxisVertical) {
						slg.YAxis.Draw(g, ga.Left, ga.Right, ga.Top);
						slg.AltYAxis.Draw(g, ga.Left, ga.Right, ga.Bottom);
					}
					else {
						slg.YAxis.Draw(g, ga.Top, ga.Bottom, ga.Left, yTitleOfs);
						slg.AltYAxis.Draw(g, ga.Top, ga.Bottom, ga.Right, altYTitleOfs);
					}

					slg.DrawGraph(g, ga, inclAnnotations);
				}
			}
		}


		/// <summary>
		/// See <see cref="IGraph.Draw"/>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Draw(Graphics g, RectangleF bound, bool inclAnnotations)
		{
			this.Draw(g, bound, _viewportStart, _viewportLength, inclAnnotations);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Draw( Graphics g, Rectangle bound, Rectangle invalidRect ) {
			int vCnt = ( this._viewportLength == 0 ) ? ( graphs.Count - this._viewportStart ) : this._viewportLength;
			if(graphs.Count == 0)
				return;

			// basically only used by parent graphs
			if(this._frameVisible) {
					g.DrawRectangle(new Pen(this.ForeColor),
						bound.X, bound.Y, bound.Width - 1, bound.Height - 1);
			}

			RectangleF   graphsArea;
			// Text offsets
			float        yTitleOfs, altYTitleOfs;
			RectangleF[] gaList = calcGraphAreas( g, bound, out graphsArea, out yTitleOfs, out altYTitleOfs );
			Rectangle    r, r2;

			// Draw the left and right axis, as well as the outlying bounded rectangle.
			if( this.XAxisVertical ) {
				r = new Rectangle(bound.X, bound.Y, (int)graphsArea.X - bound.X, bound.Height);
				// Each axis strip is redrawn only when it touches the invalid rectangle.
				if(invalidRect.IntersectsWith(r))
					this.XAxis.Draw(g, graphsArea.Top, graphsArea.Bottom, graphsArea.Left - 1);
				r.X = (int)graphsArea.Right;
				r.Width = bound.Right - (int)graphsArea.Right;
				if(invalidRect.IntersectsWith(r))
					this.AltXAxis.Draw(g, graphsArea.Top, graphsArea.Bottom, graphsArea.Right);
			}
			else {
				r = new Rectangle(bound.X, bound.Y, bound.Width, (int)graphsArea.Top - bound.Top);
				if(invalidRect.IntersectsWith(r))
					this.AltXAxis.Draw(g, graphsArea.Left, graphsArea.Right, graphsArea.Top - 1);
				r.Y = (int)graphsArea.Bottom;
				r.Height = bound.Bottom - (int)graphsArea.Bottom;
				if(invalidRect.IntersectsWith(r))
					this.XAxis.Draw(g, graphsArea.Left, graphsArea.Right, graphsArea.Bottom);
			}

			// Draw each slg, and their related axis.
			for(int i = 0; i < vCnt; i++) {
				IXYGraph slg = graphs[i + this._viewportStart];
				Rectangle ga = Rectangle.Round(gaList[i]);
				if(XAxisVertical) {
					r = new Rectangle(ga.X, bound.Y, ga.Width, ga.Y - bound.Y);
					r2 = new Rectangle(ga.X, ga.Bottom, ga.Width, bound.Bottom - ga.Bottom);
					if(invalidRect.IntersectsWith(r))
						slg.YAxis.Draw(g, ga.Left, ga.Right, ga.Top - 1);
					if(invalidRect.IntersectsWith(r2))
						slg.AltYAxis.Draw(g, ga.Left, ga.Right, ga.Bottom);
				}
				else {
					r = new Rectangle(bound.X, ga.Y, ga.Left - bound.Left, ga.Height);
					r2 = new Rectangle(ga.Right, ga.Y, bound.Right - ga.Right, ga.Height);
					if(invalidRect.IntersectsWith(r))
						slg.YAxis.Draw(g, ga.Top, ga.Bottom, ga.Left - 1, yTitleOfs);
					if(invalidRect.IntersectsWith(r2))
						slg.AltYAxis.Draw(g, ga.Top, ga.Bottom, ga.Right, altYTitleOfs);
				}
				if(invalidRect.IntersectsWith(ga))
					slg.DrawGraph(g, ga);
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DrawOffset( Graphics g, Rectangle bound, SingleLineGraph slg, SizeF priOffset, SizeF altOffset ) {
			int vCnt = ( this._viewportLength == 0 ) ? ( graphs.Count - this._viewportStart ) : this._viewportLength;
			if(this.graphs.Count == 0)
				return;

			if(this._frameVisible) {
				g.DrawRectangle(new Pen(this.ForeColor),
					bound.X, bound.Y, bound.Width - 1, bound.Height - 1);
			}

			RectangleF   graphsArea;
			// Text offsets
			float        yTitleOfs, altYTitleOfs;
			RectangleF[] gaList = calcGraphAreas( g, bound, out graphsArea, out yTitleOfs, out altYTitleOfs );

			if(XAxisVertical) {
				// magnitude (left)   +   depth (at the left) 
				// magnitude (right)  +   depth (at the right)
				this.XAxis.DrawOffset(g, graphsArea.Top, graphsArea.Bottom, graphsArea.Left - 1, priOffset.Width);
				this.AltXAxis.DrawOffset(g, graphsArea.Top, graphsArea.Bottom, graphsArea.Right, altOffset.Width);
			}
			else {
				this.XAxis.DrawOffset(g, graphsArea.Left, graphsArea.Right, graphsArea.Bottom, priOffset.Width);
				this.AltXAxis.DrawOffset(g, graphsArea.Left, graphsArea.Right, graphsArea.Top - 1, altOffset.Width);
			}

			for(int i = 0; i < vCnt; i++) {
				SingleLineGraph tempSlg = ( SingleLineGraph )this.graphs[i + this._viewportStart];
				Rectangle ga = Rectangle.Round(gaList[i]);

				// Only the graph being dragged gets its own Y axis offsets. Every graph shares the
				// parameter axis offset, so all of them pan together along X.
				float ySO = ReferenceEquals( slg, tempSlg ) ? priOffset.Height : 0;
				float altSO = ReferenceEquals( slg, tempSlg ) ? altOffset.Height : 0;

				if(XAxisVertical) {
					tempSlg.YAxis.DrawOffset(g, ga.Left, ga.Right, ga.Top - 1, ySO);
					tempSlg.AltYAxis.DrawOffset(g, ga.Left, ga.Right, ga.Bottom, altSO);
				}
				else {
					tempSlg.YAxis.DrawOffset(g, ga.Top, ga.Bottom, ga.Left - 1, ySO, yTitleOfs);
					tempSlg.AltYAxis.DrawOffset(g, ga.Top, ga.Bottom, ga.Right, altSO, altYTitleOfs);
				}

				if(ReferenceEquals( slg, tempSlg ))
					slg.DrawGraphOffset( g, ga, priOffset, altOffset );
				else
					tempSlg.DrawGraphOffset( g, ga, new SizeF( priOffset.Width, 0 ), new SizeF( altOffset.Width, 0 ) );
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitDrawOffset(  ) {
			Graphics g = this.CreateGraphics(  );
			int vCnt = ( this._viewportLength == 0 ) ? ( this.graphs.Count - this._viewportStart ) : this._viewportLength;
			g.PageUnit = GraphicsUnit.Pixel;

			if(this.graphs.Count == 0)
			{
				g.Dispose(  );
				return;
			}

			RectangleF graphsArea;
			float w, h;
			RectangleF[] gaList = calcGraphAreas( g, this.ClientRectangle, out graphsArea, out w, out h );

			// Buffers are built at the same pixel-rounded areas that DrawOffset uses, so the two
			// line up.
			for(int i = 0; i < vCnt; i++) {
				( ( SingleLineGraph )this.graphs[i + this._viewportStart] ).buildSeriesBuffers( Rectangle.Round( gaList[i] ) );
			}

			g.Dispose(  );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void FinishDrawOffset(  ) {
			foreach(IXYGraph slg in this.graphs) {
				( ( SingleLineGraph )slg ).FinishDrawOffset(  );
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AutoScale(  ) {

			AxisRange priScale = AxisRange.Empty(), altScale = AxisRange.Empty();

			// Listeners can cancel. Otherwise every graph adds its ranges to one pair of scales,
			// which are then applied to the shared X axes.
			CancelEventArgs ea = new CancelEventArgs(  );
			this.OnAutoScaling( ea );
			if(ea.Cancel)
				return;

			foreach(IXYGraph slg in this.graphs) {
				( ( SingleLineGraph )slg ).AutoScaleCore( ref priScale, ref altScale );
			}

			priScale.ApplyTo( this.XAxis );
			altScale.ApplyTo( this.AltXAxis );

			base.AutoScale(  );
		}
		#endregion
		#region Instance Methods (Private)

		/// <summary>
		/// Helper to detach specific members to the slg, to avoid flat out duplicated code.
		/// </summary>
		/// <param name="slg">The SingleLineGraph instance to detach events from.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void detachFromGraph( IXYGraph slg ) {
			slg.Invalidated -= this.graph_Invalidated;
			slg.MarginChanged -= this.graph_MarginChanged;

			slg.OrientationChanged -= this.graph_OrientationChanged;
			slg.GraphLines.Cleared -= this.childGraphLines_Cleared;
			slg.GraphLines.ItemAdded -= this.childGraphLines_ItemAdded;
			slg.GraphLines.ItemRemoved -= this.childGraphLines_ItemRemoved;

			slg.GraphBackColorChanged -= this.graph_GraphBackColorChanged;
			slg.GridColorChanged -= this.graph_GridColorChanged;
			slg.GridVisibleChanged -= this.graph_GridVisibleChanged;
			slg.GridXSpacingChanged -= this.graph_GridXSpacingChanged;

			// Reset our min sizes if appropriate.
			foreach(IGraphAxis item in new IGraphAxis[] { slg.YAxis, slg.AltYAxis })
			{
				Axis axis = ( Axis )item;
				axis.RangeChanged -= YAxis_RangeChanged;
				axis.RangeChanged -= this.minSizeHandler;
				axis.TextChanged -= this.minSizeHandler;
				axis.UnitTextChanged -= this.minSizeHandler;
				axis.VisibleChanged -= this.minSizeHandler;
			}

			foreach(GraphLine item in slg.GraphLines) {
				GraphLines.Remove( ( IGraphLine )item );
			}
		}
		#endregion
		#region Event-Binded Instance Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void graph_Invalidated( object sender, InvalidateEventArgs e ) {
			this.Invalidate(  );
		}

		/// <summary>
		/// Setting IntraMargin assigns every child's Margin. updatingMargin stops those assignments
		/// from feeding back into IntraMargin.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void graph_MarginChanged( object sender, EventArgs e ) {
			if(!updatingMargin)
				this.IntraMargin = ( ( Graph )sender ).Margin;
		}


		/// <summary>
		/// Orientation is synchronised both ways. A change on this control is pushed to every child
		/// with updatingXAxisVertical set, so the children's change events do not echo back. A
		/// change on a child is pulled into this control, which raises its own event and pushes the
		/// value to all the other children.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void graph_OrientationChanged( object sender, EventArgs e ) {
			if( sender == this ) {
				this.updatingXAxisVertical = true;

				// Set a graph's x-axis flag.
				foreach( IXYGraph slg in this.graphs ) {
					( ( Graph ) slg ).XAxisVertical = this.XAxisVertical;
				}

				this.updatingXAxisVertical = false;
			}
			else {
				if( !this.updatingXAxisVertical )
					this.XAxisVertical = ( ( Graph ) sender ).XAxisVertical;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void childGraphLines_ItemAdded( object sender, ItemEventArgs<IGraphLine> e ) {
			// very ugly, but produces good results.
			int i = 0;
			for(; i < this.GraphLines.Count; i++) {
				if( this.GraphLines.GetItem(i).ParentGraph == e.GetItem().ParentGraph ) {
					break;
				}
			}
			// Not found...
			if(this.GraphLines.Count == i) {
				this.GraphLines.Add( e.GetItem() );
			}
			else {
				this.GraphLines.Insert( i + e.GetIndex(), e.GetItem() );
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void childGraphLines_ItemRemoved( object sender, ItemEventArgs<IGraphLine> e ) {
			// very ugly, but produces good results.
			int i = 0;
			for(; i < this.GraphLines.Count; i++) {
				if( this.GraphLines.GetItem(i).ParentGraph == e.GetItem().ParentGraph ) {
					break;
				}
			}
			if(i < this.GraphLines.Count) {
				this.GraphLines.RemoveAt(i + e.GetIndex());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void childGraphLines_Cleared( object sender, EventArgs e ) {
			// We don't want to remove our own lines.
			if( ( ( GraphLineCollection )sender ).GetOwner() == null ) {
				return;
			}

			// remove all children lines from our list.
			for(int i = 0; i < this.GraphLines.Count; i++) {
				if(( ( GraphLine )this.GraphLines.GetItem( i ) ).GetOwner() ==
					( ( GraphLineCollection )sender ).GetOwner() )
				{
					this.GraphLines.RemoveAt( i );
					// Steps back after RemoveAt so the line that slid into this slot is also
					// checked.
					--i;
				}
			}
		}


		/// <summary>
		/// <see cref = "E:GraphBackColorChanged" />
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void graph_GraphBackColorChanged( object sender, EventArgs e ) {
			// Same two-way pattern as orientation; updatingGraphBackColor stops the echo from
			// children while pushing.
			if( this == sender ) {
				this.updatingGraphBackColor = true;

				foreach( IXYGraph slg in this.graphs ) {
					( ( Graph ) slg ).GraphBackColor = this.GraphBackColor;
				}

				this.updatingGraphBackColor = false;
			}
			else {
				if( !this.updatingGraphBackColor )
					this.GraphBackColor = ( ( Graph ) sender ).GraphBackColor;
			}
		}

		/// <summary>
		/// <see cref = "E:GridColorChanged" />
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void graph_GridColorChanged( object sender, EventArgs e ) {
			// Same two-way pattern; updatingGridColor stops the echo while pushing to children.
			if( this == sender ) {
				this.updatingGridColor = true;

				foreach( IXYGraph slg in this.graphs ) {
					( ( Graph ) slg ).GridColor = this.GridColor;
				}

				this.updatingGridColor = false;
			}
			else {
				if( !this.updatingGridColor )
					this.GridColor = ( ( Graph ) sender ).GridColor;
			}
		}

		/// <summary>
		/// <see cref = "E:GridVisibleChanged" />
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void graph_GridVisibleChanged( object sender, EventArgs e ) {
			// Same two-way pattern; updatingGridVisible stops the echo while pushing to children.
			if( this == sender ) {
				this.updatingGridVisible = true;

				foreach( IXYGraph slg in this.graphs ) {
					( ( Graph ) slg ).GridVisible = this.GridVisible;
				}

				this.updatingGridVisible = false;
			}
			else {
				if( !this.updatingGridVisible )
					this.GridVisible = ( ( Graph ) sender ).GridVisible;
			}
		}

		/// <summary>
		/// <see cref = "E:GridXSpacingChanged" />
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void graph_GridXSpacingChanged( object sender, EventArgs e ) {
			// Same two-way pattern; updatingGridXSpacing stops the echo while pushing to children.
			if( sender == this ) {
				this.updatingGridXSpacing = true;

				foreach( IXYGraph slg in this.graphs ) {
					( ( Graph ) slg ).GridXSpacing = this.GridXSpacing;
				}

				this.updatingGridXSpacing = false;
			}
			else {
				if( !this.updatingGridXSpacing )
					this.GridXSpacing = ( ( Graph ) sender ).GridXSpacing;
			}
		}
		#endregion
		#region Addditional Helper Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		private SingleLineGraph findGraphByLocation( Point loc, out RectangleF graphArea ) {
			Graphics g = CreateGraphics();
			int vCnt = ( this._viewportLength == 0 ) ? ( graphs.Count - this._viewportStart ) : this._viewportLength;
			g.PageUnit = GraphicsUnit.Pixel;		

			RectangleF gArea2;
			float w, h;
			RectangleF[] gaList = calcGraphAreas(g, this.ClientRectangle, out gArea2, out w, out h);
			for(int i = 0; i < vCnt; i++) {
				if(gaList[i].Contains((PointF)loc)) {
					graphArea = gaList[i];
					g.Dispose(  );

					return ( SingleLineGraph )this.graphs[i + this._viewportStart];
				}
			}
			// Returns null and an empty rectangle when the point is in no visible graph.
			graphArea = new RectangleF(0, 0, 0, 0);
			g.Dispose(  );

			return null;
		}


		/// <summary>
		/// Sets the recommended intra margin and raises an event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setRecommendedIntraMargin( float rim )
		{
			if( rim < 0 ) {
				throw new ArgumentOutOfRangeException( StringTable.Get(104660), rim,
					StringTable.Get(104670) );
			}
			this._recommendedIntraMargin = rim;
			this.OnRecommendedIntraMarginChanged(  );

			// If automatic behavior is on, set the inter-graph margin
			if(this.UsesAutoMargins)
			{
				this.IntraMargin = rim;
			}
		}
		#endregion

		#region Abstract Overload Implementations
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void UpdateRecommendedMargins(  ) {
			Graphics g = this.CreateGraphics(  );
			float charSize = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(g, this.Font);
			int vCnt = ( this._viewportLength == 0 ) ? ( graphs.Count - this._viewportStart ) : this._viewportLength;
			int vEnd = this._viewportStart + vCnt;

			if(graphs.Count != 0) {
				this.graphMinProportionsValid = false;
	
				RectangleF graphsArea;
				float yTitleOfs, altYTitleOfs;
				RectangleF[] gaList = calcGraphAreas(g, this.ClientRectangle, out graphsArea, out yTitleOfs, out altYTitleOfs);

				float maxSize, deltaSize, curSize;
				// With a vertical X axis, the outer margin is the largest of one character (when
				// an X axis is visible), 80% of the widest visible Y axis label, and the last
				// graph's full label length. The intra margin is the widest visible Y axis label.
				if(this.XAxisVertical) {
					maxSize = ( XAxis.Visible || AltXAxis.Visible ) ? charSize : 0;

					deltaSize = 0;

					curSize = 0;
					for(int i = this._viewportStart; i < vEnd; ++i) {
						IXYGraph slg = graphs[i];
						curSize = Math.Max(curSize, ( slg.YAxis.Visible ? slg.YAxis.GetMaxLabelLength( g, gaList[i - this._viewportStart].Width )
							: 0 ));
					}

					maxSize = ( curSize * 0.8f > maxSize ) ? curSize * 0.8f : maxSize;
					deltaSize = ( curSize > deltaSize ) ? curSize : deltaSize;

					curSize = 0;
					for(int i = this._viewportStart; i < vEnd; ++i) {
						IXYGraph slg = graphs[i];
						curSize = Math.Max(curSize, ( slg.AltYAxis.Visible ? slg.AltYAxis.GetMaxLabelLength( g, gaList[i - this._viewportStart].Width )
							: 0 ));
					}
					maxSize = ( curSize * 0.8f > maxSize ) ? curSize * 0.8f : maxSize;
					deltaSize = ( curSize > deltaSize ) ? curSize : deltaSize;

					if(vCnt > 1) {
						SingleLineGraph slg = ( SingleLineGraph )graphs[vEnd - 1];

						curSize = ( slg.YAxis.Visible ? slg.YAxis.GetMaxLabelLength( g, gaList[vCnt - 1].Width ) : 0 );
						maxSize = ( curSize > maxSize ) ? curSize : maxSize;
						deltaSize = ( curSize > deltaSize ) ? curSize : deltaSize;

						curSize = ( slg.AltYAxis.Visible ? slg.AltYAxis.GetMaxLabelLength( g, gaList[vCnt - 1].Width ) : 0 );
						maxSize = ( curSize > maxSize ) ? curSize : maxSize;
						deltaSize = ( curSize > deltaSize ) ? curSize : deltaSize;

						for(int i = 1; i < vCnt - 1; i++) {
							slg = ( SingleLineGraph )graphs[i + this._viewportStart];
							curSize = ( slg.YAxis.Visible ? slg.YAxis.GetMaxLabelLength( g, gaList[i].Width ) : 0 );
							deltaSize = ( curSize > deltaSize ) ? curSize : deltaSize;

							curSize = ( slg.AltYAxis.Visible ? slg.AltYAxis.GetMaxLabelLength( g, gaList[i].Width ) : 0 );
							deltaSize = ( curSize > deltaSize ) ? curSize : deltaSize;
						} // end for
					} // end if
				} // end if (XAxisVertical)
				else {
					// When graphs are stacked vertically, the intra margin is one character if any
					// graph shows a Y axis and 0 otherwise.
					bool axesVisible = false;

					// This is added together... including the width of the vertical
					// axes. Getting the longest width from the axes is wrong, and
					// may possibly result in overlapping labels.
					maxSize = this.XAxis.Visible ? this.XAxis.GetMaxLabelLength(g, graphsArea.Width) : 0;
					curSize = this.AltXAxis.Visible ? this.AltXAxis.GetMaxLabelLength(g, graphsArea.Width) : 0;
					maxSize = ( curSize > maxSize ) ? curSize : maxSize;
					foreach(IXYGraph slg in this.graphs)
					{
						axesVisible |= (slg.YAxis.Visible || slg.AltYAxis.Visible);
					}
					curSize = axesVisible ? charSize : 0;
					maxSize = ( curSize > maxSize ) ? curSize : maxSize;
					deltaSize = curSize;
				}

				// Both values are divided by the character size, since margins are stored in
				// character units. Example: a 40-unit label with an 8-unit character gives 5.
				this.SetRecommendedMargin(maxSize / charSize);
				this.setRecommendedIntraMargin(deltaSize / charSize);
			}

			g.Dispose(  );
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override GraphContext GetContext(Point loc) {
			// Hit testing order: the two X axes, then for each visible graph its area, the border
			// before it, then its Y axes. An axis match from GetAxisContext that is only tentative
			// is left in tempC and used when nothing exact is found.
			Graphics g = this.CreateGraphics(  );
			try
			{
				RectangleF totalArea;
				Rectangle r = this.ClientRectangle;
				totalArea = new RectangleF(r.X, r.Y, r.Width, r.Height);
				GraphContext rv = new GraphContext(loc);
				GraphContext tempC = null;
				int vCnt = ( this._viewportLength == 0 ) ? ( graphs.Count - this._viewportStart ) : this._viewportLength;
				g.PageUnit = GraphicsUnit.Pixel;

				float intra = GetIntraMarginPU(g);

				RectangleF graphsArea;
				float yTitle, altYTitle;
				RectangleF[] gaList = calcGraphAreas(g, this.ClientRectangle, out graphsArea, out yTitle, out altYTitle);

				RectangleF leftAxisArea, leftAxisLabelArea, rightAxisArea, rightAxisLabelArea;

				// The stupid rectangles...
				if(this.XAxisVertical)
				{
					leftAxisArea = new RectangleF(totalArea.Left, graphsArea.Top, graphsArea.Left - totalArea.Left, graphsArea.Height);
					leftAxisLabelArea = new RectangleF(leftAxisArea.Left, totalArea.Top, leftAxisArea.Width, totalArea.Height);
					Graph.ResolveAxisContext(ref rv, ref tempC, this.XAxis, g, graphsArea, leftAxisArea, leftAxisLabelArea, this);
					if(rv.ContextType != GraphContextType.Invalid)
						return rv;

					leftAxisArea.X = graphsArea.Right;
					leftAxisArea.Width = totalArea.Right - graphsArea.Right;
					leftAxisLabelArea.X = leftAxisArea.X;
					leftAxisLabelArea.Width = leftAxisArea.Width;
					Graph.ResolveAxisContext(ref rv, ref tempC, this.AltXAxis, g, graphsArea, leftAxisArea, leftAxisLabelArea, this);
					if(rv.ContextType != GraphContextType.Invalid)
						return rv;

					leftAxisLabelArea = new RectangleF(0, totalArea.Top, 0, graphsArea.Top - totalArea.Top);
					leftAxisArea = leftAxisLabelArea;
					rightAxisLabelArea = new RectangleF(new PointF(0, graphsArea.Bottom), leftAxisArea.Size);
					rightAxisArea = rightAxisLabelArea;
				}
				else
				{
					leftAxisArea = new RectangleF(graphsArea.Left, totalArea.Top, graphsArea.Width, graphsArea.Top - totalArea.Top);
					leftAxisLabelArea = new RectangleF(totalArea.Left, leftAxisArea.Top, totalArea.Width, leftAxisArea.Height);
					Graph.ResolveAxisContext(ref rv, ref tempC, this.AltXAxis, g, graphsArea, leftAxisArea, leftAxisLabelArea, this);
					if(rv.ContextType != GraphContextType.Invalid)
						return rv;

					leftAxisArea.Y = graphsArea.Bottom;
					leftAxisArea.Height = totalArea.Bottom - graphsArea.Bottom;
					leftAxisLabelArea.Y = leftAxisArea.Y;
					leftAxisLabelArea.Height = leftAxisArea.Height;
					Graph.ResolveAxisContext(ref rv, ref tempC, this.XAxis, g, graphsArea, leftAxisArea, leftAxisLabelArea, this);
					if(rv.ContextType != GraphContextType.Invalid)
						return rv;

					leftAxisLabelArea = new RectangleF(totalArea.Left, 0, graphsArea.Left - totalArea.Left, 0);
					leftAxisArea = leftAxisLabelArea;
					rightAxisLabelArea = new RectangleF(new PointF(graphsArea.Right, 0), leftAxisArea.Size);
					rightAxisArea = rightAxisLabelArea;
				}

				for(int i = 0; i < vCnt; i++) {
					SingleLineGraph slg = ( SingleLineGraph )graphs[i + this._viewportStart];
					RectangleF ga = gaList[i];

					// we're within the graph
					if(ga.Contains((PointF)loc)) {
						// Image panes answer their own context instead of a line or area context.
						if(slg is ImageDisplayGraph) {
							rv = (( ImageDisplayGraph )slg).GetImageContext(loc, ga);
							return rv;
						}

						// Get context from line
						PointF nearestPt;
						rv.ContextObject = slg.FindNearestPointInRange(loc, 3, ga, out nearestPt, out rv.PriPoint, out rv.AltPoint);

						// Check if we're dead on a GraphLine
						if(rv.ContextObject == null) {
							rv.ContextType = GraphContextType.GraphArea;
							rv.ContextObject = slg;
						}
						else {
							rv.ContextType = GraphContextType.GraphLine;
							rv.NearestPoint = nearestPt;
						}
						return rv;
					}

					// more than one, allow for bordering context 
					// (so we can insert a new graph and put it in the right position).
					if(i > 0) {
						if(XAxisVertical ? loc.X < ga.Left && loc.Y >= ga.Top && loc.Y <= ga.Bottom
							: loc.Y < ga.Top && loc.X >= ga.Left && loc.X <= ga.Right) {
							rv.ContextType = GraphContextType.GraphBorder;
							rv.ContextObject = this.graphs[this._viewportStart + i - 1];
							return rv;
						}
					}

					// Find the axis areas beside this graph.
					if(XAxisVertical) {
						leftAxisArea.X = rightAxisArea.X = ga.Left;
						leftAxisArea.Width = rightAxisArea.Width = ga.Width;
						// Axis label areas reach one intra margin past each end of the graph, so
						// labels overhanging into the gap still hit.
						leftAxisLabelArea.X = rightAxisLabelArea.X = leftAxisArea.X - intra;
						leftAxisLabelArea.Width = rightAxisLabelArea.Width = leftAxisArea.Width + 2 * intra;
					}
					else {
						leftAxisArea.Y = rightAxisArea.Y = ga.Top;
						leftAxisArea.Height = rightAxisArea.Height = ga.Height;
						leftAxisLabelArea.Y = rightAxisLabelArea.Y = leftAxisArea.Y - intra;
						leftAxisLabelArea.Height = rightAxisLabelArea.Height = leftAxisArea.Height + 2 * intra;
					}

					// Do special things for image displays
					if(slg is ImageDisplayGraph && leftAxisArea.Contains((PointF)loc)) {
						rv = (( ImageDisplayGraph )slg).GetImageContext(loc, ga);
						return rv;
					}

					Graph.ResolveAxisContext(ref rv, ref tempC, slg.YAxis, g, ga, leftAxisArea, leftAxisLabelArea, this);
					if(rv.ContextType != GraphContextType.Invalid)
						return rv;

					Graph.ResolveAxisContext(ref rv, ref tempC, slg.AltYAxis, g, ga, rightAxisArea, rightAxisLabelArea, this);
					if(rv.ContextType != GraphContextType.Invalid)
						return rv;

					// Graphs are in stacking order, so once the point lies before this graph's far
					// edge no later graph can contain it.
					if(XAxisVertical)
					{
						if(loc.X < ga.Right)
							break;
					}
					else
					{
						if(loc.Y < ga.Bottom)
							break;
					}
				}

				// context not found... we might not be between any graphs
				if(tempC == null) {
					rv.ContextType = GraphContextType.None;
					rv.ContextObject = this;
				}
				// A temp context is found, return that.
				else
					rv = tempC;

				return rv;
			}
			finally
			{
				g.Dispose(  );
			}
		}
		#endregion

		#region Instance Methods that Update the Viewport/Graph List

		/// <summary>
		/// Graphs and their stored proportions are swapped together so each graph keeps its size.
		/// Cached viewport proportions are swapped only when both indices are visible; otherwise
		/// they are recomputed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Swap( int a, int b ) {
			int vCnt = ( this._viewportLength == 0 ) ? ( graphs.Count - this._viewportStart ) : this._viewportLength;
			int vEnd = this._viewportStart + vCnt;
			if(a < 0 || a >= graphs.Count || b < 0 || b >= graphs.Count)
				throw new ArgumentOutOfRangeException( StringTable.Get(104762) );
			else if(a == b)
				return;

			IXYGraph slg = graphs[a];
			graphs[a] = graphs[b];
			graphs[b] = slg;

			float tempF = proportions[a];
			proportions[a] = proportions[b];
			proportions[b] = tempF;

			// if within a, b, we can just swap
			if(a >= this._viewportStart && a < vEnd && b >= this._viewportStart && b < vEnd) {
				int vA = a - this._viewportStart;
				int vB = b - this._viewportStart;

				tempF = actualProportions[vA];
				actualProportions[vA] = actualProportions[vB];
				actualProportions[vB] = tempF;
			}
				
			// otherwise, we might need to
			// reset the current proportions. (though it doesn't affect
			// viewport changes, or another swap)
			else {
				this.actualProportionsValid = false;
			}

			this.graphMinProportionsValid = false;
			DataIsValid = false;

			// Built after the swap, so graphs[b] here is the graph that was at a.
			this.OnGraphsSwapped( new ListItemsSwappedEventArgs<IXYGraph>( this.graphs[b], a, this.graphs[a], b, this ) );

			// global invalidate, because the axis of every graph might've changed.
			this.Invalidate(  );
		}


		/// <summary>
		/// Retrieves the area taken for all graphs and their intra-margin areas.
		/// </summary>
		/// <returns>A RectangleF indicating the area taken by all graphs.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RectangleF GetGraphsArea() {
			Graphics g = this.CreateGraphics();
			RectangleF tempRect;
			float w, h;
			this.calcGraphAreas(g, this.ClientRectangle, out tempRect, out w, out h);
			g.Dispose();

			// Offset by Location, so the result is in the parent's coordinates.
			return new RectangleF(tempRect.X + Location.X, tempRect.Y + Location.Y, tempRect.Width, tempRect.Height);
		}


		/// <summary>
		/// Retrieves the area that the following SingleLineGraph instance has taken.
		/// </summary>
		/// <param name="silg">The target SingleLineGraph instance</param>
		/// <returns>A RectangleF indicating the area taken by the specified graph</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RectangleF GetGraphArea(SingleLineGraph silg)
		{
			int pos = this.graphs.IndexOf(silg), vEnd = this._viewportLength == 0 ? this.graphs.Count : 
				(this._viewportStart + this._viewportLength);

			// Not within viewport...
			if(pos < this._viewportStart || pos >= vEnd)
				return new RectangleF(0, 0, 0, 0);

			Graphics g = this.CreateGraphics();
			RectangleF tempRect;
			float w, h;
			RectangleF[] gaList = this.calcGraphAreas(g, this.ClientRectangle, out tempRect, out w, out h);

			g.Dispose(  );
			return gaList[pos - this._viewportStart];
		}


		/// <summary>
		/// Helper method to calculate the proportions of graphs. Used when the number of graphs changes, or the size
		/// of the StackedLineGraph.
		/// </summary>
		/// <param name="g">The graphics object to map size of minimum graph spacing in pixels onto proportion space.</param>
		/// <param name="yLen">The Length along the Y axis that this graph shall take (assuming it occurs vertically).</param>
		/// <returns>An array of floating point numbers representing the minimum proportion that each graph shall take.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float[] calcMinProportions(int vStart, int vLen, Graphics g, float yLen)
		{
			// Returns each visible graph's minimum share of the viewport length, after that length
			// loses the X axis depths and the margins between graphs. Example: 400 usable units
			// and a tallest axis minimum of 30 give 0.075. A graph whose axes need less than 20
			// units still gets the 0.05 floor.
			int vCnt = (vLen == 0) ? (this.Count - vStart) : vLen;
			float[] array = new float[vCnt];

			// This scalar ensures that each slg takes at least 1/20th of this graph's
			// length.
			float valScalar = 0.05f;

			SizeF tempSize;
			float  margin  = GetMarginPU(g),
				   intra   = GetIntraMarginPU(g),
				   graphX;

			int i;
			
			// we use yLen to calculate the proportion space that a single graph
			// MUST occupy.
			yLen -= 
				XAxis.GetDepth(g, margin) +
				AltXAxis.GetDepth(g, margin) +
				(vCnt - 1) * intra;

			for(i = 0; i < vCnt; i++) {
				// Slots past the end of the list copy the previous slot's minimum, so callers may
				// pass a length that overruns the graph count.
				if(vStart + i >= this.Count && i > 0) {
					array[i] = array[i - 1];
					continue;
				}
				IXYGraph slg = this[vStart + i];

				// Image display panes use a fixed minimum size instead of their Y axis minimum.
				if((TabularColumnType.OipSingleImageDisplay == slg.DisplayType) || (TabularColumnType.OipMultiImageDisplay == slg.DisplayType))
					tempSize = new Size(150, 150);
				else
					tempSize = slg.YAxis.GetMinSize( g, margin );
				// The axis minimum size is taken across the stacking direction: Height when graphs
				// stack vertically, Width when the X axis is vertical.
				graphX = XAxisVertical ? tempSize.Width : tempSize.Height; // reverse of minsize.

				tempSize = slg.AltYAxis.GetMinSize( g, margin );
				graphX = Math.Max( graphX, XAxisVertical ? tempSize.Width : tempSize.Height ) / yLen;

				array[i] = Math.Max( graphX, valScalar );
			}

			return array;
		}


		/// <summary>
		/// Updates the actual proportions according to a StackedLineGraph's area on the
		/// screen/written page <b>at a resolution setting described by the given graphics object</b>.
		/// </summary>
		/// <param name="g">Graphics object with appropriate resolution settings.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateActualProportions(Graphics g)
		{
			updateActualProportions(this._viewportStart, this._viewportLength, this.actualProportions, g,
								(float)(this.XAxisVertical ? this.Width : this.Height));

			// A zeroed list, the failure result, leaves the cache invalid so the next call
			// recomputes. An empty list counts as valid.
			this.actualProportionsValid = (this.actualProportions.Count > 0) ? this.actualProportions[0] > 0 : true;
		}


		/// <summary>
		/// Helper to update a given list of proportions.
		/// </summary>
		/// <param name="apList">The list of floating point proportions to set.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateActualProportions( int vStart, int vLen, List<float> apList, Graphics g, float yLen ) {
			// Turns the stored proportions into fractions of the viewport length, one per visible
			// graph, so they sum to 1. The stored proportions are relative to all graphs, NaN
			// means "no size chosen", and every result is kept at or above the graph's minimum
			// proportion. A list that ends up all zero means no layout fits.
			float totalProp = 0, minProp = 0;
			int vCnt = ( vLen == 0 ) ? ( graphs.Count - vStart ) : vLen;
			int i;
			if(vCnt <= 0) {
				apList.Clear(  );
				return;
			}
			// Make sure proportionList is the correct size.
			if(apList.Count < vCnt) {
				do {
					apList.Add( 0 );
				} while(apList.Count < vCnt);
			}
			else if(apList.Count > vCnt) {
				do {
					apList.RemoveAt( 0 );
				} while(apList.Count > vCnt);
			}

			float[] minFArr;

			// Only the control's own list reads and refreshes the memoized minimums. Lists built
			// for other bounds or viewports compute their own minimums so the memo keeps matching
			// the live viewport.
			if(ReferenceEquals( apList, this.actualProportions )) {
				// Always update our memoized value.
				if(!this.graphMinProportionsValid) {
					this.graphMinProportions = calcMinProportions(vStart, vLen, g, yLen);
					this.graphMinProportionsValid = true;
				}

				minFArr = this.graphMinProportions;
			}
			else
				minFArr = calcMinProportions(vStart, vLen, g, yLen);


			// Scale factor from all-graph space to viewport space. With 4 graphs and a 2-graph
			// viewport it is 0.5, so a stored 0.25 becomes 0.5 of the viewport.
			float restProp = (float)vCnt / graphs.Count;

			foreach(float f in minFArr)
				minProp += f;

			// Strange conditions exist.
			if(minProp > 1) {
				if(ReferenceEquals( apList, this.actualProportions )) {
					for(i = 0; i < apList.Count; i++)
						apList[i] = 0;
					return;
				}
				// Else, we calc our own sizes
				for(i = 0; i < vCnt; i++)
					minFArr[i] = MinGraphProportion;
			}

			float propSpace = 1.0f,
				  tempF;
			int tempI;

			{
				tempI = 0;
				for(i = 0; i < vCnt; i++) {
					// Slots past the end of the graph list get just their minimum. They add to the
					// total but take no share of the leftover space.
					if(vStart + i >= this.Count) {
						apList[i] = minFArr[i];
						totalProp += apList[i];
						propSpace -= apList[i];
						continue;
					}
					
					// our proportion is undefined for this graph.
					else if(float.IsNaN( proportions[vStart + i] )) {
						apList[i] = float.NaN;
						++tempI;
					}

					// Well... do the math, ensuring that
					// the graph flow variance condition is satisfied.
					else {
						apList[i] = Math.Max( minFArr[i], this.proportions[vStart + i] / restProp );
						totalProp += apList[i];
						propSpace -= apList[i];
					}
				}

				// Undefined proportions share the remaining space.
				for(i = 0; i < vCnt; i++) {
					if(float.IsNaN( apList[i] )) {
						apList[i] = Math.Max( minFArr[i], ( propSpace / tempI ) );
						totalProp += apList[i];
						propSpace -= apList[i];
						--tempI;
					}
				}

				// After the first pass the total can be under or over 1. propSpace is the gap to
				// close: positive means space to hand out, negative means space to take back.
				propSpace = 1.0f - totalProp;
				if(propSpace != 0.0f) {
					// Need a copy for Array.Sort, perfect method of behavior.
					float[] fakeAL = new float[apList.Count];
					apList.CopyTo( fakeAL );

					// Closest graph to its minimum proportion is at number 0 and so
					// on.
					int[] closeGraphMap = new int[apList.Count]; // [tempI] -> closestGraphIndex

					// When space is handed out every graph takes part. When space must be taken
					// back, only graphs above their minimum can give any, so only those are
					// counted.
					tempI = 0; // # of graphs that have freedom to give their space away (freedom meaning
							   // not their min proportion).
					for(i = 0; i < closeGraphMap.Length; i++) {
						closeGraphMap[i] = i;
						if(propSpace > 0 || apList[i] > minFArr[i])
							++tempI;
						
					}
					
					// Sort closest graph to screen-width until we "take up" our remaining
					// screen space as a whole.
					Array.Sort( fakeAL, closeGraphMap );
					for(i = 0; i < closeGraphMap.Length && 0.0f != propSpace; i++) {
						// Each graph gets an even share of what is still open among the graphs
						// left. Example: 0.09 left over three graphs gives 0.03, then 0.06/2 =
						// 0.03, then 0.03.
						tempF = propSpace / tempI;

						// we need to take some space rather than give our space
						// to other graphs.
						if(propSpace < 0) {
							float excess = apList[closeGraphMap[i]] - minFArr[closeGraphMap[i]];

							// can't take anything back...
							if(0.0f == excess)
								continue;

							// take back all space this graph can give...
							else if(excess < -tempF) {
								propSpace += excess;
								apList[closeGraphMap[i]] = minFArr[closeGraphMap[i]];
							}
							else {
								propSpace -= tempF;
								apList[closeGraphMap[i]] += tempF;
							}
						}

						// give away a small portion of the space per graph.
						// which is defined in terms of how many nonfull graphs remain.
						else {
							propSpace -= tempF;
							apList[closeGraphMap[i]] += tempF;
						}

						--tempI;
					} // for (graph balance)

					// sign of error...
					// all proportions should be zero.
					if(propSpace < 0) {
						for(i = 0; i < apList.Count; i++)
							apList[i] = 0;
					}
				}
			}
		}


		/// <summary>
		/// Sets the rest proportion definite of the zero-indexed item to the specified value. 
		/// </summary>
		/// <param name="index">The zero-indexed item.</param>
		/// <param name="value">The new rest proportion.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetProportion( int index, float value ) {
			if(index < 0 || index >= this.proportions.Count)
				throw new IndexOutOfRangeException(  );
			// The value is in all-graph space: a share of the length of all graphs, not of the
			// viewport.
			proportions[index] = value;
			this.actualProportionsValid = false;
			DataIsValid = false;

			this.OnGraphProportionChanged( new GraphProportionChangedEventArgs( value, index, this ) );

			this.Invalidate(  );
		}


		/// <summary>
		/// Retrieves the rest proportion ("proportion") definite of the zero-indexed item.
		/// </summary>
		/// <param name="index">The zero-indexed item</param>
		/// <returns>The rest proportion</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public float GetProportion( int index ) {
			if(index < 0 || index >= this.proportions.Count)
				throw new IndexOutOfRangeException(  );
			return proportions[index];
		}
		#endregion

		#region Instance Properties (Additional Helper)
		/// <summary>
		/// Combined actual proportions of all of the graphs.
		/// </summary>
		public float[] ActualProportions {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				if(!actualProportionsValid) {
					Graphics g = CreateGraphics(  );
					updateActualProportions( g );
					g.Dispose(  );
				}
				// Returns a copy; changing it does not affect the layout.
				return actualProportions.ToArray(  );
			}
		}
		#endregion

		/// <summary>
		/// Moves the border of the specified graph, starting from the current actual proportions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MoveBorder( int index, int offset, Graphics g) {
			this.MoveBorder(index, offset, g, null);
		}

		/// <summary>
		/// Moves the border (pixel-wise) on the specified graph as described by the graphics container (well the resolution
		/// of it), to the following offset.
		/// </summary>
		/// <param name="index">The index of the graph whose bottom border to move.</param>
		/// <param name="offset">The offset to move the border.</param>
		/// <param name="g">A Graphics object, presumably the one used to layout the control.</param>
		/// <param name="startProportions">The proportions to start from.
		/// If <c>null</c>, the last graph layout will be used instead.</param>
		/// <exception cref="ArgumentOutOfRangeException">index is not a valid index.</exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MoveBorder( int index, int offset, Graphics g, IList<float> startProportions ) {
			// Stored proportions are in all-graph space and the viewport list is in viewport
			// space, so vScalar (visible count over total count) converts between them.
			float totalTakenUp = 0;
			System.Collections.BitArray writed = new System.Collections.BitArray(this.proportions.Count);

			int vCnt = ( this._viewportLength == 0 ) ? ( this.Count - this._viewportStart ) : this._viewportLength;
			float vScalar = ( float )vCnt / this.Count;
			int vIndex = index - this._viewportStart;
			int vIndex2 = vIndex + 1;
			// The border moved is the one after index, so index must be visible and must not be
			// the last visible graph.
			if(index < this._viewportStart || index >= this._viewportStart + vCnt - 1)
				throw new ArgumentOutOfRangeException(StringTable.Get(104804));
			// Start proportions of the wrong length are ignored and the current layout is used
			// instead.
			if(startProportions != null && startProportions.Count != vCnt)
				startProportions = null;

			writed.SetAll(false);

			// Changes the caller's Graphics to pixel units, because offset is a pixel distance and
			// the areas must be measured in the same unit.
			g.PageUnit = GraphicsUnit.Pixel;

			RectangleF[] gaList = calcGraphAreas(g, this.ClientRectangle);

			// We can't operate on crappy graphs
			if(!this.graphMinProportionsValid) {
				this.graphMinProportions = calcMinProportions(this._viewportStart, this._viewportLength, g,
					XAxisVertical ? Width : Height);
			}

			// We scale our proportions first....
			if(startProportions == null)
				startProportions = this.actualProportions;
			int i;
			
			// Get our total length in pixels.
			float tempProp, tempProp2;
			for(i = 0; i < vCnt; i++) {
				// We need to set all valid proportions (and the two being moved), otherwise
				// we'll retrieve NaN values on the next iteration of the mouse.
				totalTakenUp += XAxisVertical ? gaList[i].Width : gaList[i].Height;
				// Non-NaN proportions and the two graphs on either side of the border are written
				// back from the start layout. Without this, a NaN would be read on the next mouse
				// move and the drag would jump. Untouched NaN graphs keep sharing the remainder.
				if(!(float.IsNaN( this.proportions[i + this._viewportStart] ) && i != vIndex && i != vIndex2)) {
					tempProp = startProportions[i] * vScalar;
					tempProp2 = this.proportions[i + this._viewportStart];
					if(tempProp2 != tempProp) {
						this.proportions[i + this._viewportStart] = tempProp;
						writed[i + this._viewportStart] = true;
					}
				}
			}
			// Convert the pixel offset to proportion space.
			float propOffset = vScalar * offset / totalTakenUp;

			float curMinProp = this.graphMinProportions[vIndex] * vScalar;
			
			// The drag is clamped so neither neighbour falls below its own minimum. The neighbour
			// that would go under is pinned there and the other takes the rest, so their sum stays
			// the same.
			if(this.proportions[index] + propOffset < curMinProp) {
				this.proportions[index + 1] += this.proportions[index] - curMinProp;
				this.proportions[index] = curMinProp;
			}
			else {
				curMinProp = this.graphMinProportions[vIndex2] * vScalar;
				if(this.proportions[index + 1] - propOffset < curMinProp) {
					this.proportions[index] += this.proportions[index + 1] - curMinProp;
					this.proportions[index + 1] = curMinProp;
				}
				else {
					this.proportions[index] += propOffset;
					this.proportions[index + 1] -= propOffset;
				}
			}
			writed[index] = true;
			writed[index + 1] = true;

			this.actualProportionsValid = false;
			DataIsValid = false;

			// GraphProportionChanged is raised only for entries that changed, after all writes are
			// done, so listeners see a consistent set.
			for(int index2 = 0; index2 < writed.Count; index2++) {
				if (writed[index2])
					this.OnGraphProportionChanged( new GraphProportionChangedEventArgs( this.proportions[index2], index2, this ) );
			}

			// Rinse and repeat...
			this.Invalidate(  );
		}
		#region IList<SingleLineGraph> Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int IndexOf( IXYGraph item ) {
			return graphs.IndexOf( item );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Insert( int index, IXYGraph item ) {
			throw new NotSupportedException(  );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveAt( int index ) {
			bool isVpChanged = false;
			SingleLineGraph slg = ( SingleLineGraph )graphs[index];
			int prevOrigCount = this.graphs.Count;
			int newOrigCount = prevOrigCount - 1;

			// Events are detached before disposal so the child stops calling back into this
			// control. Detaching also removes the child's lines from the combined list.
			detachFromGraph( slg );

			graphs.RemoveAt( index );
			proportions.RemoveAt( index );
			this.graphMinProportionsValid = false; // Because we lose a graph; one avg proportion addition.
			slg.Dispose(  );

			if(newOrigCount > 1) {
				// vIndex is the end of the viewport, or the old count when the viewport is
				// open-ended.
				int vIndex = ( this._viewportLength > 0 ) ? ( this._viewportStart + this._viewportLength ) : prevOrigCount;
				if(index < vIndex) {
					isVpChanged = true;
					// Because it'll just be shifted... right?
					if(vIndex == prevOrigCount) {
						if(this._viewportStart > 0) {
							--this._viewportStart;
						}
						else if(this._viewportLength > 0) {
							--this._viewportLength;
						}
					}
					// Had to shift
					else if(index < this._viewportStart) {
						--this._viewportStart;
					}
				}
				// Remaining non-NaN proportions are scaled by the new count over the old, for
				// example 3/4 when going from four graphs to three.
				float rescaleFactor = ( float )( newOrigCount ) / ( float )prevOrigCount;
				int i;
				for(i = 0; i < newOrigCount; i++) {
					if(!float.IsNaN( this.proportions[i] ))
						this.proportions[i] *= rescaleFactor;
				}

				this.actualProportionsValid = false;
			}
			// Only one graph remains, so it always fills the viewport.
			else if(1 == newOrigCount) {
				// Would we have removed the first (unviewported) element? If not, it's the only time
				// we need to tell other event listeners that the viewport has changed.
				isVpChanged = this._viewportLength != 1 || this._viewportStart != index;
				this._viewportStart = 0;
				this._viewportLength = 1;
				proportions[0] = float.NaN;
				actualProportions[0] = 1.0f;
				this.actualProportionsValid = true;
			}
			else {
				this._viewportStart = 0;
				this._viewportLength = 0;
				isVpChanged = true;
				this.actualProportions.Clear(  );
				this.actualProportionsValid = true;
			}
			
			DataIsValid = false;
			this.UpdateRecommendedMargins(  );
			if(isVpChanged)
				this.OnViewportChanged(  );

			this.OnGraphRemoved( new ItemEventArgs<IXYGraph>( slg, index ) );

			this.Invalidate(  );
		}

		public IXYGraph this[int index] {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return graphs[index]; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { 
				throw new NotSupportedException(  );
			}
		}

		#endregion

		#region ICollection<SingleLineGraph> Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add( IXYGraph item ) {
			// The clone, not the argument, is what gets stored, wired to events and returned by
			// the indexer.
			SingleLineGraph slg = item.Clone() as SingleLineGraph;
			int origCount = this.graphs.Count;

			slg.Margin				  = this.IntraMargin;
			slg.XAxisVertical		  = this.XAxisVertical;
			slg.GridColor = this.GridColor;
			slg.GridVisible = this.GridVisible;
			slg.GridXSpacing = this.GridXSpacing;
			slg.GridYSpacing = this.GridYSpacing;
			slg.Invalidated           += this.graph_Invalidated;
			slg.MarginChanged         += this.graph_MarginChanged;
			slg.OrientationChanged    += this.graph_OrientationChanged;
			slg.GraphBackColorChanged += this.graph_GraphBackColorChanged;
			slg.GridVisibleChanged    += this.graph_GridVisibleChanged;
			slg.GridColorChanged      += this.graph_GridColorChanged;
			slg.GraphLines.Cleared += this.childGraphLines_Cleared;
			slg.GraphLines.ItemAdded  += this.childGraphLines_ItemAdded;
			slg.GraphLines.ItemRemoved += this.childGraphLines_ItemRemoved;
			slg.GridXSpacingChanged   += this.graph_GridXSpacingChanged;

			// We need to detect changes to an axis's visibility, so that
			// We may have to recalc our minimum size.
			foreach(Axis axis in new Axis[] { slg.YAxis, slg.AltYAxis })
			{
				axis.RangeChanged		+= YAxis_RangeChanged;
				axis.RangeChanged       += this.minSizeHandler;
				axis.TextChanged        += this.minSizeHandler;
				axis.UnitTextChanged    += this.minSizeHandler;
				axis.VisibleChanged     += this.minSizeHandler;
			}

			Controls.Add( slg );
			this.graphs.Add( slg );

			int cnt = this.graphs.Count;

			// If the count is 1, we know that we just added our first graph.
			if( 1 == cnt ) {
				// We need to clear our proportions. They're all the same, and
				// the default action is to reset them.
				this.proportions.Clear(  );
			}
			else {
				// Same rescale: existing proportions shrink by origCount/cnt and the new graph
				// gets a NaN proportion.
				float f = ( float )origCount / ( float )cnt;
				int i;
				for( i = 0; i < origCount; i++ ) {
					if( !float.IsNaN( this.proportions[ i ] ) ) {
						this.proportions[ i ] *= f;
					}
				}
			}

			// Now that we've rescaled the other linegraphs, we need to add
			// our proportion.
			this.proportions.Add( float.NaN );

			this.actualProportionsValid = false;

			if(origCount >= this._viewportStart)
			{
				if(this._viewportLength == 0 || origCount < this._viewportStart + this._viewportLength)
				{
					this.graphMinProportionsValid = false;
				}
			}

			DataIsValid = false;
			this.UpdateRecommendedMargins(  );
			this.OnGraphAdded( new ItemEventArgs<IXYGraph>(slg, this.graphs.Count - 1));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear(  ) {
			this.OnClearing(  );
			// Each child is detached and disposed before the lists are emptied. The minimums are
			// set to a valid empty array, so no memo has to be rebuilt for an empty control.
			foreach(SingleLineGraph slg in this.graphs) {
				this.detachFromGraph( slg );
				slg.Dispose(  );
			}

			// Basically just to remove the lines by their parent graphs.
			GraphLines.Clear(  );
			Controls.Clear(  );

			this.graphs.Clear(  );
			this.proportions.Clear(  );
			this.actualProportions.Clear(  );
			this.actualProportionsValid = true;
			this._viewportStart = 0;
			this._viewportLength = 0;
			this.graphMinProportions = new float[0];
			this.graphMinProportionsValid = true;

			DataIsValid = false;
			this.OnCleared(  );
			this.OnViewportChanged(  );
			this.Invalidate(  );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Contains( IXYGraph item ) {
			return graphs.Contains( item );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyTo( IXYGraph[] array, int arrayIndex ) {
			this.graphs.CopyTo( array, arrayIndex );
		}

		public int Count {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return graphs.Count; }
		}

		public bool IsReadOnly {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return false; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Remove( IXYGraph item ) {
			int index = this.graphs.IndexOf( item );
			if( index < 0 )
				return false;
			RemoveAt( index );
			return true;
		}

		#endregion

		#region IEnumerable<SingleLineGraph> Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerator<IXYGraph> GetEnumerator() {
			return this.graphs.GetEnumerator(  );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return this.GetEnumerator(  );
		}

		#endregion

		#region JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF Members

		bool JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF.Visible {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return base.Visible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				base.Visible = value;
			}
		}

		event EventHandler JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF.VisibleChanged {
			[MethodImpl(MethodImplOptions.NoInlining)]
			add {
				base.VisibleChanged += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove {
				base.VisibleChanged -= value;
			}
		}
		#endregion
		#region CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		object CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK.Invoke( Delegate method ) {
			return base.Invoke( method );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK.Invalidate() {
			base.Invalidate();
		}


		#endregion
	}
}
