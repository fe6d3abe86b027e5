using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.Unity;
// What this start shows: the stitch tool's presenter.
using FMONIIHIDEHANHCPAAGOLKAODHAJAOHLOEDO = LogStitcher.Views.ILogStitcherPresenter;
namespace IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM
{
	public static class Program
	{
		private static EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.GGBKOIFFMPLLMOPCOBPMLIEHGDGPLFACHOMN _bootstrapper;

		public static IUnityContainer Container
		{
			get
			{
				// Usable only after Main has created the bootstrapper.
				return _bootstrapper.Container;
			}
		}

		[STAThread]
		public static void Main()
		{
			// Runs first so the bootstrapper finds all referenced assemblies already loaded.
			LoadReferencedAssemblies();
			_bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA();
			// The viewer's parts the wizard uses (the log-type picker, …) read the container through GARRARIX.Program,
			// and the viewer's handler reports what the window's events throw. Run from the viewer (Tools > Merge Logs),
			// the viewer's own bootstrapper and handler are already there and stay.
			if (GARRARIX.Program.bootstrapper == null)
			{
				Application.ThreadException += GARRARIX.Program.OnThreadException;
				GARRARIX.Program.bootstrapper = _bootstrapper;
			}
			IUnityContainer container = _bootstrapper.Container;
			Application.EnableVisualStyles();
			container.Resolve<FMONIIHIDEHANHCPAAGOLKAODHAJAOHLOEDO>().Show();
		}

		private static void LoadReferencedAssemblies()
		{
			AppDomain appDomain = AppDomain.CurrentDomain;
			IEnumerable<AssemblyName> unloadedRefs = null;
			Func<IEnumerable<AssemblyName>> getUnloadedRefs = () =>
			{
				List<string> loadedNames = new List<string>(from a in AppDomain.CurrentDomain.GetAssemblies()
															select a.FullName);
				unloadedRefs = from an in typeof(Program).Assembly.GetReferencedAssemblies()
							   where !loadedNames.Contains(an.FullName)
							   select an;
				return unloadedRefs;
			};
			// Loads once each direct reference of this assembly that does not match a loaded
			// one by full name.
			foreach (AssemblyName assemblyName in getUnloadedRefs().ToList())
			{
				appDomain.Load(assemblyName);
			}
		}
	}
}
