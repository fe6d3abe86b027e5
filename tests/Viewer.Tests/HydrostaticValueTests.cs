/*
 * Checks the hydrostatic and corrected pressure value types against hand-worked numbers without
 * running their constructors. Uninitialized creates the instances, and reflection sets the one
 * field the corrected type reads. HptLog takes pressure nodes as (depth, pressure, gradient)
 * triples and stubs every other log member with empty or neutral values. Rows come from the log's
 * Row method, with depth as the first argument and, in the corrected test, the average pressure as
 * the last.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using DRARENEX;
using Fennoro.Log.Data;
using HydrostaticValueTypes;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Xunit;

public class HydrostaticValueTests
{
    /// <summary>
    /// Returns the same value for every row, so the corrected pressure can be checked against a
    /// known hydrostatic pressure. The base constructor gets a delegate that returns null for any
    /// argument.
    /// </summary>
    private class Fixed : NJGKAPEIGJPMCKLNNBFPNHJEFCOBGFHPJPEF
    {
        private readonly float value;
        public Fixed(float value) : base(vt => null) { this.value = value; }
        public override string Name => "static";
        public override IList<ColumnType> RequiredColumns => new List<ColumnType>();
        public override float GetNativeValue(FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row) => value;
    }

    // A cone-layout log with pressure nodes (depth, pressure, gradient).
    private class HptLog : Cone, FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH, IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF
    {
        public HptLog(params float[] nodes)
        {
            // Takes the numbers three at a time; a trailing group of fewer than three is ignored.
            for (int i = 0; i + 2 < nodes.Length; i += 3)
            {
                PressureNodes.Add(new NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(nodes[i], nodes[i + 1], nodes[i + 2], false));
            }
        }
        public double Longitude => 0;
        public double Latitude => 0;
        public DateTime Date => DateTime.MinValue;
        public string Company => "";
        public string Operator => "";
        public string ProjectID => "";
        public string Client => "";
        public string Location => "";
        public string Version => "";
        public string GetFormattedLatLong() => "";
        public MEFNLJEGIJIBPICMBMHPDJHPINCGOGOPNJJG AdditionalData { get; set; }
        public NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK DissipationLog => null;
        public IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF HydrostaticData => this;
        /// <summary>
        /// NaN marks the atmospheric pressure as unknown; only the single-node test sets it.
        /// </summary>
        public float AtmosphericPsi { get; set; } = float.NaN;
        public event EventHandler AtmosphericPsiChanged;
        public string RspText => "";
        public string ReadRspFile(string path) => "";
        public FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH ParentLog => this;
        public IList<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB> PressureNodes { get; } = new List<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB>();
        public IList<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB> GetUserPressureNodes() => new List<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB>();
        public event EventHandler PressureNodesChanged;
        public float GetSurfacePressure() => float.NaN;
    }

    /// <summary>
    /// GetUninitializedObject allocates without running any constructor or field initialiser, so
    /// every field starts at its default.
    /// </summary>
    private static T Uninitialized<T>() => (T)FormatterServices.GetUninitializedObject(typeof(T));

    [Fact]
    public void HydrostaticPressureFollowsTheNodeAboveTheDepth()
    {
        var hydrostatic = Uninitialized<HydrostaticPressureValueType>();
        // Nodes at depths 2, 10 and 20. A depth uses the deepest node at or above it, so depth 12
        // uses the node at 10. Depth 1, above every node, gets the first node's pressure and is
        // not extrapolated.
        var log = new HptLog(2f, 1f, 0.4f, 10f, 4f, 0.5f, 20f, 9f, 0.5f);
        Assert.Equal(5f, hydrostatic.GetNativeValue(log.Row(12f, 0, 0, 0, 0)), 4);   // 4 + 0.5 * (12 - 10)
        Assert.Equal(1.8f, hydrostatic.GetNativeValue(log.Row(4f, 0, 0, 0, 0)), 4);  // 1 + 0.4 * (4 - 2)
        Assert.Equal(1f, hydrostatic.GetNativeValue(log.Row(1f, 0, 0, 0, 0)), 4);    // above the first node
        // A lone node with the atmospheric pressure still NaN gives NaN.
        Assert.True(float.IsNaN(hydrostatic.GetNativeValue(new HptLog(2f, 1f, 0.4f).Row(4f, 0, 0, 0, 0))));
    }

    [Fact]
    public void HydrostaticPressureFromASingleNodeOnceTheAtmosphericPressureIsKnown()
    {
        var hydrostatic = Uninitialized<HydrostaticPressureValueType>();
        // This is the same single-node layout that gave NaN above. With AtmosphericPsi set, the
        // node's pressure and gradient apply from its depth of 0.
        var log = new HptLog(0f, 14.7f, 0.4f) { AtmosphericPsi = 14.7f };
        Assert.Equal(15.5f, hydrostatic.GetNativeValue(log.Row(2f, 0, 0, 0, 0)), 4);   // 14.7 + 0.4 * 2
    }

    // The HPT average pressure less the hydrostatic pressure, never below 0.0145038 psi (0.1 kPa).
    [Theory]
    [InlineData(30f, 25f, 5f)]
    [InlineData(20f, 25f, 0.0145038f)]
    public void CorrectedPressureIsAverageLessStaticWithAFloor(float average, float hydrostatic, float expected)
    {
        // staticPressure is private and unset on an uninitialised object, so a Fixed value type is
        // injected by reflection. For the second case, 20 − 25 = −5 is raised to the floor of
        // 0.0145038.
        var corrected = Uninitialized<CorrectedPressureValueType>();
        typeof(CorrectedPressureValueType).GetField("staticPressure", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(corrected, new Fixed(hydrostatic));
        Assert.Equal(expected, corrected.GetNativeValue(new HptLog().Row(0f, 0, 0, 0, average)), 4);
    }
}
