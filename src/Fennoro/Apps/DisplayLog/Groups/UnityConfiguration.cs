using Fennoro.Apps.DisplayLog.Graphs;
using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace Fennoro.Apps.DisplayLog.Groups
{
	/// <summary>
	/// Registers the MIP response window's pre/post group: its presenter (a new one per window,
	/// with its own view, multi-graph presenter and two response-test presenters).
	/// </summary>
	public static class GroupsUnityConfiguration
	{
		[UnityConfigurer]
		public static void Configure(IUnityContainer container)
		{
			container
				.RegisterType<GARRARIX.IMipResponsePresenter, MipResponseGroupPresenter>()
				.RegisterType<IPrePostGroupView, PrePostGroupView>()
				.RegisterType<IMultiGraphPresenter, MultiGraphPresenter>();
		}
	}
}
