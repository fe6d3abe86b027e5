using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fennoro.Apps.DisplayLog.UI;
using GARRARIX;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// The footer controller of the print-options dialog, written from its readable twin
    /// src/Fennoro/Apps/DisplayLog/UI/FooterController.cs (kept out: its binding/command/dialog
    /// API stands nowhere). The footer shown is the document's copy while the source is Manual and
    /// the info file's copy otherwise; the texts are editable only in Manual mode.
    /// </summary>
    public class FooterController : HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB
    {
        private readonly IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN document;
        private readonly Fennoro.Apps.DisplayLog.IDLAppSettings appSettings;
        private readonly CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA commandFactory;
        private readonly OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO dialogService;
        private JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP boundView;
        private string logoFilename;
        private DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN nfoFooter;
        // The document footer starts as an empty model so the Manual branch has a value before Load runs.
        private DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN docFooter = new ProjectInfo();
        private bool updatingView;

        public FooterController(IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN document, Fennoro.Apps.DisplayLog.IDLAppSettings appSettings, CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA commandFactory, OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO dialogService)
        {
            if (document == null || appSettings == null || commandFactory == null || dialogService == null) { throw new ArgumentNullException(); }
            this.document = document;
            this.appSettings = appSettings;
            this.commandFactory = commandFactory;
            this.dialogService = dialogService;
        }

        private DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN CurrentFooter
        {
            get { return boundView.Source == FooterDataSource.Manual ? docFooter : nfoFooter; }
        }

        public HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB InitializeView(JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP view)
        {
            if (view == null) { throw new ArgumentNullException(); }
            // A controller binds to one view only; a second call throws.
            if (boundView != null) { throw new InvalidOperationException(); }
            boundView = view;
            view.PropertyChanged += View_PropertyChanged;
            view.ChangeLogoCommand = commandFactory.CKGLBGNLIJBCDJMMPMMPPEMABOIMMMJOGPAO(() =>
            {
                string filename = dialogService.ShowOpenImage();
                if (filename != null)
                {
                    try
                    {
                        // The image is cloned before the file-backed original is disposed; the
                        // filename is only recorded once loading succeeded.
                        using (Image newImage = Image.FromFile(filename))
                        {
                            view.Logo = (Image)newImage.Clone();
                            logoFilename = filename;
                        }
                    }
                    catch
                    {
                        MessageBox.Show(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(105906), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(105962), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }).PIAHMIGOOKKMKGMPAMLOOBJINEEFLOOLOAGN(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31938)).LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO();
            view.ResetLogoCommand = commandFactory.CKGLBGNLIJBCDJMMPMMPPEMABOIMMMJOGPAO(() =>
            {
                view.Logo = MABJAENPGGJEKKKLHFPDOIHCAHAOOLIMAJON.BDJNLNFCHFIMJOCKBIJDFKHGCJIHOGEMFLEG;
                logoFilename = null;
            }).PIAHMIGOOKKMKGMPAMLOOBJINEEFLOOLOAGN(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(31970)).LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO();
            UpdateView();
            return this;
        }

        public void OGCONPKAMKNKJHDCPIHEBPGKIJMCGJJPBHFC(DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN nfoData)
        {
            // Both footers are cloned so that edits made in the dialog do not reach the document or
            // the caller's data until the result is applied.
            docFooter = KFOPPFMBNLNNONBALAIGNLMBHKEENJENBNGL.GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(document).Clone();
            if (nfoData == null)
            {
                // Source is set to Manual before the info footer is cleared so the current footer
                // never resolves to a missing info-file footer.
                boundView.Source = FooterDataSource.Manual;
                nfoFooter = null;
            }
            else
            {
                nfoFooter = nfoData.Clone();
                boundView.Source = FooterDataSource.NfoFile;
            }
            UpdateView();
            boundView.Logo = document.Logo ?? MABJAENPGGJEKKKLHFPDOIHCAHAOOLIMAJON.BDJNLNFCHFIMJOCKBIJDFKHGCJIHOGEMFLEG;
            // The empty string marks a custom logo whose file path is unknown; null marks the
            // default or no logo.
            logoFilename = document.Logo == null || document.Logo == MABJAENPGGJEKKKLHFPDOIHCAHAOOLIMAJON.BDJNLNFCHFIMJOCKBIJDFKHGCJIHOGEMFLEG ? null : "";
        }

        public DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN FIDKLNDGCDHADJEHDJAOGHCODJNGJCBNKCIH(bool apply)
        {
            // A copy is returned so later edits in the dialog do not change the result the caller holds.
            DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN model = CurrentFooter?.Clone();
            if (apply)
            {
                // Footer values taken from the info file are not written into the document.
                if (boundView.Source == FooterDataSource.Manual)
                {
                    KFOPPFMBNLNNONBALAIGNLMBHKEENJENBNGL.KBGGLMCHJLNMGFNOHFJLPHOELFJFGHCPACDP(document, model);
                }
                document.Logo = boundView.Logo;
                if (logoFilename == null)
                {
                    appSettings.DocLogoFilename = null;
                }
                else
                {
                    // An empty path keeps the stored setting (a custom logo loaded from the document).
                    logoFilename = logoFilename.Trim();
                    if (string.Empty != logoFilename)
                    {
                        appSettings.DocLogoFilename = logoFilename;
                    }
                }
            }
            return model;
        }

        private void View_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (updatingView) { return; }
            if (e.PropertyName == nameof(JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP.Source))
            {
                UpdateView();
                return;
            }
            // Text edits land in the footer shown, which is the document copy: only Manual mode
            // allows entry.
            DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN current = CurrentFooter;
            if (current == null) { return; }
            switch (e.PropertyName)
            {
                case nameof(JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP.Company): current.Company = boundView.Company; break;
                case nameof(JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP.ProjectId): current.ProjectId = boundView.ProjectId; break;
                case nameof(JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP.Operator): current.Operator = boundView.Operator; break;
                case nameof(JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP.Client): current.Client = boundView.Client; break;
            }
        }

        /// <summary>
        /// The source choice is visible only while info-file data exists; the texts show the
        /// current footer.
        /// </summary>
        private void UpdateView()
        {
            updatingView = true;
            try
            {
                boundView.SourceVisible = nfoFooter != null;
                boundView.TextEntryAllowed = boundView.Source == FooterDataSource.Manual;
                DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN current = CurrentFooter;
                boundView.Company = current?.Company;
                boundView.ProjectId = current?.ProjectId;
                boundView.Operator = current?.Operator;
                boundView.Client = current?.Client;
            }
            finally
            {
                updatingView = false;
            }
        }
    }
}
