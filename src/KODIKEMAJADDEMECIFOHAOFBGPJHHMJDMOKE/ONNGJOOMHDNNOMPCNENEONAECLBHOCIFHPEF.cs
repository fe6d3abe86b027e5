/*
 * An extension method that finishes a property binding by calling its Add with null and returning
 * the owner that Add gives back.
 */
using Fennoro.DataBinder;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public static class ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TOwner IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<TOwner, TSrc, TDst>(this IPropertyBinding<TOwner, TSrc, TDst> initializer)
        {
            return initializer.Add(null);
        }
    }
}
