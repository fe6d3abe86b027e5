/*
 * Drives one response-test panel: it binds a response test log to a control's graph and text
 * fields, keeps the compound name, concentration and flow in step between control and log, and
 * shows the selected detector column's peak height, baseline-corrected and converted to display
 * units. Two instances are paired through Initialize, each given the other controller and a
 * ResponseTestTime. Each listens for the other's LogChanged to merge savers, rebuild its detector
 * list and offer to copy data, and a Post instance also follows the other's detector selection.
 * Setting Log moves every subscription and the graph attachment from the old log to the new one.
 * Disposing the control disposes the controller.
 */
using Fennoro.Apps.DisplayLog.Graphing;
using Fennoro.Apps.DisplayLog.Log;
using Fennoro.Applications;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using Fennoro.Collection;

using System.Windows.Forms;
using Fennoro.Apps.DisplayLog.Properties;
using IController = IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK;
using IComponentController = IXDAREN.PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM;
using IResponseTestController = GARRARIX.IMipLogPresenter;
using IResponseTestControl = GARRARIX.FDNOPDFLNIBDGLMGFNMPLEGFHHNPIMGFPMFB;
using IAppSyncManager = GARRARIX.BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH;
using IResponseTestLog = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ;
using IResponseTestLogCommand = GARRARIX.MCPIPPOHHNABGKONMKIKEIGILGPAHNEMPKCB;
using IGraphLog = CALLETO.GKEGPMAAJMGLPNOJCJMBLJMBPDEOLKFHCIPJ;
using IGraphControl = MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA;
using IGraphComponent = MELTALIO.JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF;
using GraphContext = MELTALIO.IGraphContext;
using IAppView = IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD;
using Globalization = DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH;
using UnitChangedEventArgs = DRARENEX.ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC;
using IUnitConverter = DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ;
using IDetectorRegistry = DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB;
using BaseDetection = DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ;
using DetectorItem = GARRARIX.FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF;
using Latch = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN;
using IMenuCommand = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.LMEGHCAMENLCHCOIDKELIHDANCFKDGIALOJL;
using MenuCommands = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HJHBEBEKBIDCLLMIKFPBHOLKPELPJMEDKOKL;
using ICommandAction = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH;
using ICommandItem = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA;
using Strings = Fennoro.Apps.DisplayLog.Resources.Strings;

namespace Fennoro.Apps.DisplayLog.Controllers
{
	/// <summary>
	/// Serves as the graph controller, the presenter behind the response test control and the
	/// component controller for one panel, with a Pre or Post role that is fixed in Initialize.
	/// </summary>
	public class ResponseTestController: IController, IResponseTestController, IDisposable, IComponentController
	{
		#region Fields

		/// <summary>
		/// The control owns the graph, the detector list and the text fields; every visible value
		/// passes through it, and its disposal ends this controller.
		/// </summary>
		private readonly IResponseTestControl responseTestControl;
		/// <summary>
		/// Current log, or null when none is loaded; only the Log setter replaces it, so
		/// subscriptions and graph attachment stay matched.
		/// </summary>
		private IResponseTestLog responseTestLog;
		/// <summary>
		/// Set only by Initialize, so it stays null until then; PopulateDetectorList checks for
		/// null because the constructor calls it first.
		/// </summary>
		private IResponseTestController otherController;
		private ResponseTestTime logTime;

		private readonly Globalization globalization;
		private readonly IDetectorRegistry detectorRegistry;

		/// <summary>
		/// Fixed, read-only order of the detector columns the panel can offer; PopulateDetectorList
		/// keeps this order whatever order the logs report.
		/// </summary>
		private static readonly IList<ColumnType> columnsOfInterest = new List<ColumnType>
		{
			ColumnType.Det1,
			ColumnType.Det2,
			ColumnType.Det3,
			ColumnType.Det4
		}.AsReadOnly();

		/// <summary>
		/// Service lookup used at construction and again each time a context menu is built in
		/// GetGraphCommands.
		/// </summary>
		private readonly IAppServices services;
		private readonly IResponseTestRepository responseTestRepository;
		/// <summary>
		/// Saver taken from the IDataSaver service through ForController(this); it is handed to the
		/// control in Initialize.
		/// </summary>
		private readonly IDataSaver rrTestTimesSaver;
		private readonly IResponseTestLogCommand logCommand;
		private readonly IMenuCommand logMenuCommand;

