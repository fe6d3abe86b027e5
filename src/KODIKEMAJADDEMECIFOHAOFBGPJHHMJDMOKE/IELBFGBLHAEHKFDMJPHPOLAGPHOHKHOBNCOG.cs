/*
 * Is the final step of the two-way binding chain. Add turns the source and target expressions
 * gathered by the earlier steps into a live MDNDBBFIJEDOJKMOMBKJJENHNALLGKIHANGP binding and
 * returns the owner, so calls can chain.
 */
using System;
using System.Runtime.CompilerServices;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	public class IELBFGBLHAEHKFDMJPHPOLAGPHOHKHOBNCOG<TOwner, T> : AAMPLENNKJJBDCHLKGIKOCCKJDABKIOKONNB<TOwner, T>
	{
		private readonly ExpressionBindingBuilder<TOwner, DOJLBAJCBAIOPHIDEKDKHLBKPJCEFCBGLOFC<T>> _initParams;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IELBFGBLHAEHKFDMJPHPOLAGPHOHKHOBNCOG(ExpressionBindingBuilder<TOwner, DOJLBAJCBAIOPHIDEKDKHLBKPJCEFCBGLOFC<T>> initParams)
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			_initParams = initParams;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TOwner Add(Action<IDisposable> bindingHandler)
		{
			// Each expression is wrapped in its own OHEAGGEJCNDAIHIJGNALPKJKMOBMMMJLNLAP, and the
			// binding's constructor copies the source value into the target right away.
			var obj = new MDNDBBFIJEDOJKMOMBKJJENHNALLGKIHANGP<T>(new OHEAGGEJCNDAIHIJGNALPKJKMOBMMMJLNLAP<T>(_initParams.ExpressionInfo.PHBCIGHFDCLJPGHKOOAPHFEFACJAMOJIGPHG), new OHEAGGEJCNDAIHIJGNALPKJKMOBMMMJLNLAP<T>(_initParams.ExpressionInfo.BKJBKMFLIKFKOEBHJHJICCKFMOBLEEBGJGMO));
			// With a null handler, as the NHEJLJNPJGENPANKCCEGHNJIIEEJFBDEPMDJ extension passes,
			// the binding is still built and subscribed, but no reference to it is handed out.
			if (bindingHandler != null)
			{
				bindingHandler.Invoke(obj);
			}
			return _initParams.Owner;
		}
	}
}
