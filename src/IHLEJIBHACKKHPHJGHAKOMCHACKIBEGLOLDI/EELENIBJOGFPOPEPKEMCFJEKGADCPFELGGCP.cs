/*
 * Wraps one log and an inner stacked graph built by a supplied factory, exposing the log's header
 * values and the graph's operations through a single object. The constructor only stores its
 * collaborators; InitBaseLog does the real setup: it loads custom data from the log's file, builds
 * and binds the inner graph, subscribes to its layout event, and registers one value type per
 * custom column. Almost every other member first checks the disposed flag, then forwards to the
 * inner graph or the log. InitBaseLog must run before the forwarding members are used, because
 * until then the log and graph fields are null and those members fail with NullReferenceException.
 * Dispose unsubscribes from the inner graph and then marks the object disposed.
 */
using MELTALIO;
using DRARENEX;
using CALLETO;
using Fennoro.Apps.DisplayLog.CustomDataSetMaker;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using Fennoro.Log.Data.CustomDataSets;
using Fennoro.Log.Graph;
using Microsoft.Practices.Unity;
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
	/// <summary>
	/// Holds no graph logic of its own; its state is the log, the inner graph, the settings store,
	/// the value-type registry, the container and the disposed flag.
	/// </summary>
	public class EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP : DIFLHHPGNIHFAHIOGPIIJKMEPLILMEANGHHM, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, ILogStackedGraph, FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH, NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, IDisposable, INotifyPropertyChanged, LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB, JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP
	{
		/// <summary>
		/// Only the factory and the settings are checked here. The value types and the container
		/// are stored unchecked, and ReloadCustomData dereferences both as soon as the log has at
		/// least one custom column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP(Func<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, ILogStackedGraph> logGraphFactory, ISingleLogStackedGraphSettings graphSettings, DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypes, IUnityContainer container)
		{
			IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			if (logGraphFactory == null || graphSettings == null)
			{
				throw new ArgumentNullException();
			}
			this.logGraphFactory = logGraphFactory;
			this.graphSettings = graphSettings;
			this.valueTypes = valueTypes;
			this.container = container;
		}

		/// <summary>
		/// Returns the raw field without the disposed check the public members use, and is null
		/// until InitBaseLog has run.
		/// </summary>
		protected ILogStackedGraph LogStackedGraph
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.logStackedGraph;
			}
		}

		/// <summary>
		/// Order matters: the log gets its custom data before InitBaseLogCore is called. The log
		/// field is assigned only after that call, so the wrapper's own AdditionalData still reads
		/// the previous log (null on a first call) while InitBaseLogCore runs. The cast passed to
		/// the factory throws InvalidCastException if the log does not implement that interface.
		/// Returns this so the call can be chained after construction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP InitBaseLog(NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log)
		{
			// Any custom data the log already held is replaced by what is read from its own file
			// path.
			log.AdditionalData = CustomDataObject.FromFile(log.FilePath);
			this.InitBaseLogCore(log);
			this.log = log;
			this.logStackedGraph = this.logGraphFactory((KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG)log);
			// The inner graph is bound as the module this wrapper forwards to, and autoscale is switched on before the layout handler is
			// attached, so this setup raises nothing through GraphLayoutChanged.
			this.ILAMLJFDHFKLPMJBCCNDKLIFKDOEGCLDGMBD(this.logStackedGraph);
			this.logStackedGraph.AutoscaleWholeGraphOnAddOrChange = true;
			this.logStackedGraph.GraphLayoutChanged += this.OnGraphLayoutChanged;
			// Has to come after the log field is set, because ReloadCustomData reads the columns
			// through AdditionalData, which goes through this.log.
			this.ReloadCustomData();
			return this;
		}

		/// <summary>
		/// Builds one value type per custom column from a container-resolved template plus the
		/// column's title and units, and hands each to the registry; three columns mean three
		/// calls. A null data object or null column map becomes an empty dictionary, so nothing is
		/// registered. Nothing here removes types handed over by an earlier call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReloadCustomData()
		{
			foreach (KeyValuePair<string, CustomColumnObject> keyValuePair in this.AdditionalData?.CustomColumns ?? new Dictionary<string, CustomColumnObject>())
			{
				CustomValueType value = new CustomValueType(this.container.Resolve<CustomValueType>(Array.Empty<ResolverOverride>()), keyValuePair.Value.Title, keyValuePair.Value.Units);
				this.valueTypes.CLGEGEKKHKADPMGJECJMMPJEKEHLCCFIECGA(value);
			}
		}

		/// <summary>
		/// The "is" test is false for a null axis, so only an alternate X axis of that exact type
		/// is hidden. Going through Graph means this throws ObjectDisposedException once disposed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnGraphChanged(object sender, EventArgs e)
		{
			if (this.Graph.AltXAxis is JELLFMEANJOKMAHALEJDDNECKMLHIOPDELPO)
			{
				this.Graph.AltXAxis.Visible = false;
			}
			base.OnGraphChanged(sender, e);
		}

		/// <summary>
		/// Reads and writes go straight to the log, without a disposed check. With no log the
		/// getter yields null and the setter silently does nothing.
		/// </summary>
		public MEFNLJEGIJIBPICMBMHPDJHPINCGOGOPNJJG AdditionalData
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.log?.AdditionalData;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (this.log == null)
				{
					return;
				}
				this.log.AdditionalData = value;
				// Re-registration runs before the inner graph is asked to reload its custom types,
				// so that reload follows the updated registry.
				this.ReloadCustomData();
				this.logStackedGraph.ReloadCustomTypes();
			}
		}

		/// <summary>
		/// Import and Export pass straight to the settings store, with no disposed check and no
		/// dependence on InitBaseLog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ImportDefaultGraphSettings()
		{
			this.graphSettings.Import();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportDefaultGraphSettings()
		{
			this.graphSettings.Export();
		}

		/// <summary>
		/// Stores the current layout and plot styles as the single-log defaults for this log's
		/// type. The layout is read through the checked GraphLayout getter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSLDefaultGraphs()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58598));
			}
			this.graphSettings.SetDefaultGraphs(this.LogType, this.GraphLayout, GraphView.SingleLog);
			this.graphSettings.SetDefaultPlotStyles(this.LogType, this.PlotStyles, GraphView.SingleLog);
		}

		public IEnumerable<DefaultGraphInfo> GraphLayout
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58618));
				}
				return this.logStackedGraph.GraphLayout;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58638));
				}
				this.logStackedGraph.GraphLayout = value;
			}
		}

		/// <summary>
		/// Re-raised from the inner graph's event, which InitBaseLog subscribes and Dispose
		/// unsubscribes.
		/// </summary>
		public event EventHandler GraphLayoutChanged;

		/// <summary>
		/// Passes on the inner graph's sender instead of this wrapper. The null test skips the
		/// raise when nobody has subscribed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnGraphLayoutChanged(object sender, EventArgs e)
		{
			if (this.GraphLayoutChanged != null)
			{
				this.GraphLayoutChanged(sender, e);
			}
		}

		/// <summary>
		/// The position, date and info members below throw ObjectDisposedException after disposal
		/// and otherwise read the log directly.
		/// </summary>
		public double Longitude
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58658));
				}
				return this.log.Longitude;
			}
		}

		public double Latitude
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58678));
				}
				return this.log.Latitude;
			}
		}

		public DateTime Date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58698));
				}
				return this.log.Date;
			}
		}

		public string InfText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58718));
				}
				return this.log.InfText;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetFormattedLatLong()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58738));
			}
			return this.log.GetFormattedLatLong();
		}

		/// <summary>
		/// Company through Location have no disposed check; they read the log's current values even
		/// after disposal and throw NullReferenceException before InitBaseLog.
		/// </summary>
		public string Company
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.log.Company;
			}
		}

		public string Operator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.log.Operator;
			}
		}

		public string ProjectID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.log.ProjectID;
			}
		}

		public string Client
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.log.Client;
			}
		}

		public string Version
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.log.Version;
			}
		}

		public string Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.log.Location;
			}
		}

		public bool IsDisposed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.disposed;
			}
		}

		/// <summary>
		/// Forwarded without a disposed check, like PlotStyles.
		/// </summary>
		public Regex MinMaxRegex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.logStackedGraph.MinMaxRegex;
			}
		}

		/// <summary>
		/// The flag is passed through unchanged; this wrapper gives it no meaning of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddGraph(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD graphType, bool flag)
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58758));
			}
			this.logStackedGraph.AddGraph(graphType, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddGraph(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD primaryType, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD alternateType, bool flag)
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58778));
			}
			this.logStackedGraph.AddGraph(primaryType, alternateType, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitSingleImageDisplay()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58798));
			}
			this.logStackedGraph.InitSingleImageDisplay();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMultiImageDisplay()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58818));
			}
			this.logStackedGraph.AddMultiImageDisplay();
		}

		/// <summary>
		/// The index is not range-checked here. Whatever the inner graph does with an out-of-range
		/// value is what the caller sees.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetGraphType(int index, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD graphType)
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58838));
			}
			this.logStackedGraph.SetGraphType(index, graphType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetGraphTypes(int index, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD primaryType, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD alternateType)
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58858));
			}
			this.logStackedGraph.SetGraphTypes(index, primaryType, alternateType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD GetGraphPrimaryType(int index)
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58878));
			}
			return this.logStackedGraph.GetGraphPrimaryType(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD GetGraphAlternateType(int index)
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58898));
			}
			return this.logStackedGraph.GetGraphAlternateType(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReloadCustomTypes()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58918));
			}
			this.logStackedGraph.ReloadCustomTypes();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReloadVelocityData()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58938));
			}
			this.logStackedGraph.ReloadVelocityData();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ForceUpdate()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58958));
			}
			this.logStackedGraph.ForceUpdate();
		}

		public bool AutoscaleWholeGraphOnAddOrChange
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58978));
				}
				return this.logStackedGraph.AutoscaleWholeGraphOnAddOrChange;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(58998));
				}
				this.logStackedGraph.AutoscaleWholeGraphOnAddOrChange = value;
			}
		}

		public bool XAxesFreezeAllowed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(59018));
				}
				return this.logStackedGraph.XAxesFreezeAllowed;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(59038));
				}
				this.logStackedGraph.XAxesFreezeAllowed = value;
			}
		}

		public bool YAxesFreezeAllowed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(59058));
				}
				return this.logStackedGraph.YAxesFreezeAllowed;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(59078));
				}
				this.logStackedGraph.YAxesFreezeAllowed = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AttachToGraph(IStackedLineGraph graph)
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(59098));
			}
			((LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB)this.logStackedGraph).AttachToGraph(graph);
		}

		public IStackedLineGraph Graph
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(59118));
				}
				return this.logStackedGraph.Graph;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetAxesFreeze()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(59138));
			}
			this.logStackedGraph.ResetAxesFreeze();
		}

		/// <summary>
		/// The null test covers disposal before InitBaseLog. Removing the handler stops the inner
		/// graph's layout event from reaching this wrapper. The flag is set only after base.Dispose
		/// returns, so checked members still work while the base class disposes and throw
		/// ObjectDisposedException afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (this.logStackedGraph != null)
			{
				this.logStackedGraph.GraphLayoutChanged -= this.OnGraphLayoutChanged;
			}
			base.Dispose(disposing);
			this.disposed = true;
		}

		/// <summary>
		/// Empty virtual hook: arrow keys have no effect unless a subclass overrides this or
		/// ArrowReleased.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ArrowPressed(Keys key)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ArrowReleased(Keys key)
		{
		}

		public AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, IGraphPlotStyle> PlotStyles
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.logStackedGraph.PlotStyles;
			}
		}

		/// <summary>
		/// Set only by InitBaseLog; null before that call.
		/// </summary>
		private NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log;

		/// <summary>
		/// Called once per InitBaseLog call to build the inner graph for that log.
		/// </summary>
		private readonly Func<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, ILogStackedGraph> logGraphFactory;

		/// <summary>
		/// Replaced each time InitBaseLog runs; every forwarding member below acts on it.
		/// </summary>
		private ILogStackedGraph logStackedGraph;

		private readonly ISingleLogStackedGraphSettings graphSettings;

		/// <summary>
		/// Receives the custom value types produced by ReloadCustomData.
		/// </summary>
		private DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypes;

		private IUnityContainer container;

		/// <summary>
		/// Set at the end of Dispose and tested by the guarded members before they forward.
		/// </summary>
		private bool disposed;
	}
}