		/// <summary>
		/// Guards every copy between the control's fields and the log's fields, in both directions.
		/// </summary>
		private readonly Latch logUpdateLatch;
		private readonly Latch logUpdateSuppressedLatch;

		/// <summary>
		/// Set by the first Initialize call; a second call throws InvalidOperationException.
		/// </summary>
		private bool isInitialized;
		/// <summary>
		/// Set once by Dispose(bool); the event handlers test it to do nothing afterwards.
		/// </summary>
		private bool disposed;

		#endregion

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ResponseTestController( IResponseTestControl responseTestControl, Globalization globalization, IDetectorRegistry detectorRegistry, IAppServices services, Func<Latch> latchFactory )
		{
			// latchFactory is not part of this check; it is invoked once for each latch field
			// below.
			if ( responseTestControl == null || globalization == null || detectorRegistry == null || services == null )
			{
				throw new ArgumentNullException();
			}

			this.responseTestControl = responseTestControl;
            logUpdateLatch = latchFactory();
            logUpdateSuppressedLatch = latchFactory();
			this.services = services;
            // Each GetRequiredService call here resolves a service that the rest of the class uses
            // without null checks.
            responseTestRepository = this.services.GetRequiredService<IResponseTestRepository>();
			rrTestTimesSaver = this.services.GetRequiredService<IDataSaver>().ForController( this );
			logCommand = this.services.GetRequiredService<IResponseTestLogCommand>();
			// Wraps logCommand, cast to ICommandAction, with Strings.ResponseTestLogCommandText
			// into the one menu command that GetGraphCommands puts last in every context menu.
			logMenuCommand = MenuCommands.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI( this.services.GetRequiredService<IMenuCommand>(), ( ICommandAction )logCommand, Strings.ResponseTestLogCommandText );

            // User edits in the control flow into the log through the Save handlers. Selection
            // changes are re-raised as this controller's SelectedDetectorChanged, and disposing
            // the control disposes this controller.
            this.responseTestControl.ConcentrationChanged            += SaveConcentration;
            this.responseTestControl.FlowChanged                     += SaveFlow;
            this.responseTestControl.CompoundNameChanged             += SaveCompoundName;
            this.responseTestControl.SelectedDetectorChanged         += ResponseTestControl_SelectedDetectorChanged;
            this.responseTestControl.Disposed                 		 += ResponseTestControl_Disposed;

            this.globalization = globalization;
            // A unit change only re-renders the peak text; stored baselines and peaks stay in
            // native units.
            this.globalization.UnitChanged += Globalization_UnitChanged;

            // detectorRegistry must be set before PopulateDetectorList at the end of the
            // constructor. The permission flags that follow are all set to false, AutoScale and
            // two flags of YAxisSecondaryPermissions among them, so those graph interactions start
            // switched off.
            this.detectorRegistry = detectorRegistry;

			( ( MELTALIO.IInteractiveGraph )Graph ).UserPermissions.AKFDNEBCDNCMLIDFCLNDNEFKNHADLIMFJKEL = false;
			( ( MELTALIO.IInteractiveGraph )Graph ).UserPermissions.DOGGFLJCEOMILAHLCILNLBENMJEGEEBMDDNN = false;
			( ( MELTALIO.IInteractiveGraph )Graph ).UserPermissions.JOHCEADECIHNCALPEMLFHMNMLPOOEHIIANCO = false;
			( ( MELTALIO.IInteractiveGraph )Graph ).UserPermissions.BMAJFPENMNFLOKOMODHOFEPEGDMAEHCCEIAD = false;
			( ( MELTALIO.IInteractiveGraph )Graph ).UserPermissions.PGHHLABJLCKPEBIJKAMGHMIMCEKIPCBLJAIP().BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK = false;
			( ( MELTALIO.IInteractiveGraph )Graph ).UserPermissions.FHEDNPKOOGOGNDJPJPIBLLALOPPKFNNGNFOA().BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK = false;
			( ( MELTALIO.IInteractiveGraph )Graph ).UserPermissions.PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = false;
			( ( MELTALIO.IInteractiveGraph )Graph ).UserPermissions.AutoScale = false;
			( ( MELTALIO.IInteractiveGraph )Graph ).UserPermissions.KDKPEIKKFKMMFIBJIBPGFNLOHMIBBBFOIOJA().PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = false;
			( ( MELTALIO.IInteractiveGraph )Graph ).UserPermissions.KDKPEIKKFKMMFIBJIBPGFNLOHMIBBBFOIOJA().BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK = false;
			( ( MELTALIO.IInteractiveGraph )Graph ).UserPermissions.YAxisSecondaryPermissions.PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = false;
			( ( MELTALIO.IInteractiveGraph )Graph ).UserPermissions.YAxisSecondaryPermissions.BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK = false;

			// No log and no other controller exist yet, so PopulateDetectorList fills the list
			// with all four columns of interest, titled by their registry names.
			Graph.VisibleChanged += Graph_VisibleChanged;
			PopulateDetectorList();
		}

