using System.Runtime.CompilerServices;
using Fennoro.Apps.Precision.BL;
using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace Fennoro.Apps.DisplayLog
{
	/// <summary>
	/// Registers the application layer: one settings store for the whole program (saved by
	/// Program on exit) and the general settings its default layouts are checked against.
	/// </summary>
	public static class UnityConfiguration
	{
		[UnityConfigurer]
		public static void Configure(IUnityContainer container)
		{
			DependencyInjectionContainerFactory.SetDependencyInjectionContainer(container);
			container
				.RegisterSingleton<IDLAppSettings, DLAppSettings>()
				.RegisterSingleton<IGeneralSettings, GeneralSettings>();
		}
	}
}
