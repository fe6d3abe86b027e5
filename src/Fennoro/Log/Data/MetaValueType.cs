using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Fennoro.Log.Data.CustomDataSets;
using System.Runtime.CompilerServices;
using ShamelA;

namespace Fennoro.Log.Data
{
    using ValueTypes;

    public class QuickryValueUnitParam
    {
        public const int MaxUnitPrecision = 15;

        /// <summary>
        /// constructs default units (for unitless stuff, etc.)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuickryValueUnitParam() : this(1, double.NaN) { }
        /// <summary>
        /// constructs a basic type of unit without a conversion factor (same as unitless)
        /// </summary>
        /// <param name="precision">
        ///  precision of this unit; gravity for instance would be 3, while
        ///  relative oil perm. would be two.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuickryValueUnitParam(int precision) : this(precision, double.NaN) { }
        /// <summary>
        /// Constructs and defines a conversion factor for this unit; useful for converting
        /// units between English and Metrics.
        /// </summary>
        /// <param name="precision">
        ///  precision of this unit; gravity for instance would be 3, while
        ///  relative oil perm. would be two.
        /// </param>
        /// <param name="factor">
        /// The factor to multiply newly converted units with.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuickryValueUnitParam(int precision, double factor)
        {
            // Only the upper bound is checked; zero or negative precision passes through
            // unchanged.
            if (precision > MaxUnitPrecision)
                throw new ArgumentOutOfRangeException(
                    Res.QuickryValueUnitParam_MaxPrecisionMsg);
            this.Precision = precision;
            this.ConversionFactor = factor;
        }

        /// <summary>
        /// The precision of this unit; ie. the number of allowable decimals
        /// permitted in unit input.
        /// </summary>
        public int Precision { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]private set; }

