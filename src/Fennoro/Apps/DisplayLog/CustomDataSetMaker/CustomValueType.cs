/*
 * Provides a log value type for one custom data column. The constructor registers the range
 * updater and then sets the type name from the custom-string entry of the columns info. Name and
 * ValueTypeKey are both built from the custom type name and units, so a column with type name
 * "Gamma" and units "API" has Name "Gamma API" and key "CUST_Gamma_API". The log's custom columns
 * are looked up by Name. For a row, the value is the custom point whose English depth equals the
 * row's depth, or NaN when there is none.
 */
namespace Fennoro.Apps.DisplayLog.CustomDataSetMaker
{
    using Fennoro.Toolkit.Interfaces.ValueTypes.Data;
    using ILogValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
    using LogValueType = DRARENEX.NJGKAPEIGJPMCKLNNBFPNHJEFCOBGFHPJPEF;
    using ConvertPrintPair = DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ;
    using Fennoro.Log.Data;
    using Fennoro.Log.Data.CustomDataSets;
    using IRangeUpdater = DRARENEX.LCKCIDLHEPMGGLDAGMPBBGPELHBFHGPHJDBG;
    using IReadCsvColumnsInfo = DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB;
    using ICsvColumnInfo = DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ;
    using IUnitType = DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC;
    using ILog = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
    using DetailEntireLog = DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG;
    using IDataRow = DRARENEX.FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL;
    using Microsoft.Practices.Unity;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The <see cref="ILogValueType"/> for the custom datasets.
    /// </summary>
    public partial class CustomValueType : LogValueType, ILogValueType, IComparable<ILogValueType>, IHasValueTypeKey
    {
        private Func<ILogValueType, ConvertPrintPair> _converterFactory = default;
        private string _customTypeName = default;
        private string _customUnits = "";
        /// <summary>
        /// Depth is the only required column because GetNativeValue matches custom points by the
        /// row's depth. The list is a read-only wrapper, so callers cannot add columns to it.
        /// </summary>
        private readonly IList<ColumnType> _requiredColumns = new List<ColumnType>(new ColumnType[] { ColumnType.Depth }).AsReadOnly();

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomValueType"/> class.
        /// </summary>
        /// <param name="converterFactory">
        /// The converter factory.
        /// </param>
        /// <param name="updater">
        /// The updater.
        /// </param>
        /// <param name="colsInfo">
        /// The cols info.
        /// </param>
        [InjectionConstructor]
        public CustomValueType(
            Func<ILogValueType, ConvertPrintPair> converterFactory,
            IRangeUpdater updater,
            IReadCsvColumnsInfo colsInfo)
            : base(converterFactory)
        {
            this._converterFactory = converterFactory;
            // A null updater throws here, so SetCustomTypeName does not run and the name is never
            // set.
            this.UpdateRange(updater ?? throw new ArgumentNullException());

            ICsvColumnInfo customInfo = colsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.CustomString];
            this.SetCustomTypeName(customInfo);
        }

        /// <inheritdoc />
        public override string Name => $"{_customTypeName} {_customUnits}";

        /// <inheritdoc />
        public override UnitType UnitType => UnitType.Ratio;

        /// <inheritdoc />
        public override IUnitType EnglishUnit => DRARENEX.BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.DNEPEPOMGLDAIFLOILDFEJGCCCILDPGECEDP[string.Empty];

        /// <inheritdoc />
        public override IUnitType MetricUnit => DRARENEX.BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.DNEPEPOMGLDAIFLOILDFEJGCCCILDPGECEDP[string.Empty];

        /// <inheritdoc />
        public override IList<ColumnType> RequiredColumns => _requiredColumns;

        /// <inheritdoc />
        public override bool IsAvailableForLog(ILog log)
        {
            // Returns false for any log that is not a DetailEntireLog, and for missing additional
            // data or custom columns. A column matches only if its key equals Name exactly,
            // including the space between name and units.
            return (log as DetailEntireLog)?.AdditionalData?.CustomColumns?.ContainsKey(this.Name) ?? false;
        }

        /// <inheritdoc />
        public virtual IList<CustomColumnPoints> RetrieveCustomData(DetailEntireLog log)
        {
            IDictionary<string, CustomColumnObject> dict = log?.AdditionalData?.CustomColumns;

            // If dict is null, ContainsKey yields null, the "is bool" pattern fails and the method
            // returns null, the same as when the key is absent.
            return dict?.ContainsKey(this.Name)
                is bool contains
                && contains
                    ? dict[this.Name].Points
                    : null;
        }

        /// <inheritdoc />
        public override float GetNativeValue(IDataRow row)
        {
            // Points are matched with exact float equality against this depth. When several points
            // share a depth, the first one in the list is used.
            var depth = row.GetColumn(ColumnType.Depth);

            // If this column is absent from a detail log, or the log has no custom columns, the
            // lookup yields no points and the result is NaN.
            float? absResult = RetrieveCustomData(row.Log as DetailEntireLog)?
                .FirstOrDefault(x => x.EnglishDepth == depth)?
                .Value;

            // A detail log whose column has no point at this exact depth also gives NaN.
            return absResult ?? float.NaN;
        }

        /// <inheritdoc />
        public override string ValueTypeKey => $"CUST_{_customTypeName}_{_customUnits}";

        /// <inheritdoc />
        public override bool Equals(object obj) => obj is IHasValueTypeKey other && other.ValueTypeKey == this.ValueTypeKey;

        /// <inheritdoc />
        public override int GetHashCode() => this.ValueTypeKey.GetHashCode();
    }
}
