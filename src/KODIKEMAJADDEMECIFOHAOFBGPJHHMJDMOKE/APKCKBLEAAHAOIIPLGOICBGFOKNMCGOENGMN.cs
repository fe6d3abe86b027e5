/*
 * Starts the fluent two-way binding chain for an owner. Each From overload places a source
 * expression into a new ExpressionBindingBuilder, created from the stored BindingBuilder, and
 * returns a CKPJPDCODGLENONCMNALABOHEBLBFANHOPBC that waits for the target.
 */
using Fennoro.DataBinder;
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	public class APKCKBLEAAHAOIIPLGOICBGFOKNMCGOENGMN<TOwner> : IPropertyBindingSource<TOwner>
	{
		private readonly BindingBuilder<TOwner> _initParams;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public APKCKBLEAAHAOIIPLGOICBGFOKNMCGOENGMN(BindingBuilder<TOwner> initParams)
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			// A null builder is refused here, so every later From call can read
			// _initParams.Context and _initParams.Owner without checking them.
			if (initParams == null)
			{
				throw new ArgumentNullException();
			}
			_initParams = initParams;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IPropertyBindingFrom<TOwner, T> From<T>(Expression<Func<T>> sourceExpr)
		{
			// The builder's ExpressionInfo starts as a NEEGCNLEHDHDLCNLHLLKJEMKBBDOAJKFFFDJ that
			// holds only the source expression; CKPJPDCODGLENONCMNALABOHEBLBFANHOPBC.To later
			// extends it with the target.
			return new CKPJPDCODGLENONCMNALABOHEBLBFANHOPBC<TOwner, T>(_initParams.Create<ExpressionBindingBuilder<TOwner, NEEGCNLEHDHDLCNLHLLKJEMKBBDOAJKFFFDJ<T>>>(x =>
			{
				x.ExpressionInfo = new NEEGCNLEHDHDLCNLHLLKJEMKBBDOAJKFFFDJ<T> {
					PHBCIGHFDCLJPGHKOOAPHFEFACJAMOJIGPHG = sourceExpr
				};
			}));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IPropertyBindingFrom<TOwner, T> From<T>(Expression<Func<TOwner, T>> sourceExpr)
		{
			// The owner-taking form passes the expression and the stored owner to the context's
			// GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB, then hands the resulting parameterless
			// expression to the overload above.
			return From(_initParams.Context.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(sourceExpr, _initParams.Owner));
		}
	}
}
