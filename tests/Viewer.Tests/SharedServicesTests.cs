/*
 * Checks that the container from a fresh bootstrapper hands out one shared instance for each of
 * two registrations, and that the default unit system follows the current region.
 */
using System.Globalization;
using DRARENEX;
using Fennoro.Log.Data;
using Unity;
using Xunit;

public class SharedServicesTests
{
    [Fact]
    public void SharedConfigurerGivesOneUnitChoiceAndRegistryFollowingTheRegion()
    {
        var container = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA().Container;
        var units = container.Resolve<HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI>();
        Assert.Same(units, container.Resolve<HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI>());
        // Metric regions expect UnitSystem.Metric and all others UnitSystem.English, so the test
        // passes on either kind of machine.
        Assert.Equal(RegionInfo.CurrentRegion.IsMetric ? UnitSystem.Metric : UnitSystem.English, units.DefaultUnitType);
        Assert.Same(container.Resolve<DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE>(), container.Resolve<DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE>());
    }
}
