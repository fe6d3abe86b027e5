using Microsoft.Practices.Unity;

namespace Fennoro.Apps.Precision.BL
{
	/// <summary>
	/// The program's container (the one the bootstrapper hands to every configurer, the same as
	/// Program.GetContainer()), for code that is not resolved through it.
	/// </summary>
	public static class DependencyInjectionContainerFactory
	{
		private static IUnityContainer container;

		public static IUnityContainer GetDependencyInjectionContainer()
		{
			return container;
		}

		internal static void SetDependencyInjectionContainer(IUnityContainer value)
		{
			container = value;
		}
	}
}
