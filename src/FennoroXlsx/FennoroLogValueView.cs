namespace FennoroXlsx
{
    using System;
    using System.Linq.Expressions;

    using Fennoro.Log;
    using Fennoro.Log.Data;

    using System.ComponentModel;

    /// <summary>
    /// Represents an object that provides a bindable view of a single Fennoro Log value.
    /// </summary>
    public sealed class FennoroLogValueView : IFennoroLogValueView, INotifyPropertyChanged
    {
        // Fields - INSTANCE
        private readonly LogValueBase _valueBase;
        private readonly ILogValueFormat _format;
        private bool _needFormatRecalc;
        private bool _convert;
        private double _multiply;
        private int _roundTo;
        private UnitSystem _nativeUnitSystem;
        private LogValueUnitBase _currentUnit;
        private PropertyChangedEventHandler _propertyChanged;

        // Methods - CONST
        /// <summary>
        /// Initializes a new instance of the <see cref="FennoroLogValueView"/> object, providing the Fennoro Log value and metadata.
        /// </summary>
        /// <param name="valueBase">The Fennoro Log value to view.</param>
        /// <param name="format">Metadata about the Fennoro Log value.</param>
        public FennoroLogValueView (LogValueBase valueBase, ILogValueFormat format)
        {
            if (valueBase == null || format == null)
            {
                throw new ArgumentNullException();
            }

            _valueBase = valueBase;
            _format = format;
            // Conversion factors are computed on first use, not here, so NativeUnitSystem and
            // CurrentUnit can be set first.
            _needFormatRecalc = true;
        }

        // Properties - CONST
        /// <summary>
        /// The <see cref="UnitSystem"/> to use for converting values on-the-fly when this <see cref="FennoroLogValueView"/>
        /// <see cref="ConvertFromNative(double)">converts values</see> and <see cref="FormatConvertedValue(double, IFormatProvider)">formats them as text</see>.
        /// </summary>
        public UnitSystem NativeUnitSystem
        {
            get
            {
                return _nativeUnitSystem;
            }
            set
            {
                // Setting the same system again raises no notification and keeps the cached
                // format.
                if (value == _nativeUnitSystem)
                {
                    return;
                }

                _nativeUnitSystem = value;
                this._needFormatRecalc = true;
                this.NotifyPropertyChanged(m => m.NativeUnitSystem);
            }
        }

        /// <summary>
        /// The Fennoro Log value that this <see cref="FennoroLogValueView"/> represents.
        /// </summary>
        public LogValueBase ValueType { get { return _valueBase; } }

        /// <summary>
        /// The unit that this instance of a Fennoro Log value is displayed in.
        /// </summary>
        public LogValueUnitBase CurrentUnit
        {
            get
            {
                // Resolved lazily so the default follows whatever NativeUnitSystem is set before
                // the first read. Once cached, later NativeUnitSystem changes do not reset it.
                if (_currentUnit == null)
                {
                    _currentUnit = this.ValueType.GetDefaultUnit(this.NativeUnitSystem);
                }

                return _currentUnit;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Only units of the same unit type as the value are accepted, so the multiplier
                // lookup always compares like quantities.
                if (value.UnitType != this.ValueType.UnitType)
                {
                    throw new ArgumentException();
                }

                _currentUnit = value;
                _needFormatRecalc = true;
                this.NotifyPropertyChanged(m => m.CurrentUnit);
            }
        }

        // Methods - CONST
        /// <summary>
        /// Converts a value expressed in the unit that this <see cref="FennoroLogValueView"/> is displayed in
        /// to the equivalent value in native Fennoro Log units.
        /// </summary>
        /// <param name="value">The original value in the displayed unit.</param>
        /// <returns>The value equivalent to the value in native Fennoro Log units.</returns>
        public double ConvertToNative(double value)
        {
            if (this._needFormatRecalc)
            {
                this.RecalcFormat();
            }

            double returnValue = value;
            // NaN skips scaling and rounding and is returned as is.
            if (!Double.IsNaN(returnValue))
            {
                if (_convert)
                {
                    returnValue /= _multiply;
                }

                // The result is in native units, so it is rounded to the precision of the default
                // unit rather than to _roundTo. A negative digit count leaves the value unrounded.
                int digitsAfterDecimal = this.ValueType.GetDigitsAfterDecimal(this.ValueType.GetDefaultUnit(this.NativeUnitSystem));
                if (digitsAfterDecimal >= 0)
                {
                    returnValue = Math.Round(returnValue, digitsAfterDecimal);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Converts a value in native Fennoro Log units to the equivalent value in the unit that this
        /// <see cref="FennoroLogValueView"/> is displayed in.
        /// </summary>
        /// <param name="value">The original value in native units.</param>
        /// <returns>The value equivalent to the value in the displayed unit.</returns>
        public double ConvertFromNative(double value)
        {
            if (this._needFormatRecalc)
            {
                this.RecalcFormat();
            }

            double returnValue = value;
            if (!Double.IsNaN(returnValue))
            {
                if (_convert)
                {
                    returnValue *= _multiply;
                }

                // A negative digit count means no rounding is applied.
                if (_roundTo >= 0)
                {
                    returnValue = Math.Round(returnValue, _roundTo);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Formats a value, in the unit that this <see cref="FennoroLogValueView"/> is displayed in,
        /// as text.
        /// </summary>
        /// <param name="value">The value to format.</param>
        /// <param name="iformatProvider">An object that controls the formatting of the value.</param>
        /// <returns>Text that represents the value.</returns>
        public string FormatConvertedValue(double value, IFormatProvider iformatProvider)
        {
            if (this._needFormatRecalc)
            {
                this.RecalcFormat();
            }

            // The value is expected to be in the displayed unit already; only the digit count is
            // refreshed here and no conversion is done.
            return this._format.FormatValue(value, _roundTo, iformatProvider);
        }

        // Methods - INSTANCE
        private void RecalcFormat()
        {
            // The cached factors are derived against the default unit for the current native
            // system, so a change to either NativeUnitSystem or CurrentUnit must set the recalc
            // flag before the next conversion.
            LogValueUnitBase defUnit = this.ValueType.GetDefaultUnit(this.NativeUnitSystem);

            // When the displayed unit is the default one, no multiplier is fetched and both
            // conversions pass the value through unchanged.
            _convert = (this.CurrentUnit != defUnit);
            if (_convert)
            {
                // The multiplier maps native values to the displayed unit; ConvertFromNative
                // multiplies by it and ConvertToNative divides, so the two conversions stay
                // inverse apart from rounding.
                _multiply = defUnit.GetMultiplierFrom(this.CurrentUnit);
            }

            // Rounding digits come from the displayed unit, while ConvertToNative rounds with the
            // digits of the default unit instead.
            _roundTo = this.ValueType.GetDigitsAfterDecimal(this.CurrentUnit);
            _needFormatRecalc = false;
        }

        // Events - INSTANCE
        /// <summary>
        /// Occurs when a property changes value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler ev;
                PropertyChangedEventHandler comparename = this._propertyChanged;
                // Lock-free add: retries until the delegate it combined from is still the stored
                // one, so concurrent subscribers are not lost.
                do
                {
                    ev = comparename;

                    comparename = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, ev + value, ev);
                } while (comparename != ev);
            }
            remove
            {
                PropertyChangedEventHandler ev;
                PropertyChangedEventHandler comparename = this._propertyChanged;
                do
                {
                    ev = comparename;

                    // Same retry loop as add; removing a handler that is not subscribed leaves the
                    // delegate unchanged.
                    comparename = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, ev - value, ev);
                } while (comparename != ev);
            }
        }

        private void NotifyPropertyChanged<TProp>(Expression<Func<IFennoroLogValueView, TProp>> propExpr)
        {
            // Copied to a local so a concurrent unsubscribe between the null check and the call
            // cannot cause a null invocation.
            var handler = _propertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(ServicesForExpandedProgramming.Objects.GetPropertyName(propExpr)));
            }
        }
    }
}
