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
    /// Converters penetrometer tension values for a given log
    /// </summary>
    public class AreaCorrectedTension : LogValueConverter
    {
        #region Private Fields

        private readonly ILogValueConverter _areaConverter;

        private readonly ILogValueConverter _frictionConverter;

        private static readonly IList<ColumnType> _requiredColumns = new List<ColumnType> { ColumnType.TipPress, ColumnType.Friction, ColumnType.PorePress }.AsReadOnly();

        /// <summary>
        /// This empty instance is shared by every AreaCorrectedTension and returned as-is from
        /// UnitParams. Any entry added through that property applies to all instances.
        /// </summary>
        private static readonly IDictionary<UnitName, UnitParams> _unitParams = new Dictionary<UnitName, UnitParams>
        {
        };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AreaCorrectedTension"/> class.
        /// </summary>
        /// <param name="converterFactory">Method to return a log value converter that depends on another converter.</param>
        /// <param name="settings">The settings source.</param>
        /// <param name="valueTypeFactory">Method to return the converter for a value type key.</param>
        public AreaCorrectedTension(Func<ILogValueConverter, DependentConverter> converterFactory, LocalSettings settings, Func<string, ILogValueConverter> valueTypeFactory)
            : base(converterFactory)
        {
            // A null settings source throws before anything is bound or resolved.
            if (settings == null)
            {
                throw new ArgumentNullException();
            }
            BindToSource(settings);
            // Both dependencies are resolved once, here, by value type key. They stay fixed for
            // the life of this instance. "Friction" is the same key that AreaCorrectedFriction
            // reports as its ValueTypeKey.
            this._areaConverter = valueTypeFactory("Tip");
            this._frictionConverter = valueTypeFactory("Friction");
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
                return "AreaCorrTension";
            }
        }

        /// <summary>
        /// Gets the type of the unit.
        /// </summary>
        /// <value>
        /// The type of the unit.
        /// </value>
        public override UnitType UnitType
        {
            get
            {
                return UnitType.Ratio;
            }
        }

        /// <summary>
        /// Gets the english unit name.
        /// </summary>
        /// <value>
        /// The name of the english unit.
        /// </value>
        public override UnitName EnglishUnit
        {
            get
            {
                // The result is a dimensionless ratio, so the English and metric units are the
                // same.
                return UnitNames.Ratio;
            }
        }

        /// <summary>
        /// Gets the metric unit name.
        /// </summary>
        /// <value>
        /// The name of the metric unit.
        /// </value>
        public override UnitName MetricUnit
        {
            get
            {
                return UnitNames.Ratio;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [acq graph anchored at zero].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [acq graph anchored at zero]; otherwise, <c>false</c>.
        /// </value>
        public override bool AcqGraphAnchoredAtZero
        {
            get
            {
                return true;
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

        /// <summary>
        /// Gets the unit parameters.
        /// </summary>
        /// <value>
        /// The unit parameters.
        /// </value>
        public override IDictionary<UnitName, UnitParams> UnitParams
        {
            get
            {
                return _unitParams;
            }
        }

        /// <summary>
        /// Gets the unit handler key.
        /// </summary>
        /// <value>
        /// The unit handler key.
        /// </value>
        public override string UnitHandlerKey
        {
            get
            {
                // The handler key is tied to Name, so renaming the converter also changes the key
                // it is looked up by.
                return Name;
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
            // Friction is divided by 1000 and then by the corrected tip. Example: friction 110
            // and a tip of 2.2 give 110 / 1000 / 2.2 = 0.05. With float division, a zero
            // tip gives Infinity, or NaN when friction is also zero, rather than
            // throwing.
            return _frictionConverter.GetNativeValue(dataPoint) / 1000.0f / _areaConverter.GetNativeValue(dataPoint);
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
                return "JU";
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
                return "Tension";
            }
        }
        #endregion Public Methods
    }
}
