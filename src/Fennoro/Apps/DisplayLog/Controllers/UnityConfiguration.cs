using Fennoro.Applications;
using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace Fennoro.Apps.DisplayLog.Controllers
{
	/// <summary>
	/// Registers the response-test panel of the MIP response window: each panel (pre and post)
	/// gets its own presenter, view and commands; the add button opens response tests through
	/// the response-graph loader.
	/// </summary>
	public static class ResponseTestUnityConfiguration
	{
		[UnityConfigurer]
		public static void Configure( IUnityContainer container )
		{
			container
				.RegisterType<GARRARIX.IMipLogPresenter, ResponseTestController>()
				.RegisterType<GARRARIX.FDNOPDFLNIBDGLMGFNMPLEGFHHNPIMGFPMFB, GARRARIX.PLEKMBCMEGODOFEKOLNCMGNDKGOHJFCNKOIF>()
				.RegisterType<IAppServices, AppServices>()
				.RegisterType<IResponseTestRepository, ResponseTestRepository>()
				.RegisterType<IDataSaver, ResponseTestLoadCommand>()
				.RegisterType<NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.JAMJKMFOOIJLBFAHIMMLCCEPCPNICGHAFENJ, NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.MPPICHFHNKGFIAKOILLGPNFCMBKFCHAEENIA>()
				.RegisterType<IPeakCommandFactory, ResponseGraphCommandFactory>()
				.RegisterType<IBaseLineCommandFactory, ResponseGraphCommandFactory>()
				.RegisterType<IRemoveBaseLineCommandFactory, ResponseGraphCommandFactory>()
				.RegisterType<ILogCommandFactory, LogInfoCommandFactory>();
		}
	}
}