		/// <summary>
		/// Pairs this controller with the other one and fixes its role. It may be called only once,
		/// after the constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Initialize( ResponseTestTime logTime, IAppSyncManager appSyncManager, IResponseTestController otherController )
		{
			if ( isInitialized )
				throw new InvalidOperationException();

			// Rejects integer values cast to ResponseTestTime that match no named member, e.g.
			// (ResponseTestTime)99.
			if ( !Enum.GetValues( typeof( ResponseTestTime ) ).Cast<ResponseTestTime>().Contains( logTime ) )
				throw new InvalidEnumArgumentException();

			if ( appSyncManager == null || otherController == null )
				throw new ArgumentNullException();

			// The flag is set before the remaining steps run, so if a later step throws, calling
			// again still fails with InvalidOperationException rather than retrying.
			isInitialized = true;

			Graph.Text = logTime.ToString();
			this.logTime = logTime;
			// Only the Post panel offers the copy button and only the Pre panel shows its own
			// detector list; a Post panel takes its detector from the other controller instead.
			responseTestControl.CopyButtonShown = this.logTime == ResponseTestTime.Post;
			responseTestControl.DetectorListVisible = this.logTime == ResponseTestTime.Pre;

			// GetGraphCommands is passed as a callback, so the context menu is built from the
			// current log and detector each time it opens.
			responseTestControl.InitCommands(
				responseTestRepository,
				rrTestTimesSaver,
				GetGraphCommands );

			this.otherController = otherController;
			// The other controller's log may still be null here; OtherController_LogChanged
			// repeats this merge whenever that log is replaced.
			responseTestRepository.MergeTimesSavers( this.otherController.Log );

			this.otherController.LogChanged += OtherController_LogChanged;
			if ( this.logTime == ResponseTestTime.Post )
			{
				// Only the Post controller mirrors the other's detector selection, through
				// OtherController_SelectedDetectorChanged.
				this.otherController.SelectedDetectorChanged += OtherController_SelectedDetectorChanged;
			}
			logCommand.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI( appSyncManager );
		}

		#region IController Members

