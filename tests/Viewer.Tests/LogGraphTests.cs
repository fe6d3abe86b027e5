using EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using System;
using System.Linq;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class LogGraphTests
    {
        [Fact]
        public void StartUpServiceRegistersTheHptValueTypesOnce()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                var start = bootstrapper.Container.Resolve<GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB>();
                start.Initialize();
                var registry = bootstrapper.Container.Resolve<DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE>();
                var types = registry.ValueTypes.Select(t => t.GetType()).ToList();
                foreach (var type in HydrostaticValueTypes.HptValueTypes.ByKey.Values)
                {
                    Assert.Contains(type, types);
                }
                Assert.Throws<InvalidOperationException>(() => start.Initialize());
            }
        }
    }
}
