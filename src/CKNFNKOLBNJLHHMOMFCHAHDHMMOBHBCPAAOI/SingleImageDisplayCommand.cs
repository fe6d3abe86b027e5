/*
 * A menu command that switches a stacked log graph to single-image display and redraws it.
 * Initialize must be called once, with a non-null graph and context, before Execute or CanExecute,
 * because both read the stored graph; a second call throws InvalidOperationException. CanExecute
 * enables the command only for OipHpt, OpticalEC and Oip logs.
 */
using System;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
	public class SingleImageDisplayCommand: MenuCommandBase
	{
		
		private bool initialized;
		
		private Fennoro.Log.Graph.ILogStackedGraph graph;
		
		private DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD context;
		
		private MELTALIO.IGraphContext source;
		
		public SingleImageDisplayCommand Initialize(Fennoro.Log.Graph.ILogStackedGraph graph, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD context, MELTALIO.IGraphContext source)
		{
			if (context == null)
			{
				throw new System.ArgumentNullException();
			}
			InitializeCore(graph, context);
			this.source = source;
			return this;
		}
		
		protected void InitializeCore(Fennoro.Log.Graph.ILogStackedGraph graph, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD context)
		{
			if (graph == null)
			{
				throw new System.ArgumentNullException();
			}
			// When a context is given, the named check on the context and the graph must pass, or
			// ArgumentException is thrown.
			if (context != null && !DRARENEX.ODPFECJPCDDFOGKHFPABFDGFAKEODOLFFKBG.CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF(context, (DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)graph))
			{
				throw new System.ArgumentException();
			}
			// This check comes after the argument checks, so a call that fails on its arguments
			// leaves the command uninitialized and it can be called again.
			if (initialized)
			{
				throw new System.InvalidOperationException();
			}
			initialized = true;
			this.graph = graph;
			this.context = context;
		}
		
		public override string Caption
		{
			get
			{
				return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83672);
			}
		}
		
		public override void Execute()
		{
			graph.InitSingleImageDisplay();
			// Invalidate asks the graph control to repaint, so the new display is drawn.
			graph.Graph.Invalidate();
		}
		
		public override bool CanExecute
		{
			get
			{
				if (graph.LogType == Fennoro.Log.Data.LogType.OipHpt || graph.LogType == Fennoro.Log.Data.LogType.OpticalEC || graph.LogType == Fennoro.Log.Data.LogType.Oip)
				{
					// Returns false once any column already uses the single-image display, so the
					// command is not offered a second time.
					return !System.Linq.Enumerable.Any(graph.Graph, (System.Func<MELTALIO.IXYGraph, bool>)(column => column.DisplayType == Fennoro.Log.Data.ColumnDisplayType.OipSingleImageDisplay));
				}
				return false;
			}
		}
	}
}
