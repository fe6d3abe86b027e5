using System;
using System.Windows.Forms;
using Fennoro.Mvp.Command;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// Joins the print controller to the main window: the active presenter is what gets printed,
    /// File > Print (Ctrl+P), Print All, Print Preview and Page Setup are registered on the
    /// window's commands, enabled while the active presenter allows printing, and Print All opens
    /// its log files through the File > Open command.
    /// </summary>
    public class JLFLPIEKCGFBGFPHGHLJJLKEDDPANJEPMLHJ
    {
        private readonly CDAACMFMNKCEOKMOFLAFDLLBLOAAPCKCOCIN printController;
        private readonly CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA factory;
        private IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO> presenters;

        public JLFLPIEKCGFBGFPHGHLJJLKEDDPANJEPMLHJ(CDAACMFMNKCEOKMOFLAFDLLBLOAAPCKCOCIN printController, CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA factory)
        {
            if (printController == null || factory == null)
            {
                throw new ArgumentNullException();
            }
            this.printController = printController;
            this.factory = factory;
        }

        public void HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO> presenterSelector, CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG commands)
        {
            if (presenters != null)
            {
                throw new InvalidOperationException();
            }
            if (presenterSelector == null || commands == null)
            {
                throw new ArgumentNullException();
            }
            presenters = presenterSelector;
            printController.PrintView = presenters.ActivePresenter;
            presenters.ActivePresenterChanged += HandleActivePresenterChanged;
            commands.Register(CommandName.FilePrint, MakeCommand(CommandName.FilePrint, printController.PrintToDefaultPrinter), Keys.Control | Keys.P);
            commands.Register(CommandName.FileBatchPrint, MakeCommand(CommandName.FileBatchPrint, printController.PrintAllToDefaultPrinter), Keys.None);
            commands.Register(CommandName.FilePrintPreview, MakeCommand(CommandName.FilePrintPreview, printController.PrintToPrinterSelect), Keys.None);
            commands.Register(CommandName.FilePageSetup, MakeCommand(CommandName.FilePageSetup, printController.DoPageSettings), Keys.None);
        }

        /// <summary>
        /// Print All reads each chosen file with this command.
        /// </summary>
        public void HPIMKJAHBNCCNINJNEILLCLCLFNLDBADPMOD(EVDENIA.DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI openCommand)
        {
            if (openCommand == null)
            {
                throw new ArgumentNullException();
            }
            printController.GenericDisplayLog = openCommand;
        }

        private CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO MakeCommand(CommandName name, Action action)
        {
            // The menu shows the command's own caption; the first commit holds no text for these
            // four, so each is captioned with the name it is registered under.
            return factory.CKGLBGNLIJBCDJMMPMMPPEMABOIMMMJOGPAO(action)
                .APAPKCPJKCKMLFCIFDNANHMLGJKBLNCJHMHE(OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(() => printController.PrintAllowed))
                .PIAHMIGOOKKMKGMPAMLOOBJINEEFLOOLOAGN(name.ToString())
                .LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO();
        }

        private void HandleActivePresenterChanged(object sender, EventArgs e)
        {
            printController.PrintView = presenters.ActivePresenter;
        }
    }
}
