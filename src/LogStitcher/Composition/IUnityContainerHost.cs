/*
 * Owns a Unity container that callers can refresh or extend with an assembly's references, and
 * signals once it has been populated.
 */
using System;
using System.Reflection;
using Microsoft.Practices.Unity;

namespace LogStitcher.Composition
{
    public interface IUnityContainerHost : IDisposable
    {
        IUnityContainer Container { get; }
        void UpdateContainer();
        void LoadReferencedAssemblies(Assembly Assembly);
        event EventHandler ContainerPopulated;
    }
}
