/*
 * Keeps the shown log graph of the single-log presenter and everything that follows it. The
 * LogGraph setter raises LogGraphChanged when the object changes. The attach and detach handlers
 * draw a graph into Graph and point the two add-to helpers set by Initialize at it or away from
 * it. The graph-line handlers give a band highlight permissions while it shows a line tagged with
 * the highlighted value type, and remember its own permissions so they can be put back. Dispose
 * unhooks the view and clears LogGraph.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
	/// <summary>
	/// The single-log presenter's members after its constructor: the displayed log graph, the
	/// per-log view commands, printing, arrow keys, elevation and the highlighted value type.
	/// </summary>
	public partial class DPDOMDBLHCCGGFMKGPMAAIDMILDLMOJAGGCP
	{
		/// <summary>
		/// A band is a key exactly while it carries the highlight permissions; the value is the
		/// permissions it had before.
		/// </summary>
		private readonly Dictionary<MELTALIO.IInteractiveGraph, MELTALIO.OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO> _permissionsBeforeHighlight = new Dictionary<MELTALIO.IInteractiveGraph, MELTALIO.OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO>();

		public event EventHandler LogGraphChanged;

		public event EventHandler PrintAllowedChanged;

		public event EventHandler ElevationButtonClicked;

		public event EventHandler ElevationModeChanged;

		/// <summary>
		/// The two helpers that add the shown log to the overlay and to the cross-section; they
		/// join the view commands and follow LogGraph from here on.
		/// </summary>
		public OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK Initialize(EVDENIA.NJKIDMECGBPKEMLMADNMGJKPIICOAHECECDL addToOverlay, EVDENIA.NJKIDMECGBPKEMLMADNMGJKPIICOAHECECDL addToCrossSection) {
			// Initialize runs once, and a second call throws. The flag is set only after the null
			// check, so a call that failed on a null argument can be repeated.
			if (_initialized) {
				throw new InvalidOperationException();
			}
			if (addToOverlay == null || addToCrossSection == null) {
				throw new ArgumentNullException();
			}
			_initialized = true;
			_firstSource = addToOverlay;
			_secondSource = addToCrossSection;
			// The helpers get the current graph here, because OnLogGraphAttached only updates
			// helpers that are already set.
			_firstSource.Log = _logGraph;
			_secondSource.Log = _logGraph;
			return this;
		}

		public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH LogGraph {
			get { return _logGraph; }
			set {
				// This is a reference comparison; assigning the same graph raises nothing.
				if (ReferenceEquals(value, _logGraph)) {
					return;
				}
				_logGraph = value;
				OnLogGraphChanged();
			}
		}

		protected virtual void OnLogGraphChanged() {
			if (LogGraphChanged != null) {
				LogGraphChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The per-log commands the view lists while a log is shown.
		/// </summary>
		private IEnumerable<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO> ViewCommands {
			get {
				// The array is built anew on every read; commands that were not created are
				// dropped, and the rest keep their order.
				return new CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO[] {
					(CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO)_logInfoCommand,
					(CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO)_fileLogCommand,
					(CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO)_timInfoCommand,
					(CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO)_alternateLogCommand,
					(CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO)_dissipationCommand,
					(CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO)_auxiliaryCommand,
					_firstGraphCommand,
					_secondGraphCommand
				}.Where(c => c != null).ToList();
			}
		}

		public override string Name {
			get { return KOCFGJLHGCFBKAFOGMCONCCOKOCKPJLODAGO.DisplayLogResources.SingleLog; }
		}

		public Fennoro.Apps.DisplayLog.PrintType PrintType {
			get { return Fennoro.Apps.DisplayLog.PrintType.SingleLog; }
		}

		/// <summary>
		/// True while a log graph is shown.
		/// </summary>
		public bool PrintAllowed {
			get { return _printAllowed.Value; }
		}

		private void AttachPrintAllowed(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> printAllowed) {
			printAllowed.ValueChanged += (s, e) => OnPrintAllowedChanged();
		}

		protected virtual void OnPrintAllowedChanged() {
			if (PrintAllowedChanged != null) {
				PrintAllowedChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Reloads the log's custom data from its file and redraws the graph.
		/// </summary>
		public override void UpdateLogData() {
			if (_logGraph == null) {
				return;
			}
			// If FromFile throws, the assignment never happens and the old data stays; the reload
			// and redraw are skipped too.
			_logGraph.AdditionalData = Fennoro.Apps.DisplayLog.CustomDataSetMaker.CustomDataObject.FromFile(_logGraph.FilePath);
			_logGraph.ReloadCustomTypes();
			_logGraph.ForceUpdate();
		}

		/// <summary>
		/// Returns false when no graph is shown, telling the caller the key was not handled.
		/// </summary>
		private bool OnArrowPressed(Keys key) {
			if (_logGraph == null) {
				return false;
			}
			_logGraph.ArrowPressed(key);
			return true;
		}

		private bool OnArrowReleased(Keys key) {
			if (_logGraph == null) {
				return false;
			}
			_logGraph.ArrowReleased(key);
			return true;
		}

		/// <summary>
		/// The new log graph draws into this presenter's graph; the add-to helpers follow it.
		/// </summary>
		private void OnLogGraphAttached(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH logGraph) {
			if (logGraph == null) {
				return;
			}
			logGraph.AttachToGraph(Graph);
			if (_firstSource != null) {
				_firstSource.Log = logGraph;
			}
			if (_secondSource != null) {
				_secondSource.Log = logGraph;
			}
		}

		private void OnLogGraphDetached(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH logGraph) {
			if (logGraph == null) {
				return;
			}
			logGraph.DetachFromGraph();
			// A helper is cleared only if it still points at this graph, so a helper already
			// pointing at another log keeps it.
			if (_firstSource != null && ReferenceEquals(_firstSource.Log, logGraph)) {
				_firstSource.Log = null;
			}
			if (_secondSource != null && ReferenceEquals(_secondSource.Log, logGraph)) {
				_secondSource.Log = null;
			}
		}

		/// <summary>
		/// A band that shows a line of the highlighted value type gets the highlight
		/// permissions; it gets its own permissions back when that line goes.
		/// </summary>
		private void GraphLines_ItemAdded(object sender, Fennoro.Components.Graphing.ItemEventArgs<MELTALIO.IGraphLine> e) {
			MELTALIO.IGraphLine line = e.GetItem();
			MELTALIO.IInteractiveGraph band = line == null ? null : line.ParentGraph as MELTALIO.IInteractiveGraph;
			// Only interactive bands are handled, and the line's Tag must be the highlighted type
			// by reference. A band already in the map is skipped, so its saved permissions are
			// never overwritten by the highlight ones.
			if (band == null || !ReferenceEquals(line.Tag, _highlightedValueType) || _permissionsBeforeHighlight.ContainsKey(band)) {
				return;
			}
			// The band's own permissions are saved before they are replaced.
			_permissionsBeforeHighlight[band] = band.UserPermissions;
			MELTALIO.OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO highlighted = band.UserPermissions.GetCurrent();
			highlighted.LinePermissions = _highlightPermissions;
			band.UserPermissions = highlighted;
		}

		private void GraphLines_ItemRemoved(object sender, Fennoro.Components.Graphing.ItemEventArgs<MELTALIO.IGraphLine> e) {
			MELTALIO.IGraphLine line = e.GetItem();
			MELTALIO.IInteractiveGraph band = line == null ? null : line.ParentGraph as MELTALIO.IInteractiveGraph;
			// Permissions are restored on the first highlighted line removed from a band; a band
			// not in the map is left as it is.
			if (band != null && ReferenceEquals(line.Tag, _highlightedValueType)) {
				RestorePermissions(band);
			}
		}

		private void GraphLines_Clearing(object sender, EventArgs e) {
			// The keys are copied first because RestorePermissions removes entries; enumerating
			// the dictionary while it changes would throw InvalidOperationException.
			foreach (MELTALIO.IInteractiveGraph band in _permissionsBeforeHighlight.Keys.ToList()) {
				RestorePermissions(band);
			}
		}

		private void RestorePermissions(MELTALIO.IInteractiveGraph band) {
			MELTALIO.OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO before;
			if (_permissionsBeforeHighlight.TryGetValue(band, out before)) {
				band.UserPermissions = before;
				_permissionsBeforeHighlight.Remove(band);
			}
		}

		private void OnElevationButtonClicked(object sender, EventArgs e) {
			if (ElevationButtonClicked != null) {
				ElevationButtonClicked(this, EventArgs.Empty);
			}
		}

		private void OnElevationModeChanged(object sender, EventArgs e) {
			if (ElevationModeChanged != null) {
				ElevationModeChanged(this, EventArgs.Empty);
			}
		}

		protected override void Dispose(bool disposing) {
			// A second Dispose does nothing, so the base is disposed only once.
			if (_disposed) {
				return;
			}
			_disposed = true;
			if (disposing) {
				_view.ElevationButtonClicked -= OnElevationButtonClicked;
				_view.ElevationModeChanged -= OnElevationModeChanged;
				// Going through the property raises LogGraphChanged, so listeners see the graph
				// leave.
				LogGraph = null;
			}
			base.Dispose(disposing);
		}
	}
}
