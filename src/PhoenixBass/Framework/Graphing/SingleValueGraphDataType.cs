/*
 * Plots one log value type as a single line on a HardwareGraph against the base class's X-axis
 * value type, and keeps that graph's axis titles, units and ranges in step with it. AttachToGraph
 * builds the line and axis texts, hooks the graph's Disposed event and records the graph.
 * DetachFromGraph, which also runs when the graph or this object is disposed, releases the graph
 * but keeps the property helpers so a later attach can reuse them. UpdateGraph refreshes the line
 * from the data and then runs AutoScale, which either follows the newest data in a fixed-width X
 * window or grows the X range from zero, and widens the Y axis as needed.
 */
using Fennoro.Log.Core;
using System;
using Fennoro.Components.Charting;
using Fennoro.Components.Graphing;
using PhoenixBassCore;
using Fennoro.Log.Data;
using System.ComponentModel;
using System.Linq;
using Fennoro.Log.Core.Data;
using Fennoro.Tec;
using System.Linq.Expressions;
using System.IO;

namespace PhoenixBass.Framework.Graphing
{
   public class SingleValueGraphDataType : GraphDataTypeBase, IGraphDataType, INotifyPropertyChanged, IDisposable
   {
      /// <summary>
      /// The cast throws InvalidCastException when the graph is not a HardwareGraph, so only
      /// hardware graphs can be attached through the interface.
      /// </summary>
      void IGraphDataType.AttachToGraph(Graph graph)
      {
         AttachToGraph((HardwareGraph)graph);
      }
      public virtual void AttachToGraph(HardwareGraph graph)
      {
         if(this.isDisposed)
         {
            throw new ObjectDisposedException(this.GetType().Name);
         }
         if(graph == null)
         {
            throw new ArgumentNullException(nameof(graph));
         }
         // A previous graph is detached first, through MainThreadInvoker, so its property helpers
         // and lines are released before they are pointed at the new graph.
         if(graph_ != null)
         {
            MainThreadInvoker.RunInMainThread(DetachFromGraph);
         }
         // Taken before graphProperties is created, this is true only on the first attach, so only
         // that attach calls graph.AutoScale below.
         bool justCreated = (this.graphProperties == null);
         if(graphDataType == null)
         {
            // With no type chosen yet, the default is the value type of the first required general
            // log column.
            graphDataType = LogTypeValues.ValueTypes[LogTypeGeneral.RequiredColumns[0]];
         }
         if(graphProperties == null)
         {
            graphProperties = new GraphProperties(graph);
         }
         else
         {
            // On later attaches the existing GraphProperties object is moved onto the new graph
            // instead of being rebuilt.
            graphProperties.AttachToGraph(graph, false);
         }
         // Any lines already on the graph are removed, so the graph ends up with exactly the one
         // line for graphDataType.
         graph.GraphLines.Clear();
         GraphValueType(graph.GraphLines, graphDataType);
         graph.XAxis.Text = GetValueTypeTitle(XAxisValueType.ValueType);
         graph.XAxis.UnitText = XAxisValueType.CurrentUnit.Symbol;
         // The handler compares sender with graph_, so a graph that was attached earlier and later
         // replaced does not detach the current one.
         graph.Disposed += Graph_Disposed;
         if(justCreated)
         {
            graph.AutoScale();
         }
         // graph_ is set only after the graph is fully prepared, so Graph_Disposed and the other
         // members see no half-built state.
         graph_ = graph;
         OnGraphChanged();
      }
      private void Graph_Disposed(object sender, EventArgs e)
      {
         if(!isDisposed && sender == graph_)
         {
            DetachFromGraph();
         }
      }

      /// <summary>
      /// An unattached instance returns before the disposed check, so calling this on a disposed,
      /// unattached object does nothing.
      /// </summary>
      public override void DetachFromGraph()
      {
         if(graph_ == null)
         {
            return;
         }
         if(isDisposed)
         {
            throw new ObjectDisposedException(GetType().Name);
         }
         // Both helpers are only detached, not discarded, and AttachToGraph and GraphValueType
         // reattach the same objects later.
         graphProperties.DetachFromGraph();
         graphLineProperties.DetachFromAllGraphLines();
         graph_ = null;
         OnGraphChanged();
      }


      Graph IGraphDataType.Graph => this.Graph;
      public HardwareGraph Graph => graph_;

