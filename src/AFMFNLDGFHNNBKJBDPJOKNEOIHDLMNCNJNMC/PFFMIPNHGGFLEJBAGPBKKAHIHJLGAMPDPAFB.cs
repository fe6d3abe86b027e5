/*
 * Attaches a handler to the ConeAreaFactorsChanged event of each object given to one override and
 * detaches it in the other, reporting every raised event to an inherited method as a Values
 * change.
 */
using DRARENEX;
using Fennoro.Log.Data;
using System;
using System.Runtime.CompilerServices;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC {
    public class PFFMIPNHGGFLEJBAGPBKKAHIHJLGAMPDPAFB : global::DRARENEX.LLBEMEOJKFIGCNFHJFBIIFLMCIPNHPNEEKLE, global::DRARENEX.BNFBGPHLJIPGHKKGKBHNJHCKOEEOHGEEFCNF {
        [MethodImpl(MethodImplOptions.NoInlining)]
	protected override void NJMJJLMLCHCJKCHJBPOMLINDHNNJHFOJOBGK(global::DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG a)
	{
		MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB cone = (a as MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB);
		// Arguments of any other type are ignored, so no handler is attached.
		if (cone == null)
		{
			return;
		}
		cone.ConeAreaFactorsChanged += OnConeAreaFactorsChanged;
	}

        [MethodImpl(MethodImplOptions.NoInlining)]
	protected override void ANMBJCPFHCCIKMOHMOBEPECPHKNICJOGPAAE(global::DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG a)
	{
		MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB cone = (a as MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB);
		if (cone == null)
		{
			return;
		}
		// This must match the subscription above, or the object keeps a reference to this
		// instance.
		cone.ConeAreaFactorsChanged -= OnConeAreaFactorsChanged;
	}

        [MethodImpl(MethodImplOptions.NoInlining)]
	private void OnConeAreaFactorsChanged(object a, EventArgs b)
	{
		// A sender of another type reaches the inherited method as null.
		JLEIPGJBHAKKLGPKHFBECBAEBKDMKKFEKPML(LogValueTypeChangedKind.Values, a as DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG);
	}

        [MethodImpl(MethodImplOptions.NoInlining)]
	public PFFMIPNHGGFLEJBAGPBKKAHIHJLGAMPDPAFB()
	{
		HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
	}
    }
}
