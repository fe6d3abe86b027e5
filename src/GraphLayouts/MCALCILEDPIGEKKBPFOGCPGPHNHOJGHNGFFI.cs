/*
 * Keeps a line graph's primary and secondary Y-axis settings and its grid Y spacing, so they can
 * be serialized and later put back onto a graph. AttachToGraph works in two directions: with
 * attach true it builds or reattaches AxisSettings for the graph's YAxis and AltYAxis and copies
 * GridYSpacing into the fields; with attach false it applies the stored values back onto the given
 * graph. Both paths subscribe to GridYSpacingChanged, which keeps gridSpacing current until
 * DetachFromGraph unsubscribes. Serialization writes and reads this class's fields through
 * SerializationHelper after the base class data.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using Microsoft.Practices.Unity;
using Fennoro.Components;
using Fennoro.Components.Graphing;
using ILineGraph = MELTALIO.IXYGraph;

namespace GraphLayouts
{
		[Serializable()]
		public class
				LineGraphSettings :
			GraphSettings, IGraphSettings, ILineGraphSettings, ISerializable,
				IDisposable
		{
				// Fields
				bool disposed;
				/// <summary>
				/// Settings for the graph's YAxis and AltYAxis; both are created together on the
				/// first attach, so they are either both null or both set.
				/// </summary>
				AxisSettings
						gridLeftAxis,
						gridRightAxis;
				/// <summary>
				/// Last known grid Y spacing; read from the graph on attach, kept current by
				/// GridYSpacingChanged, and written to the graph at the end of AttachToGraph.
				/// </summary>
				float
						gridSpacing;

				// Properties
				#region Properties
				ILineGraph
						LineGraph
				{
						get
						{
								// A direct cast, so a null Graph stays null (DetachFromGraph
								// checks for that), while a graph of another type throws
								// InvalidCastException.
								return (ILineGraph)Graph;
						}
				}
				#endregion

				// Constructor
				#region Constructors
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				[InjectionConstructor]
				public
					LineGraphSettings
					()
				{
						RuntimeCheck.Instance.Run();
				}
				#endregion
				#region Constructors
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public
					LineGraphSettings
						(ILineGraph
							graph)
				{
						RuntimeCheck.Instance.Run();
						// Passing true makes a new instance take its state from the given graph at
						// once.
						AttachToGraph(graph, true);
				}
				#endregion
				#region Constructors
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				protected
					LineGraphSettings
						(SerializationInfo info, StreamingContext context) : base(info, context)
				{
						RuntimeCheck.Instance.Run();
						// The base constructor has already run, so base state is restored before
						// this class's fields are read.
						SerializationHelper.Instance.ReadFields(this, typeof(LineGraphSettings), info, context);
				}
				#endregion
				#region GetObjectData
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public
					override void GetObjectData(SerializationInfo info, StreamingContext context)
				{
						base.GetObjectData(info, context);
						SerializationHelper.Instance.WriteFields(this, typeof(LineGraphSettings), info, context);
				}
				#endregion
				#region AttachToGraph
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public void AttachToGraph(ILineGraph
					graph, bool
				attach) {
						AttachToGraphOriginal(graph, attach);
						disposed = false;

						if (attach) {
								// The first attach creates the AxisSettings; later attaches reuse
								// and reattach the same objects, so their identity survives
								// reattaching.
								if (gridLeftAxis == null) {
										gridLeftAxis = new AxisSettings(graph.YAxis);
										gridRightAxis = new AxisSettings(graph.AltYAxis);
								}
								else {
										gridLeftAxis.AttachToAxis(graph.YAxis, true);
										gridRightAxis.AttachToAxis(graph.AltYAxis, true);
								}
								gridSpacing = graph.GridYSpacing;

						}
						else {
								// The restore path needs the fields filled by an earlier attach or
								// by deserialization; here the stored settings are pushed onto the
								// graph's axes.
								gridLeftAxis.AttachToAxis(graph.YAxis, false);
								gridRightAxis.AttachToAxis(graph.AltYAxis, false);
						}

						// On the attach path this writes back the value just read, so only the
						// restore path actually changes the graph's spacing.
						graph.GridYSpacing = gridSpacing;
						graph.GridYSpacingChanged += GridYSpacingChanged;
				}
				#endregion
				#region DetachFromGraph() Method
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public override void DetachFromGraph() {
								// The flag makes detaching run once; AttachToGraph clears it
								// again, so a reattached instance can detach once more.
								if (disposed)
										return;
								disposed = true;
								if (LineGraph == null)
										return;

								gridLeftAxis.DetachFromAxis();
								gridRightAxis.DetachFromAxis();

								LineGraph.GridYSpacingChanged -=
										GridYSpacingChanged;

								base.DetachFromGraph();
				}
				#endregion
				#region GridYSpacingChanged
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				void GridYSpacingChanged
					(object sender, EventArgs e)
				{
						gridSpacing = LineGraph.GridYSpacing;
				}
				#endregion
		}
}
