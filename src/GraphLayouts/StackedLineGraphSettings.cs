/*
 * Keeps a stacked line graph's settings as three parallel lists indexed by pane position (YAxis
 * settings, AltYAxis settings and proportion), plus its grid Y spacing, for serialization and
 * later restoring. AttachToGraph with attach true rebuilds the lists from the graph; with attach
 * false it pushes them back, adding missing panes, removing extra ones, then setting proportions
 * and spacing. Both paths subscribe to the graph's events, and the handlers keep the lists aligned
 * as panes are added, removed, swapped, resized or cleared. Handlers ignore events from other
 * senders and after disposal. DetachFromGraph unsubscribes and releases the axes, and Dispose
 * disposes every AxisSettings.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.Serialization;
using Microsoft.Practices.Unity;
using Fennoro.Components;
using Fennoro.Components.Graphing;
using ILineGraph = MELTALIO.IXYGraph;
namespace GraphLayouts
{
		[Serializable()]
		public class
			StackedLineGraphSettings : GraphSettings, IGraphSettings, IStackedLineGraphSettings, ISerializable, IDisposable
		{
				// Fields
				[NonSerialized()]
				bool disposed;
				/// <summary>
				/// Last known grid Y spacing, read on attach and updated by GridYSpacingChanged.
				/// </summary>
				float gridSpacing;
				/// <summary>
				/// leftAxes, rightAxes and lengths stay the same length: index i holds pane i's
				/// YAxis settings, AltYAxis settings and proportion, and each handler changes all
				/// three at the same index.
				/// </summary>
				List<
					AxisSettings
				> leftAxes, rightAxes;
				List<float>
					lengths;

				// Properties
				#region Properties
				private Fennoro.Components.Graphing.IStackedLineGraph StackedGraph
				{
						get
						{
								return (Fennoro.Components.Graphing.IStackedLineGraph)Graph;
						}
				}
				#endregion

				// Constructor
				#region Constructors
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				[InjectionConstructor]
				public
					StackedLineGraphSettings
					()
				{
						RuntimeCheck.Instance.Run();
				}
				#endregion
				#region Constructors
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public
					StackedLineGraphSettings
						(Fennoro.Components.Graphing.IStackedLineGraph graph)
				{
						RuntimeCheck.Instance.Run();
						AttachToGraph(graph, true);
				}
				#endregion
				#region Constructors
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				protected
					StackedLineGraphSettings
						(SerializationInfo info, StreamingContext context) : base(info, context)
				{
						RuntimeCheck.Instance.Run();
						SerializationHelper.Instance.ReadFields(this, typeof(StackedLineGraphSettings), info, context);
				}
				#endregion
				#region GetObjectData
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public
					override void GetObjectData(SerializationInfo info, StreamingContext context)
				{
						base.GetObjectData(info, context);
						SerializationHelper.Instance.WriteFields(this, typeof(StackedLineGraphSettings), info, context);
				}
				#endregion
				#region AttachToGraph
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public void AttachToGraph(Fennoro.Components.Graphing.IStackedLineGraph
					graph, bool
				attach) {
						AttachToGraphOriginal(graph, attach);

						if (attach) {
								// The lists are created on the first attach; later attaches clear
								// and refill them, so no entries from an earlier graph remain.
								if (leftAxes == null) {
										leftAxes = new List<AxisSettings>();
										rightAxes = new List<AxisSettings>();
										lengths = new List<float>();
								}
								else {
										leftAxes.Clear();
										rightAxes.Clear();
										lengths.Clear();
								}

								gridSpacing = graph.GridYSpacing;

								// Example: three panes give three entries in each list, with
								// proportions from GetProportion(0), (1) and (2).
								for (int i = 0; i < graph.Count; i++) {
										ILineGraph gi = graph [i];

										leftAxes.Add(new AxisSettings(gi.YAxis));
										rightAxes.Add(new AxisSettings(gi.AltYAxis));
										lengths.Add(graph.GetProportion(i));
								}
						}
						else {
								for (int
									 i = 0; i < leftAxes.Count; i++) {
										// If more settings are stored than the graph has panes,
										// AddGraph creates the missing panes; with 3 stored and 2
										// panes, the third is added here.
										ILineGraph
											gi = (i < graph.Count) ? graph [i] : graph.AddGraph();

										leftAxes [i].AttachToAxis(gi.YAxis, false);
										rightAxes [i].AttachToAxis(gi.AltYAxis, false);
								}

								// Extra panes are removed from the end; 4 panes with 2 stored
								// removes index 3, then index 2. After this, graph.Count equals
								// lengths.Count, so the proportion loop stays in range.
								while (graph.Count > leftAxes.Count)
										graph.RemoveAt(graph.Count - 1);
								for (int i = 0; i < graph.Count; i++)
										graph.SetProportion(i, lengths [i]);

								// Spacing is set last, after the pane count and proportions match
								// the stored state.
								graph.GridYSpacing = gridSpacing;
						}

						// Both paths subscribe, so the lists follow later changes to the graph.
						graph.Cleared += GraphCleared;
						graph.GraphAdded += GraphAdded;
						graph.GraphRemoved += GraphRemoved;
						graph.GraphProportionChanged +=
								GraphProportionChanged;
						graph.GraphsSwapped += GraphsChanged;
						graph.GridYSpacingChanged += GridYSpacingChanged;
				}
				#endregion
				#region DetachFromGraph() Method
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public override void DetachFromGraph() {
						// After Dispose the AxisSettings are already disposed, so detaching stops
						// here.
						if (disposed)
								return;
						if (StackedGraph == null)
								return;

						// The loop relies on rightAxes having the same length as leftAxes.
						for (int
								i = 0; i < leftAxes.Count; i++) {
								leftAxes [i].DetachFromAxis();
								rightAxes [i].DetachFromAxis();
						}

						StackedGraph.Cleared -= GraphCleared;
						StackedGraph.GraphAdded -= GraphAdded;
						StackedGraph.GraphRemoved -= GraphRemoved;
						StackedGraph.GraphProportionChanged -=
								GraphProportionChanged;
						StackedGraph.GraphsSwapped -= GraphsChanged;
						StackedGraph.GridYSpacingChanged -=
								GridYSpacingChanged;

						base.DetachFromGraph();
				}
				#endregion
				#region GridYSpacingChanged
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				void GridYSpacingChanged(object
					 sender, EventArgs
					e) {
						if (disposed || StackedGraph == null)
								return;
						gridSpacing = StackedGraph.GridYSpacing;
				}
				#endregion
				#region GraphsChanged
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				void GraphsChanged(object
					sender, ListItemsSwappedEventArgs < ILineGraph >
					e) {
						// The sender check limits the handler to the graph this instance is
						// attached to.
						if (disposed || (object)StackedGraph != sender)
								return;

						// The swap is done on all three lists, so each pane keeps its own axes and
						// proportion at its new index.
						AxisSettings
							tmp = leftAxes [e.Index1];
						leftAxes [e.Index1] = leftAxes [e.Index2];
						leftAxes [e.Index2] = tmp;

						tmp = rightAxes [e.Index1];
						rightAxes [e.Index1] = rightAxes [e.Index2];
						rightAxes [e.Index2] = tmp;

						float f = lengths [e.Index1];
						lengths [e.Index1] = lengths [e.Index2];
						lengths [e.Index2] = f;
				}
				#endregion
				#region GraphProportionChanged
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				void GraphProportionChanged(object
					 sender, GraphProportionChangedEventArgs
					e) {
						if (disposed || (object)StackedGraph != sender)
								return;

						// Only the one changed proportion is updated here, at the index the event
						// gives.
						lengths [e.GetIndex()] = (float)e.GetProportion();
				}
				#endregion
				#region GraphRemoved
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				void GraphRemoved(object
					 sender, ItemEventArgs<ILineGraph>
					e) {
						if (disposed || (object)StackedGraph != sender)
								return;

						// Each AxisSettings is disposed while its index still points to it, then
						// removed, in all three lists at the same index.
						leftAxes [e.GetIndex()].Dispose();
						leftAxes.RemoveAt(e.GetIndex());
						rightAxes [e.GetIndex()].Dispose();
						rightAxes.RemoveAt(e.GetIndex());
						lengths.RemoveAt(e.GetIndex());

						// Every remaining proportion is read again from the graph, so lengths
						// matches the graph even if other panes' proportions changed with the
						// removal.
						for (int
							i = 0; i < StackedGraph.Count; i++)
								lengths [i] = StackedGraph.GetProportion(i);
				}
				#endregion
				#region GraphAdded
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				void GraphAdded(object
					 sender, ItemEventArgs<ILineGraph>
					e) {
						if (disposed || sender != (object)StackedGraph)
								return;

						// The new pane is taken from the last index, not from the event arguments,
						// so this relies on GraphAdded firing after the pane is appended.
						ILineGraph
							gi = StackedGraph [StackedGraph.Count - 1];

						leftAxes.Add(new AxisSettings(gi.YAxis));
						rightAxes.Add(new AxisSettings(gi.AltYAxis));
						lengths.Add(StackedGraph.GetProportion(StackedGraph.Count - 1));

						// Earlier panes' proportions are read again, since adding a pane can
						// change how the others' shares stand on the graph.
						for (int
							i = 0; i < StackedGraph.Count - 1; i++)
								lengths [i] = StackedGraph.GetProportion(i);
				}
				#endregion
				#region GraphCleared
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				void GraphCleared(object
					 sender, EventArgs
					e) {
						if (disposed || sender != (object)StackedGraph)
								return;

						// Empties all three lists together to match a graph that has no panes.
						leftAxes.Clear();
						rightAxes.Clear();
						lengths.Clear();
				}
				#endregion
				// Dispose
				#region Dispose(bool disposing) Method
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				protected override void Dispose(bool
					disposing) {
						// The guard makes the AxisSettings disposal run once; leftAxes is null if
						// the instance was never attached, and Concat disposes the YAxis settings
						// first, then the AltYAxis ones.
						if (!disposed) {
								disposed = true;

								if (leftAxes != null)
										foreach (
												AxisSettings
												icAxis in leftAxes.Concat(rightAxes))
												icAxis.Dispose();
						}

						// The base Dispose runs on every call, whether or not this class's part
						// has already run.
						base.Dispose(disposing);
				}
				#endregion
		}
}
