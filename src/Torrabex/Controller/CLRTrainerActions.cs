/*
 * Three commands built on CommandBase act on log collections: adding MIP logs, clearing a list,
 * and copying detectors from one log to the others. Each one is set up with a one-shot Init that
 * returns the instance, so it can be chained after construction, and a second call throws
 * InvalidOperationException. Each command reports availability through CanExecute, and raises
 * OnCanExecuteChanged where the state it depends on can change.
 */
using Fennoro.Log;
using Fennoro.Log.Data;
using System;
using System.Linq;
using static Config.VerbositySettings;

namespace Torrabex.Controller
{
    public class AddMipLogsCommand : CommandBase
    {

        private readonly IBackgroundController backgroundController;
        private readonly ILogsFactory logsFactory;
        public AddMipLogsCommand(IBackgroundController backgroundController, ILogsFactory logsFactory)
        {
            if (backgroundController == null || logsFactory == null)
                throw new ArgumentNullException();
            this.backgroundController = backgroundController;
            this.logsFactory = logsFactory;
        }

        private bool isInit;
        private ILogsContainer logsToAdd;
        /// <summary>
        /// Init must run before CanExecute or Execute is used, because both read logsToAdd, which
        /// stays null until then.
        /// </summary>
        public AddMipLogsCommand Init(ILogsContainer logsToAdd)
        {
            if(isInit)
                throw new InvalidOperationException();
            if (logsToAdd == null)
                throw new ArgumentNullException();
            isInit = true;
            this.logsToAdd = logsToAdd;
            // Forwarding the container's event keeps CanExecute in step with CanAddLogs without
            // any polling.
            this.logsToAdd.CanAddLogsChanged += LogsToAdd_CanAddLogsChanged;
            return this;
        }

        public override bool CanExecute => logsToAdd.CanAddLogs;
        public override string Caption => V<string>(47440);

        public override void Execute()
        {
            if (!CanExecute)
                return;
            // A null result from ShowAddLogs leaves the container unchanged.
            var logs = backgroundController.ShowAddLogs();
            if(logs != null)
                logsToAdd.AddLogs(logs);
        }

        private void LogsToAdd_CanAddLogsChanged(object sender, EventArgs e)
        {
            OnCanExecuteChanged();
        }
    }

    public class ClearListCommand : CommandBase 
    {
        private bool isInit;
        private string caption;

        public ClearListCommand Init(string name)
        {
            if (isInit)
                throw new InvalidOperationException();
            isInit = true;
            // The supplied name is placed into the localized caption template once, so the caption
            // does not change after Init.
            caption = String.Format(V<string>(47470), name);
            return this;
        }

        private IEditableLogsController logsController;
        public IEditableLogsController LogsController 
        {
            get { return logsController; }
            set
            {
                // This is true only when null-ness flips (null to a controller, or a controller to
                // null), so swapping one controller for another raises no change event.
                var changed = logsController == null != (value == null);
                logsController = value;
                if(changed)
                    OnCanExecuteChanged();
            }
        }

        public override bool CanExecute => logsController != null;

        public override string Caption => caption;

        public override void Execute()
        {
            if(CanExecute)
                logsController.Logs.Clear();
        }
    }
    public class CopyDetectorsFromCLRCommand : CommandBase
    {
        private bool isInit;
        private IDetectorChainTester detectorController;
        private IEditableLogsController logsController;
        public CopyDetectorsFromCLRCommand Init(IEditableLogsController logsController, IDetectorChainTester detectorController)
        {
            if (isInit)
                throw new InvalidOperationException();
            if (logsController == null || detectorController == null)
                throw new ArgumentNullException();
            isInit = true;
            this.logsController = logsController;
            this.detectorController = detectorController;
            return this;
        }

        /// <summary>
        /// Copying needs a MIP log list, a tester that also provides detectors, and at least two
        /// logs, so that there is a target besides the source.
        /// </summary>
        public override bool CanExecute => logsController.Logs.LogType == LogType.Mip && detectorController is IDetectorProvider && logsController.Logs.Count > 1;

        public override string Caption
        {
            get
            {
                return String.Format(V<string>(47492), detectorController.Name);
            }
        }

        public override void Execute()
        {
            if (!CanExecute)
                return;
            var mipLog = (IDetectorProvider)detectorController;
            // This snapshots the source's detectors at indices 0 to 3, so the source must hold at
            // least four entries.
            var ids = Enumerable.Range(0, 4).Select(ind => mipLog.Detectors[ind]).ToList();
            // Every other detector-providing log, excluding the source by reference, has its first
            // four slots overwritten with the snapshot, in order.
            foreach (var ld in logsController.Logs.Where(ld => ld is IDetectorProvider && ld != mipLog).Cast<IDetectorProvider>())
                for (int i = 0; i < ids.Count; i++)
                    ld.Detectors[i] = ids[i];
        }
    }
}