      private HardwareGraph graph_;
      private bool isDisposed;
      private GraphProperties graphProperties;
      private GraphLineProperties graphLineProperties;
      /// <summary>
      /// Only stored and reported through PropertyChanged here; nothing in this class reads it.
      /// </summary>
      private bool mipResponseGraph = false;
      private bool newDataFollow = true;
      /// <summary>
      /// Width of the X window when following new data; it is also a divisor in AutoScale, so it
      /// must stay above zero.
      /// </summary>
      private int  newDataFollowRange = 10;
      /// <summary>
      /// Step the X range grows by when not following; it is a divisor in AutoScale and must stay
      /// above zero.
      /// </summary>
      private int  newDataExpandIncrement = 10;
      /// <summary>
      /// Smallest X maximum used when not following, and the X span shown when there is no data.
      /// </summary>
      private int  newDataExpandMinRange = 30;
      private FennoroLogValueType graphDataType;

      public virtual FennoroLogValueType GraphDataType
      {
         get
         {
            if(this.isDisposed)
            {
               throw new ObjectDisposedException(this.GetType().Name);
            }
            return graphDataType;
         }
         set
         {
            if(value == null)
            {
               throw new ArgumentNullException();
            }
            // Every required column of the new type must be a key in LogTypeSpecific.Log3Type,
            // otherwise the type is rejected before any state changes.
            if(value.RequiredColumns.Any(ct => !LogTypeSpecific.Log3Type.ContainsKey(ct)))
            {
               throw new ArgumentException();
            }
            graphDataType = value;
            if(graph_ != null)
            {
               // An attached graph with no lines gets a new line; otherwise only the first line is
               // repopulated and retitled, and any other lines are left as they are.
               if(graph_.GraphLines.Count <= 0)
               {
                  GraphValueType(graph_.GraphLines, value);
               }
               else
               {

                  GraphLine gl = graph_.GraphLines[0];
                  string valueTypeTitle = GetValueTypeTitle(value);
                  PopulateGraphLine(gl, value);
                  gl.Name = valueTypeTitle;
                  graph_.YAxis.Text = valueTypeTitle;
                  graph_.YAxis.UnitText = UnitManager.GetUnit(value).Symbol;
               }
               // This is the graph's own AutoScale, not the private one below, so the axes fit the
               // new type's values at once.
               graph_.AutoScale();
            }
            OnGraphDataTypeChanged();
         }
      }
      public event EventHandler GraphDataTypeChanged;
      protected virtual void OnGraphDataTypeChanged() { this.GraphDataTypeChanged?.Invoke(this, EventArgs.Empty); OnPropertyChanged(PropertyNameHelper.GetPropertyName<SingleValueGraphDataType, FennoroLogValueType>(this, (gdt) => gdt.GraphDataType)); }
      /// <summary>
      /// Axes are converted only when the unit of their value type actually changed and old and new
      /// units differ.
      /// </summary>
      protected override void UpdateForUnitChange(Func<FennoroLogValueType, bool> unitChanged, Func<FennoroLogValueType, FennoroLogUnit> getOldUnit, Func<FennoroLogValueType, FennoroLogUnit> getNewUnit)
      {
         if(this.graph_ != null && this.graphDataType != null)
         {
            Func<FennoroLogValueType, ValueAxis, bool> updateAxis = (vt, axis) =>
            {
               if(!unitChanged(vt))
               {
                  return false;
               }
               FennoroLogUnit oldUnit = getOldUnit(vt), newUnit = getNewUnit(vt);
               if(oldUnit == newUnit)
               {
                  return false;
               }
               OnUnitChanged(axis, oldUnit, newUnit);
               return true;
            };
            // The single bar is a non-short-circuit OR, so the Y axis is still converted when the
            // X axis already was; with a short-circuit the Y axis would keep its old unit. If
            // either axis changed, every line is rebuilt in the new units.
            if(updateAxis(XAxisValueType.ValueType, graph_.XAxis) 
            |  updateAxis(this.graphDataType, graph_.YAxis))
            {
               foreach(var graphLine in graph_.GraphLines)
               {
                  PopulateGraphLine(graphLine, graphDataType);
               }
            }
         }
      }
      protected override void OnValueTypeTitleChanged(ValueTypeTitle valueTypeTitle)
      {
         if(this.graph_ != null && !this.isDisposed)
         {
            // X is tested first, so when the same value type is on both axes only the X axis title
            // is refreshed.
            if(valueTypeTitle.TitledValueType == XAxisValueType.ValueType)
            {
               this.graph_.XAxis.Text = GetValueTypeTitle(valueTypeTitle.TitledValueType);
            }
            else
            {
               if(this.graphDataType != null && valueTypeTitle.TitledValueType == this.graphDataType)
               {
                  this.graph_.YAxis.Text = GetValueTypeTitle(valueTypeTitle.TitledValueType);
               }
            }
         }
         base.OnValueTypeTitleChanged(valueTypeTitle);
      }

