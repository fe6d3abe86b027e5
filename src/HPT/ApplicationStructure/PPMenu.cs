/*
 * Menu commands that open log dialogs or the SWL data sheet form, each reporting when its enabled
 * state may have changed. DetectorDialogCommand receives a LogsDialog through Unity property
 * injection. MultiLogDetectorDialogCommand enables itself for a multi-log whose allowed value
 * types include one of four root column types. ShowLogsCommand accepts either a single log graph
 * or a Mip multi-log. ShowSwlDocumentCommand follows the simulation's document creation and then
 * the document's data point count. Each Execute checks CanExecute first and does nothing when it
 * is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fennoro.Application.Commands;
using HPT.Logs;
using HPT.UI;

namespace HPT.ApplicationStructure
{
    /// <summary>
    /// Base command to show a detectors dialog.
    /// </summary>
    public abstract class DetectorDialogCommand : MenuCommand
    {
        // Member fields.
        private LogsDialog detectorsDialog;

        [Microsoft.Practices.Unity.Dependency]
        public LogsDialog DetectorsDialog
        {
            get { return detectorsDialog; }
            set
            {
                // The dialog may be assigned only once; a second non-null assignment throws, even
                // with the same instance. Assigning null first leaves the field null, so a later
                // assignment still succeeds.
                if (detectorsDialog != null)
                    throw new InvalidOperationException(Properties.Resources.DuplicateDependentObject);
                detectorsDialog = value;
            }
        }

		// Overridden properties.
		#region MenuItem properties

		public override string Caption
		{
			get
			{
				return Properties.Resources.DetectorDialogCommand;
			}
		}

        #endregion MenuItem properties

        // Methods.
        protected DetectorDialogCommand()
        {
        }
    }

	public class MultiLogDetectorDialogCommand : DetectorDialogCommand
	{
		// Member fields.
        static readonly IList<Fennoro.Log.Data.ColumnType> MultiLogColumnTypes =
            (new List<Fennoro.Log.Data.ColumnType> { 
                Fennoro.Log.Data.ColumnType.Strm, 
                Fennoro.Log.Data.ColumnType.Stsn,
                Fennoro.Log.Data.ColumnType.Evtd,
                Fennoro.Log.Data.ColumnType.Evtt,
            }).AsReadOnly();

        // Methods.
        public MultiLogDetectorDialogCommand()
        {
        }

        #region ICommand Members

        IMultiLog multiLog;

        /// <summary>
        /// Sets the multi log.
        /// </summary>
        /// <value>The multi log.</value>
        public IMultiLog MultiLog
        {
            get { return multiLog; }
            set
            {
                // This is computed before the field changes because CanExecute reads the current
                // field. It is true when the new value's enabled state differs from the current
                // one. For example, if the command is enabled now and Filter(value) is false, it
                // yields !false = true. The event is then raised only on a real change.
                bool wasEnabled = CanExecute ? !Filter(value) : Filter(value);

                // The old logs are detached before the field is replaced, so only the current
                // multi-log's type changes re-evaluate the command.
                if (multiLog != null)
                    multiLog.Logs.AllowedValueTypesChanged -= OnLogsAllowedValueTypesChanged;

                multiLog = value;

                if (multiLog != null)
                    multiLog.Logs.AllowedValueTypesChanged += OnLogsAllowedValueTypesChanged;

                if (wasEnabled)
                    OnCanExecuteChanged();
            }
        }

        /// <summary>
        /// A change in allowed value types can change the outcome of Filter, so listeners are told
        /// to query CanExecute again.
        /// </summary>
        void OnLogsAllowedValueTypesChanged(object sender, EventArgs e)
        {
            OnCanExecuteChanged(); 
        }

        public override bool CanExecute
        {
            get 
            {
                return Filter(MultiLog);
            }
        }

        /// <summary>
        /// Filters the specified multi log.
        /// </summary>
        /// <param name="multiLog">The multi log.</param>
        /// <returns></returns>
        bool Filter(IMultiLog multiLog)
        {
            // Value types that are not IColumnTypeValue are skipped. The command is enabled as
            // soon as any remaining value's RootColumn matches Strm, Stsn, Evtd or Evtt. A null or
            // empty multi-log is disabled.
            return multiLog != null
                   && multiLog.Logs.Count > 0
                   && MultiLogColumnTypes.Any(ct => multiLog.Logs.AllowedValueTypes
                                                .Select(vt => vt as Fennoro.Log.Interfaces.IColumnTypeValue)
                                                .Where(ci => ci != null)
                                                .Any(ci => ci.RootColumn == ct)
            );
        }

        public override void Execute()
        {
            // Execute relies on DetectorsDialog having been injected before it runs. It passes the
            // whole Logs collection of the multi-log to the dialog.
            if (CanExecute)
                DetectorsDialog.Show(MultiLog.Logs);
        }

        #endregion ICommand Members
    }

    /// <summary>
    /// Command to show a logs dialog.
    /// </summary>
    public class ShowLogsCommand : MenuCommand 
    {
        readonly LogsDialog factoryShowLogsCommand;

        public ShowLogsCommand(LogsDialog show)
        {
            // The dialog is required at construction, so Execute can call it without a null check.
            if (show == null)
                throw new ArgumentNullException();
            factoryShowLogsCommand = show;
        }
        /// <summary>
        /// Sets the logs.
        /// </summary>
        /// <value>The logs.</value>
        public PaperQualitySimulation.Plotting.IPlottableLogInfo LogInfo
        {
            get { return logInfo; }
            set
            {
                // This uses the same change test as MultiLogDetectorDialogCommand, and it also
                // runs before the field is replaced. The event fires only when the enabled state
                // flips.
                bool wasEnabled = CanExecute ? !Filter(value) : Filter(value);
                logInfo = value;
                if (wasEnabled)
                    OnCanExecuteChanged();
            }
        }
        /// <summary>
        /// Gets whether the command can execute.
        /// </summary>
        public override bool CanExecute
        {
            get { return Filter(LogInfo); }
        }

        /// <summary>
        /// Filters the specified log.
        /// </summary>
        /// <param name="log">The log.</param>
        /// <returns></returns>
        bool Filter(PaperQualitySimulation.Plotting.IPlottableLogInfo log)
        {
            if (log == null)
                return false;

            // A graph wrapper qualifies only when its LogGraph is a SingleLogGraph; a null graph
            // or any other graph type disables the command.
            if (log is PaperQualitySimulation.Plotting.PlottableLogGraphInfo)
            {
                var plottableLogGraph = (log as PaperQualitySimulation.Plotting.PlottableLogGraphInfo).LogGraph;
                return plottableLogGraph != null && plottableLogGraph is SingleLogGraph;
            }

            // A multi-log wrapper qualifies only when it holds at least one log and the
            // collection's LogType is Mip. Any other IPlottableLogInfo implementation falls
            // through to false.
            if (log is PaperQualitySimulation.Plotting.PlottableMultiLogInfo)
            {
                var multiLog = (log as PaperQualitySimulation.Plotting.PlottableMultiLogInfo).MultiLog;
                return multiLog != null && multiLog.Logs.Count > 0
                       && multiLog.Logs.LogType == Fennoro.Log.Data.LogType.Mip;
            }

            return false;
        }
        /// <summary>
        /// Gets the caption of this menu.
        /// </summary>
        /// <value>The caption.</value>
        public override string Caption
        {
            get
            {
                return Properties.Resources.ShowLogsCommand;
            }
        }
        /// <summary>
        /// Called when a command is invoked.
        /// </summary>
        public override void Execute()
        {
            if (!CanExecute)
                return;

            // The branches mirror Filter, so after the CanExecute guard exactly one of them
            // matches.
            if (LogInfo is PaperQualitySimulation.Plotting.PlottableLogGraphInfo)
            {
                var logGraphInfo = LogInfo as PaperQualitySimulation.Plotting.PlottableLogGraphInfo;
                // The single graph is wrapped in a one-element array so the dialog gets the same
                // sequence shape as in the multi-log branch.
                factoryShowLogsCommand.Show(new[] { (Fennoro.Log.Interfaces.ILog)logGraphInfo.LogGraph });
                return;
            }

            if (LogInfo is PaperQualitySimulation.Plotting.PlottableMultiLogInfo)
            {
                factoryShowLogsCommand.Show((LogInfo as PaperQualitySimulation.Plotting.PlottableMultiLogInfo).MultiLog.Logs.Cast<Fennoro.Log.Interfaces.ILog>());
                return;
            }
        }

        // Member fields.
        private PaperQualitySimulation.Plotting.IPlottableLogInfo logInfo;
    }

    /// <summary>
	/// Command to show an HPT swl document.
	/// </summary>
	public class ShowSwlDocumentCommand : MenuCommand
    {
        // Member fields.
        private SwlDocSimulation m_swlDocSimulation;

        // Constructor.
        public ShowSwlDocumentCommand(SwlDocSimulation simulation)
		{
            if (simulation == null)
                throw new ArgumentNullException();
            m_swlDocSimulation = simulation;
            // Until a document exists there is nothing to count. This subscription is therefore
            // the only way the command learns it may become enabled.
            m_swlDocSimulation.HptSwlDocCreatedChanged += new EventHandler(m_swlDocSimulation_HptSwlDocCreatedChanged);
        }

        #region MenuItem Members

        public override void Execute()
        {
            if (!CanExecute)
                return;

            // Focus after Show brings the form to the front even if it was already open.
            DocSwl form = m_swlDocSimulation.HptSwlDoc.GetForm();
            form.Show();
            form.Focus();
        }

        public override bool CanExecute
        {
            // HptSwlDoc is read only after HptSwlDocCreated is true, because the && stops the
            // evaluation before the document is touched.
            get { return m_swlDocSimulation.HptSwlDocCreated && m_swlDocSimulation.HptSwlDoc.DataPointsCount > 0; }
        }

        public override string Caption
        {
            get
            {
                return Properties.Resources.ShowSwlDataSheetForm;
            }
        }

        #endregion MenuItem Members

        #region Private Members

        // Proccesses the document created changed event.
        void m_swlDocSimulation_HptSwlDocCreatedChanged(object sender, EventArgs e)
        {
            // Changes toward "not created" are ignored, so listeners are not notified when the
            // document goes away.
            if (!m_swlDocSimulation.HptSwlDocCreated)
                return;

            // Later enablement depends on count changes. An immediate notification is needed only
            // if points already exist, because the count test in CanExecute can then already pass.
            m_swlDocSimulation.HptSwlDoc.DataPointsCountChanged += new EventHandler(HptSwlDoc_DataPointsCountChanged);
            if (m_swlDocSimulation.HptSwlDoc.DataPointsCount > 0)
                OnCanExecuteChanged();
        }

        // Proccesses the data points count changed event.
        void HptSwlDoc_DataPointsCountChanged(object sender, EventArgs e)
        {
            // Any change in the point count, including a drop to zero, makes listeners re-read
            // CanExecute.
            OnCanExecuteChanged();
        }

        #endregion Private Members
    }
}
