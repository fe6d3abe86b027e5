/*
 * Implements a printing command over a log object. It exposes the log as a property with a change
 * event, and decides whether it can run from whether that log casts to one specific log type. When
 * run, it shows a print dialog, then a preview dialog, and then prints. The constructor builds two
 * chained values from the document: the first reads Log and casts it, and the second turns that
 * result into the boolean that CanExecute reads. ObserveCanExecute subscribes to the boolean's
 * ValueChanged, so its changes are raised again through OnCanExecuteChanged.
 */
using System;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    public class BKCPLDNNGGFJELNHLPOKMBMBIBFJGFPLDOJP : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        public BKCPLDNNGGFJELNHLPOKMBMBIBFJGFPLDOJP(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC document, DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB pageSetup, DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE i18n)
        {
            _pageSetup    = pageSetup;
            _i18N         = i18n;
            // The as conversion yields null both when Log is unset and when it is of another log
            // type, so the next value cannot tell those cases apart.
            var validator = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF
                .IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP>, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP>(
                    KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC
                        .AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP>(document)
                        .From(() => Log)
                        .WithConversion(log => log as IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP));
            // True only when the converted log is non-null; ObserveCanExecute is handed along with
            // the value so its ValueChanged can be forwarded as CanExecuteChanged.
            _canExecute = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF
                .IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP, bool>(
                    KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<bool>(document)
                        .From<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP>(validator)
                        .WithConversion(log => log != null)),
                ObserveCanExecute);
        }

        public override string Caption => EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(42952);

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH Log
        {
            get { return _log; }
            set
            {
                // Assigning the same instance again is ignored, so LogChanged fires only when the
                // reference actually changes; setting null over null counts as the same.
                if (ReferenceEquals(_log, value))
                {
                    return;
                }

                _log = value;
                OnLogChanged();
            }
        }

        public event EventHandler LogChanged;

        protected virtual void OnLogChanged()
        {
            LogChanged?.Invoke(this, EventArgs.Empty);
        }

        public override bool CanExecute => _canExecute.Value;

        public override void Execute()
        {
            // Guards direct calls while the log is missing or of the wrong type, since the print
            // document below is built from the same cast log.
            if (!CanExecute)
            {
                return;
            }

            using (var printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog())
            using (var printDocument = new BJPBFBPLOFHDKGNLBAFAICANKAFGJHNJBIOP.LGNNMFGNKLOBEDHADLHAGMNGCFHGFLGHEBHF(Log as IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP, _pageSetup, _i18N))
            {
                // Margins are in hundredths of an inch, so 50 on each side gives a half-inch
                // border.
                printDocument.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);

                using (var printDialog = new System.Windows.Forms.PrintDialog())
                {
                    // Always show dialog
                    printDialog.Document = printDocument;
                    // Cancelling here ends the whole command before any preview; the outer using
                    // blocks still dispose the preview dialog and the print document.
                    if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }

                printPreviewDialog.Document = printDocument;

                // Any result other than Cancel from the preview sends the same document, with the
                // printer settings chosen in the print dialog, to Print.
                if (printPreviewDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                {
                    printDocument.Print();
                }
            }
        }

        private void ObserveCanExecute(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> canExecute)
        {
            // Each change of the boolean value reaches listeners of CanExecuteChanged through
            // OnCanExecuteValueChanged.
            canExecute.ValueChanged += OnCanExecuteValueChanged;
        }

        private void OnCanExecuteValueChanged(object sender, EventArgs eventArgs)
        {
            OnCanExecuteChanged();
        }

        private KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> _canExecute;

        private DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB _pageSetup;

        private DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE _i18N;

        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH _log;
    }
}
