/*
 * Checks that constructing the bootstrapper passes its container to every method marked
 * UnityConfigurer, then raises ContainerPopulated after configuration, and registers itself in the
 * container.
 */
using EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD;
using Fennoro.Misc.Unity;
using System;
using Unity;
using System.Collections.Generic;
using Xunit;

namespace Viewer.Tests
{
    public class BootstrapperTests
    {
        /// <summary>
        /// Static because the configurer is a static method the bootstrapper calls; every
        /// bootstrapper built by any test adds to this list.
        /// </summary>
        private static readonly List<string> calls = new List<string>();
        private static IUnityContainer configured;

        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            configured = container;
            calls.Add("configure");
            // The resolved object is the bootstrapper itself, as the test's last assert shows, so
            // this subscribes before population finishes.
            container.Resolve<GGBKOIFFMPLLMOPCOBPMLIEHGDGPLFACHOMN>().ContainerPopulated += (s, e) => calls.Add("populated");
        }

        [Fact]
        public void ConfigurersGetTheContainerAndPopulatedFollows()
        {
            // Cleared first because other tests that construct a bootstrapper also run Configure
            // and add to the shared list.
            calls.Clear();
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                Assert.Same(bootstrapper.Container, configured);
                Assert.Equal(new[] { "configure", "populated" }, calls);
                Assert.Same(bootstrapper, bootstrapper.Container.Resolve<GGBKOIFFMPLLMOPCOBPMLIEHGDGPLFACHOMN>());
            }
        }
    }
}
