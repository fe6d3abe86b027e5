using Fennoro.Apps.DisplayLog;
using LogModel;
using MipLogs;
using System;
using System.Collections.Generic;
using System.Linq;


namespace MipDisplayLog
{
    /// <summary>
    /// Controls the detector names of MIP logs and their presentation.
    /// </summary>
    public class MipDetectorOptionsController : LogOptionsController
    {
        #region Constructor

        private readonly MipDetectorOptionsView _view; 
        private readonly IDLAppSettings
            _settings; 
        /// <summary>
        /// Instantiates a new instance of the <see cref="MipDetectorOptionsController" /> class.
        /// </summary>
        /// <param name="view">The view instance.</param>
        /// <param name="settings">The settings instance.</param>
        /// <exception cref="System.ArgumentNullException">View.</exception>
        public MipDetectorOptionsController(MipDetectorOptionsView view, IDLAppSettings settings)
        {
            if (view == null || settings == null)
            {
                throw new System.ArgumentNullException();
            }

            _view = view;
            _settings = settings;
        }

        #endregion

        #region API

        /// <summary>
        /// Show the specified logs.
        /// </summary>
        /// <param name="logs">The logs.</param>
        public void Show(IEnumerable<LogEntry> logs)
        {
            // Set options
            if (logs.Where(x => x is MipLog).Count() == 0)
            {
                // With no MIP log the dialog never opens and neither settings nor logs change.
                return;
            }

            // Only the first MIP log supplies the names shown in the dialog; any differing names
            // in later MIP logs are replaced when the user confirms.
            if (logs.Where(x => x is MipLog).First() is MipLog)
                LoadDetectorNames(logs.Where(x => x is MipLog).First() as MipLog);

            if (!_view.Show())
            {
                // Cancelling leaves both the settings and every log unchanged.
                return;
            }

            _settings.MipDetector1 = _view.Detector1Name;

            _settings.MipDetector2 = _view.Detector2Name;

            _settings.MipDetector3 = _view.Detector3Name;

            _settings.MipDetector4 = _view.Detector4Name;

            // Non-MIP logs are skipped; every MIP log receives the same four names.
            foreach (var log in logs)
                if (log is MipLog)
                    SaveDetectorNames(log as MipLog);
        }

        #endregion

        #region Load/Save Settings Helpers 

        /// <summary>
        /// Loads the detector names of the specified log into the view.
        /// </summary>
        /// <param name="log">The log.</param>
        private void LoadDetectorNames(MipLog log)
        {
            // Index 0 maps to Detector1 through index 3 to Detector4, so the log must hold at
            // least four detector entries.
            _view.Detector1Name = log.Detectors[0];
            _view.Detector2Name = log.Detectors[1];
            _view.Detector3Name = log.Detectors[2];
            _view.Detector4Name = log.Detectors[3];
        }

        /// <summary>
        /// Writes the detector names from the view into the specified log.
        /// </summary>
        /// <param name="log">The log.</param>
        private void SaveDetectorNames(MipLog log)
        {
            // Uses the same index mapping as LoadDetectorNames and overwrites the log's entries in
            // place.
            log.Detectors[0] = _view.Detector1Name;
            log.Detectors[1] = _view.Detector2Name;
            log.Detectors[2] = _view.Detector3Name;
            log.Detectors[3] = _view.Detector4Name;
        }

        #endregion
    }
}
