using Microsoft.Practices.Unity;
using System;

namespace EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD
{
    /// <summary>
    /// The bootstrapper: owns the Unity container for the program's lifetime. Disposing it
    /// disposes the container.
    /// </summary>
    public interface GGBKOIFFMPLLMOPCOBPMLIEHGDGPLFACHOMN : IDisposable
    {
        IUnityContainer Container { get; }

        /// <summary>
        /// Raised once every configurer has registered its types; resolve what depends on other
        /// configurers only after this.
        /// </summary>
        event EventHandler ContainerPopulated;
    }
}
