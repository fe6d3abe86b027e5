/*
 * Derives an SPT N60 ratio for each log record from a soil behaviour type value and a cone tip
 * value, dividing by a fixed table of divisors indexed by the rounded soil type. The constructor
 * gets both input value types from the supplied factory, works out a pressure normalizer in the
 * tip value's default metric unit, and registers the soil behaviour type as required on the
 * acquisition parameters. The static constructor builds the ratio table and the required-column
 * list once, and all instances share them. GetNativeValue then combines these for each record.
 */
using System.Runtime.CompilerServices;

namespace InsituValueTypes {
  using ValueTypes;
  using Startup;
  using Utilities;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Fennoro.Log.Data;
  using Fennoro.Log;
  using LogRecord = DRARENEX.FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL;
  using LogValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
  using Unit = DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC;
  using UnitConverter = DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ;
  using UnitParameters = DRARENEX.FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG;

  public class SptN60ValueType :
    DerivedValueType {
    #region Fields

    /// <summary>
    /// Twelve divisors, one for each soil behaviour type from 1 to 12; type m uses entry m - 1, so
    /// type 4 divides by 1.5.
    /// </summary>
    private static readonly IList<float> QcToN60Ratios;
    private readonly LogValueType _soilBehaviourType;
    private readonly LogValueType _correctedTip;
    /// <summary>
    /// Set once in the constructor and never changed; it scales every divisor in GetNativeValue.
    /// </summary>
    private readonly float _atmosphericPressure;

    private const string NewLine = "\r\n";
    private const string OpenQuote = "“";
    private const string CloseQuote = "”";
    private const string RtfReferenceText =
      @"\viewkind4\uc1\pard\b\f0\fs20 SPT Energy Ratio N\fs15\dn 60\dn0" +
      @"\fs20\b0\par" + NewLine +
      @"\par" + NewLine +
      @"\pard\li180 Source paper:\par" + NewLine +
      @"\pard\fi-180\li620\ri180 " +
      @"Robertson, P.K., Campanella, R.G., Gillespie, D. and Greig, J. (1986) " +
      OpenQuote + @"Use of piezometer cone data" +
      CloseQuote + ". " +
      @"Proceedings of the ASCE Specialty Conference In Situ '86: Use of In Situ "+
      @"Tests in Geotechnical Engineering, Blacksburg, 1263-80,"+
      @" American Society of Engineers (ASCE).\par" + NewLine +
      @"\par" + NewLine +
      @"\pard\li180 Also quoted in:\par" + NewLine +
      @"\pard\fi-180\li620\ri180 " +
      @"Lunne, T., Robertson, P.K., and Powell, J.J.M. (1997) " + @"\i " +
      @"Cone Penetration Testing in Geotechnical Practice." + @"\i0  " +
      @"Blackie Academic & Professional." +
      @"\par" + NewLine + @"\par" + NewLine + @"\par" + NewLine;

    private static readonly IDictionary<Unit, UnitParameters>
      UnitParameterMap;

    private static readonly IList<ColumnType> RequiredColumnTypes;

    #endregion

    #region Constructors

    [MethodImpl(MethodImplOptions.NoInlining)]
    static SptN60ValueType() {
      ModuleInitializer.Initialize();
      // Wrapped read-only so no instance can alter the shared table.
      QcToN60Ratios = new List<float> {2f, 1f, 1f, 1.5f, 2f, 2.5f, 3f, 4f, 5f, 6f, 1f, 2f}.AsReadOnly();
      UnitParameterMap =
        CollectionHelper.ToReadOnly<Unit, UnitParameters>(new Dictionary<Unit, UnitParameters>());
      RequiredColumnTypes = new List<ColumnType> {ColumnType.TipPress, ColumnType.Friction}.AsReadOnly();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SptN60ValueType(
      Func<LogValueType, UnitConverter> converterFactory,
      AcquisitionParameters acqParams,
      Func<string, LogValueType>
        valueTypeFactory) : base(converterFactory) {
      ModuleInitializer.Initialize();
      _soilBehaviourType =
        valueTypeFactory.Invoke(Localization.Strings
          .Choose(63772));
      _correctedTip = valueTypeFactory.Invoke(Localization.Strings
        .Choose(63798));
      var metricUnit =
        Units.ByName[
          Localization.Strings
            .Choose(63842)];
      var qcUnit = _correctedTip.GetDefaultUnit(UnitSystem.Metric);
      // Starts at 100; when the tip value's default metric unit is a different object from the
      // unit looked up by name, 100 is multiplied by the factor that unit returns for the tip
      // unit.
      var psfToBar = 100f;
      // The comparison is by reference, so two distinct but equal unit objects still take the
      // multiply path.
      if (!ReferenceEquals(metricUnit, qcUnit)) {
        psfToBar *= (float) metricUnit.PCFCDNCLKIDDMIBMMHMOOMAFBFJANJBMBDBD(qcUnit);
      }
      _atmosphericPressure = psfToBar;
      // The soil behaviour type is added to acqParams before SetAcquisitionParameters receives
      // them, so the parameters it gets already list that type.
      acqParams.AddRequiredValueType(_soilBehaviourType);
      SetAcquisitionParameters(acqParams);
    }

    #endregion

    #region Overrides

    public override string Name {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return Localization.Strings
        .Choose(63852);
      }
    }

    public override UnitType UnitType {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return Fennoro.Log.Data.UnitType.Ratio;
      }
    }

    public override Unit EnglishUnit {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return Units.ByName[string.Empty];
      }
    }

    public override Unit MetricUnit {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return Units.ByName[string.Empty];
      }
    }

    public override bool AcqGraphAnchoredAtZero {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return true; }
    }

    public override string UnitHandlerKey {
      // Reuses the localized Name, so both keys always match.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return Name; }
    }

    public override string RtfReference {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return Localization.Strings
        .Choose(63862);
      }
    }

    public override IDictionary<Unit, UnitParameters> UnitParams {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return UnitParameterMap; }
    }

    public override IList<ColumnType> RequiredColumns {
      // Tip pressure and friction; GetNativeValue reads the raw TipPress column directly for soil
      // types 7 and above.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return RequiredColumnTypes; }
    }

    public override string SortKey {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return Localization.Strings
        .Choose(65142);
      }
    }

    public override string ValueTypeKey {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return Localization.Strings
        .Choose(65156);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override float GetNativeValue(LogRecord log) {
      // Math.Round rounds halves to the even integer, so 2.5 becomes type 2 and 3.5 becomes type
      // 4.
      var m =
        (int)
        Math.Round(_soilBehaviourType.GetNativeValue(log));
      // Types outside 1 to 12, the length of the table, give NaN instead of an index error.
      if (m < 1 || m > QcToN60Ratios.Count) {
        return float.NaN;
      }
      // Types 1 to 6 use the corrected tip value type; types 7 to 12 use the record's uncorrected
      // TipPress column.
      var qc = m < 7 ? _correctedTip.GetNativeValue(log) :
        log.GetColumn(ColumnType.TipPress);
      // Example: type 5 with qc 400 and a normalizer of 100 gives 400 / (100 × 2) = 2.
      return qc / (_atmosphericPressure * QcToN60Ratios[m - 1]);
    }

    #endregion
  }
}
