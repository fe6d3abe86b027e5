namespace Fennoro.Apps.DisplayLog.CustomDataSetMaker
{
    using System;
    using ILogValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
    using IRangeUpdater = DRARENEX.LCKCIDLHEPMGGLDAGMPBBGPELHBFHGPHJDBG;
    using ICsvColumnInfo = DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ;

    /// <summary>
    /// The rest of <see cref="CustomValueType"/>: the value type of one custom column, made from the
    /// container-built template with the column's title and units, and the helpers its constructor calls.
    /// It is the custom-column value type the overlay and cross-section presenters and the overlay
    /// viewer tell apart (DRARENEX.PGBBKFIE…).
    /// </summary>
    public partial class CustomValueType : DRARENEX.PGBBKFIEPHFKJCHNOHFDMHHGHHLIGCALAPBL, IComparable
    {
        /// <summary>
        /// A custom value type for the column with this title and units, converting as the template does.
        /// </summary>
        public CustomValueType(CustomValueType template, string title, string units)
            : base((template ?? throw new ArgumentNullException())._converterFactory)
        {
            this._converterFactory = template._converterFactory;
            this._customTypeName = title;
            this._customUnits = units ?? "";
        }

        /// <summary>The value type reports the changes the updater reports.</summary>
        private void UpdateRange(IRangeUpdater updater)
        {
            this.NJIIMNBAIICDIIBLCLDEEAPLFCEOEGMGJIAI(updater);
        }

        /// <summary>The template takes its name from the column set up for custom strings.</summary>
        private void SetCustomTypeName(ICsvColumnInfo customInfo)
        {
            this._customTypeName = customInfo.Name;
        }

        /// <summary>Value types sort by their sort key.</summary>
        public int CompareTo(ILogValueType other)
        {
            return other == null ? 1 : string.CompareOrdinal(this.SortKey, other.SortKey);
        }

        /// <summary>
        /// The same order for a list of value types (List&lt;ILogValueType&gt;.Sort, as the cross-section presenter sorts
        /// the custom types, compares through this: the value-type interface itself is not comparable).
        /// </summary>
        int IComparable.CompareTo(object other)
        {
            return CompareTo(other as ILogValueType);
        }
    }
}
