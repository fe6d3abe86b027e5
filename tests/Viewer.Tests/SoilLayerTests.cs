/*
 * Tests the soil-layer pieces built from CPT samples. The detector turns typed samples into layers
 * whose boundaries lie halfway between samples, and it absorbs layers thinner than a minimum.
 * Interval trees hold the layers and answer the soil type at a depth over half-open ranges. A
 * chart maps cone resistance and friction ratio to a soil zone, and a caching builder reuses
 * layers until the minimum thickness or the cone's area factors change. Cone is a minimal CPT log
 * that raises area-factor changes on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC;
using Fennoro.Log.Data.Cpt;
using InsituValueTypes;
using IntervalTrees;
using Model;
using DRARENEX;
using Fennoro.Log.Data;
using Xunit;

public class SoilLayerTests
{
    // Depth x 1000 every 20 (0.02 m): three clay-silt samples, one silty clay, three more.
    private static IEnumerable<IntPair> Samples(params int[] types)
    {
        // Sample i (counting from 0) sits at depth 20 × (i + 1), so seven samples cover depths 20
        // to 140.
        return types.Select((t, i) => new IntPair { First = 20 * (i + 1), Second = t }).ToList();
    }

    private static List<string> Layers(int minThickness, IEnumerable<IntPair> samples)
    {
        var detector = new HAENHBAONGHHNNCPFLKIJOIPLBPIAEDCDEPH { MinLayerThickness = minThickness };
        // 20 is the sample spacing; each layer becomes start-end:GetThickness(), and in the
        // expected strings that last field equals the layer's sample type.
        return detector.CGNFLAKNEFJCDJKHFNONJMIHDKHIOBJECFGK(samples, 20)
            .Select(l => l.GetStart() + "-" + l.GetEnd() + ":" + l.GetThickness()).ToList();
    }

    [Fact]
    public void LayersSplitAtTypeChangesHalfwayBetweenSamples()
    {
        // For types 3,3,3,4,3,3,3 the changes fall between 60 and 80 (boundary 70) and between 80
        // and 100 (boundary 90); the first layer reaches up to 0, and the last ends half a spacing
        // past 140, at 150.
        Assert.Equal(new[] { "0-70:3", "70-90:4", "90-150:3" }, Layers(0, Samples(3, 3, 3, 4, 3, 3, 3)));
        // Here the last sample is at 120, so the last layer ends at 130.
        Assert.Equal(new[] { "0-70:3", "70-130:5" }, Layers(0, Samples(3, 3, 3, 5, 5, 5)));
    }

    [Fact]
    public void LayersThinnerThanMinLayerThicknessAreAbsorbed()
    {
        // With a minimum of 50, the 20-thick layer from 70 to 90 is absorbed, and because both
        // neighbours are type 3 everything merges into 0 to 150.
        Assert.Equal(new[] { "0-150:3" }, Layers(50, Samples(3, 3, 3, 4, 3, 3, 3)));
        // A thin layer between two others is split between them at the midpoint (70..90 -> 80).
        Assert.Equal(new[] { "0-80:3", "80-170:5" }, Layers(50, Samples(3, 3, 3, 4, 5, 5, 5, 5)));
        // No samples give no layers rather than an error.
        Assert.Empty(Layers(50, Samples()));
    }

    [Fact]
    public void DetectorRejectsBadArguments()
    {
        var detector = new HAENHBAONGHHNNCPFLKIJOIPLBPIAEDCDEPH();
        Assert.Throws<ArgumentOutOfRangeException>(() => detector.MinLayerThickness = -1);
        // A spacing of 0 is refused; ToList forces the sequence, so the exception is seen even if
        // the check runs only during enumeration.
        Assert.Throws<ArgumentOutOfRangeException>(() => detector.CGNFLAKNEFJCDJKHFNONJMIHDKHIOBJECFGK(Samples(3), 0).ToList());
    }

    [Fact]
    public void CatalogHasOneEntryForEachSoilZone()
    {
        var types = new Analytica.Calculations.CptSoilTypeCatalog().GetSoilTypes();
        var zones = Enum.GetValues(typeof(CptSoilType)).Cast<CptSoilType>().Where(t => t != CptSoilType.Invalid);
        // The keys must be exactly every CptSoilType except Invalid, one each, and each entry must
        // report its own key.
        Assert.Equal(zones.OrderBy(t => t), types.Keys.OrderBy(t => t));
        Assert.All(types, pair => Assert.Equal(pair.Key, pair.Value.GetSoilType()));
        Assert.Equal(System.Drawing.Color.IndianRed, types[CptSoilType.Clay].GetColor());
    }

    [Fact]
    public void ContainerBuildsTheLayerBuilderAndItsTreeParts()
    {
        var container = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA().Container;
        Assert.IsType<LPGAKDOFGBEJGJJFHCPGANHEDJKFCJJABIKP>(Unity.UnityContainerExtensions.Resolve<ISoilLayerBuilder>(container));
        Assert.Same(Unity.UnityContainerExtensions.Resolve<ISoilTypeCatalog>(container), Unity.UnityContainerExtensions.Resolve<ISoilTypeCatalog>(container));
        var tree = Unity.UnityContainerExtensions.Resolve<IEditableSoilLayerCollection>(container);
        // A layer from 0 to 40 of type 6; depth 39 is the last depth inside it because ends are
        // exclusive.
        tree.Insert(new ThickSegment(0, 40, 6));
        // The container also supplies a factory that turns an editable tree into a read-only layer
        // collection.
        var read = Unity.UnityContainerExtensions.Resolve<Func<GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK, ISoilLayerCollection>>(container);
        Assert.Equal(6, read(tree).GetSoilType(39));
    }

    [Fact]
    public void LayerTreeGivesSoilTypeAtDepthAndLayersInOrder()
    {
        var tree = new IntervalTree();
        // Layers are inserted out of depth order to show that the collection lists them by start.
        foreach (var layer in new[] { new ThickSegment(70, 90, 4), new ThickSegment(0, 70, 3), new ThickSegment(90, 150, 3), new ThickSegment(150, 170, 9) })
        {
            tree.Insert(layer);
        }
        var layers = new HADLDLKIGIGFOFKOBNPFBGODBCNCLLDKNNEG(tree);

        Assert.Equal(new[] { 0, 70, 90, 150 }, layers.Select(l => l.GetStart()));
        Assert.Equal(3, layers.GetSoilType(0));
        // Depth 70 belongs to the layer starting there, not to the one ending there.
        Assert.Equal(4, layers.GetSoilType(70));
        Assert.Equal(3, layers.GetSoilType(89 + 1));
        Assert.Equal(9, layers.GetSoilType(169));
        // Depth 170 is past the last end, so the integer value of Invalid comes back instead of an
        // exception.
        Assert.Equal((int)CptSoilType.Invalid, layers.GetSoilType(170));
        // The range 60 to 80 overlaps both 0 to 70 and 70 to 90, and the tree refuses overlapping
        // intervals.
        Assert.Throws<InvalidOperationException>(() => tree.Insert(new ThickSegment(60, 80, 2)));
    }

    [Fact]
    public void ChartReadsSoilTypeOnLogScaleAndPullsOffChartReadingsToTheBorder()
    {
        // A 100 x 200 chart over friction ratio 0..10 and cone resistance 1..100: resistance 10 is y = 100.
        var canvas = new System.Windows.Controls.Canvas { Width = 100, Height = 200 };
        // The upper half (y 0 to 100) is tagged Clay, and the lower half, placed at top 100, is
        // tagged Sand; each Tag holds the zone's integer value.
        var upper = new System.Windows.FrameworkElement { Width = 100, Height = 100, Tag = (int)CptSoilType.Clay };
        var lower = new System.Windows.FrameworkElement { Width = 100, Height = 100, Tag = (int)CptSoilType.Sand };
        System.Windows.Controls.Canvas.SetTop(lower, 100);
        canvas.Children.Add(upper);
        canvas.Children.Add(lower);
        var chart = new SoilClassification.SoilTypeChart();
        // The ranges are cone resistance 1 to 100 and then friction ratio 0 to 10; the asserts
        // below show that GetSoilType takes resistance first.
        chart.Initialize(canvas, 1, 100, 0, 10);

        // Resistance 50 lies above 10 on the log scale (log10 50 ≈ 1.7 on a 0 to 2 scale), so it
        // falls in the upper Clay half; resistance 5 falls below 10, in Sand.
        Assert.Equal(CptSoilType.Clay, chart.GetSoilType(50, 5));
        Assert.Equal(CptSoilType.Sand, chart.GetSoilType(5, 5));
        // Off-chart readings are pulled to the border: 1000 goes to the top and friction -3 to the
        // left, giving Clay; resistance 0 goes to the bottom and 30 to the right, giving Sand.
        Assert.Equal(CptSoilType.Clay, chart.GetSoilType(1000, -3));
        Assert.Equal(CptSoilType.Sand, chart.GetSoilType(0, 30));
        // A chart can be initialised only once.
        Assert.Throws<InvalidOperationException>(() => chart.Initialize(canvas, 1, 100, 0, 10));
        // A resistance range given as 100 to 1 (minimum above maximum) is refused.
        Assert.Throws<ArgumentException>(() => new SoilClassification.SoilTypeChart().Initialize(canvas, 100, 1, 0, 10));
    }

    /// <summary>
    /// Counts BuildLayers calls and returns one type-3 layer from 0 to 100 + MinLayerThickness, so
    /// layers built after a thickness change can be told from older ones.
    /// </summary>
    private class CountingDetector : ISoilLayerDetector
    {
        public int Builds;
        public void Initialize(ISoilClassificationChart chart) { }
        public int MinLayerThickness { get; set; }
        public ISoilLayerCollection BuildLayers(MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB data)
        {
            Builds++;
            var tree = new IntervalTree();
            tree.Insert(new ThickSegment(0, 100 + MinLayerThickness, 3));
            return new HADLDLKIGIGFOFKOBNPFBGODBCNCLLDKNNEG(tree);
        }
    }

    [Fact]
    public void LayerBuilderKeepsLayersUntilThicknessOrAreaFactorsChange()
    {
        var detector = new CountingDetector();
        var builder = new LPGAKDOFGBEJGJJFHCPGANHEDJKFCJJABIKP(detector);
        var cone = new Cone();
        int thicknessChanges = 0;
        builder.MinLayerThicknessChanged += (s, e) => thicknessChanges++;

        var first = builder.BuildLayers(cone);
        // A second call for the same cone returns the same object without calling the detector
        // again.
        Assert.Same(first, builder.BuildLayers(cone));
        Assert.Equal(1, detector.Builds);

        // Setting the builder's thickness passes it to the detector, raises
        // MinLayerThicknessChanged once and drops the cached layers.
        builder.MinLayerThickness = 20;
        Assert.Equal(20, detector.MinLayerThickness);
        Assert.Equal(1, thicknessChanges);
        // Depth 110 lies inside 0 to 120 only after the rebuild with thickness 20; the older
        // layer, 0 to 100, would give Invalid.
        Assert.Equal(3, builder.BuildLayers(cone).GetSoilType(110));
        Assert.Equal(2, detector.Builds);

        // An area-factor change drops the cache: the two builds that follow cost one detector
        // call, bringing the count to 3.
        cone.SetAreaFactors(0.8f, 0.01f);
        builder.BuildLayers(cone);
        builder.BuildLayers(cone);
        Assert.Equal(3, detector.Builds);
        Assert.Throws<ArgumentNullException>(() => builder.BuildLayers(null));
    }

    [Fact]
    public void AreaFactorChangeOfAWatchedConeReportsItsValuesChanged()
    {
        var source = new PFFMIPNHGGFLEJBAGPBKKAHIHJLGAMPDPAFB();
        var cone = new Cone();
        var kinds = new List<LogValueTypeChangedKind>();
        EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> handler = (s, e) => kinds.Add(e.Kind);
        // Only the change made while subscribed is reported, once and with kind Values; after
        // Unsubscribe the second change adds nothing.
        source.Subscribe(cone, handler);
        cone.SetAreaFactors(0.8f, 0.01f);
        source.Unsubscribe(cone, handler);
        cone.SetAreaFactors(0.7f, 0.01f);
        Assert.Equal(LogValueTypeChangedKind.Values, Assert.Single(kinds));
    }
}

/// <summary>
/// Minimal CPT log for these tests: most members return fixed empty values, it serves as its own
/// specific log type, and SetAreaFactors is the one member with behaviour.
/// </summary>
internal class Cone : MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI
{
    public string Name => "cone";
    public string InfText => "";
    public string TimInfText => "";
    public string FilePath { get; set; }
    public IList<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> DataTable { get; } = new List<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL>();
    public LogType LogType => LogType.Cpt;
    public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP LogTypeGeneral => null;
    /// <summary>
    /// Code that asks for the specific CPT view gets this same object, whose events the tests
    /// raise.
    /// </summary>
    public GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI LogTypeSpecific => this;
    public KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG SecondaryLog { get; set; }
    public event EventHandler SecondaryLogChanged;
    public event EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> ValueTypeTitleChanged;
    public event EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> RowAdded;
    public string GetValueTypeTitle(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType) => "";
    /// <summary>
    /// Log data matches only the very same instance.
    /// </summary>
    public bool LogDataMatches(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG other) => other == this;
    public float AreaFactorA { get; private set; }
    public float AreaFactorB { get; private set; }
    /// <summary>
    /// Both factors are stored before ConeAreaFactorsChanged fires, so handlers read the new
    /// values; with no subscriber, nothing is raised.
    /// </summary>
    public void SetAreaFactors(float a, float b)
    {
        AreaFactorA = a;
        AreaFactorB = b;
        ConeAreaFactorsChanged?.Invoke(this, EventArgs.Empty);
}
    public event EventHandler ConeAreaFactorsChanged;
    public event EventHandler ConeAreaFactorsInitialize;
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
    // The column layout: Depth, TipPress, PorePress, Friction, HptAvg.
    public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP General => null;
    public int LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM() => 0;
    /// <summary>
    /// Each ColumnType maps to its index in a row's values, 0 through 4.
    /// </summary>
    public IDictionary<ColumnType, int> AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA() => new Dictionary<ColumnType, int> { { ColumnType.Depth, 0 }, { ColumnType.TipPress, 1 }, { ColumnType.PorePress, 2 }, { ColumnType.Friction, 3 }, { ColumnType.HptAvg, 4 } };
    public IList<ColumnType> NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP() => AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA().Keys.ToList();
    public IList<ColumnType> CCIKNEMGCNHDPDCGDCELAMFHAMFKINKBFFPD() => NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP();
    /// <summary>
    /// Wraps the values as a row owned by this cone; the row is not added to DataTable.
    /// </summary>
    public FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL Row(params float[] values) => new FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL(this, values);
}
