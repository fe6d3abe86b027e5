/*
 * Holds a binding's source expression and can copy it into a new object of a derived type. This is
 * how the To step turns the source-only form into one that also carries the target.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	public class NEEGCNLEHDHDLCNLHLLKJEMKBBDOAJKFFFDJ<T>
	{
		public Expression<Func<T>> PHBCIGHFDCLJPGHKOOAPHFEFACJAMOJIGPHG;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TTo MDMADLJMDGBOJGJIDPFFALKBJBJIKKGGBOCA<TTo>() where TTo : new()
		{
			// TTo has to be NEEGCNLEHDHDLCNLHLLKJEMKBBDOAJKFFFDJ<T> or a type derived from it.
			// Otherwise the cast through object throws InvalidCastException, after TTo has already
			// been constructed.
			var obj = new TTo();

			((NEEGCNLEHDHDLCNLHLLKJEMKBBDOAJKFFFDJ<T>)(object)obj).PHBCIGHFDCLJPGHKOOAPHFEFACJAMOJIGPHG = PHBCIGHFDCLJPGHKOOAPHFEFACJAMOJIGPHG;

			return obj;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TTo MDMADLJMDGBOJGJIDPFFALKBJBJIKKGGBOCA<TTo>(System.Action<TTo> initializer) where TTo : new()
		{
			var obj = MDMADLJMDGBOJGJIDPFFALKBJBJIKKGGBOCA<TTo>();
			// The initializer runs after the source expression has been copied, so it can set
			// further fields, such as the target expression, on a complete object.
			initializer(obj);
			return obj;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NEEGCNLEHDHDLCNLHLLKJEMKBBDOAJKFFFDJ()
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
		}
	}
}
