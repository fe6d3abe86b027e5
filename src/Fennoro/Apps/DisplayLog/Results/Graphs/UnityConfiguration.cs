using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace Fennoro.Apps.DisplayLog.Results.Graphs
{
	/// <summary>
	/// Registers the MIP response window's multi-log view: its presenter and the peak-alignment
	/// view it shows.
	/// </summary>
	public static class MultiLogGraphUnityConfiguration
	{
		[UnityConfigurer]
		public static void Configure(IUnityContainer container)
		{
			container
				.RegisterType<GARRARIX.IMultiLogPresenter, MultiLogGraphContent>()
				.RegisterType<GARRARIX.LCPGHJODLNNIGJCFKKKDINMBFGNNOEDEFLGO, GARRARIX.LHABMFJMDCJOKPPKEHFONPPLPDHJOMLJCOFL>();
		}
	}
}
