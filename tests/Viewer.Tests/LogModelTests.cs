/*
 * Checks the log model: CPT area corrections and the tension ratio built on them, the
 * secondary-log chain that widens a log's value types, unit conversion and saved unit preferences,
 * shear-wave interval velocities and their JSON round trip, container registrations, the per-type
 * layout table and text export. Converters, Columns and LogTypes are built statically in that
 * order, each from the one before, and all tests look up columns and layouts through them. TestLog
 * turns raw rows into a log of any type. NoChanges overrides two methods with empty bodies, and
 * Settings keeps unit preferences in memory so stored values can be read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARENEX;
using Fennoro.Log.Data;
using Fennoro.Log.Data.Seismic;
using Fennoro.Log.Data.CustomDataSets;
using Newtonsoft.Json;
using Fennoro.Log.ValueConversion.Converters;
using Xunit;
using Unity;
using Units = DRARENEX.BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE;

namespace Viewer.Tests
{
    public class LogModelTests
    {
        /// <summary>
        /// Every call returns a new KLGFGLPGBLCGKKGDPKFIKNNKAGGJOHHBIMAD for the value type, so a
        /// unit set on one converter stays with that object.
        /// </summary>
        private static readonly Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> Converters =
            vt => new KLGFGLPGBLCGKKGDPKFIKNNKAGGJOHHBIMAD(vt, new FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH());
        private static readonly DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP Columns = new DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP(Converters);
        private static readonly LAOHKPNLIEHEMOKPPEINNCIBJDDNKJGKHOLO LogTypes = new LAOHKPNLIEHEMOKPPEINNCIBJDDNKJGKHOLO(Columns);

        /// <summary>
        /// The constructor passes the last layout listed for the type, the one the layout-table
        /// test finds at the end of the list, to FHMEDPFNLPIJFOEMLDMKGKFDPEPBNJOGPFMB and then adds
        /// the rows. Each row array must therefore follow that layout's column order.
        /// </summary>
        private class TestLog : KPAIEDOKOEOHNBNNCJMCPGPLPPLADECJJHDB, MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB
        {
            public TestLog(LogType type, params float[][] rows) : base(l => new LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK().DOCNGFIPIMLEDDJHDCCBGAMNLOLNHBIONOAM(l))
            {
                FHMEDPFNLPIJFOEMLDMKGKFDPEPBNJOGPFMB(LogTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[type].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP());
                foreach (var row in rows) LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK.GEODEEOBCDHPAMKNBPHBBNFNHFDCGKOCBJPD(row);
            }
            /// <summary>
            /// Both start at 0 until SetAreaFactors sets them together.
            /// </summary>
            public float AreaFactorA { get; private set; }
            public float AreaFactorB { get; private set; }
            public void SetAreaFactors(float a, float b) { AreaFactorA = a; AreaFactorB = b; }
            /// <summary>
            /// Empty accessors drop every handler, so nothing is ever raised when the factors
            /// change.
            /// </summary>
            public event EventHandler ConeAreaFactorsChanged { add { } remove { } }
            public event EventHandler ConeAreaFactorsInitialize { add { } remove { } }
            public double Longitude => 0;
            public double Latitude => 0;
            public DateTime Date => DateTime.MinValue;
            public string Company => null;
            public string Operator => null;
            public string ProjectID => null;
            public string Client => null;
            public string Location => null;
            public string Version => null;
            public string GetFormattedLatLong() => null;
            public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.MEFNLJEGIJIBPICMBMHPDJHPINCGOGOPNJJG AdditionalData { get; set; }
        }

        private class NoChanges : LLBEMEOJKFIGCNFHJFBIIFLMCIPNHPNEEKLE
        {
            protected override void NJMJJLMLCHCJKCHJBPOMLINDHNNJHFOJOBGK(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log) { }
            protected override void ANMBJCPFHCCIKMOHMOBEPECPHKNICJOGPAAE(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log) { }
        }

        /// <summary>
        /// Keeps DefaultUnitType and CustomUnits in memory; a second manager built on the same
        /// instance loads whatever the first one stored.
        /// </summary>
        private class Settings : IUnitSettingsCore
        {
            public UnitSystem? DefaultUnitType { get; set; }
            public Dictionary<string, string> CustomUnits { get; set; }
            public int Saves;
            public void Save() { Saves++; }
        }

        private static FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ Column(ColumnType ct) => Columns.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ct];

        [Fact]
        public void CptAreaCorrection_UsesConeFactorsPorePressureAndTheTipColumn()
        {
            // Depth, RopCpt, TipPress, PorePress, Friction, Tilt
            var cpt = new TestLog(LogType.Cpt, new float[] { 10, 1, 5000, 500, 120, 0 });
            // With A = 0.8 and B = 0.02 the expected values follow 5000 + 500 × (1 − 0.8) = 5100
            // for the tip and 120 − 500 × 0.02 = 110 for the friction.
            cpt.SetAreaFactors(0.8f, 0.02f);
            var row = cpt.DataTable[0];
            var tip = new AreaCorrectedTip(Converters, Columns, new NoChanges());
            var friction = new AreaCorrectedFriction(Columns, Converters, new NoChanges());

            Assert.Equal(5100f, tip.GetNativeValue(row));
            Assert.Equal(110f, friction.GetNativeValue(row), 3);
            // The list is compared in order, TipPress before PorePress.
            Assert.Equal(new[] { ColumnType.TipPress, ColumnType.PorePress }, tip.RequiredColumns);
            // Each correction shows the units of the column it stands in for.
            Assert.Same(Column(ColumnType.TipPress).MetricUnit, tip.MetricUnit);
            Assert.Same(Column(ColumnType.Friction).EnglishUnit, friction.EnglishUnit);
            Assert.True(tip.IsAvailableForLog(cpt));
            // Offered for the CPT log but not for an empty EC log.
            Assert.False(tip.IsAvailableForLog(new TestLog(LogType.EC)));
        }

        [Fact]
        public void ValueTypes_FollowTheSecondaryLogChainAndLeaveOutTheIndexColumn()
        {
            // Depth 1, EC 20 and a third value of 3; the CPT log has no rows.
            var ec = new TestLog(LogType.EC, new float[] { 1, 20, 3 });
            var cpt = new TestLog(LogType.Cpt);
            var tipColumn = Column(ColumnType.TipPress);
            Assert.False(ODPFECJPCDDFOGKHFPABFDGFAKEODOLFFKBG.CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF(tipColumn, ec));
            ec.SecondaryLog = cpt;
            Assert.True(ODPFECJPCDDFOGKHFPABFDGFAKEODOLFFKBG.CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF(tipColumn, ec));

            var registry = new GJHIBADBKCKMNJHCACHHIOFFINHEKNJMMIIN(Columns);
            // Depth, the index column, is left out, while TipPress comes in through the secondary
            // log.
            var types = OLAHMGGKOENBBEHLEGDGGLHEEPEFABEBDMNI.GetYValueTypes(registry, ec).Cast<FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ>().Select(c => c.ColumnType).ToList();
            Assert.Contains(ColumnType.EC, types);
            Assert.Contains(ColumnType.TipPress, types);
            Assert.DoesNotContain(ColumnType.Depth, types);

            Assert.Equal(20f, ec.DataTable[0].GetColumn(ColumnType.EC));
            // The CPT log has no row to supply TipPress, so the lookup yields NaN.
            Assert.True(float.IsNaN(ec.DataTable[0].GetColumn(ColumnType.TipPress)));
            // A secondary log must share the index column: a time log cannot back a depth log.
            Assert.Throws<InvalidOperationException>(() => ec.SecondaryLog = new TestLog(LogType.ECTime));
        }

        [Fact]
        public void Converters_TurnNativeEnglishValuesIntoTheChosenUnit()
        {
            // Native depth is in feet: 10 × 0.3048 = 3.048 m, and ConvertToNative turns 3.048 back
            // into 10.
            var depth = Converters(Column(ColumnType.Depth));
            depth.CurrentUnit = Units.Meters;
            Assert.Equal(3.048, depth.ConvertFromNative(10), 6);
            Assert.Equal(10, depth.ConvertToNative(3.048), 6);
            // A "Conv" column already holds metric values.
            var depthConv = Converters(Column(ColumnType.DepthConv));
            depthConv.CurrentUnit = Units.Meters;
            Assert.Equal(3, depthConv.ConvertFromNative(3), 6);

            // 212 °F is 100 °C. Psi to kilopascals gives the factor 6.894757, and asking for a
            // factor between pressure and length throws.
            Assert.Equal(100, Units.Fahrenheit.ConvertTo(212, Units.Celsius), 6);
            Assert.Equal(6.894757, Units.Psi.PCFCDNCLKIDDMIBMMHMOOMAFBFJANJBMBDBD(Units.KiloPascals), 6);
            Assert.Throws<InvalidOperationException>(() => Units.Psi.PCFCDNCLKIDDMIBMMHMOOMAFBFJANJBMBDBD(Units.Meters));
        }

        [Fact]
        public void UnitPreferences_MoveConvertersAnnounceOldAndNewUnitsAndPersist()
        {
            var settings = new Settings();
            // Built with English as its default, so the depth converter registered below starts in
            // feet.
            var units = new PCNPINMKLLBKGGJELPEFICELLPKMNPBHJGHJ(new KOEPNDCMJKFHFJNMLLALOMGNLJDMPCOCDDPF().HHKCPGCGEDONNNKFJLJFJGFFMKENLIFOBLHH(UnitSystem.English), settings);
            var depthType = Column(ColumnType.Depth);
            var depth = Converters(depthType);
            units.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(depth);
            Assert.Same(Units.Feet, depth.CurrentUnit);

            ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC change = null;
            units.UnitChanged += (s, e) => change = e;
            // Switching the system moves the registered converter at once. UnitChanged receives
            // one argument that reports, per value type, whether the unit changed and its old and
            // new unit.
            units.DefaultUnitType = UnitSystem.Metric;
            Assert.Same(Units.Meters, depth.CurrentUnit);
            Assert.True(change.UnitHasChanged(depthType));
            Assert.Same(Units.Feet, change.GetOldUnit(depthType));
            Assert.Same(Units.Meters, change.GetNewUnit(depthType));
            Assert.False(change.UnitHasChanged(Column(ColumnType.EC)));

            // A custom Distance unit overrides the system for depth and is stored in Settings
            // under the quantity's name as the unit's short text.
            units.SpecifyUnit(UnitType.Distance, Units.Centimeters);
            Assert.Same(Units.Centimeters, depth.CurrentUnit);
            Assert.Equal(UnitSystem.Metric, settings.DefaultUnitType);
            Assert.Equal("cm", settings.CustomUnits["Distance"]);

            // Built again with English, the new manager still gives centimetres and kilopascals:
            // the stored preferences outweigh the default passed in.
            var reloaded = new PCNPINMKLLBKGGJELPEFICELLPKMNPBHJGHJ(new KOEPNDCMJKFHFJNMLLALOMGNLJDMPCOCDDPF().HHKCPGCGEDONNNKFJLJFJGFFMKENLIFOBLHH(UnitSystem.English), settings);
            Assert.Same(Units.Centimeters, reloaded.GetUnit(depthType));
            Assert.Same(Units.KiloPascals, reloaded.GetUnit(Column(ColumnType.Hpt)));
        }

        [Fact]
        public void ShearWavePicks_GiveIntervalVelocitiesAlongThePath()
        {
            // The first argument of SetTime is the depth that GetVelocity and GetTime look up, and
            // the second is the arrival time; the collection's offset is 0.
            var picks = new ShearWaveArrivalPointCollection(0f);
            picks.SetTime(10f, 20f);
            // One pick gives no interval, so there is no velocity.
            Assert.True(float.IsNaN(picks.GetVelocity(10f).Velocity));
            picks.SetTime(20f, 30f);
            // Over the interval: (20 − 10) / (30 − 20) × 1000 = 1000.
            Assert.Equal(1000f, picks.GetVelocity(20f).Velocity, 3);

            var offset = new ShearWaveArrivalPointCollection(picks, 5f);
            // At offset 5 each path runs straight to the pick depth: √(20² + 5²) = √425 and √(10²
            // + 5²) = √125. Their difference is divided by the same 10 time units and multiplied
            // by 1000.
            var expected = ((float)Math.Sqrt(425) - (float)Math.Sqrt(125)) / 10f * 1000f;
            Assert.Equal(expected, offset.GetVelocity(20f).Velocity, 2);
        }
    

        [Fact]
        public void ShearWavePickSets_SurviveSavingAndReloadAtTheLogsOffset()
        {
            var series = new ShearWaveArrivalSeriesCollection();
            series.Init(0f);
            int changes = 0;
            series.SetChanged += (s, e) => changes++;
            // Each SetSeriesTime raises SetChanged once.
            series.SetSeriesTime(0, 10f, 20f);
            series.SetSeriesTime(0, 20f, 30f);
            Assert.Equal(2, changes);

            // The set goes through JSON inside a CustomShearWaveObject and comes back with its
            // channel number 3.
            var json = JsonConvert.SerializeObject(new CustomShearWaveObject("a", new Dictionary<string, ShearWaveDataSet> { { "a", new ShearWaveDataSet(series, 3) } }));
            var saved = JsonConvert.DeserializeObject<CustomShearWaveObject>(json).ShearWaveDataSets["a"];
            Assert.Equal(3, saved.Channel);

            var reloaded = new ShearWaveArrivalSeriesCollection();
            // Loading the saved lines at offset 5 keeps the picks, so the time at depth 20 is
            // still 30, while the first series now reports offset 5.
            reloaded.Init(saved.DataLines, 5f);
            Assert.True(reloaded.HasData);
            Assert.Equal(5f, reloaded.First().HorizontalOffset);
            Assert.Equal(30f, reloaded.First().GetTime(20f));
            Assert.Equal(2, reloaded.GetVelocityTable().First().Count());
        }
    

        [Fact]
        public void Registrations_ResolveTheTensionRatioWithItsCorrectedTipAndFriction()
        {
            var container = new UnityContainer();
            // Both Configure calls fill one container, in this order.
            CHCHOGADDICLAKIGMOIEAAGEIBCMOEJNIOLG.KOAMKJCLECNLEJLIHPJFGIGBOADELOAOKPOM.Configure(container);
            Fennoro.Log.UnityConfiguration.Configure(container);
            var cpt = new TestLog(LogType.Cpt, new float[] { 10, 1, 5000, 500, 120, 0 });
            cpt.SetAreaFactors(0.8f, 0.02f);

            // Resolved by the name Tension: the corrected friction 110 divided by 1000 and then by
            // the corrected tip 5100, from the same row and factors as the area test.
            var ratio = container.Resolve<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>("Tension");
            Assert.Equal(110f / 1000f / 5100f, ratio.GetNativeValue(cpt.DataTable[0]), 6);
            Assert.IsType<Fennoro.Log.Util.DetectorColumnTitleProvider>(container.Resolve<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.IValueTypeTitleProvider>());

            // A converter registered through the converter registry follows the unit preferences.
            container.RegisterInstance<IUnitSettingsCore>(new Settings());
            var depth = container.Resolve<DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>().CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Depth].GetConverter();
            container.Resolve<OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE>().DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(depth);
            var units = container.Resolve<EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>();
            // Switching to whichever system is not current makes a change certain, so the
            // converter has to move with it.
            units.DefaultUnitType = units.DefaultUnitType == UnitSystem.Metric ? UnitSystem.English : UnitSystem.Metric;
            Assert.Same(units.GetUnit(depth.ValueType), depth.CurrentUnit);
            Assert.NotNull(container.Resolve<DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE>().GetValueTypeByKey("TipPress"));
        }
    

        [Fact]
        public void LogTypeTable_GivesIndexColumnChartsAndLayoutsPerType()
        {
            var table = LogTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC();
            var oip = table[LogType.Oip];
            // An explicit chart count wins over the number of chart columns.
            Assert.Equal(3, oip.DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI());
            // Position 2 of the Oip display list uses the single-image display.
            Assert.Equal(ColumnDisplayType.OipSingleImageDisplay, oip.KMPENIOEHHJIENEGHOMFCKODILMJBBJHKJLH()[2]);
            Assert.Equal(2, table[LogType.EC].DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI());
            // OipTime uses Time as its index column.
            Assert.Equal(ColumnType.Time, table[LogType.OipTime].NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC());

            var layouts = oip.NKLBANAHHCHEDACCBNMBKLBJMNPAKOOELJAL();
            // The newest layout is the last in the list, and its
            // LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM value equals that index. In it, Photodiode sits
            // at position 9.
            var newest = oip.EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP();
            Assert.Same(layouts[layouts.Count - 1], newest);
            Assert.Equal(layouts.Count - 1, newest.LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM());
            Assert.Equal(9, newest.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA()[ColumnType.Photodiode]);
            // Layouts compare by log type and columns, not by position.
            Assert.NotEqual(layouts[0], layouts[1]);
            // A table built anew from the same Columns gives an equal newest layout.
            Assert.Equal(new LAOHKPNLIEHEMOKPPEINNCIBJDDNKJGKHOLO(Columns).HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Oip].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP(), newest);
        }
    

        [Fact]
        public void Export_WritesIndexAndChosenValuesInDisplayUnits()
        {
            var settings = new Settings();
            // Metric preferences, so depth is written in metres and the header shows each column's
            // metric unit.
            var units = new PCNPINMKLLBKGGJELPEFICELLPKMNPBHJGHJ(new KOEPNDCMJKFHFJNMLLALOMGNLJDMPCOCDDPF().HHKCPGCGEDONNNKFJLJFJGFFMKENLIFOBLHH(UnitSystem.Metric), settings);
            var ec = new TestLog(LogType.EC, new float[] { 10, 20, 3 });
            var file = System.IO.Path.GetTempFileName();
            try
            {
                // Exports depth plus EC and TipPress. With no secondary log TipPress has no value
                // and its field stays empty; EC 20 is written as is and depth 10 becomes 3.048.
                new EIGGHJKNMAMJNIMDOJBBLLHFFGOOCHPEMONM(units, Columns).IFPKGEOPMEIJBAECHOKKBALHJAFMELKJNPNH(
                    file, ec, new KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD[] { Column(ColumnType.EC), Column(ColumnType.TipPress) }, false);
                var lines = System.IO.File.ReadAllLines(file);
                Assert.Equal("Depth (m)\tEC (mS/m)\tTipPress (MPa)", lines[0]);
                var row = lines[1].Split('\t');
                Assert.Equal(3.048, double.Parse(row[0]), 4);
                Assert.Equal("20", row[1]);
                Assert.Equal("", row[2]);
            }
            finally
            {
                // Runs even when an assertion fails, so no temporary file is left behind.
                System.IO.File.Delete(file);
            }
        }
    }
}
