namespace MELTALIO
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.CompilerServices;
#pragma warning disable IDE1006 // Naming rule violations
	/// <summary>
	/// Show any of the axis items
	/// </summary>
	public class NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ
	{
		/// <summary>
		/// Show the Y-axis axis-line
		/// </summary>
		public Boolean PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG;
		/// <summary>
		/// Show the lower limit of the Y-axis' range
		/// </summary>
		public Boolean BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK;
		/// <summary>
		/// Show the Y-axis ticks
		/// </summary>
		public Boolean COAOOPNPJGCMPLNMCOLGDFPEDKENMAELOMAI;
		/// <summary>
		/// Show the Y-axis label
		/// </summary>
		public Boolean KAKDHMAPFBIEECJLMPPAJKNIHDGLMHLFMHMD;
		/// <summary>
		/// Show the unit scale on the Y-Axis
		/// </summary>
		public Boolean CMJPIBIFFBEDFBKLJFKFFEIGLNNNDMMLBAOH;
		/// <summary>
		/// Show the higher limit of the Y-axis' range
		/// </summary>
		public Boolean DLJKANALHNOEIOJFCMKDOFJONGEKABNBKGPN;

		/// <summary>
		/// All flags default to true, so callers opt out of individual axis items rather than opt
		/// in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ()
		{
			// Each flag is independent of the others; turning off the axis line leaves ticks and
			// labels as they are.
			PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = true;
			BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK = true;
			COAOOPNPJGCMPLNMCOLGDFPEDKENMAELOMAI = true;
			KAKDHMAPFBIEECJLMPPAJKNIHDGLMHLFMHMD = true;
			CMJPIBIFFBEDFBKLJFKFFEIGLNNNDMMLBAOH = true;
			DLJKANALHNOEIOJFCMKDOFJONGEKABNBKGPN = true;
		}
	}
#pragma warning restore
}
