/*
 * Turns a one-parameter member-access lambda such as p => p.Address.City into a parameterless
 * lambda that reads the same member chain from a fixed value, giving () => value.Address.City. The
 * public method checks that the body is a member access and hands it to ReplaceParameter.
 * ReplaceParameter walks the chain recursively from the outermost member inward and rebuilds each
 * access over a constant in place of the parameter.
 */
using System;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public class BindingExpressionBuilder : JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Linq.Expressions.Expression<Func<TRet>> GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB<TParam, TRet>(System.Linq.Expressions.Expression<Func<TParam, TRet>> expr, TParam value)
        {
            // Only a plain member access body is accepted; a body such as p => (object)p.X is a
            // conversion node, so it fails this cast and throws.
            var me = expr.Body as System.Linq.Expressions.MemberExpression;
            if (me == null)
            {
                throw new InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(67428));
            }
            // The value is embedded as a constant, so the members are read from it each time the
            // compiled lambda runs, not at build time.
            return System.Linq.Expressions.Expression.Lambda<Func<TRet>>(ReplaceParameter(me, value));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Linq.Expressions.MemberExpression ReplaceParameter<TParam>(System.Linq.Expressions.MemberExpression memberExpression, TParam value)
        {
            // Recurse into the inner access first, then rebuild the outer member over the
            // rewritten inner node, which keeps the member order of the chain.
            if (memberExpression.Expression is System.Linq.Expressions.MemberExpression)
            {
                return System.Linq.Expressions.Expression.MakeMemberAccess(ReplaceParameter((System.Linq.Expressions.MemberExpression)(object)memberExpression.Expression, value), memberExpression.Member);
            }
            else if (memberExpression.Expression is System.Linq.Expressions.ParameterExpression)
            {
                // Only the parameter's type is compared, not which parameter object it is.
                if (((System.Linq.Expressions.ParameterExpression)memberExpression.Expression).Type != typeof(TParam))
                {
                    throw new InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(67506));
                }

                return System.Linq.Expressions.Expression.MakeMemberAccess(System.Linq.Expressions.Expression.Constant(value, typeof(TParam)), memberExpression.Member);
            }
            else
            {
                // Reached when the chain starts with a method call or another kind of node, or
                // with a static member whose Expression is null, since both type tests fail then.
                throw new InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(67578));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BindingExpressionBuilder()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
