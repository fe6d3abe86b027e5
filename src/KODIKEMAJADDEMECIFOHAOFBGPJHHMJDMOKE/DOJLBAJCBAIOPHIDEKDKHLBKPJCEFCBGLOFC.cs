/*
 * Extends NEEGCNLEHDHDLCNLHLLKJEMKBBDOAJKFFFDJ with a second expression field, so one object
 * carries both the inherited source expression and the target.
 * CKPJPDCODGLENONCMNALABOHEBLBFANHOPBC.To fills it, and IELBFGBLHAEHKFDMJPHPOLAGPHOHKHOBNCOG.Add
 * reads both.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	public class DOJLBAJCBAIOPHIDEKDKHLBKPJCEFCBGLOFC<T> : NEEGCNLEHDHDLCNLHLLKJEMKBBDOAJKFFFDJ<T>
	{
		/// <summary>
		/// Target value expression
		/// </summary>
		public Expression<Func<T>> BKJBKMFLIKFKOEBHJHJICCKFMOBLEEBGJGMO;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DOJLBAJCBAIOPHIDEKDKHLBKPJCEFCBGLOFC()
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
		}
	}
}
