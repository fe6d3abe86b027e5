/*
 * Opens the log-data exporter for either a log graph or its secondary log. The exporter and the
 * value-type table come at construction. The one-shot HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI picks
 * primary or secondary. LogGraph is then assigned whenever the shown log changes. For the primary
 * log, the command passes the value types named by the graph layout's series keys so they start
 * selected; for the secondary log it passes none.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVDENIA
{
    /// <summary>
    /// File > Export log data, built twice: for the shown log (false) and for its secondary log
    /// (true). The value types of the shown graph layout are preselected.
    /// </summary>
    public class KBJKKLIGKMCCFICHDLKHDPLGOFBIGPMGAFPM : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private readonly NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.PGBJJMDEGOEOKCGPKKOOKEBFFCEFGLOIDAIJ exporter;
        private readonly DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypes;
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH logGraph;
        private bool secondary;
        /// <summary>
        /// A separate flag is needed because false is a valid choice for secondary and cannot mark
        /// the call as done.
        /// </summary>
        private bool initialized;

        public KBJKKLIGKMCCFICHDLKHDPLGOFBIGPMGAFPM(NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.PGBJJMDEGOEOKCGPKKOOKEBFFCEFGLOIDAIJ exporter, DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypes)
        {
            if (exporter == null || valueTypes == null)
            {
                throw new ArgumentNullException();
            }
            this.exporter = exporter;
            this.valueTypes = valueTypes;
        }

        public KBJKKLIGKMCCFICHDLKHDPLGOFBIGPMGAFPM HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(bool secondaryLog)
        {
            if (initialized)
            {
                throw new InvalidOperationException();
            }
            initialized = true;
            secondary = secondaryLog;
            return this;
        }

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH LogGraph
        {
            get { return logGraph; }
            set
            {
                // Assigning the same instance returns early, so the handler is not added twice and
                // no notice is raised.
                if (ReferenceEquals(logGraph, value))
                {
                    return;
                }
                // The handler is moved from the old graph to the new one, so only the current
                // graph can trigger notices.
                if (logGraph != null)
                {
                    logGraph.SecondaryLogChanged -= HandleSecondaryLogChanged;
                }
                logGraph = value;
                if (logGraph != null)
                {
                    logGraph.SecondaryLogChanged += HandleSecondaryLogChanged;
                }
                OnCanExecuteChanged();
            }
        }

        private DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG Item
        {
            // The primary variant uses the graph itself. The secondary variant is null, and so
            // disabled, while the graph has no secondary log.
            get { return logGraph == null ? null : secondary ? logGraph.SecondaryLog : logGraph; }
        }

        public override string Caption
        {
            get { return secondary ? "Export Secondary Log Data..." : "Export Log Data..."; }
        }

        public override bool CanExecute
        {
            get { return Item != null; }
        }

        public override void Execute()
        {
            DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG item = Item;
            if (item == null)
            {
                return;
            }
            // Example: two layout graphs with keys (A, B) and (A, empty) give A, B, A. The empty
            // key is dropped, each key is looked up, keys with no value type are dropped, and
            // Distinct leaves the types for A and B. A null layout gives an empty selection.
            IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> shown = secondary || logGraph.GraphLayout == null
                ? Enumerable.Empty<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>()
                : logGraph.GraphLayout.SelectMany(g => new[] { g.PriSeriesTypeKey, g.AltSeriesTypeKey })
                    .Where(k => !string.IsNullOrEmpty(k)).Select(k => valueTypes.GetValueTypeByKey(k)).Where(t => t != null).Distinct().ToList();
            exporter.Show(item, shown);
        }

        private void HandleSecondaryLogChanged(object sender, EventArgs e)
        {
            // Only the secondary variant's enabled state depends on SecondaryLog, so the primary
            // variant ignores the event.
            if (secondary)
            {
                OnCanExecuteChanged();
            }
        }
    }
}
