using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;
using System;
using System.Linq;
using System.Reflection;

namespace EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD
{
    /// <summary>
    /// Creates the Unity container, registers itself in it, calls every static method marked
    /// [UnityConfigurer] in the loaded assemblies with the container, then raises
    /// ContainerPopulated.
    /// </summary>
    public class NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA : GGBKOIFFMPLLMOPCOBPMLIEHGDGPLFACHOMN
    {
        private readonly IUnityContainer container;

        public NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA()
        {
            container = new UnityContainer();
            container.RegisterInstance<GGBKOIFFMPLLMOPCOBPMLIEHGDGPLFACHOMN>(this, new ExternallyControlledLifetimeManager());
            foreach (MethodInfo configure in FindConfigurers())
            {
                configure.Invoke(null, new object[] { container });
            }
            ContainerPopulated?.Invoke(this, EventArgs.Empty);
        }

        public IUnityContainer Container => container;

        public event EventHandler ContainerPopulated;

        public void Dispose()
        {
            container.Dispose();
        }

        private static MethodInfo[] FindConfigurers()
        {
            // Only an assembly that is, or references, the one declaring the attribute can mark
            // a method with it.
            Assembly declaring = typeof(UnityConfigurerAttribute).Assembly;
            string name = declaring.GetName().Name;
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && (a == declaring || a.GetReferencedAssemblies().Any(r => r.Name == name)))
                .SelectMany(LoadableTypes)
                .SelectMany(LoadableMethods)
                .Where(m => m.IsDefined(typeof(UnityConfigurerAttribute), false))
                .ToArray();
        }

        private static Type[] LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }

        private static MethodInfo[] LoadableMethods(Type type)
        {
            // A type whose signatures name an assembly Mono lacks (WPF) can't list its methods;
            // it holds no configurer, so it is skipped.
            try
            {
                return type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            }
            catch (TypeLoadException)
            {
                return new MethodInfo[0];
            }
        }
    }
}
