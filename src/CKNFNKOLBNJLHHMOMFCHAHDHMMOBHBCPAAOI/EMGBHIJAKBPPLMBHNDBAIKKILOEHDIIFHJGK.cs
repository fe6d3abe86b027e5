/*
 * Collects an action, a mediator and optional bindings through chained setters that each return
 * this. LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO then builds an EENMOHBIPJLPHHGPNKKMBECCKFGPAFLIOGNB
 * command from them. Setters may be called in any order, and a later call replaces the value set
 * earlier.
 */
namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;

    using System.Runtime.CompilerServices;
    using System;

    public class EMGBHIJAKBPPLMBHNDBAIKKILOEHDIIFHJGK : ILCPPPCNOLFCPDGKGGIADIOAJIPMPOOGIFNJ
    {
        private readonly Action _action;
        private readonly KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC _mediator;
        private ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<string> _caption;
        private ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<bool> _canExecute;
        private ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<bool> _isVisible;
        private ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<bool> _isSelected;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EMGBHIJAKBPPLMBHNDBAIKKILOEHDIIFHJGK(Action action, KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC mediator)
        {
            // The mediator is used only by the string overload of
            // PIAHMIGOOKKMKGMPAMLOOBJINEEFLOOLOAGN to build a caption binding.
            _mediator = mediator;
            _action = action;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILCPPPCNOLFCPDGKGGIADIOAJIPMPOOGIFNJ APAPKCPJKCKMLFCIFDNANHMLGJKBLNCJHMHE(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<bool> canExecuteBinding)
        {
            _canExecute = canExecuteBinding;
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILCPPPCNOLFCPDGKGGIADIOAJIPMPOOGIFNJ PIAHMIGOOKKMKGMPAMLOOBJINEEFLOOLOAGN(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<string> captionBinding)
        {
            _caption = captionBinding;
            return this;
        }

        /// <summary>
        /// This overload turns fixed text into a binding. The text goes into a private vm instance,
        /// and the binding reads it through the lambda.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILCPPPCNOLFCPDGKGGIADIOAJIPMPOOGIFNJ PIAHMIGOOKKMKGMPAMLOOBJINEEFLOOLOAGN(string caption)
        {
            // Nothing outside this method holds the vm instance, so no other code writes the
            // caption the binding reads.
            var model = new vm();
            model.caption = caption;
            _caption = ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<string>, string, string>(KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<string>(_mediator).From(() => model.caption));
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILCPPPCNOLFCPDGKGGIADIOAJIPMPOOGIFNJ AEPLCAECIKNOEEACCKANNHIMOHAEMBCFOAGI(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<bool> visibleBinding)
        {
            _isVisible = visibleBinding;
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILCPPPCNOLFCPDGKGGIADIOAJIPMPOOGIFNJ PCBADGKMGDMAGAIOFPBBBFDOGCGPIFLKKDBF(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<bool> selectedBinding)
        {
            _isSelected = selectedBinding;
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO()
        {
            // Each call returns a new command that shares the same binding objects. A caption that
            // was never set, or a null action, makes the command constructor throw
            // ArgumentNullException here.
            return new EENMOHBIPJLPHHGPNKKMBECCKFGPAFLIOGNB(_action, _caption, _canExecute, _isVisible, _isSelected);
        }

        /// <summary>
        /// This holder gives the caption lambda a member to read instead of a captured local.
        /// </summary>
        private sealed class vm
        {
            public string caption;
        }
    }
}
