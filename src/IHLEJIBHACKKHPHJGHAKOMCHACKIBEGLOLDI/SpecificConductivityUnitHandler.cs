/*
 * Computes a specific-conductivity value for each data point by scaling its EC column, after
 * rejecting points that fail three checks. The constructor resolves two value types by key from
 * the provider and keeps the constant provider, throwing ArgumentNullException if either provider
 * or either value type is missing. GetNativeValue returns NaN when the base value type gives NaN,
 * when the pressure value type is at or below the log's atmospheric psi, or when any table row
 * near the point's depth has a base value above a limit from the constant provider. Availability
 * for a log needs both the base value type and the base class checks to pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DRARENEX;
using Fennoro.Log.Data;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI {
    /// <summary>
    /// Represents the unit handler for Specific Conductivity.
    /// </summary>
    public class SpecificConductivityUnitHandler
        : ADHCBDEGDJMEBDGMLNONJOAACKBIPOFCIBAP {
        /// <summary>
        /// One shared list of Depth and EC, built once in the static constructor and returned as
        /// RequiredColumns by every instance.
        /// </summary>
        private static readonly IList<ColumnType> SpecificConductivityDataColumns;

        /// <summary>
        /// Resolved by key in the constructor and never null afterwards; its values are checked for
        /// NaN and against the limit in GetNativeValue, and it also gates IsAvailableForLog.
        /// </summary>
        private readonly KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD baseValueType;

        /// <summary>
        /// Compared with the log's atmospheric psi, so a point whose value equals or falls below
        /// that psi yields NaN.
        /// </summary>
        private readonly KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD pressureValueType;

        /// <summary>
        /// Supplies the two values GetNativeValue reads on each call: the scale of the depth window
        /// and the rejection limit.
        /// </summary>
        private FNDIAGDINFFBDEKLCLDGJJEIFMFDMPLIKLMO constantProvider;

        /// <summary>
        /// Exposed unchanged through UnitParams and built from an empty dictionary in the
        /// constructor.
        /// </summary>
        private readonly IDictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG> unitParams;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SpecificConductivityUnitHandler() {
            // AsReadOnly wraps the list, so callers of RequiredColumns that try to add or remove
            // columns get NotSupportedException.
            SpecificConductivityDataColumns = new List<ColumnType> { ColumnType.Depth, ColumnType.EC }.AsReadOnly();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.SpecificConductivityUnitHandler"/>
        /// class.
        /// </summary>
        /// <param name="converterFactory">
        /// The unit converter factory.
        /// </param>
        /// <param name="provider">The value type provider.</param>
        /// <param name="cepProvider">The constant expression provider.</param>
        /// <param name="databaseConverter">The database converter.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpecificConductivityUnitHandler(
            Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory,
            DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE provider,
            FNDIAGDINFFBDEKLCLDGJJEIFMFDMPLIKLMO cepProvider,
            DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB databaseConverter)
            : base(converterFactory) {
            // No parameter name is given to the exception, so a caller cannot tell which of the
            // two arguments was null.
            if (provider == null || cepProvider == null) {
                throw new ArgumentNullException();
            }

            // A key the provider does not know yields null here and the constructor throws, so no
            // instance exists without both value types.
            this.baseValueType =
                provider.GetValueTypeByKey(
                    Hex.ToString("00005daf3c5210527008264e1f663e79e9e0635eba06368e417c56597cf34d"));

            if (this.baseValueType == null) {
                throw new ArgumentNullException();
            }

            this.pressureValueType =
                provider.GetValueTypeByKey(
                    Hex.ToString("00005daf3c5210527008264e1f783f79dce0625d6826378add536e"));

            if (this.pressureValueType == null) {
                throw new ArgumentNullException();
            }

            this.NJIIMNBAIICDIIBLCLDEEAPLFCEOEGMGJIAI(cepProvider);
            this.constantProvider = cepProvider;

            this.unitParams = ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.LCCPFCMCIMIMEHAHENAKFNOMLPDNHMDGGLFP<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG>(
                new Dictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG>());
        }

        /// <inheritdoc />
        public override string Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return Hex.ToString("00005daf3c5210527008264e1861055cf2e30e518577");
            }
        }

        /// <inheritdoc />
        public override UnitType UnitType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return UnitType.Conductivity;
            }
        }

        /// <inheritdoc />
        public override EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC EnglishUnit {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.DNEPEPOMGLDAIFLOILDFEJGCCCILDPGECEDP[
                    EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50224)];
            }
        }

        /// <inheritdoc />
        public override EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetricUnit {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.DNEPEPOMGLDAIFLOILDFEJGCCCILDPGECEDP[
                    EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50238)];
            }
        }

        /// <inheritdoc />
        public override bool AcqGraphAnchoredAtZero {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return true;
            }
        }

        /// <inheritdoc />
        public override IList<ColumnType> RequiredColumns {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return SpecificConductivityDataColumns;
            }
        }

        /// <inheritdoc />
        public override IDictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG> UnitParams {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.unitParams;
            }
        }

        /// <inheritdoc />
        public override string UnitHandlerKey {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // The key is the Name string, so two handlers that share a Name also share a key.
                return this.Name;
            }
        }

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override float GetNativeValue(FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL dp) {
            float depth = dp.X;

            // The point's Log must be this concrete type; any other log type makes the cast throw
            // InvalidCastException.
            var mp = (FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH)dp.Log;
            float psi = mp.AtmosphericPsi;

            // The || short-circuits, so the pressure value is not computed when the base value is
            // NaN; a pressure exactly equal to psi is rejected because the test is <=.
            if (
                float.IsNaN(this.baseValueType.GetNativeValue(dp)) ||
                this.pressureValueType.GetNativeValue(dp) <= psi) {
                return float.NaN;
            }

            // Sanity check. The point is rejected (changed to NaN) when a
            // nearby row produces a value above the limit.

            var rejected =
                mp.DataTable.SkipWhile(x => x.GetColumn(ColumnType.Depth) < depth - 0.05f * this.constantProvider.FDMCLAJJEIJMEKJOGPILOAGPMHPAJIFMFCIH()) // Skip all rows before the range around the current point
                    .TakeWhile(x => x.GetColumn(ColumnType.Depth) < depth + 0.05f * this.constantProvider.FDMCLAJJEIJMEKJOGPILOAGPMHPAJIFMFCIH()) // Then take all rows within the range.
                    .Any(x => this.baseValueType.GetNativeValue(x) > this.constantProvider.LHEAABALKMBFKCAFOIECGKLIGLICMPINAFEK()); // And look for any above the limit

            // The scanned window runs from depth minus 0.05 times the provider value up to, but
            // not including, depth plus that amount: with a provider value of 2 and depth 10, rows
            // with depth in [9.9, 10.1) are checked. SkipWhile and TakeWhile stop at the first row
            // out of range, so the scan relies on DataTable being in ascending depth order, and
            // the point's own row, if it is in the table, can reject itself.
            if (rejected) {
                return float.NaN;
            }

            // Plain scaling of the EC column by a fixed factor: an EC of 2.0 gives 111.74.
            var v = dp.GetColumn(ColumnType.EC) * 55.87f;

            return v;
        }

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsAvailableForLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log) {
            // The base class check runs only when the base value type is available for the log,
            // because && short-circuits.
            return
                this.baseValueType.IsAvailableForLog(log) &&
                    base.IsAvailableForLog(log);
        }

        /// <inheritdoc />
        public override string ValueTypeKey {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return Hex.ToString("00005daf3c5210527008264e1e740e79d7e0624e5e1635401c1147647f19590e59384c30");
            }
        }
    }
}
