/*
 * Finishes a two-way binding without a handler by calling Add(null): the binding is built and the
 * owner is returned, but the binding itself is not handed out.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	public static class NHEJLJNPJGENPANKCCEGHNJIIEEJFBDEPMDJ
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static TOwner IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<TOwner, T>(this AAMPLENNKJJBDCHLKGIKOCCKJDABKIOKONNB<TOwner, T> initializer)
		{
			return initializer.Add(null);
		}
	}
}
