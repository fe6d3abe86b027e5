/*
 * Defines log value types built on hydrostatic data: one computes a pressure at each scan's depth
 * from the log's hydrostatic pressure nodes, and the other subtracts a static-pressure value from
 * the scan's HptAvg column. The corrected type gets its static-pressure value type from a factory
 * when it is constructed, passes it to its source, and defers both availability and the subtracted
 * value to it. A static registry maps keys read from the string table to four of the value-type
 * classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fennoro.Log.Data;
using Localization;
using EcHptRatioValueType = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.EffectiveToTubularsFlowConverter;
using EstimatedKValueType = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.TubulersExitVelocityConverter;
using HydrostaticNode = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB;
using IAfeState = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HOMOLKONOLNMEJOKCALLEDNDLPLDPOLPJDKP;
using IColumnState = DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB;
using IInflowCorrelationState = DRARENEX.HPPJKAENCDLNKEMNBCOKAMIIMOPMNNOIMPEE;
using ILogScanState = DRARENEX.FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL;
using ILogState = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
using ILogStateWithHydrostatics = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH;
using IValueConverter = DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ;
using IValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
using ValueTypeBase = DRARENEX.NJGKAPEIGJPMCKLNNBFPNHJEFCOBGFHPJPEF;

namespace HydrostaticValueTypes {
    public static class HptValueTypes {
        public const String HptAbsoluteStaticPressure = "HptAbsoluteStaticPressure";
        public const String HptCorrectedPressure = "HptCorrectedPressure";
        public const String HptEstimatedK = "HptEstimatedK";
        public const String EcHptRatio = "EcHptRatio";
        public const String EstGwSpecCond = "EstGwSpecCond";

        public static readonly IDictionary<String, Type> ByKey;

        static HptValueTypes() {
            // The keys come from StringTable rather than from the constants above, so lookups must
            // use those table strings, and EstGwSpecCond has no entry here.
            ByKey =
                new Dictionary<String, Type> { { StringTable.Get(49402), typeof(HydrostaticPressureValueType) }, { StringTable.Get(49456), typeof(CorrectedPressureValueType) }, { StringTable.Get(49500), typeof(EstimatedKValueType) }, { StringTable.Get(49530), typeof(EcHptRatioValueType) } };
        }
    }

    /// <summary>
    /// An implementation of <see cref="IValueType"/> that gives the hydrostatic pressure at the
    /// scan depth, interpolated from the hydrostatic pressure nodes of the log.
    /// </summary>
    public class HydrostaticPressureValueType : ValueTypeBase {
        /// <summary>
        /// One read-only list is shared by every instance, so callers cannot add or remove required
        /// columns.
        /// </summary>
        private static readonly IList<ColumnType> requiredColumns = new List<ColumnType> { ColumnType.IsolationTest, ColumnType.None }.AsReadOnly();

        /// <inheritdoc/>
        public HydrostaticPressureValueType(Func<IValueType, IValueConverter> converterFactory, IAfeState a, IColumnState b) : base(converterFactory) {
            if (a == null) {
                throw new ArgumentNullException(StringTable.Get(49560));
            }
            // Binds to the source, then binds a hidden column taken from b's column map under
            // HptLastPoint.
            BindToSource(a);
            BindHiddenColumnToSource(b.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.HptLastPoint]);
        }

        /// <inheritdoc/>
        public override String Name => StringTable.Get(49578);

        /// <inheritdoc/>
        public override IList<ColumnType> RequiredColumns => requiredColumns;

        /// <inheritdoc/>
        public override Boolean IsAvailableForLog(ILogState a) {
            // GetNativeValue casts the log to ILogStateWithHydrostatics, so reporting other logs
            // as unavailable keeps that cast from throwing.
            if (a as ILogStateWithHydrostatics == null) {
                return false;
            }
            return base.IsAvailableForLog(a);
        }

        /// <inheritdoc/>
        public override String ValueTypeKey {
            get {
                return StringTable.Get(49632);
            }
        }

        /// <inheritdoc/>
        public override Single GetNativeValue(ILogScanState a) {
            ILogStateWithHydrostatics log = (ILogStateWithHydrostatics)a.Log;
            IList<HydrostaticNode> l = log.HydrostaticData.PressureNodes;
            var userNodes = log.HydrostaticData.GetUserPressureNodes();
            Func<Boolean> has = () => !Single.IsNaN(log.AtmosphericPsi) || (userNodes.Count > 0 && userNodes[0].CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE == 0);
            // A null or empty list gives NaN, as does a single node without atmospheric pressure or a surface user node.
            if (l == null || 1 > l.Count || 1 == l.Count && !has.Invoke()) {
                return Single.NaN;
            }
            var depth = a.GetColumn(ColumnType.Depth);
            // Depths before the first node return the first node's value unchanged, with no
            // extrapolation.
            if (depth < l[0].CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE) {
                return l[0].JJAFOEIOEGHJGFMMMOBFMLFOGOLAHFNCEELF;
            }
            // l[0] always satisfies this predicate once the check above has passed, so Last finds
            // a match. The result is the last node in list order whose
            // CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE is at or below the depth.
            var last = l.Last(n => depth >= n.CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE);
            // Linear projection from that node: a value of 5 at threshold 10 with a slope field of
            // 0.4 gives 5 + 0.4 × (15 − 10) = 7 at depth 15.
            return last.JJAFOEIOEGHJGFMMMOBFMLFOGOLAHFNCEELF + last.JJPMPIFKJOJOIOIJBIKILMLDLGILEANHMEAG * (depth - last.CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE);
        }
    }

    /// <summary>
    /// An implementation of <see cref="IValueType"/> that gives the average probe pressure less
    /// the hydrostatic pressure at the scan depth, never below a small positive floor.
    /// </summary>
    public class CorrectedPressureValueType : ValueTypeBase {
        private readonly IValueType staticPressure;
        private readonly IList<ColumnType> requiredColumns;

        /// <inheritdoc/>
        public CorrectedPressureValueType(Func<IValueType, IValueConverter> converterFactory, Func<String, IValueType> valueTypeFactory, IInflowCorrelationState a, IColumnState b) : base(converterFactory) {
            // Each instance builds its own read-only list, which has the same columns as the
            // static pressure type.
            requiredColumns = new List<ColumnType> { ColumnType.IsolationTest, ColumnType.None }.AsReadOnly();
            if (a == null) {
                throw new ArgumentNullException();
            }
            // The static-pressure value type is created once here and reused for both the
            // availability check and the value calculation.
            staticPressure = valueTypeFactory(StringTable.Get(49686));
            a.BOHPNEABLEDKBHLJLLGBAJNIJKBKDPONBEDM(staticPressure);
            BindToSource(a);
            BindHiddenColumnToSource(b.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.HptLastPoint]);
        }

        /// <inheritdoc/>
        public override String Name {
            get {
                return StringTable.Get(49740);
            }
        }

        /// <inheritdoc/>
        public override IList<ColumnType> RequiredColumns {
            get {
                return requiredColumns;
            }
        }

        /// <inheritdoc/>
        public override Boolean IsAvailableForLog(ILogState a) {
            // Availability depends only on the static-pressure value type, and the base check is
            // not consulted.
            return staticPressure.IsAvailableForLog(a);
        }

        /// <inheritdoc/>
        public override Single GetNativeValue(ILogScanState a) {
            // When the static pressure exceeds HptAvg, the floor is returned. For example, 50 − 60
            // = −10 gives 0.0145038. A NaN from either operand passes through, because Math.Max
            // returns NaN.
            return Math.Max(0.0145038f, a.GetColumn(ColumnType.HptAvg) - staticPressure.GetNativeValue(a));
        }

        /// <inheritdoc/>
        public override String ValueTypeKey {
            get {
                return StringTable.Get(49776);
            }
        }
    }
}