        /// <summary>
        /// The converstion factor to be used on unit conversion.
        /// </summary>
        private double conversionFactor;
        public double ConversionFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return conversionFactor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                conversionFactor = value;
            }
        }
    }

    public abstract class QuickryValueType : IQuickryValueType, IQuickryCustomDataProvider, IComparable<IQuickryValueType>
    {
        private readonly Func<IQuickryValueType, IQuickryConverter> converterFactory;
        private LogDataHandlerTypeHandler logDataHandler;
        private IQuickryValueType unitParams;

        public abstract string Name { get; }

        public abstract IList<ColumnType> RequiredColumns { get; }

        public abstract float GetNativeValue(Log.Data.LogData.Point p);

        /// <summary>
        /// Unit properties delegate to the object given to setUnitParams_AssemblyUse; until it is
        /// set they throw NullReferenceException, so a subclass must set it before any unit member
        /// is read.
        /// </summary>
        public virtual UnitType UnitType { [MethodImpl(MethodImplOptions.NoInlining)]get { return getUnitParams_AssemblyUse().UnitType; } }
        
        public virtual Unit EnglishUnit { [MethodImpl(MethodImplOptions.NoInlining)]get { return getUnitParams_AssemblyUse().EnglishUnit; } }
        
        public virtual Unit MetricUnit { [MethodImpl(MethodImplOptions.NoInlining)]get { return getUnitParams_AssemblyUse().MetricUnit; } }
        
        public virtual bool AcqGraphAnchoredAtZero { [MethodImpl(MethodImplOptions.NoInlining)]get { return getUnitParams_AssemblyUse().AcqGraphAnchoredAtZero; } }
        
        public virtual IDictionary<Unit, QuickryValueUnitParam> UnitParams { [MethodImpl(MethodImplOptions.NoInlining)]get { return getUnitParams_AssemblyUse().UnitParams; } }
        
        public virtual string UnitHandlerKey { [MethodImpl(MethodImplOptions.NoInlining)]get { return getUnitParams_AssemblyUse().UnitHandlerKey; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Unit GetDefaultUnit(UnitSystem system)
        {
            switch (system)
            {
                case UnitSystem.English:
                    return EnglishUnit;
                case UnitSystem.Metric:
                    return MetricUnit;
                default:
                    // Any UnitSystem value other than English or Metric, including undefined
                    // casts, is rejected here.
                    throw new InvalidEnumArgumentException();
            }
        }

        /// <param name="converterFactory">
        ///     factory for converters;
        ///     this is allow units within to be converted dynamically
        ///     based on whether or not graphing uses English or Metric
        ///     unit systems.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuickryValueType(Func<IQuickryValueType, IQuickryConverter> converterFactory)
        {
            // Checked up front so a missing factory fails at construction instead of at the first
            // GetConverter call.
            if (converterFactory == null)
                throw new ArgumentNullException();

            this.converterFactory = converterFactory;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IQuickryConverter GetConverter()
        {
            // A new converter is built on every call, bound to this value type.
            return converterFactory(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsAvailableForLog(LogData a)
        {
            // Every required column must be present in this one log; an empty RequiredColumns list
            // makes any log qualify.
            return RequiredColumns.All(ct => a.LogTypeSpecific.Columns.ContainsKey(ct));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsAvailableForLogs(List<LogData> logs)
        {
            // Looser than IsAvailableForLog: each column only needs to appear in some log, not all
            // in the same one. An empty list of logs gives false unless RequiredColumns is also
            // empty.
            return RequiredColumns.All(ct => logs.Any(l => l.LogTypeSpecific.Columns.ContainsKey(ct)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RequestUpdatesForLog(LogData log, EventHandler<CustomDataUpdateRequestedEventArgs> handler)
        {
            // Without an attached handler, requests are dropped silently rather than failing.
            if (getLogDataHandler_AssemblyUse() != null)
                getLogDataHandler_AssemblyUse().AddDataRequest(log, handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopUpdatesForLog(LogData log, EventHandler<CustomDataUpdateRequestedEventArgs> handler)
        {
            // Removal is likewise a no-op when no handler is attached.
            if (getLogDataHandler_AssemblyUse() != null)
                getLogDataHandler_AssemblyUse().RemoveRequestForLog(log, handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IList<CustomColumnPoints> RetrieveCustomData(ModifiersData data)
        {
            // Null means this type supplies no custom data; subclasses that provide columns
            // override it.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void RemoveData(string modifierInPath)
        {

        }

        /// <summary>
        /// Empty means no custom symbol, so callers can use the unit's own symbol.
        /// </summary>
        public virtual string CustomUnitSymbol { [MethodImpl(MethodImplOptions.NoInlining)]get { return ""; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void UpdateSortKey(string valueInPath)
        {

        }

        public virtual string RtfReference { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } }

        /// <summary>
        /// Sorting falls back to Name unless a subclass overrides it, which may differ from the
        /// CompareTo order by ValueTypeKey.
        /// </summary>
        public virtual string SortKey { [MethodImpl(MethodImplOptions.NoInlining)]get { return Name; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() { return Name; }

        /// <remarks>
        /// This is set external to the constructor since some
        /// QuickryValueTypes require the QuickryValueType Type Handler 
        /// to identify additional data associated with this type.
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LogDataHandlerTypeHandler getLogDataHandler_AssemblyUse() { return logDataHandler; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void setLogDataHandler_AssemblyUse(LogDataHandlerTypeHandler ldth)
        {
            // The handler is pointed back at this type before it is stored, so it can find the
            // type's extra data; passing null detaches without touching the old handler.
            if (ldth != null)
                ldth.ValueType = this;
            logDataHandler = ldth;
        }

        /// <remarks>
        /// This is set external to the constructor since some
        /// QuickryValueTypes require the QuickryValueType Type Handler 
        /// to identify additional data associated with this type.
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected IQuickryValueType getUnitParams_AssemblyUse() { return unitParams; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void setUnitParams_AssemblyUse(IQuickryValueType covt) { unitParams = covt; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CompareTo(IQuickryValueType other)
        {
            // Null sorts before every value type, as IComparable expects.
            if (other == null)
                return 1;
            // Ordering and equality of comparison depend only on ValueTypeKey, so two types with
            // the same key compare as equal even if their names differ.
            return ValueTypeKey.CompareTo(other.ValueTypeKey);
        }

        public abstract string ValueTypeKey { get; }
    } 
}
