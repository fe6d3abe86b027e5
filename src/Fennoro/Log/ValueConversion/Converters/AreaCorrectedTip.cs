using Fennoro.Log;
using Fennoro.Log.Data;
using System;
using System.Collections.Generic;
using ILogValueConverter = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
using LogValueConverter = DRARENEX.NJGKAPEIGJPMCKLNNBFPNHJEFCOBGFHPJPEF;
using DependentConverter = DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ;
using FmObject = DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB;
using IFmObject = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
using FmElog = DRARENEX.MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB;
using DataPoint = DRARENEX.FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL;
using LocalSettings = DRARENEX.IValueChangeSource;
using UnitName = DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC;
using UnitParams = DRARENEX.FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG;
using UnitNames = DRARENEX.BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE;

namespace Fennoro.Log.ValueConversion.Converters
{
    /// <summary>
    /// Calculates Area-Corrected tip resistance values
    /// </summary>
    public class AreaCorrectedTip : LogValueConverter
    {
        #region Private Fields

        private static readonly IList<ColumnType> _requiredColumns = new List<ColumnType> { ColumnType.TipPress, ColumnType.PorePress }.AsReadOnly();

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AreaCorrectedTip"/> class.
        /// </summary>
        /// <param name="converterFactory">Method to return a log value converter that depends on another converter.</param>
        /// <param name="fmObject">The FM object.</param>
        /// <param name="settings">The settings.</param>
        public AreaCorrectedTip(Func<ILogValueConverter, DependentConverter> converterFactory, FmObject fmObject, LocalSettings settings)
            : base(converterFactory)
        {
            // No null check is made here, so a null fmObject throws NullReferenceException on this
            // call.
            this.BindHiddenColumnToSource(fmObject.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.TipPress]);
            this.BindToSource(settings);
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Gets the name of this converter.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public override string Name
        {
            get
            {
                return "AreaCorrTip";
            }
        }

        /// <summary>
        /// The required columns for this converter.
        /// </summary>
        /// <value>
        /// The columns.
        /// </value>
        public override IList<ColumnType> RequiredColumns
        {
            get { return _requiredColumns; }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Gets the native value.
        /// </summary>
        /// <param name="dataPoint">The data point.</param>
        /// <returns></returns>
        public override float GetNativeValue(DataPoint dataPoint)
        {
            // Uses the log itself when it is an FmElog, otherwise its secondary log. The cast
            // throws if the secondary log is another type. A null secondary log makes the next
            // line throw NullReferenceException.
            var log = (dataPoint.Log as FmElog) ?? (FmElog)dataPoint.Log.SecondaryLog;
            var f1 = log.AreaFactorA;

            var t = dataPoint.GetColumn(ColumnType.TipPress);
            var p = dataPoint.GetColumn(ColumnType.PorePress);

            // The tip is corrected by the share of pore pressure not covered by area factor A.
            // Example: t = 5000, f1 = 0.8, p = 500 gives 5000 + 0.2 * 500 = 5100. When f1 is 1 the
            // tip is returned unchanged.
            return t + (1 - f1) * p;
        }

        /// <summary>
        /// Determines whether this converter is available for the specified <see cref="IFmObject" />.
        /// </summary>
        /// <param name="fmObject">The FM object.</param>
        /// <returns>
        ///   <c>true</c> if this converter is available for the specified FM object; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsAvailableForLog(IFmObject fmObject)
        {
            // Only FmElog logs qualify. Because of short-circuit evaluation, the base check runs
            // only for them.
            return fmObject is FmElog && base.IsAvailableForLog(fmObject);
        }

        /// <summary>
        /// String to use to sort the value.
        /// </summary>
        /// <value>
        /// The sort value.
        /// </value>
        public override string SortKey
        {
            get
            {
                // Compared as a string, this sorts right after the area-corrected friction's
                // "Source3_1".
                return "Source3_2";
            }
        }

        /// <summary>
        /// Sort key for the value type for this converter.
        /// </summary>
        /// <value>
        /// The value type sort key.
        /// </value>
        public override string ValueTypeKey
        {
            get
            {
                return "Tip";
            }
        }
        #endregion Public Methods
    }
}
