using Microsoft.Practices.Unity;

namespace Permeability.Dependencies
{
    /// <summary>
    /// The program's container, for the parts that resolve their entries one by one (the
    /// dissipation log's tests). The IHLEJIB configurer hands it over when the container is set up.
    /// </summary>
    public static class ContainerProvider
    {
        public static IUnityContainer Container { get; set; }

        /// <summary>A child of the program's container.</summary>
        public static IUnityContainer GetChildContainer() => Container.CreateChildContainer();
    }
}
