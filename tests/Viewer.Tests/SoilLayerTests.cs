using System;
using System.Collections.Generic;
using System.Linq;
using AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC;
using Fennoro.Log.Data.Cpt;
using InsituValueTypes;
using IntervalTrees;
using Model;
using Xunit;

public class SoilLayerTests
{
    // Depth x 1000 every 20 (0.02 m): three clay-silt samples, one silty clay, three more.
    private static IEnumerable<IntPair> Samples(params int[] types)
    {
        return types.Select((t, i) => new IntPair { First = 20 * (i + 1), Second = t }).ToList();
    }

    private static List<string> Layers(int minThickness, IEnumerable<IntPair> samples)
    {
        var detector = new HAENHBAONGHHNNCPFLKIJOIPLBPIAEDCDEPH { MinLayerThickness = minThickness };
        return detector.CGNFLAKNEFJCDJKHFNONJMIHDKHIOBJECFGK(samples, 20)
            .Select(l => l.GetStart() + "-" + l.GetEnd() + ":" + l.GetThickness()).ToList();
    }

    [Fact]
    public void LayersSplitAtTypeChangesHalfwayBetweenSamples()
    {
        Assert.Equal(new[] { "0-70:3", "70-90:4", "90-150:3" }, Layers(0, Samples(3, 3, 3, 4, 3, 3, 3)));
        Assert.Equal(new[] { "0-70:3", "70-130:5" }, Layers(0, Samples(3, 3, 3, 5, 5, 5)));
    }

    [Fact]
    public void LayersThinnerThanMinLayerThicknessAreAbsorbed()
    {
        Assert.Equal(new[] { "0-150:3" }, Layers(50, Samples(3, 3, 3, 4, 3, 3, 3)));
        Assert.Empty(Layers(50, Samples()));
    }

    [Fact]
    public void DetectorRejectsBadArguments()
    {
        var detector = new HAENHBAONGHHNNCPFLKIJOIPLBPIAEDCDEPH();
        Assert.Throws<ArgumentOutOfRangeException>(() => detector.MinLayerThickness = -1);
        Assert.Throws<ArgumentOutOfRangeException>(() => detector.CGNFLAKNEFJCDJKHFNONJMIHDKHIOBJECFGK(Samples(3), 0).ToList());
    }

    [Fact]
    public void LayerTreeGivesSoilTypeAtDepthAndLayersInOrder()
    {
        var tree = new IntervalTree();
        foreach (var layer in new[] { new ThickSegment(70, 90, 4), new ThickSegment(0, 70, 3), new ThickSegment(90, 150, 3), new ThickSegment(150, 170, 9) })
        {
            tree.Insert(layer);
        }
        var layers = new HADLDLKIGIGFOFKOBNPFBGODBCNCLLDKNNEG(tree);

        Assert.Equal(new[] { 0, 70, 90, 150 }, layers.Select(l => l.GetStart()));
        Assert.Equal(3, layers.GetSoilType(0));
        Assert.Equal(4, layers.GetSoilType(70));
        Assert.Equal(3, layers.GetSoilType(89 + 1));
        Assert.Equal(9, layers.GetSoilType(169));
        Assert.Equal((int)CptSoilType.Invalid, layers.GetSoilType(170));
        Assert.Throws<InvalidOperationException>(() => tree.Insert(new ThickSegment(60, 80, 2)));
    }
}
