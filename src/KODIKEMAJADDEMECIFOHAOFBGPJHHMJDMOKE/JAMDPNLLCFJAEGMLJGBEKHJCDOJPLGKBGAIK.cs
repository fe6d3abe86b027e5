using System;
using Fennoro.DataBinder;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	/// <summary>
	/// Property binding whose source type differs from the target type: WithConversion gives the
	/// converter; without one the value is cast.
	/// </summary>
	public class JAMDPNLLCFJAEGMLJGBEKHJCDOJPLGKBGAIK<TOwner, TSrc, TDst> :
		MLEMKNHANBNKFBPGIAOHHHLKDLIJOLOEPEMO<TOwner, TSrc, TDst>,
		IConvertiblePropertyBinding<TOwner, TSrc, TDst>
	{
		public JAMDPNLLCFJAEGMLJGBEKHJCDOJPLGKBGAIK(TOwner owner, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TSrc> source, Action<TDst> targetSetter, JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO factory)
			: base(owner, source, targetSetter, null, factory)
		{
		}

		/// <summary>
		/// Rejected once the binding is built, because the converter is captured then.
		/// </summary>
		public IPropertyBinding<TOwner, TSrc, TDst> WithConversion(Func<TSrc, TDst> converter)
		{
			if (BEHCBJNCKOCAHDGBNIFAJJEFHDHIPLJBEHJL() != null)
			{
				throw new InvalidOperationException();
			}
			LDDELACOILAFDDDLNJGNLAHLLBGHMKGBMOKK = converter;
			return this;
		}

		public IPropertyBinding<TOwner, TSrc, TDst> WithConversion(Func<TOwner, TSrc, TDst> converter)
		{
			return WithConversion(srcVal => converter(MEIGDFKNNGLFDOOEKKKCFEANFKBHDGFIJBOG, srcVal));
		}
	}
}
