/*
 * Renames every detector entry in place to "-R1", "-R2" and so on, and returns the same list so
 * calls can be chained.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
	public static class DetectorsExtensions
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IDetectorList AssignDefaultNames(this IDetectorList obj)
		{
			for (int i = 0; i < obj.Count; i++)
			{
				((IList<string>)obj)[i] = string.Format(@"-R{0}", i + 1);
			}
			return obj;
		}
	}
}
