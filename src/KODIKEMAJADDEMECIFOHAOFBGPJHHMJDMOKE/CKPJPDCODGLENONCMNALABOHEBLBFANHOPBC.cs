/*
 * Is the second step of the two-way binding chain. It holds the builder that carries the source
 * expression, and its To adds the target expression and returns an
 * IELBFGBLHAEHKFDMJPHPOLAGPHOHKHOBNCOG, whose Add creates the live binding.
 */
using Fennoro.DataBinder;
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	public class CKPJPDCODGLENONCMNALABOHEBLBFANHOPBC<TOwner, T> : IPropertyBindingFrom<TOwner, T>
	{
		private readonly ExpressionBindingBuilder<TOwner, NEEGCNLEHDHDLCNLHLLKJEMKBBDOAJKFFFDJ<T>> _initParams;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CKPJPDCODGLENONCMNALABOHEBLBFANHOPBC(ExpressionBindingBuilder<TOwner, NEEGCNLEHDHDLCNLHLLKJEMKBBDOAJKFFFDJ<T>> initParams)
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			if (initParams == null)
			{
				throw new ArgumentNullException();
			}
			_initParams = initParams;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AAMPLENNKJJBDCHLKGIKOCCKJDABKIOKONNB<TOwner, T> To(Expression<Func<T>> targetExpr)
		{
			// ConvertExpression gets a lambda that turns the source-only
			// NEEGCNLEHDHDLCNLHLLKJEMKBBDOAJKFFFDJ into a DOJLBAJCBAIOPHIDEKDKHLBKPJCEFCBGLOFC.
			// MDMADLJMDGBOJGJIDPFFALKBJBJIKKGGBOCA first copies the source expression into the new
			// object, then the initializer sets BKJBKMFLIKFKOEBHJHJICCKFMOBLEEBGJGMO to
			// targetExpr, so the result carries both.
			return new IELBFGBLHAEHKFDMJPHPOLAGPHOHKHOBNCOG<TOwner, T>(_initParams.ConvertExpression<DOJLBAJCBAIOPHIDEKDKHLBKPJCEFCBGLOFC<T>>(source => source.MDMADLJMDGBOJGJIDPFFALKBJBJIKKGGBOCA<DOJLBAJCBAIOPHIDEKDKHLBKPJCEFCBGLOFC<T>>(x =>
			{
				x.BKJBKMFLIKFKOEBHJHJICCKFMOBLEEBGJGMO = targetExpr;
			})));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AAMPLENNKJJBDCHLKGIKOCCKJDABKIOKONNB<TOwner, T> To(Expression<Func<TOwner, T>> targetExpr)
		{
			// Mirrors the owner form of From: the owner-parameterized target and _initParams.Owner
			// go to the context's GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB, and the parameterless
			// expression it returns goes to the other To.
			return To(_initParams.Context.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(targetExpr, _initParams.Owner));
		}
	}
}
