using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using DRARENEX;
using Fennoro.Log.Data;
using InsituValueTypes;
using Xunit;

public class CptValueTests
{
    private class Column : NJGKAPEIGJPMCKLNNBFPNHJEFCOBGFHPJPEF
    {
        private readonly Func<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL, float> value;

        public Column(Func<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL, float> value) : base(vt => null)
        {
            this.value = value;
        }

        public override string Name => "column";
        public override UnitType UnitType => UnitType.Ratio;
        public override EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC EnglishUnit => BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.Ratio;
        public override EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetricUnit => BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.Ratio;
        public override IList<ColumnType> RequiredColumns => new List<ColumnType>();
        public override float GetNativeValue(FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row) => value(row);
    }

    // The constructor looks up its inputs and the pressure unit by hidden keys, so the value type
    // is set up here with its inputs directly: zone from column 0 of the row, corrected tip 400,
    // atmospheric pressure 100 in the tip's unit.
    private static SptN60ValueType N60()
    {
        var n60 = (SptN60ValueType)FormatterServices.GetUninitializedObject(typeof(SptN60ValueType));
        Action<string, object> set = (name, value) => typeof(SptN60ValueType).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(n60, value);
        set("_soilBehaviourType", new Column(row => row[0]));
        set("_correctedTip", new Column(row => 400f));
        set("_atmosphericPressure", 100f);
        return n60;
    }

    [Theory]
    [InlineData(5f, 2f)]             // zone 5: qc / (pa * 2)
    [InlineData(2.5f, 4f)]           // rounds to even: zone 2, ratio 1
    [InlineData(3.5f, 400f / 150f)]  // zone 4, ratio 1.5
    [InlineData(7f, 3f)]             // zone 7 on: raw tip column 900 / (100 * 3)
    [InlineData(12f, 4.5f)]          // zone 12, ratio 2
    public void N60IsTipOverAtmosphericPressureTimesTheZoneRatio(float zone, float expected)
    {
        var cone = new Cone();
        Assert.Equal(expected, N60().GetNativeValue(cone.Row(zone, 900f, 0f, 0f)), 4);
    }

    [Fact]
    public void N60IsNaNOutsideTheTwelveZones()
    {
        var cone = new Cone();
        Assert.True(float.IsNaN(N60().GetNativeValue(cone.Row(0f, 900f, 0f, 0f))));
        Assert.True(float.IsNaN(N60().GetNativeValue(cone.Row(13f, 900f, 0f, 0f))));
    }
}
