/*
 * Presenter for a cross-section graph window that links a view's type pickers and check boxes to
 * an ILogDataMultiLog cross section, keeping the primary and alternate value-type choices in step
 * both ways. UpdateForAllowedValueTypes rebuilds graphableTypes and pushes their titles to the
 * view, and each view selection index maps back into that list. Update guards wrapped around the
 * view writes and the handlers stop a change from bouncing between view and cross section.
 * CrossSection must be set before UpdateLogData or UpdateGraph is called, since both use it
 * directly.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using Fennoro.Log.Data;
using Microsoft.Practices.Unity;
using QPCRDisplay.Data;

namespace Fennoro.PcrDataSal
{
    public class PCR_CrossSection_Graph : PCR_DisplayWindow, IPcrWindow, IPrintableWindow, ILogDataWindow, System.IDisposable, QPCRDisplay.Managers.Interfaces.ICrossSectionable, QPCRDisplay.Managers.Interfaces.ILittleUpdategraphable
    {
        private readonly I_PCR_CrossSection_Graph_View _view;
        private readonly QPCRDisplay.Utilities.IUpdateGuard _priGuard;
        private readonly QPCRDisplay.Utilities.IUpdateGuard _altGuard;
        private readonly QPCRDisplay.Utilities.IUpdateGuard _syncGuard;
        private readonly QPCRDisplay.Utilities.IUpdateGuard _spareGuard;
        private readonly Fennoro.Apps.DisplayLog.IDLAppSettings _settings;
        private readonly ISettingsManager _settingsManager;
        /// <summary>
        /// Ordered list behind the view's primary picker, index for index; the alternate picker
        /// uses the same list shifted by one for its leading "None" entry.
        /// </summary>
        private List<LogValueType> graphableTypes;
        private QPCRDisplay.Presenters.Interfaces.ILogDataMultiLog _crossSection;

        public PCR_CrossSection_Graph(IUnityContainer container, QPCRDisplay.Managers.Interfaces.IAppSettingsManager appManager, I_PCR_CrossSection_Graph_View view, Fennoro.Apps.DisplayLog.IDLAppSettings settings,
            ISettingsManager graphPropertyManager)
            : base(container, appManager, (IPrintProperties)view)
        {
            graphableTypes = new List<LogValueType>();
            _view = view;
            _settings = settings;
            _settingsManager = graphPropertyManager;
            _priGuard = Container.Resolve<QPCRDisplay.Utilities.IUpdateGuard>();
            _altGuard = Container.Resolve<QPCRDisplay.Utilities.IUpdateGuard>();
            _syncGuard = Container.Resolve<QPCRDisplay.Utilities.IUpdateGuard>();
            _spareGuard = Container.Resolve<QPCRDisplay.Utilities.IUpdateGuard>();
            // Set before the view handlers are attached, so loading the saved state does not run
            // the sync handler or re-save the settings.
            _view.SyncChecked = settings.CrossSectionYAxesSynched;
            _view.SelectedPriGraphTypeIndexChanged += _view_SelectedPriGraphTypeIndexChanged;
            _view.SelectedAltGraphTypeIndexChanged += _view_SelectedAltGraphTypeIndexChanged;
            _view.SyncCheckedChanged += _view_SyncCheckedChanged;
            _view.LogCheckedChanged += _view_LogCheckedChanged;
            _view.ElevationButtonClicked += _view_ElevationButtonClicked;
        }

        public override void UpdateLogData()
        {
            // Reloads each log's additional data from its file before the cross section redraws.
            foreach (var log in MultiLog.Logs)
                log.AdditionalData = Fennoro.Apps.DisplayLog.CustomDataSetMaker.CustomDataObject.FromFile(log.FilePath);
            _crossSection.Update();
        }

        public QPCRDisplay.Presenters.Interfaces.ILogDataMultiLog CrossSection
        {
            get { return _crossSection; }
            set
            {
                // Detaches from the previous cross section so its events no longer drive this
                // window.
                if (_crossSection != null)
                {
                    _crossSection.Logs.ItemsChanged -= Logs_ItemsChanged;
                    _crossSection.PriValueTypeChanged -= CrossSection_PriValueTypeChanged;
                    _crossSection.AltValueTypeChanged -= CrossSection_AltValueTypeChanged;
                }
                _crossSection = value;
                ProcessAllowedValueTypes(value);
                if (_crossSection != null)
                {
                    // The new cross section takes its sync state from the view rather than keeping
                    // its own.
                    _crossSection.YAxesSynched = _view.SyncChecked;
                    _crossSection.PriValueTypeChanged += CrossSection_PriValueTypeChanged;
                    _crossSection.AltValueTypeChanged += CrossSection_AltValueTypeChanged;
                    _crossSection.Logs.ItemsChanged += Logs_ItemsChanged;
                }
            }
        }
        public void UpdateGraph()
        {
            // Log scale and type lists are applied first, then data is updated, and autoscale runs
            // last so it sees the refreshed data.
            _crossSection.Graph.Logarithmic = _view.LogChecked;
            UpdateForAllowedValueTypes(_crossSection.Logs.AllowedValueTypes);
            _crossSection.Update();
            _crossSection.Graph.AutoScale();
        }
        public override Fennoro.Apps.DisplayLog.PrintType PrintType { get { return Fennoro.Apps.DisplayLog.PrintType.CrossSection; } }

        public override string Name { get { return "Graph: C.S."; } }

        protected override IEnumerable<QPCRDisplay.Menus.ContextMenuEntry> GraphContextMenuHandler(QPCRDisplay.Graphing.IDataPointSelectionEventArg args)
        {
            var graphHit = args.GetGraphHit();
            if (graphHit != null)
            {
                // Relies on the graph's series order matching the order of Logs, so the hit index
                // picks the right log.
                var log = _crossSection.Logs[_view.Graph.IndexOf(graphHit)];
                return MakeColumnContextMenu(log);
            }

            return Enumerable.Empty<QPCRDisplay.Menus.ContextMenuEntry>();
        }
        protected override void UpdateForAllowedValueTypes(IEnumerable<LogValueType> types)//includes the fluor type title.
        {
            if (_crossSection == null)
                return;
            graphableTypes.Clear();
            // Plain types come first, with custom and fluorescence types left out of this pass.
            graphableTypes.AddRange(types.Select(vt => vt).Where(vt => !IsCustom(vt) && !IsFluorescence(vt)));
            var fluorTypes = types.Where(vt => IsFluorescence(vt));
            if (fluorTypes.Count() > 0)
            {
                // Builds one channel per log and fluorescence type, using that log's title, then
                // keeps the first per SortKey so channels shared by logs appear once. Inserted at
                // index 2, e.g. plain [A,B,C] with channels [F1,F2] gives [A,B,F1,F2,C]; with
                // fewer than two plain types InsertRange throws ArgumentOutOfRangeException.
                var etypes = _crossSection.Logs.SelectMany(lg => fluorTypes.Select(t => new FluorescenceTypes.Channel(t as ColumnValueType, lg.GetValueTypeTitle(t))))
                        .Where(x => x != null).GroupBy(o => o.SortKey).Select(g => g.FirstOrDefault());
                graphableTypes.InsertRange(2, etypes);
            }
            var custList = new List<LogValueType>();
            foreach (var log in _crossSection.Logs)
            {
                // Gathers custom types available for at least one log, skipping ones already
                // collected; it reads the cross section's AllowedValueTypes, not the types
                // argument.
                custList.AddRange(_crossSection.Logs.AllowedValueTypes.Select(vt => vt).Where(t => IsCustom(t) && t.IsAvailableForLog(log) && !custList.Contains(t)));
            }
            custList.Sort();
            graphableTypes.AddRange(custList);

            // Titles stay index-aligned with graphableTypes, so a picker index maps straight back
            // to a type.
            var names = graphableTypes.Select(vt => _crossSection.Logs.GetValueTypeTitle(vt)).ToList();

            // WhileBusy holds the guard so the index-changed handler, which runs only when not
            // busy, does not write this selection back; IndexOf gives -1 if the current type is no
            // longer listed.
            _priGuard.WhileBusy(() =>
            {
                _view.PriGraphTypes = names;
                _view.SelectedPriGraphTypeIndex = graphableTypes.IndexOf(_crossSection.PriValueType);
            });

            _altGuard.WhileBusy(() =>
            {
                _view.AltGraphTypes = (new[] { "None" }).Concat(names);
                // Shifted by one for "None": an alternate type at graphableTypes[3] selects index
                // 4, and null selects 0.
                _view.SelectedAltGraphTypeIndex = _crossSection.AltValueType == null ? 0 : graphableTypes.IndexOf(_crossSection.AltValueType) + 1;
            });
        }

        private static bool IsCustom(LogValueType vt)
        {
            return vt is CustomValueType;
        }

        private static bool IsFluorescence(LogValueType vt)
        {
            var column = vt as ColumnValueType;
            return column != null && (column.ColumnType == ColumnType.Fluorescence || column.ColumnType == ColumnType.Fluorescence2);
        }

        void _view_SyncCheckedChanged(object sender, EventArgs e)
        {
            // Skipped while the guard is busy; each user toggle updates the cross section and
            // saves the setting at once.
            _syncGuard.IfNotBusy(() =>
            {
                if (_crossSection != null)
                    _crossSection.YAxesSynched = _view.SyncChecked;
                _settings.CrossSectionYAxesSynched = _view.SyncChecked;
                _settings.Save();
            });
        }
        /// <summary>
        /// Changing the log-scale box redraws through UpdateGraph, which also rebuilds the type
        /// lists.
        /// </summary>
        void _view_LogCheckedChanged(object sender, EventArgs e)
        {
            if (_crossSection != null)
                UpdateGraph();
        }

        void _view_SelectedPriGraphTypeIndexChanged(object sender, EventArgs e)
        {
            _priGuard.IfNotBusy(() =>
            {
                // The selected index is used directly into graphableTypes, so it must lie within
                // the list.
                if (_crossSection != null)
                    _crossSection.PriValueType = graphableTypes[_view.SelectedPriGraphTypeIndex];
            });
        }
        void _view_SelectedAltGraphTypeIndexChanged(object sender, EventArgs e)
        {
            _altGuard.IfNotBusy(() =>
            {
                if (_crossSection != null)
                    _crossSection.AltValueType = _view.SelectedAltGraphTypeIndex == 0 ? null : graphableTypes[_view.SelectedAltGraphTypeIndex - 1];
            });
        }

        void CrossSection_PriValueTypeChanged(object sender, EventArgs e)
        {
            // Does nothing when the change came from the view handler, which holds the guard busy;
            // otherwise it sets the view index while busy so the view does not echo it back.
            _priGuard.IfNotBusy(() =>
            {
                _priGuard.WhileBusy(() =>
                {
                    _view.SelectedPriGraphTypeIndex = graphableTypes.IndexOf(_crossSection.PriValueType);
                });
            });
        }

        void CrossSection_AltValueTypeChanged(object sender, EventArgs e)
        {
            // Same pattern as the primary handler, with the one-place shift for "None".
            _altGuard.IfNotBusy(() =>
            {
                _altGuard.WhileBusy(() =>
                {
                    _view.SelectedAltGraphTypeIndex = _crossSection.AltValueType == null ? 0 : graphableTypes.IndexOf(_crossSection.AltValueType) + 1;
                });
            });
        }
        public event EventHandler ElevationButtonClicked;
        /// <summary>
        /// Lets outside listeners react to the view's elevation button with this window as sender.
        /// </summary>
        protected virtual void OnElevationButtonClicked()
        {
            if (ElevationButtonClicked != null)
                ElevationButtonClicked(this, EventArgs.Empty);
        }
        void _view_ElevationButtonClicked(object sender, EventArgs e)
        {
            OnElevationButtonClicked();
        }

        void Logs_ItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Adding or removing logs can change which types are allowed, so both pickers are
            // rebuilt.
            UpdateForAllowedValueTypes(_crossSection.Logs.AllowedValueTypes);
        }
    }
}
