namespace MELTALIO
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.CompilerServices;
#pragma warning disable IDE1006 // Naming rule violations
	/// <summary>
	/// Designates whether the Y-axis is visible in a line graph,
	/// which axes of the y-axis are visible and if the left axis should automatically
	/// scale.
	/// </summary>
	public class MPBICMJOKOPGDJOIAJLCAPNGIIFALNLFHAHK
	{
		/// <summary>
		/// Show the entire Y-axis or hide it entirely
		/// </summary>
		public Boolean BLMJONIPANOGNFIDFGEMDCEDNHEJBGELHAIJ;
		/// <summary>
		/// Automatically scale the left y-axis to display the true max value in the series
		/// </summary>
		public Boolean ODJCBEBHGCPHHJNKMMJMBAEMDPECCLDGBNPO;
		/// <summary>
		/// Specific components of the y-axis are all visible
		/// </summary>
		public Boolean MPEMEPNEBNLNPHDBOAIKPGGOIFDBHHLEMEOG;

		/// <summary>
		/// Defaults show the whole axis, with auto-scaling and every component turned on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MPBICMJOKOPGDJOIAJLCAPNGIIFALNLFHAHK()
		{
			// When this flag is off it hides the whole axis, whatever the other flags say.
			BLMJONIPANOGNFIDFGEMDCEDNHEJBGELHAIJ = true;
			ODJCBEBHGCPHHJNKMMJMBAEMDPECCLDGBNPO = true;
			MPEMEPNEBNLNPHDBOAIKPGGOIFDBHHLEMEOG = true;
		}
	}
#pragma warning restore
}
