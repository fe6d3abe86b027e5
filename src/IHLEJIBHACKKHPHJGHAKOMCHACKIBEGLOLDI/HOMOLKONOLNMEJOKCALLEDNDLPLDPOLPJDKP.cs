/*
 * Forwards PressureNodesChanged events from the hydrostatic data of
 * FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH pair logs as change notifications on their parent logs, and
 * holds no state of its own. NJMJLMLCHCJKCHJBPOMLINDHNNJHFOJOBGK adds the handler and
 * ANMBJCPFHCCIKMOHMOBEPECPHKNICJOGPAAE removes it; both ignore logs that are not pairs. Each event
 * raises Availability and then Values through the inherited JLEIPGJBHAKKLGPKHFBECBAEBKDMKKFEKPML
 * method.
 */
using System;
using Fennoro.Log.Data;
using System.Windows.Controls;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class HOMOLKONOLNMEJOKCALLEDNDLPLDPOLPJDKP : DRARENEX.LLBEMEOJKFIGCNFHJFBIIFLMCIPNHPNEEKLE
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void NJMJJLMLCHCJKCHJBPOMLINDHNNJHFOJOBGK(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
        {
            FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH hydrostaticGaugePair = log as FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH;
            if ( hydrostaticGaugePair == null ) {
                return;
            }
            // There is no check for an earlier subscription, so a second call for the same pair
            // adds a second handler.
            hydrostaticGaugePair.HydrostaticData.PressureNodesChanged += new EventHandler(OnPressureNodesChanged);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPressureNodesChanged(object sender, EventArgs e)
        {
            // Events from senders that are not IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF logs are
            // ignored, since there is no parent log to report.
            if ( !( sender is IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF hydrostaticLog ) ) {
                return;
            }
            this.JLEIPGJBHAKKLGPKHFBECBAEBKDMKKFEKPML(LogValueTypeChangedKind.Availability, hydrostaticLog.ParentLog);
            this.JLEIPGJBHAKKLGPKHFBECBAEBKDMKKFEKPML(LogValueTypeChangedKind.Values, hydrostaticLog.ParentLog);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ANMBJCPFHCCIKMOHMOBEPECPHKNICJOGPAAE(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
        {
            FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH hydrostaticGaugePair = log as FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH;
            if ( hydrostaticGaugePair == null ) {
                return;
            }
            // A new delegate still removes the earlier one because delegate equality compares
            // target and method, not the delegate instance.
            hydrostaticGaugePair.HydrostaticData.PressureNodesChanged -= new EventHandler(OnPressureNodesChanged);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HOMOLKONOLNMEJOKCALLEDNDLPLDPOLPJDKP()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
