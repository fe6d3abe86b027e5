namespace MELTALIO
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.CompilerServices;
#pragma warning disable IDE1006 // Naming rule violations
	/// <summary>
	/// Show any of the axis items
	/// </summary>
	public class NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI
	{
		/// <summary>
		/// Show the Y-axis axis-line
		/// </summary>
		public Boolean PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG;
		/// <summary>
		/// Show the Y-axis ticks
		/// </summary>
		public Boolean BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK;
		/// <summary>
		/// Show the Y-axis label
		/// </summary>
		public Boolean MBNEGDMIGPMIHPJIDKHGAGNKJONDMCFBLFBG;
		/// <summary>
		/// Show the unit scale on the Y-Axis
		/// </summary>
		public Boolean FBEIBFBMAGKMINDIHHHJNGBLMAAEHFLJEIBB;
		/// <summary>
		/// Show the higher limit of the Y-axis' range
		/// </summary>
		public Boolean IPEBBLIKFIJFNNJKJMFKBFKBOIIBPACOGMLJ;

		/// <summary>
		/// Every item starts visible; there is no flag here for the lower limit of the range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI()
		{
			// The flags are plain public fields, so changing one does not by itself trigger a
			// repaint.
			PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = true;
			BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK = true;
			MBNEGDMIGPMIHPJIDKHGAGNKJONDMCFBLFBG = true;
			FBEIBFBMAGKMINDIHHHJNGBLMAAEHFLJEIBB = true;
			IPEBBLIKFIJFNNJKJMFKBFKBOIIBPACOGMLJ = true;
		}
	}
#pragma warning restore
}
