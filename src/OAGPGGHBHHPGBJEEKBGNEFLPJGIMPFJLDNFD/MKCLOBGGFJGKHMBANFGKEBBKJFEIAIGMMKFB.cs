/*
 * Connects a cross-section view to a cross-section model. The constructor loads the Y-axes sync
 * state from the settings and subscribes to the view, and the CrossSection setter moves the model
 * handlers from the old model to the new one. UpdateForAllowedValueTypes rebuilds graphableTypes,
 * which both drop-downs index into, and each selection is copied between view and model in both
 * directions. Three UpdateGuard instances keep a programmatic update of a list from being read
 * back as a user choice.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using DRARENEX;
using Fennoro.Apps.DisplayLog;
using Fennoro.Log.Data;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using IXDAREN;
using Microsoft.Practices.Unity;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The cross-section presenter: one primary and an optional alternate value type of several
    /// logs side by side. Written from its readable twin src/Fennoro/PcrDataSal/PCR_CrossSection_Graph.cs
    /// on the multi-log presenter base.
    /// </summary>
    public class MKCLOBGGFJGKHMBANFGKEBBKJFEIAIGMMKFB : DDLGMBFGFKHMGEMFOLAMMLBDBENPDOLIDHKH, GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO, PAJMNEAEKNIHLMMPHCFDNEKBBJBACLAGMLKA, LHEMEMHBLNJDMEDFJINOLBOFFLLDJPHLJGAD, IDisposable
    {
        private readonly Fennoro.PcrDataSal.I_PCR_CrossSection_Graph_View view;
        private readonly IDLAppSettings settings;
        /// <summary>
        /// Primary index i means graphableTypes[i]; alternate index i means graphableTypes[i - 1],
        /// with 0 meaning "None".
        /// </summary>
        private readonly List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> graphableTypes = new List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();
        private readonly UpdateGuard priGuard = new UpdateGuard();
        private readonly UpdateGuard altGuard = new UpdateGuard();
        private readonly UpdateGuard syncGuard = new UpdateGuard();
        private DLCDHKEPMGBINHDCHPEBBLIAHDKGIGCCDCII crossSection;

        public event EventHandler ElevationButtonClicked;

        public MKCLOBGGFJGKHMBANFGKEBBKJFEIAIGMMKFB(IUnityContainer container, GHGEGCCIFFGMLDBMKLHMAPHFLKFEHONBIBDI parentPresenter, Fennoro.PcrDataSal.I_PCR_CrossSection_Graph_View view, IDLAppSettings settings)
            : base(container, parentPresenter, view)
        {
            this.view = view;
            this.settings = settings;
            // This is set before SyncCheckedChanged is subscribed, so loading the setting does not
            // save it back.
            view.SyncChecked = settings.CrossSectionYAxesSynched;
            view.SelectedPriGraphTypeIndexChanged += View_SelectedPriGraphTypeIndexChanged;
            view.SelectedAltGraphTypeIndexChanged += View_SelectedAltGraphTypeIndexChanged;
            view.SyncCheckedChanged += View_SyncCheckedChanged;
            view.LogCheckedChanged += View_LogCheckedChanged;
            view.ElevationButtonClicked += View_ElevationButtonClicked;
        }

        public override void UpdateLogData()
        {
            // Each log reloads from its own file, then one Update redraws; CrossSection must be
            // set before this is called.
            foreach (NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log in MultiLog.Logs)
            {
                log.AdditionalData = Fennoro.Apps.DisplayLog.CustomDataSetMaker.CustomDataObject.FromFile(log.FilePath);
            }
            crossSection.Update();
        }

        public DLCDHKEPMGBINHDCHPEBBLIAHDKGIGCCDCII CrossSection
        {
            get { return crossSection; }
            set
            {
                // The old cross section loses its handlers before it is replaced.
                if (crossSection != null)
                {
                    crossSection.Logs.ItemsChanged -= Logs_ItemsChanged;
                    crossSection.PriValueTypeChanged -= CrossSection_PriValueTypeChanged;
                    crossSection.AltValueTypeChanged -= CrossSection_AltValueTypeChanged;
                }
                crossSection = value;
                LCBCIKOLIOCAKMLJOMOPDDIHGKPJIAIHJPPL(value);
                if (crossSection != null)
                {
                    // The new cross section takes the box state loaded from the settings.
                    crossSection.YAxesSynched = view.SyncChecked;
                    crossSection.PriValueTypeChanged += CrossSection_PriValueTypeChanged;
                    crossSection.AltValueTypeChanged += CrossSection_AltValueTypeChanged;
                    crossSection.Logs.ItemsChanged += Logs_ItemsChanged;
                }
            }
        }

        public void UpdateGraph()
        {
            // CrossSection must be set before this is called. The lists are refilled before
            // Update, and AutoScale runs last, after the redraw.
            crossSection.Graph.Logarithmic = view.LogChecked;
            UpdateForAllowedValueTypes(crossSection.Logs.AllowedValueTypes);
            crossSection.Update();
            crossSection.Graph.AutoScale();
        }

        public override PrintType PrintType
        {
            get { return PrintType.CrossSection; }
        }

        public override string Name
        {
            get { return "Graph: C.S."; }
        }

        protected override IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA> GraphContextMenuHandler(MELTALIO.IGraphContext args)
        {
            // A click outside every band gives an empty menu.
            MELTALIO.IGraphControl graphHit = args.GetGraph();
            if (graphHit != null)
            {
                // The hit band's position is the log's index: the bands are drawn in log order.
                return OFPKJCOOCCPLLHHNFLOKBOFDIAGPLDOFJCKF(crossSection.Logs[view.Graph.IndexOf(graphHit)]);
            }
            return Enumerable.Empty<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>();
        }

        /// <summary>
        /// Fills both type lists: plain types, then one fluorescence channel per log title from
        /// position 2, then the custom types any log offers, sorted. The alternate list starts
        /// with "None".
        /// </summary>
        protected override void UpdateForAllowedValueTypes(IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> types)
        {
            if (crossSection == null)
            {
                return;
            }
            // Example: plain types A, B, E, fluorescence type F, and logs L1 and L2 give A, B, F
            // of L1, F of L2, E, then the sorted custom types. InsertRange at index 2 needs at
            // least two plain types, or it throws ArgumentOutOfRangeException.
            graphableTypes.Clear();
            graphableTypes.AddRange(types.Where(vt => !IsCustom(vt) && !IsFluorescence(vt)));
            var fluorTypes = types.Where(IsFluorescence);
            if (fluorTypes.Count() > 0)
            {
                // Grouping by SortKey keeps the first channel of each key, so duplicates appear
                // only once.
                graphableTypes.InsertRange(2, crossSection.Logs.SelectMany(lg => fluorTypes.Select(t => (KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD)new DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.COMLOJACOPCLJNMALIKLHLHELICPFIOGBAIM(t as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ, lg.GetValueTypeTitle(t))))
                    .Where(x => x != null).GroupBy(o => o.SortKey).Select(g => g.FirstOrDefault()));
            }
            var custList = new List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();
            foreach (var log in crossSection.Logs)
            {
                // Each custom type is added once, when the first log it is available for is
                // reached. It is taken from crossSection.Logs.AllowedValueTypes rather than from
                // the types argument.
                custList.AddRange(crossSection.Logs.AllowedValueTypes.Where(t => IsCustom(t) && t.IsAvailableForLog(log) && !custList.Contains(t)));
            }
            // Sort uses the value type's default comparer, which throws InvalidOperationException
            // if the type does not implement IComparable.
            custList.Sort();
            graphableTypes.AddRange(custList);

            List<string> names = graphableTypes.Select(vt => crossSection.Logs.GetValueTypeTitle(vt)).ToList();
            // Inside WhileBusy, the index changes caused by refilling the list are ignored by the
            // view handlers, so the model is not reassigned.
            priGuard.WhileBusy(() =>
            {
                view.PriGraphTypes = names;
                // IndexOf gives -1 when the model's type is no longer listed.
                view.SelectedPriGraphTypeIndex = graphableTypes.IndexOf(crossSection.PriValueType);
            });
            altGuard.WhileBusy(() =>
            {
                view.AltGraphTypes = new[] { "None" }.Concat(names);
                // Example: an alternate type at graphableTypes[3] is shown at index 4, below
                // "None" at 0. A type no longer listed gives -1 + 1, which is 0, "None".
                view.SelectedAltGraphTypeIndex = crossSection.AltValueType == null ? 0 : graphableTypes.IndexOf(crossSection.AltValueType) + 1;
            });
        }

        private static bool IsCustom(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD vt)
        {
            return vt is PGBBKFIEPHFKJCHNOHFDMHHGHHLIGCALAPBL;
        }

        private static bool IsFluorescence(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD vt)
        {
            FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ column = vt as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ;
            return column != null && (column.ColumnType == ColumnType.Fluorescence || column.ColumnType == ColumnType.Fluorescence2);
        }

        private void View_SyncCheckedChanged(object sender, EventArgs e)
        {
            syncGuard.IfNotBusy(() =>
            {
                if (crossSection != null)
                {
                    crossSection.YAxesSynched = view.SyncChecked;
                }
                // Saved at once, so later cross-section windows start the same way.
                settings.CrossSectionYAxesSynched = view.SyncChecked;
                settings.Save();
            });
        }

        private void View_LogCheckedChanged(object sender, EventArgs e)
        {
            if (crossSection != null)
            {
                // A log-scale toggle redraws fully through UpdateGraph, and only when a model is
                // set.
                UpdateGraph();
            }
        }

        private void View_SelectedPriGraphTypeIndexChanged(object sender, EventArgs e)
        {
            priGuard.IfNotBusy(() =>
            {
                // Index -1, an empty selection, changes nothing.
                if (crossSection != null && view.SelectedPriGraphTypeIndex >= 0)
                {
                    crossSection.PriValueType = graphableTypes[view.SelectedPriGraphTypeIndex];
                }
            });
        }

        private void View_SelectedAltGraphTypeIndexChanged(object sender, EventArgs e)
        {
            altGuard.IfNotBusy(() =>
            {
                if (crossSection != null)
                {
                    // An index of 0 or less clears the alternate type; otherwise the offset of one
                    // for "None" is undone.
                    crossSection.AltValueType = view.SelectedAltGraphTypeIndex <= 0 ? null : graphableTypes[view.SelectedAltGraphTypeIndex - 1];
                }
            });
        }

        private void CrossSection_PriValueTypeChanged(object sender, EventArgs e)
        {
            // This is skipped during a list refill. Otherwise the view index is set inside
            // WhileBusy, so the view handler ignores the echo instead of assigning the model
            // again. Example: a user picks index 2, the model changes, and this sets index 2 again
            // with the guard busy.
            priGuard.IfNotBusy(() => priGuard.WhileBusy(() => view.SelectedPriGraphTypeIndex = graphableTypes.IndexOf(crossSection.PriValueType)));
        }

        private void CrossSection_AltValueTypeChanged(object sender, EventArgs e)
        {
            altGuard.IfNotBusy(() => altGuard.WhileBusy(() => view.SelectedAltGraphTypeIndex = crossSection.AltValueType == null ? 0 : graphableTypes.IndexOf(crossSection.AltValueType) + 1));
        }

        private void View_ElevationButtonClicked(object sender, EventArgs e)
        {
            if (ElevationButtonClicked != null)
            {
                ElevationButtonClicked(this, EventArgs.Empty);
            }
        }

        private void Logs_ItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any change to the log list refills both type lists.
            UpdateForAllowedValueTypes(crossSection.Logs.AllowedValueTypes);
        }

        /// <summary>
        /// Keeps a view update from feeding back: while busy, IfNotBusy does nothing.
        /// </summary>
        private sealed class UpdateGuard
        {
            /// <summary>
            /// True only inside WhileBusy.
            /// </summary>
            private bool busy;

            public void WhileBusy(Action action)
            {
                // The previous state is restored instead of false, so a nested WhileBusy does not
                // clear the flag early; finally restores it even if the action throws.
                bool was = busy;
                busy = true;
                try
                {
                    action();
                }
                finally
                {
                    busy = was;
                }
            }

            public void IfNotBusy(Action action)
            {
                if (!busy)
                {
                    action();
                }
            }
        }
    }
}
