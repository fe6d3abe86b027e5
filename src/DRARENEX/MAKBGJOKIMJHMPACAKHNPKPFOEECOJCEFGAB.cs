using System;

namespace DRARENEX
{
	/// <summary>
	/// A cone (CPT) log: the area factors of its cone, which correct tip and friction for the
	/// pore pressure acting on the cone's unequal end areas.
	/// </summary>
	public interface MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB : NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG
	{
		/// <summary>Net area ratio of the tip (a); NaN while unknown.</summary>
		float AreaFactorA { get; }

		/// <summary>End area ratio of the friction sleeve (b); NaN while unknown.</summary>
		float AreaFactorB { get; }

		void SetAreaFactors(float areaFactorA, float areaFactorB);

		event EventHandler ConeAreaFactorsChanged;

		/// <summary>Raised when the factors are first looked for and are not known yet.</summary>
		event EventHandler ConeAreaFactorsInitialize;
	}
}
