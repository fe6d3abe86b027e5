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
    /// Calculates Area-Corrected friction
    /// </summary>
    public class AreaCorrectedFriction : LogValueConverter
    {
        #region Private Fields

        private static readonly IList<ColumnType> _requiredColumns = new List<ColumnType> { ColumnType.Friction, ColumnType.PorePress }.AsReadOnly();

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AreaCorrectedFriction"/> class.
        /// </summary>
        /// <param name="fmObject">The log.</param>
        /// <param name="converterFactory">Method to return a log value converter that depends on another converter.</param>
        /// <param name="settings">The settings source.</param>
        public AreaCorrectedFriction(FmObject fmObject, Func<ILogValueConverter, DependentConverter> converterFactory, LocalSettings settings)
            : base(converterFactory)
        {
            // Both arguments are checked before either is used in the binding calls below.
            if (fmObject == null || settings == null)
            {
                throw new ArgumentNullException();
            }
            this.BindHiddenColumnToSource(fmObject.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Friction]);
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
                return "AreaCorrFriction";
            }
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
            // Uses the log itself when it is an FmElog, otherwise its secondary log. The explicit
            // cast throws InvalidCastException if the secondary log is another type. If it is
            // null, reading AreaFactorB throws NullReferenceException.
            var fmelog = (dataPoint.Log as FmElog) ?? (FmElog)dataPoint.Log.SecondaryLog;
            var f1 = fmelog.AreaFactorB;

            var f = dataPoint.GetColumn(ColumnType.Friction);
            var p = dataPoint.GetColumn(ColumnType.PorePress);

            // Pore pressure is scaled by area factor B and subtracted from friction. Example: f =
            // 120, f1 = 0.02, p = 500 gives 120 - 10 = 110.
            return f - f1 * p;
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
                // Compared as a string, this sorts just before the area-corrected tip's
                // "Source3_2".
                return "Source3_1";
            }
        }
        public override string ValueTypeKey
        {
            get
            {
                return "Friction";
            }
        }
        #endregion Public Methods
    }
}
