/*
 * Adds an extension form of the context call so that the expression can be written first:
 * expr.GCKIKJDLDKLGFODGHINNOICAOEPJJJGKBLIH(context, value) is the same call as
 * context.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(expr, value).
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	public static class DJDDIHCNMINDEEAEOKCBGCFFAHPFMGJMMNLP
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Expression<Func<TRet>> GCKIKJDLDKLGFODGHINNOICAOEPJJJGKBLIH<TParam, TRet>(this Expression<Func<TParam, TRet>> expr, JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO expressionContext, TParam value)
		{
			return expressionContext.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(expr, value);
		}
	}
}
