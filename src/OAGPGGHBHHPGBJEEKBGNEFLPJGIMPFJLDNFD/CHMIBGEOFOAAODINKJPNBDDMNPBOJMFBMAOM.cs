/*
 * Presents several logs overlaid on one graph: it rebuilds the view's list of add-graph commands
 * and a graph context-menu submenu from the value types the overlaid logs allow, and relays the
 * view's elevation button as its own event. Both lists are built the same way: general types
 * first, then fluorescence entries spliced in at position 2, then the sorted custom types.
 * OverlayGraph must be set before UpdateGraph, UpdateLogData or the command rebuild run, because
 * they dereference it. Assigning it also subscribes to its Logs collection, so adding or removing
 * logs rebuilds the command list automatically.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using Fennoro.Apps.DisplayLog;
using KOCFGJLHGCFBKAFOGMCONCCOKOCKPJLODAGO;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using MELTALIO;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using Fennoro.Log.Data;
using IXDAREN;
using DRARENEX;
namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    public class CHMIBGEOFOAAODINKJPNBDDMNPBOJMFBMAOM : DDLGMBFGFKHMGEMFOLAMMLBDBENPDOLIDHKH, GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO, PAJMNEAEKNIHLMMPHCFDNEKBBJBACLAGMLKA, MEBNBPALKGKJLAGGNIDOBJGPJBANEDAPFPGJ, IDisposable, IXDAREN.PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM, IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK

    {
        /// <summary>
        /// Kept in a field as well as passed to the base so this class can reach its command list,
        /// graph collection and elevation event.
        /// </summary>
        private readonly FBICJEJBJBBCKMIIILMIMADKFKNPIBLJPJKM view;

        /// <summary>
        /// Used to resolve a fresh factory each time a command or menu item is built.
        /// </summary>
        private readonly IUnityContainer container;

        [MethodImpl(MethodImplOptions.NoInlining)]public CHMIBGEOFOAAODINKJPNBDDMNPBOJMFBMAOM(IUnityContainer container, GHGEGCCIFFGMLDBMKLHMAPHFLKFEHONBIBDI parentPresenter, FBICJEJBJBBCKMIIILMIMADKFKNPIBLJPJKM view)
            : base(container, parentPresenter, view)
        {
            this.view = view;
            this.container = container;
            // The view's click is only forwarded, so listeners subscribe to ElevationButtonClicked
            // on this object, with this object as sender.
            this.view.ElevationButtonClicked += this.ElevationButton_Click;
        }

        /// <summary>
        /// Reloads each log's extra data from its own file path before redrawing, so the overlay
        /// shows data refreshed from disk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public override void UpdateLogData()
        {
            foreach (NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG lg in this.MultiLog.Logs)
            {
                lg.AdditionalData = Fennoro.Apps.DisplayLog.CustomDataSetMaker.CustomDataObject.FromFile(lg.FilePath);
            }

            this.overlayGraph.Update();
        }

        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM overlayGraph;

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM OverlayGraph
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return this.overlayGraph;
            }

            // Moves the ItemsChanged subscription from the old graph to the new one, so no stale
            // handler stays on a graph that was replaced.
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                if (this.overlayGraph != null)
                {
                    this.overlayGraph.Logs.ItemsChanged -= this.OverlayLogs_ItemsChanged;
                }

                this.overlayGraph = value;
                LCBCIKOLIOCAKMLJOMOPDDIHGKPJIAIHJPPL(value);

                // A null value just clears the graph with no subscription, and the old one is
                // already detached.
                if (value != null)
                {
                    this.overlayGraph.Logs.ItemsChanged += this.OverlayLogs_ItemsChanged;
                }
            }
        }

        /// <summary>
        /// Rebuilds the commands first so the redraw and the command list reflect the same set of
        /// allowed types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public void UpdateGraph()
        {
            this.UpdateForAllowedValueTypes(this.overlayGraph.Logs.AllowedValueTypes);
            this.overlayGraph.Update();
        }

        public override PrintType PrintType
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return PrintType.MultiLog;
            }
        }

        public override string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return DisplayLogResources.Overlay;
            }
        }

        /// <summary>
        /// The general and custom types come from the overlay's own Logs.AllowedValueTypes; only
        /// the fluorescence types come from the allowedTypes argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]protected override void UpdateForAllowedValueTypes(IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> allowedTypes)
        {
            // Cleared first so that an early return leaves the view with no commands rather than
            // stale ones.
            this.view.AddGraphCommands.Clear();

            // With no log version known, no types are offered at all.
            if (this.overlayGraph.Logs.HighestLogVersion == null)
            {
                return;
            }

            var custList = new List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();

            // General types exclude custom types and both fluorescence column types, which are
            // added back below in their own form.
            var List = this.overlayGraph.Logs.AllowedValueTypes.Select(vt => vt).Where(vt => !(vt is PGBBKFIEPHFKJCHNOHFDMHHGHHLIGCALAPBL) && 
            ((vt as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ) == null || (vt as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ).ColumnType != Fennoro.Log.Data.ColumnType.Fluorescence && (vt as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ).ColumnType != Fennoro.Log.Data.ColumnType.Fluorescence2)).ToList();
            // This is a deferred query over the argument, evaluated again by Count and by the
            // insertion below.
            var fluorTypes = allowedTypes.Where(vt => (vt as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ) != null && 
            ((vt as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ).ColumnType == Fennoro.Log.Data.ColumnType.Fluorescence || (vt as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ).ColumnType == Fennoro.Log.Data.ColumnType.Fluorescence2));
            if (fluorTypes.Count() > 0)
            {
            // Adds one entry per log and fluorescence type, titled by that log, then keeps only
            // the first entry for each SortKey. For example, logs A and B with types F1 and F2
            // give four candidates; if A and B yield the same key for F1, only A's survives.
            // InsertRange at index 2 needs at least two general types in the list, otherwise it
            // throws ArgumentOutOfRangeException.
            List.InsertRange(2, ((IEnumerable<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>)this.overlayGraph.Logs).SelectMany(lg => fluorTypes.Select(flType =>
            {
                string custTitle = lg.GetValueTypeTitle(flType);
                return new DRARENEX.DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.COMLOJACOPCLJNMALIKLHLHELICPFIOGBAIM(flType as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ, custTitle);
            })).Where(x => x != null).GroupBy(o => o.SortKey).Select(o => o.FirstOrDefault()));
            }

            // Collects each custom type available to at least one log, once only, because Contains
            // skips a type that an earlier log already added.
            foreach (var lg in this.overlayGraph.Logs)
            {
                foreach (var vt in this.overlayGraph.Logs.AllowedValueTypes.Where(t => t is PGBBKFIEPHFKJCHNOHFDMHHGHHLIGCALAPBL && t.IsAvailableForLog(lg) && !custList.Contains(t)))
                {
                    custList.Add(vt);
                }
            }
            
            // Sorted by the types' own comparison and placed after all general and fluorescence
            // entries.
            custList.Sort();
            List.AddRange(custList);

            // Each value type gets a command from a newly resolved factory, bound to the overlay
            // graph.
            foreach (var cmd in List.Select(vt =>
            {
                return UnityContainerExtensions.Resolve<FLBLLFBKAAHGGHCKFIGIBJGDDFLPCMKAABAP>(this.container).HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(
                    this.overlayGraph, vt);
            }))
            {
               this.view.AddGraphCommands.Add(cmd);
            }
        }

        /// <summary>
        /// Builds context-menu items for a right-click: log-specific items when a line was hit, and
        /// an elevate-to-analysis submenu when a graph was hit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]protected override IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA> GraphContextMenuHandler(MELTALIO.IGraphContext args)
        {
            var handler = args;
            // GetGraph yields the graph and GetLine the line; the local names are the other way
            // round.
            var clickedLine = handler.GetGraph();
            var clickedPoint = handler.GetLine();

            var items = Enumerable.Empty<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>();

            if (clickedPoint != null)
            {
                // A line's position among its graph's lines is taken as the index of its log, so
                // lines must stay in the same order as overlayGraph.Logs.
                var lg = this.overlayGraph.Logs[clickedLine.GraphLines.IndexOf(clickedPoint)];
                items = items.Concat(OFPKJCOOCCPLLHHNFLOKBOFDIAGPLDOFJCKF(lg));
            }

            if (clickedLine != null)
            {
                // The graph's position is passed to each elevate command so it acts on the graph
                // that was clicked.
                int gIndex = this.view.Graph.IndexOf(clickedLine);

                // For MagLH logs the first two graphs, at indexes 0 and 1, get no elevate submenu;
                // every other log type gets it on every graph.
                if (this.overlayGraph.Logs.LogType != LogType.MagLH || gIndex >= 2) { 
                    IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> allowedTypes = this.overlayGraph.Logs.AllowedValueTypes;
                    var custList = new List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();

                    var List = allowedTypes.Select(vt => vt).Where(vt => !(vt is PGBBKFIEPHFKJCHNOHFDMHHGHHLIGCALAPBL) && 
                    ((vt as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ) == null || (vt as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ).ColumnType != Fennoro.Log.Data.ColumnType.Fluorescence && (vt as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ).ColumnType != Fennoro.Log.Data.ColumnType.Fluorescence2)).ToList();
                    var fluorTypes = allowedTypes.Where(vt => (vt as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ) != null && 
                    ((vt as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ).ColumnType == Fennoro.Log.Data.ColumnType.Fluorescence || (vt as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ).ColumnType == Fennoro.Log.Data.ColumnType.Fluorescence2));


                    if (fluorTypes.Count() > 0)
                    {
                    // Same assembly as in UpdateForAllowedValueTypes, except that the fluorescence
                    // types are also read from the overlay's allowed types; First is fine here
                    // because a group is never empty.
                    List.InsertRange(2, ((IEnumerable<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>)this.overlayGraph.Logs).SelectMany(lg => fluorTypes.Select(flType =>
                    {
                        string custTitle = lg.GetValueTypeTitle(flType);
                        return new DRARENEX.DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.COMLOJACOPCLJNMALIKLHLHELICPFIOGBAIM(flType as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ, custTitle);
                    })).Where(x => x != null).GroupBy(o => o.SortKey).Select(o => o.First()));
                    }

                    foreach (var lg in this.overlayGraph.Logs)
                    {
                        foreach (var vt in allowedTypes.Select(t => t).Where(t => 
                        t is PGBBKFIEPHFKJCHNOHFDMHHGHHLIGCALAPBL && t.IsAvailableForLog(lg) && !custList.Contains(t)))
                        {
                            custList.Add(vt);
                        }
                    }

                    custList.Sort();
                    List.AddRange(custList);

                    // A single parent item whose children are one command per value type; the
                    // Select is lazy, so the child commands are created only when that sequence is
                    // enumerated.
                    items = items.Concat(new MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA[] { UnityContainerExtensions.Resolve<EAEBBCLEBGFEDNOGKAAAFKCLGHNJMKFKLOGI>(this.container).Initialize(DisplayLogResources.ElevateToAnalysis, List.Select(vt => UnityContainerExtensions.Resolve<CDNMCHKNKBGOGANJJHDFFELCEIAKHENBABMP>(this.container).HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(this.overlayGraph, vt, gIndex))) });
                }

                // These two permissions are switched on only while the view holds more than one
                // graph.
                this.view.Graph.UserPermissions.GraphAreaPermissions.BLMJONIPANOGNFIDFGEMDCEDNHEJBGELHAIJ = this.view.Graph.Count > 1;
                this.view.Graph.UserPermissions.GraphAreaPermissions.ODJCBEBHGCPHHJNKMMJMBAEMDPECCLDGBNPO = this.view.Graph.Count > 1;
            }

            return items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]private void ElevationButton_Click(object sender, EventArgs e)
        {
            this.OnElevationButtonClicked();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]private void Logs_ItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.UpdateForAllowedValueTypes(this.overlayGraph.Logs.AllowedValueTypes);
        }

        /// <summary>
        /// Runs on any change to the overlay's log collection, so the offered types follow the logs
        /// currently overlaid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]private void OverlayLogs_ItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.UpdateForAllowedValueTypes(this.overlayGraph.Logs.AllowedValueTypes);
        }

        public event EventHandler ElevationButtonClicked;

        [MethodImpl(MethodImplOptions.NoInlining)]protected virtual void OnElevationButtonClicked()
        {
            // Raises nothing when no handler is attached.
            if (this.ElevationButtonClicked != null)
            {
                this.ElevationButtonClicked(this, EventArgs.Empty);
            }
        }
    }
}
