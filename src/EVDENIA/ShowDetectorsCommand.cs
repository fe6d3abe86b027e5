/*
 * Provides a command that opens a detectors dialog for one held target, and is available only when
 * that target is non-null and of one specific subtype. SetTarget compares availability before and
 * after replacing the target, so listeners are told about a change only when it actually flips.
 * Execute checks availability again before showing anything.
 */
using System.Linq;

using EVDENIA;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;

namespace EVDENIA
{
    public class ShowDetectorsCommand : DOPCIOFINJIAOGIGDPAEGLCBEEDDFIBNNDKH
    {
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH target;

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH GetTarget()
        {
            return target;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetTarget(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH value)
        {
            // This must run before the assignment, because CanExecute still reads the old target
            // here. For example, if the old target was unsupported and the new one is supported,
            // CanExecute is false, so changed becomes IsSupported(value), which is true.
            bool
                changed = CanExecute ? !IsSupported(value) : IsSupported(value);
            target = value;
            if (changed) OnCanExecuteChanged();
        }

        public override bool CanExecute
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return IsSupported(target); }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsSupported(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH value)
        {
            return value != null && value is IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            // The guard keeps a null or unsupported target away from the cast. The target is then
            // passed to the dialog as a one-element sequence.
            if (CanExecute)
                DetectorsDialog.Show(
                    Enumerable.Repeat(
                        (DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG) target,
                        1)
                );
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ShowDetectorsCommand() { IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE(); }
    }
}
