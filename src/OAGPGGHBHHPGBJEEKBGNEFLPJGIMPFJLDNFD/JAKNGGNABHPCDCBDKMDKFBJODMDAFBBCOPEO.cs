/*
 * Exports the tests of the current log as geographic files into a folder the user picks.
 * CanExecute is bound through the binder to whether Log is of type
 * NPKLIKOMOPAMEIABFIJLBCMLBOJIEBAFLJIA, and each change of it raises CanExecuteChanged. Execute
 * asks for the folder and hands its path to Tests.ExportToGeoFileFormat.
 */
using System;
using System.Windows.Forms;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// Command that exports the current shear-wave log's tests as geographic files into a chosen folder;
    /// enabled for any shear-wave viewer, even one with no tests. (Readable twin: src/UsdSimulator/ExportGeoFilesCommand.cs.)
    /// </summary>
    public class JAKNGGNABHPCDCBDKMDKFBJODMDAFBBCOPEO : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CFEHOHLDNBGDEMJEHAEHHGMLCLKLLJOCOGGI
    {
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> _canExecute;
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH _log;

        public JAKNGGNABHPCDCBDKMDKFBJODMDAFBBCOPEO(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC binder)
        {
            // A null Log fails the type test, so the command stays disabled until a log of that
            // type is set.
            _canExecute = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH, bool>(
                    KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<bool>(binder)
                        .From<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>(() => Log)
                        .WithConversion((IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH log) => log is IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NPKLIKOMOPAMEIABFIJLBCMLBOJIEBAFLJIA)),
                value => value.ValueChanged += (sender, e) => OnCanExecuteChanged());
        }

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH Log
        {
            get { return _log; }
            set
            {
                // This is a reference comparison; the same object raises no LogChanged.
                if (ReferenceEquals(value, _log))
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

        /// <summary>
        /// Reads the last bound result; nothing is recomputed on the call.
        /// </summary>
        public override bool CanExecute => _canExecute.Value;

        public override void Execute()
        {
            // Execute checks CanExecute itself, so a call while disabled shows no dialog.
            if (!CanExecute)
            {
                return;
            }
            string selectedPath;
            // The path is copied out before the using block disposes the dialog.
            using (var dialog = new FolderBrowserDialog())
            {
                // Only Cancel aborts.
                if (dialog.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                selectedPath = dialog.SelectedPath;
            }
            (_log as IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NPKLIKOMOPAMEIABFIJLBCMLBOJIEBAFLJIA).Tests.ExportToGeoFileFormat(selectedPath, true);
        }
    }
}