		public IGraphControl Graph
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return responseTestControl.Graph;
			}
		}

		/// <summary>
		/// Explicit implementation that returns the same control graph, cast to IGraphComponent.
		/// </summary>
		IGraphComponent IController.Graph
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ( IGraphComponent )responseTestControl.Graph;
			}
		}

		/// <summary>
		/// A new StackedLineGraph holding only this panel's graph is created on every read, so
		/// callers get no shared instance.
		/// </summary>
		public IStackedLineGraphControl Graphs
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return new StackedLineGraph
				{
					( MELTALIO.IXYGraph )Graph
				};
			}
		}

		public IResponseTestLog Log
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return responseTestLog;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Re-assigning the same log does nothing, so LogChanged is not raised and the user
				// is not prompted again.
				if ( ReferenceEquals( value, responseTestLog ) )
					return;

				// The old log is detached and every handler added below is removed, so a replaced
				// log no longer updates this panel.
				if ( responseTestLog != null )
				{
					responseTestLog.DetachFromGraph();
					responseTestLog.CompoundNameChanged -= ResponseTestLogCompoundNameChanged;
					responseTestLog.ConcentrationChanged -= ResponseTestLogConcentrationChanged;
					responseTestLog.FlowChanged -= ResponseTestLogFlowChanged;
					responseTestLog.UserPeaks.DictionaryChanged -= ResponseTestLogDataChanged;
					responseTestLog.UserBaseLines.DictionaryChanged -= ResponseTestLogBaseLineChanged;
					responseTestLog.GraphDataTypeChanged -= ResponseTestLogGraphDataTypeChanged;
				}

				responseTestLog = value;

				// Runs for a null log too, so the repository re-matches its savers on every real
				// change of log.
				responseTestRepository.FindMatchingSaversByLogProperties(responseTestLog);

				logCommand.Log = responseTestLog;

				if ( responseTestLog != null )
				{
					// Builds the panel title from LogTime and the log name, using an empty name
					// when Name is null.
					responseTestControl.LogNameText = String.Format( Strings.ResponseTestLogNameTextFormat, LogTime, responseTestLog.Name ?? string.Empty );

					responseTestLog.UserBaseLines.DictionaryChanged += ResponseTestLogBaseLineChanged;
					responseTestLog.UserPeaks.DictionaryChanged += ResponseTestLogDataChanged;

					responseTestLog.GraphDataTypeChanged += ResponseTestLogGraphDataTypeChanged;

					// UpdatePeak runs before the field copy; the peak text depends only on the log
					// and the selected detector.
					UpdatePeak();
					// The initial copy into the control runs inside the latch, like every other
					// copy between control and log.
					logUpdateLatch.Execute( () =>
					{
						responseTestControl.CompoundName = responseTestLog.CompoundName;
						responseTestControl.Concentration = responseTestLog.Concentration;
						responseTestControl.Flow = responseTestLog.Flow;
					} );

					// The log's field-change events are hooked only after the control holds the
					// log's values, so the initial copy cannot reach these handlers.
					responseTestLog.CompoundNameChanged += ResponseTestLogCompoundNameChanged;
					responseTestLog.ConcentrationChanged += ResponseTestLogConcentrationChanged;
					responseTestLog.FlowChanged += ResponseTestLogFlowChanged;

					// The panel's current detector is pushed into the new log. The
					// GraphDataTypeChanged handler is already attached, so the peak text
					// refreshes.
					if ( SelectedDetector != null )
					{
						responseTestLog.GraphDataType = SelectedDetector;
					}

					( ( IGraphLog )responseTestLog ).AttachToGraph( ( MELTALIO.IXYGraph )Graph );

					// PromptToCopyOtherLog can show a modal message box, so assigning Log may
					// block until the user answers.
					PopulateDetectorList();
					PromptToCopyOtherLog();
				}

				// Hiding the graph when there is no log also raises Graph_VisibleChanged, which
				// re-raises ContentVisibleChanged.
				responseTestControl.Graph.Visible = responseTestLog != null;
				// Raised for every real change, including to null; the paired controller reacts in
				// its OtherController_LogChanged.
				OnLogChanged();
			}
		}

		public event EventHandler LogChanged;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void OnLogChanged()
		{
			// The delegate is copied to a local first, so a handler removed between the null check
			// and the call cannot leave a null reference.
			EventHandler logChanged = LogChanged;
			if ( logChanged != null )
				logChanged( this, EventArgs.Empty );
		}

		/// <summary>
		/// The value lives in the control; setting it is how a Post controller follows the other
		/// controller's selection.
		/// </summary>
		public BaseDetection SelectedDetector
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return responseTestControl.SelectedDetector;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				responseTestControl.SelectedDetector = value;
			}
		}

		public String SelectedDetectorName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return responseTestControl.SelectedDetectorName;
			}
		}

		public event EventHandler SelectedDetectorChanged;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void OnSelectedDetectorChanged()
		{
			// The log's graph data type and the peak text follow the new detector only when both a
			// log and a detector exist; the event is raised either way.
			if ( responseTestLog != null && SelectedDetector != null )
			{
				responseTestLog.GraphDataType = SelectedDetector;
				UpdatePeak();
			}

			EventHandler onSelectedDetectorChanged = SelectedDetectorChanged;
			if ( onSelectedDetectorChanged != null )
				onSelectedDetectorChanged( this, EventArgs.Empty );
		}

        public ResponseTestTime LogTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return logTime; }
        }

		/// <summary>
		/// Mirrors the graph's visibility, which the Log setter ties to whether a log is loaded.
		/// </summary>
		public bool ContentVisible
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Graph.Visible;
			}
		}

		public event EventHandler ContentVisibleChanged;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void OnContentVisibleChanged()
		{
			if ( ContentVisibleChanged != null )
				ContentVisibleChanged( this, EventArgs.Empty );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Autoscale()
		{
			Graph.AutoScale();
		}

		/// <summary>
		/// This panel never allows an orientation change and reports PrintType.Invalid, so it
		/// offers no print layout.
		/// </summary>
		public bool OrientationChangeAllowed
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return false; }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PrintType GetPrintType()
		{
			return PrintType.Invalid;
		}

		#endregion

		#region IComponentController Members

		public IAppView View
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{ return responseTestControl; }
		}

		/// <summary>
		/// The component name is always empty; the panel's visible title comes from LogNameText
		/// instead.
		/// </summary>
		public string Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{ return string.Empty; }
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// Lazy iterator that builds the context menu items. It reads SelectedDetector and
		/// responseTestLog without null checks, so both must be set when the menu is built. Counts:
		/// a click on a line with a baseline gives 5 items, one without a baseline gives 3, and any
		/// other context without a baseline gives 2.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IEnumerable<ICommandItem> GetGraphCommands( GraphContext context )
		{
			ColumnType columnType = SelectedDetector.ColumnType;

			if ( context.Type == GraphContextType.GraphLine )
			{
				// The clicked Y comes in display units and is converted to native units, because
				// baselines and peaks are stored native and UpdatePeak converts back for display.
				IUnitConverter converter = UnitConverterFactory.Create( SelectedDetector.GetConverter(), responseTestLog.LogTypeGeneral, globalization );
				PointF point = ( PointF )context.GetPrimaryValue();
				point.Y = ( float )converter.ConvertToNative( point.Y );

				// A baseline command is always offered at the clicked height; a peak command is
				// offered only once the selected column has a baseline.
				yield return services.GetRequiredService<IBaseLineCommandFactory>().Create( this, point.Y );

				if ( responseTestLog.UserBaseLines.ContainsKey( columnType ) )
				{
					yield return services.GetRequiredService<IPeakCommandFactory>().Create( this, point );
				}
			}

			// Removing a baseline is offered in every context type, as long as the selected column
			// has one.
			if ( responseTestLog.UserBaseLines.ContainsKey( columnType ) )
			{
				yield return services.GetRequiredService<IRemoveBaseLineCommandFactory>().Create( this );
			}

			// A fresh command for this specific log is created on every call, titled with the
			// log's name.
			yield return MenuCommands.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(
				services.GetRequiredService<IMenuCommand>(),
				( ICommandAction )services.GetRequiredService<ILogCommandFactory>().Create( responseTestLog ),
				String.Format( Strings.ResponseTestLogCommandFormat, responseTestLog.Name ) );

			yield return logMenuCommand;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OtherController_LogChanged( object sender, EventArgs e )
		{
            // This class never unsubscribes from the control or the other
            // controller, so these handlers can still run after Dispose. The flag turns them into
            // no-ops.
            if ( disposed )
                return;

			// A new log on the other side can change the union of columns and whether copying
			// makes sense, so both are recomputed.
			responseTestRepository.MergeTimesSavers( otherController.Log );
			PopulateDetectorList();
			PromptToCopyOtherLog();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResponseTestLogGraphDataTypeChanged( object sender, EventArgs e )
		{
            if ( disposed )
                return;

			// A change of the log's graph data type switches which column's peak is shown.
			UpdatePeak();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SaveCompoundName( object sender, EventArgs e )
		{
            if ( disposed || responseTestLog == null )
                return;

            // The control-to-log copies run only if the latch lets them; the log-to-control
            // handlers below go through the same latch, which decides whether a change raised
            // during one copy starts the reverse copy.
            logUpdateLatch.ExecuteUnlessLatched( () => logUpdateLatch.Execute( () => responseTestLog.CompoundName = responseTestControl.CompoundName ) );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SaveFlow( object sender, EventArgs e )
		{
            if ( disposed || responseTestLog == null )
                return;

            logUpdateLatch.ExecuteUnlessLatched( () => logUpdateLatch.Execute( () => responseTestLog.Flow = responseTestControl.Flow ) );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SaveConcentration( object sender, EventArgs e )
		{
            if ( disposed || responseTestLog == null )
                return;

            logUpdateLatch.ExecuteUnlessLatched( () => logUpdateLatch.Execute( () => responseTestLog.Concentration = responseTestControl.Concentration ) );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResponseTestLogCompoundNameChanged( object sender, EventArgs e )
		{
            if ( disposed )
                return;

            // Copies the log's new value into the control, guarded by the same latch as the Save
            // handlers.
            logUpdateLatch.ExecuteUnlessLatched( () => logUpdateLatch.Execute( () => responseTestControl.CompoundName = responseTestLog.CompoundName ) );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResponseTestLogConcentrationChanged( object sender, EventArgs e )
		{
            if ( disposed )
                return;

            logUpdateLatch.ExecuteUnlessLatched( () => logUpdateLatch.Execute( () => responseTestControl.Concentration = responseTestLog.Concentration ) );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResponseTestLogFlowChanged( object sender, EventArgs e )
		{
            if ( disposed )
                return;

            logUpdateLatch.ExecuteUnlessLatched( () => logUpdateLatch.Execute( () => responseTestControl.Flow = responseTestLog.Flow ) );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResponseTestLogDataChanged( object sender, DictionaryChangedEventArgs<ColumnType, PointF> e )
		{
            if ( disposed )
                return;

			// A change to a user peak refreshes the text only if it touches the selected column or
			// clears the dictionary.
			UpdatePeakIfAffected( e.Key, e.Action );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResponseTestLogBaseLineChanged( object sender, DictionaryChangedEventArgs<ColumnType, float> e )
		{
            if ( disposed )
                return;

			// Baseline changes go through the same filter because the shown height is the peak
			// minus the baseline.
			UpdatePeakIfAffected( e.Key, e.Action );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdatePeakIfAffected( ColumnType columnType, DictionaryChangedAction action )
		{
            // Example: with Det1 selected, adding a Det2 baseline leaves the text alone, while a
            // Clear on either dictionary always refreshes it, because a Clear removes every key.
            if ( ( SelectedDetector != null && columnType == SelectedDetector.ColumnType )
				|| action == DictionaryChangedAction.Clear )
			{
				UpdatePeak();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void PromptToCopyOtherLog()
		{
			if ( responseTestLog == null
				|| otherController.Log == null
				|| !LogIsEmpty( responseTestLog )
				|| LogIsEmpty( otherController.Log ) )
			{
				return;
			}

			// The message names this panel's role, Post or Pre, through the resource strings.
			var result = MessageBox.Show( String.Format( Strings.responseTestControllerLoadResponseTest, ( LogTime == ResponseTestTime.Post ) ? Strings.PostLog : Strings.PreLog ), Strings.responseTestControllerAutoSaveTest, MessageBoxButtons.YesNo, MessageBoxIcon.Question );
			if ( DialogResult.Yes == result )
			{
				responseTestRepository.Execute();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool LogIsEmpty( IResponseTestLog log )
		{
			// A log counts as empty only when all three text fields are null or empty; Flow "1.0"
			// alone makes it non-empty.
			return
				string.IsNullOrEmpty( log.Flow )
				&& string.IsNullOrEmpty( log.Concentration )
				&& string.IsNullOrEmpty( log.CompoundName );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void PopulateDetectorList()
		{
			IResponseTestLog otherLog = otherController == null ? null : otherController.Log;

			// With no log on either side, every column of interest is listed under its registry
			// name.
			if ( responseTestLog == null && otherLog == null )
			{
				responseTestControl.Detectors = columnsOfInterest
					.Select( ct => detectorRegistry.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ct] )
					.Select( ci => new DetectorItem( ci, ci.Name ) );
				return;
			}

			IEnumerable<ColumnType> columns = responseTestLog != null
				? responseTestLog.LogTypeSpecific.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP()
				: Enumerable.Empty<ColumnType>();

			if ( otherLog != null )
			{
				columns = columns.Concat( otherLog.LogTypeSpecific.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP() );
			}

			// Distinct removes the columns both logs share before the filter below.
			List<ColumnType> availableCols = columns.Distinct().ToList();

			// Titles come from the first non-null log, preferring the other log for a Post panel
			// and this log otherwise; at least one log is non-null past the early return.
			List<IResponseTestLog> logs = LogTime != ResponseTestTime.Pre
				? new List<IResponseTestLog> { otherLog, responseTestLog }
				: new List<IResponseTestLog> { responseTestLog, otherLog };

			IResponseTestLog firstLog = logs.FirstOrDefault( l => l != null );

			// The assigned sequence is a deferred LINQ query, so availableCols, firstLog and the
			// registry are read whenever the control enumerates it.
			responseTestControl.Detectors = columnsOfInterest
				.Where( ct => availableCols.Contains( ct ) )
				.Select( ct => detectorRegistry.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ct] )
				.Select( ci => new DetectorItem( ci, firstLog.GetValueTypeTitle( ci ) ) );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdatePeak()
		{
			// Shows NoPeakText when no detector is selected, no log is loaded, or the log's Peaks
			// has no entry for the selected column.
			if ( SelectedDetector == null
				|| responseTestLog == null
				|| !responseTestLog.Peaks.ContainsKey( responseTestControl.SelectedDetector.ColumnType ) )
			{
				responseTestControl.PeakText = Strings.NoPeakText;
				return;
			}

			ColumnType columnType = SelectedDetector.ColumnType;
			// Example: peak Y 12.5 with baseline 2.5 gives a native height of 10.0. It is
			// converted to display units and prefixed with BaseLineCorrectedText; with no
			// baseline, 12.5 is converted and the prefix is empty.
			PointF peak = responseTestLog.UserPeaks[columnType];
			float height = peak.Y;

			if ( responseTestLog.UserBaseLines.ContainsKey( columnType ) )
			{
				height -= responseTestLog.UserBaseLines[columnType];
			}

			// The converter depends on the detector, the log's general type and the current unit
			// settings, so Globalization_UnitChanged calls back into this method.
			height = ( float )UnitConverterFactory.Create( SelectedDetector.GetConverter(), responseTestLog.LogTypeGeneral, globalization ).ConvertFromNative( height );

			responseTestControl.PeakText = String.Format(
				Strings.PeakTextFormat,
				responseTestLog.UserBaseLines.ContainsKey( columnType ) ? Strings.BaseLineCorrectedText : "",
				height );
		}

		#endregion Helper Methods

		#region IDisposable Members

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			// Explicit disposal; the control's Disposed event also leads here.
			Dispose( true );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		~ResponseTestController()
		{
			// The finalizer path only marks the object disposed; it touches no other objects.
			Dispose( false );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void Dispose( bool disposing )
		{
			if ( disposed )
				return;

			// Only an explicit Dispose detaches the log from the graph, unhooks the unit event and
			// disposes the control.
			if ( disposing )
			{
				if ( responseTestLog != null )
				{
					responseTestLog.DetachFromGraph();
				}

				globalization.UnitChanged -= Globalization_UnitChanged;
				responseTestControl.Dispose();
			}
			disposed = true;

			if ( disposing )
			{
				// Explicit disposal has already done the cleanup, so the finalizer is skipped.
				GC.SuppressFinalize( this );
			}
		}

		#endregion

		#region Event Handlers

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResponseTestControl_SelectedDetectorChanged( object sender, EventArgs e )
		{
			OnSelectedDetectorChanged();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResponseTestControl_Disposed( object sender, EventArgs e )
		{
			Dispose();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Globalization_UnitChanged( object sender, UnitChangedEventArgs e )
		{
			// Re-converts the current peak height into the newly selected unit.
			UpdatePeak();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Graph_VisibleChanged( object sender, EventArgs e )
		{
			OnContentVisibleChanged();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OtherController_SelectedDetectorChanged( object sender, EventArgs e )
		{
			// Runs only on a Post controller. Setting SelectedDetector goes through the control,
			// which drives this panel's own selection handling.
			SelectedDetector = otherController.SelectedDetector;
		}

		#endregion
	}
}
