/*
 * Loads every assembly the program references, then builds the Unity container through the
 * bootstrapper and resolves and shows the main form from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.Unity;
namespace xBoot
{
    public static class Program
    {
        private static Bootstrapping.Bootstrapper bootstrapper;

        /// <summary>
        /// Reads the static bootstrapper, so reading it before Main assigns one throws
        /// NullReferenceException.
        /// </summary>
        public static IUnityContainer Container
        {
            get { return bootstrapper.Container; }
        }

        [STAThread]
        public static void Main()
        {
            LoadReferencedAssemblies();
            
            {
                bootstrapper = new Bootstrapping.UnityBootstrapper();
                var container = bootstrapper.Container;
                
                Application.EnableVisualStyles();
                
                var xboot = container.Resolve<MainForm>();
                xboot.Show();
            }
        }

        static void LoadReferencedAssemblies()
        {
            var appDomain = AppDomain.CurrentDomain;
            IEnumerable<AssemblyName> unloadedRefs = null;
            // Each call rebuilds the list of loaded simple names and leaves the still-unloaded
            // references in unloadedRefs for the loop body.
            Func<IEnumerable<AssemblyName>> findUnloadedRefs = () =>
            {
                var loadedNames = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name).ToList();
                unloadedRefs = typeof(Program).Assembly.GetReferencedAssemblies().Where(an => !loadedNames.Contains(an.Name));
                return unloadedRefs;
            };
            // Loads one reference per pass and rescans, ending once every referenced simple name
            // is loaded.
            while (findUnloadedRefs().Any())
            {
                var an = unloadedRefs.First();
                appDomain.Load(an);
            }
        }
    }
}
