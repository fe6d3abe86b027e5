/*
 * Keeps a pressure threshold and an update interval for the one log held in selectedLog, and
 * reports changes through the inherited JLEIPGJBHAKKLGPKHFBECBAEBKDMKKFEKPML method.
 * NJMJLMLCHCJKCHJBPOMLINDHNNJHFOJOBGK sets that log and ANMBJCPFHCCIKMOHMOBEPECPHKNICJOGPAAE
 * clears it; when it is an FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH pair, they add or remove a handler
 * on its hydrostatic data's PressureNodesChanged event. The setter reports Values for the selected
 * log, while the handler reports Availability and then Values for the sender's parent log.
 */
using DRARENEX;
using Fennoro.Log.Data;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class DOGMEAHKDMCGLAJEBOLFHBBCDNIIACCKJMBD : DRARENEX.LLBEMEOJKFIGCNFHJFBIIFLMCIPNHPNEEKLE, FNDIAGDINFFBDEKLCLDGJJEIFMFDMPLIKLMO, DRARENEX.BNFBGPHLJIPGHKKGKBHNJHCKOEEOHGEEFCNF
    {
        /// <summary>
        /// Null until NJMJLMLCHCJKCHJBPOMLINDHNNJHFOJOBGK runs and again after
        /// ANMBJCPFHCCIKMOHMOBEPECPHKNICJOGPAAE runs; while it is null, the setter below ignores
        /// every call.
        /// </summary>
        private KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG selectedLog;
        private int updateInterval;
        private float pressureThreshold;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float LHEAABALKMBFKCAFOIECGKLIGLICMPINAFEK()
        {
            return this.pressureThreshold;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int FDMCLAJJEIJMEKJOGPILOAGPMHPAJIFMFCIH()
        {
            return this.updateInterval;
        }
        /// <summary>
        /// From the defaults 5.0 and 10, a call with (NaN, 20) leaves the threshold at 5.0, stores
        /// 20 and raises one Values notification. Only exactly -1 skips the interval; any other
        /// negative number is stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JDJIKBEEPDPFGAPINJHHDPHDKLLMCGLFHHPD(float threshold, int interval)
        {
            // threshold: NaN to skip; interval: -1 to skip.
            if ( null == this.selectedLog ) {
                // Without a selected log, nothing is stored and no notification is raised.
                return;
            }
            if ( false == float.IsNaN(threshold) ) {
                this.pressureThreshold = threshold;
            }
            if ( -1 != interval ) {
                this.updateInterval = interval;
            }
            this.JLEIPGJBHAKKLGPKHFBECBAEBKDMKKFEKPML(LogValueTypeChangedKind.Values,
                this.selectedLog);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void NJMJJLMLCHCJKCHJBPOMLINDHNNJHFOJOBGK(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
        {
            // The log is kept even when it is not a pair, so the setter still works for it.
            this.selectedLog = log;
            FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH pair = log as FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH;
            if ( null == pair ) {
                return;
            }
            // Calling this twice for the same pair adds the handler twice, so each event would
            // then notify twice.
            pair.HydrostaticData.PressureNodesChanged += this.OnPressureNodesChanged;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPressureNodesChanged(object sender, EventArgs e)
        {
            IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF log = sender as IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF;
            if ( null == log ) {
                return;
            }
            // Both notifications name the parent log, not the sender, with Availability first.
            this.JLEIPGJBHAKKLGPKHFBECBAEBKDMKKFEKPML(LogValueTypeChangedKind.Availability, log.ParentLog);
            this.JLEIPGJBHAKKLGPKHFBECBAEBKDMKKFEKPML(LogValueTypeChangedKind.Values, log.ParentLog);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ANMBJCPFHCCIKMOHMOBEPECPHKNICJOGPAAE(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
        {
            this.selectedLog = null;
            FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH pair = log as FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH;
            if ( null == pair ) {
                return;
            }
            // Removing the method group works because delegates with the same target and method
            // compare equal.
            pair.HydrostaticData.PressureNodesChanged -= this.OnPressureNodesChanged;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DOGMEAHKDMCGLAJEBOLFHBBCDNIIACCKJMBD()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            this.updateInterval = 0x0A; // 10
            this.pressureThreshold = 0x0005 / 1f; // 5.0f
        }
    }
}
