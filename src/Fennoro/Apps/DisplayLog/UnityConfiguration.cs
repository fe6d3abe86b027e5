using System.Runtime.CompilerServices;
using Fennoro.Apps.Precision.BL;
using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace Fennoro.Apps.DisplayLog
{
	/// <summary>
	/// Registers the application layer: one settings store for the whole program (saved by
	/// Program on exit) and the general settings its default layouts are checked against; the
	/// response tests a MIP log loads from the files beside it (each response file opened by a new
	/// MipResponse).
	/// </summary>
	public static class UnityConfiguration
	{
		[UnityConfigurer]
		public static void Configure(IUnityContainer container)
		{
			DependencyInjectionContainerFactory.SetDependencyInjectionContainer(container);
			container
				.RegisterSingleton<IDLAppSettings, DLAppSettings>()
				.RegisterSingleton<IGeneralSettings, GeneralSettings>()
				.RegisterType<NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.DGJCCDLCCFGOGBFCAIGPJONHEMGCMNAACLMO, UI.LogExportDialogView>()
				.RegisterType<Log.IInfFileLocator, Log.InfFileLocator>()
				.RegisterType<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OEKCJHEEHEDANJFKLKAPBIJEHBKHJBIJIEGP, Log.MipLogResponseTests>()
				.RegisterFactory<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON, string>(c => file => c.Resolve<Log.MipResponse>().OpenMipFile(file));
		}
	}
}
