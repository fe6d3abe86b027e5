/*
 * Binding list of depth and pressure items that creates new rows through a Unity container and
 * sorts in place by one of two float properties. OnAddingNew resolves each new item and sets both
 * its values to NaN before the base class handles it. ApplySortCore orders the underlying list and
 * raises a Reset so bound views reload, while RemoveSortCore only clears the sorted flag. The
 * explicit interface members forward to the list's inherited flags and AddingNew event.
 */
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System;using System.Runtime.CompilerServices;
using System.Collections;
using System.ComponentModel;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB {
    public class DepthPressurePointList : BindingList<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE>, IList<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE>, EHDHBJOKEBLDBIOEHGGECCFJBKGEOMJCFELJ, ICollection<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE>, IEnumerable, IEnumerable<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE> {
        /// <summary>
        /// Source of new items; the constructor rejects null, so OnAddingNew uses it without a
        /// check.
        /// </summary>
        private readonly IUnityContainer container;
        /// <summary>
        /// Reported through IsSortedCore; set by ApplySortCore and cleared by RemoveSortCore.
        /// </summary>
        private bool isSorted;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepthPressurePointList(IUnityContainer container) { HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE(); if(container == null) throw new ArgumentNullException(); this.container = container; }
        /// <summary>
        /// NaN marks a row whose depth and pressure have not been entered yet. Setting e.NewObject
        /// before the base call means AddingNew handlers receive the prepared item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnAddingNew(AddingNewEventArgs e) { FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE item = container.Resolve<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE>(); item.Depth = float.NaN; item.Pressure = float.NaN; e.NewObject = item; base.OnAddingNew(e); }
        protected override bool SupportsSortingCore { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        protected override bool IsSortedCore { [MethodImpl(MethodImplOptions.NoInlining)] get { return isSorted; } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction) {
            // Captures the property and direction for the comparison lambdas below.
            var sortInfo = new { prop = prop, direction = direction };
            // Reads Depth when the property name matches one looked-up name and Pressure for any
            // other name.
            Func<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE, float> getCompVal = p => sortInfo.prop.Name == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106526) ? p.Depth : p.Pressure;
            // Descending just negates the ascending result; a NaN sorts before any number.
            Comparison<float> cmpFloat = (x, y) => { var result = x.CompareTo(y); return (sortInfo.direction == ListSortDirection.Ascending) ? result : -result; };
            // Any property other than the two accepted names is rejected before the list is
            // touched.
            if(sortInfo.prop.Name != EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(34160) && sortInfo.prop.Name != EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(34174)) throw new ArgumentException();
            // Sorting happens only when Items is a List; otherwise the order is left as it is and
            // the list is reported unsorted.
            List<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE> lst = this.Items as List<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE>;
            // For pressures 3, NaN, 1, an ascending sort gives NaN, 1, 3 and a descending one
            // gives 3, 1, NaN. List.Sort is not stable, so items with equal keys may change their
            // relative order.
            if(lst != null) { Comparison<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE> cmp = ((x, y) => { return cmpFloat(getCompVal(x), getCompVal(y)); }); lst.Sort(cmp); isSorted = true; } else isSorted = false;
            // Reset is raised even when nothing was sorted, so bound controls rebuild from the
            // current order.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        /// <summary>
        /// Items stay in their sorted order; only the reported state changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RemoveSortCore() { isSorted = false; }
        /// <summary>
        /// Forwards to the inherited BindingList property; the next two members do the same for
        /// AllowNew and AllowRemove.
        /// </summary>
        bool EHDHBJOKEBLDBIOEHGGECCFJBKGEOMJCFELJ.AllowEdit { [MethodImpl(MethodImplOptions.NoInlining)] get { return AllowEdit; } [MethodImpl(MethodImplOptions.NoInlining)] set { AllowEdit = value; } }
        bool EHDHBJOKEBLDBIOEHGGECCFJBKGEOMJCFELJ.AllowNew { [MethodImpl(MethodImplOptions.NoInlining)] get { return AllowNew; } [MethodImpl(MethodImplOptions.NoInlining)] set { AllowNew = value; } }
        bool EHDHBJOKEBLDBIOEHGGECCFJBKGEOMJCFELJ.AllowRemove { [MethodImpl(MethodImplOptions.NoInlining)] get { return AllowRemove; } [MethodImpl(MethodImplOptions.NoInlining)] set { AllowRemove = value; } }
        /// <summary>
        /// Subscribing here attaches the handler directly to the inherited AddingNew event.
        /// </summary>
        event AddingNewEventHandler EHDHBJOKEBLDBIOEHGGECCFJBKGEOMJCFELJ.AddingNew { [MethodImpl(MethodImplOptions.NoInlining)] add { AddingNew += value; } [MethodImpl(MethodImplOptions.NoInlining)] remove { AddingNew -= value; } }
    }
}