      /// <summary>
      /// Adds one line for vt to the collection, fills it and sets the line name and the parent
      /// graph's Y axis title and unit from vt.
      /// </summary>
      private GraphLine GraphValueType(GraphLineCollection glc, FennoroLogValueType vt)
      {
         GraphLine newLine = glc.Add();
         ValueAxis axis    = newLine.ParentGraph.YAxis;
         string title      = this.GetValueTypeTitle(vt);
         PopulateGraphLine(newLine, vt);
         // A single GraphLineProperties object serves all lines this instance ever creates; it is
         // built on the first line and moved to each later one.
         if(this.graphLineProperties == null)
         {
            graphLineProperties = new GraphLineProperties(newLine);
         }
         else
         {
            graphLineProperties.AttachToGraphLine(newLine, false);
         }
         newLine.Name = title;
         axis.Text = title;
         axis.UnitText = UnitManager.GetUnit(vt).Symbol;

         return newLine;
      }
      public override bool MipResponseGraph
      {
         get
         {
            if(isDisposed)
            {
               throw new ObjectDisposedException(nameof(GraphDataType));
            }
            return mipResponseGraph;
         }
         set
         {
            if(isDisposed)
            {
               throw new ObjectDisposedException(nameof(GraphDataType));
            }
            if(value == mipResponseGraph)
            {
               return;
            }
            mipResponseGraph = value;
            OnPropertyChanged(PropertyNameHelper.GetPropertyName<SingleValueGraphDataType, bool>(this, (gdt) => gdt.MipResponseGraph));
         }
      }
      public override bool NewDataFollow
      {
         get
         {
            if(isDisposed)
            {
               throw new ObjectDisposedException(nameof(GraphDataType));
            }
            return newDataFollow;
         }
         set
         {
            if(isDisposed)
            {
               throw new ObjectDisposedException(nameof(GraphDataType));
            }
            // Setting the current value returns at once and raises no event. Any real change
            // rescales right away, since it changes which X-range rule AutoScale uses.
            if(value == newDataFollow)
            {
               return;
            }
            newDataFollow = value;
            this.AutoScale();
            OnPropertyChanged(PropertyNameHelper.GetPropertyName<SingleValueGraphDataType, bool>(this, (gdt) => gdt.NewDataFollow));
         }
      }
      public override int NewDataFollowRange
      {
         get
         {
            if(isDisposed)
            {
               throw new ObjectDisposedException(nameof(GraphDataType));
            }
            return newDataFollowRange;
         }
         set
         {
            if(isDisposed)
            {
               throw new ObjectDisposedException(nameof(GraphDataType));
            }
            // The equality check comes before the range check, so assigning the current value
            // never throws.
            if(value == newDataFollowRange)
            {
               return;
            }
            if(value <= 0)
            {
               throw new ArgumentOutOfRangeException();
            }
            newDataFollowRange = value;
            // The follow range only affects the X window while following, so rescaling is skipped
            // otherwise.
            if(newDataFollow)
            {
               this.AutoScale();
            }
            OnPropertyChanged(PropertyNameHelper.GetPropertyName<SingleValueGraphDataType, int>(this, (gdt) => gdt.NewDataFollowRange));
         }
      }
      public override int NewDataExpandIncrement
      {
         get
         {
            if(isDisposed)
            {
               throw new ObjectDisposedException(nameof(GraphDataType));
            }
            return newDataExpandIncrement;
         }
         set
         {
            if(isDisposed)
            {
               throw new ObjectDisposedException(nameof(GraphDataType));
            }
            if(value == newDataExpandIncrement)
            {
               return;
            }
            if(value <= 0)
            {
               throw new ArgumentOutOfRangeException();
            }
            newDataExpandIncrement = value;
            // The expand settings only affect the X range when not following, so rescaling happens
            // only in that mode.
            if(!newDataFollow)
            {
               this.AutoScale();
            }
            OnPropertyChanged(PropertyNameHelper.GetPropertyName<SingleValueGraphDataType, int>(this, (gdt) => gdt.NewDataExpandIncrement));
         }
      }
      public override int NewDataExpandMinRange
      {
         get
         {
            if(isDisposed)
            {
               throw new ObjectDisposedException(nameof(GraphDataType));
            }
            return newDataExpandMinRange;
         }
         set
         {
            if(isDisposed)
            {
               throw new ObjectDisposedException(nameof(GraphDataType));
            }
            if(value == newDataExpandMinRange)
            {
               return;
            }
            // Zero is allowed here, unlike the increment and follow range, because this value is
            // never a divisor.
            if(value < 0)
            {
               throw new ArgumentOutOfRangeException();
            }
            newDataExpandMinRange = value;
            if(!newDataFollow)
            {
               this.AutoScale();
            }
            OnPropertyChanged(PropertyNameHelper.GetPropertyName<SingleValueGraphDataType, int>(this, (gdt) => gdt.NewDataExpandMinRange));
         }
      }
      public override void UpdateGraph()
      {
         if(graph_ == null || graphDataType == null)
         {
            return;
         }
         // A missing line is recreated; otherwise the existing first line is updated in place from
         // the data.
         if(graph_.GraphLines.Count <= 0)
         {
            this.GraphValueType(graph_.GraphLines, graphDataType);
         }
         else
         {
            UpdateGraphLine(graph_.GraphLines[0], graphDataType);
         }
         // Invalidate is called only when AutoScale reported that it changed no axis range.
         if(!AutoScale())
         {
            this.graph_.Invalidate();
         }
      }
      /// <summary>
      /// Returns true when it set a new range on either axis. A graph_ or graphDataType of null
      /// returns false without touching anything.
      /// </summary>
      private bool AutoScale()
      {
         var data = this.DataTable;
         bool ret = false;
         Range xRange = Range.NoRange;
         if(graph_ == null || graphDataType == null)
         {
            return ret;
         }
         if(data.Count > 0)
         {
            // The X value of the last data row sets the window.
            float maxX = XAxisValueType.GetDoubleValue(data[data.Count - 1]);
            if(newDataFollow)
            {
               // Follow mode snaps the window start down to a multiple of the range. For example,
               // with maxX 47 and range 10, floor(4.7)*10 gives a start of 40, and the window is
               // 40 to 50.
               xRange = Range.Create(((float)Math.Floor(maxX / newDataFollowRange)) * newDataFollowRange,
                                     newDataFollowRange);
            }
            else
            {
               // Expand mode rounds maxX up to a multiple of the increment, with the minimum as a
               // floor. With increment 10 and minimum 30, maxX 47 gives 0 to 50, and maxX 12 gives
               // 20, which is raised to 0 to 30.
               xRange = Range.Create(0f, Math.Max(newDataExpandMinRange, ((float)Math.Ceiling(maxX / newDataExpandIncrement)) * newDataExpandIncrement));
            }
            if(xRange != Range.FromAxis(graph_.XAxis))
            {
               xRange.SetRangeOn(graph_.XAxis);
               ret = true;
            }
            // The Y range is the union of each line's Y range inside the chosen X window.
            // Aggregate without a seed needs at least one graph line.
            Range yRange = graph_.GraphLines
                                 .Select(gl => gl.GetYRange(xRange))
                                 .Aggregate((first, second) => first.Include(second));
            // A NaN minimum means no points fell inside the window, so the Y axis is left
            // unchanged.
            if(!float.IsNaN(yRange.Minimum))
            {
               // Adds 10% headroom at the top. For example, 2 to 10 (length 8) becomes 2 to 10.8.
               yRange = Range.Create(yRange.Minimum, yRange.Length + 0.1f * yRange.Length);
               Range oldRange = Range.FromAxis(graph_.YAxis);
               // The Y axis only grows to take in new values, except when the old maximum is at
               // least 100 times the new one. For example, an old range of 0 to 1000 with a new
               // maximum of 8.8 shrinks, because 1000 is at least 880.
               if(yRange.Length != 0 && yRange != oldRange && (yRange.Maximum > oldRange.Maximum ||
                                                               yRange.Minimum < oldRange.Minimum ||
                                                               oldRange.Maximum >= 100 * yRange.Maximum))
               {
                  // The applied range always includes zero and is rounded outwards before it is
                  // set.
                  yRange = yRange.Include(0f).RoundOutwards();
                  yRange.SetRangeOn(graph_.YAxis);
                  ret = true;
               }
            }
         }
         else
         {
            // With no data, X shows 0 up to the follow range or the minimum expand range, and Y is
            // left alone.
            xRange = Range.Between(0f, (newDataFollow) ? newDataFollowRange : newDataExpandMinRange);
            if(xRange != Range.FromAxis(graph_.XAxis))
            {
               xRange.SetRangeOn(graph_.XAxis);
               ret = true;
            }
         }
         return ret;
      }
      protected override void Dispose(bool d)
      {
         if(this.isDisposed)
         {
            return;
         }
         // Detaching must run before isDisposed is set, because DetachFromGraph throws on a
         // disposed, attached instance. The early return above makes a repeated Dispose do
         // nothing.
         DetachFromGraph();
         isDisposed = true;
         base.Dispose(d);
      }
   }
}
