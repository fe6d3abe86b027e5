/*
 * Resolves one named object per key of the hydrostatic value type table from a Unity container and
 * hands each to the registry, once per instance.
 */
using System;
using System.Runtime.CompilerServices;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;
using Microsoft.Practices.Unity;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
	public class DNOKHCINLDMLBPJFFBLEDPJLHGMIJCOMHJDP : GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB
	{
		private readonly IUnityContainer container;

		private readonly DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE registry;

		private bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DNOKHCINLDMLBPJFFBLEDPJLHGMIJCOMHJDP(IUnityContainer container, DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE registry)
		{
			IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			if (container == null || registry == null)
			{
				throw new ArgumentNullException();
			}

			this.container = container;
			this.registry = registry;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Initialize()
		{
			// A second call throws rather than passing the same keys to the registry again.
			if (initialized)
			{
				throw new InvalidOperationException();
			}

			foreach (object key in HydrostaticValueTypes.HptValueTypes.ByKey.Keys)
			{
				// Each key serves as the Unity registration name, so a non-string key throws
				// InvalidCastException.
				registry.CLGEGEKKHKADPMGJECJMMPJEKEHLCCFIECGA(container.Resolve<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>((string)key));
			}

			// Set only after the loop, so a failure partway through leaves Initialize callable
			// again.
			initialized = true;
		}
	}
}
