/*
 * Runs a window for stitching two logs together. It owns an open dialog and a save dialog. Each
 * chosen log is loaded through a loader, which may fall back to a log-type prompt. The two loaded
 * logs and the output path are mirrored into the view and handed to a stitcher on request. The
 * constructor registers this object with the view as its browse command and its stitch runner. A
 * failed load shows a message box and leaves that log slot null, while a cancelled type prompt is
 * dropped silently. One remembered path is shared by every browse action.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.IO;
using GARRARIX;
using DRARENEX;
using IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;

namespace IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM
{
    public class LMKLOKODPBENLLHHAFCPHOJBBIFCOOJCEFMG : PPBMCMPGJNAPKEKBLECGFELJIKMLCLGNBHBC, KIJGOKCBHGEPDOLPBLADAPADGJIIMMDBOKEP, NNICHDJPJABOFBPJECHHEFOKGICCEIAFNMLK
    {
        protected JGPHBEOHNKCJMMNGFFJNKOODPCNLGEAEAOKO view;
        protected readonly FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL logTypeProvider;
        protected readonly IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG logLoader;
        protected readonly IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ILogVersionDetector helper;
        protected IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM stitcher;

        protected OpenFileDialog openFileDialog;
        protected SaveFileDialog saveFileDialog;

        /// <summary>
        /// Backing fields for the two selected logs. The properties below write each new value into
        /// the view as well.
        /// </summary>
        protected KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log1Data;
        protected KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log2Data;

        /// <summary>
        /// Shared by the output, first-log and second-log browse actions. The next dialog of any
        /// kind therefore starts in the folder of whatever was picked last.
        /// </summary>
        private string lastPath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LMKLOKODPBENLLHHAFCPHOJBBIFCOOJCEFMG(JGPHBEOHNKCJMMNGFFJNKOODPCNLGEAEAOKO stitchView, FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL logTypes, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG loader, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ILogVersionDetector helperService, IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM logStitcher)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();

            openFileDialog = new OpenFileDialog()
            {
                Title = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(1322),
                FileName = "",
                Filter = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(1366),
            };
            saveFileDialog = new SaveFileDialog()
            {
                Title = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(1524),
                FileName = "",
                Filter = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(1568),
                OverwritePrompt = true,
            };

            view = stitchView;
            logTypeProvider = logTypes;
            logLoader = loader;
            helper = helperService;
            stitcher = logStitcher;

            // Both dialogs start on the desktop until a browse supplies a path.
            openFileDialog.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            // The view receives this object in both roles, so its browse and stitch requests reach
            // the handler and stitch methods below.
            view.FileBrowseCommand = this;
            view.StitchRunner = this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show()
        {
            view.Show();
        }

        public KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG Log1Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return log1Data; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                log1Data = value;

                // The field is protected and assignable, so the setter only pushes to the view
                // when one is present.
                if (view != null)
                {
                    view.Log1Data = value;
                }
            }
        }

        public KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG Log2Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return log2Data; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                log2Data = value;

                if (view != null)
                {
                    view.Log2Data = value;
                }
            }
        }

        /// <summary>
        /// There is no backing field: the view holds the path, so unlike the log properties this
        /// one needs a non-null view.
        /// </summary>
        public string OutputPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return view.OutputPath; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { view.OutputPath = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string HENGBOOIAJPFNONLPNDKOIBNBIPPEOIGGGCD(string initialPath)
        {
            // A null path leaves InitialDirectory at its previous value, which is the desktop
            // until a path has been chosen.
            if (initialPath != null)
            {
                openFileDialog.InitialDirectory = Path.GetDirectoryName(initialPath);
            }

            string result = null;

            // Any result other than Cancel counts as a choice; Cancel yields null.
            if (openFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                result = openFileDialog.FileName;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NOGNFPMILPINDMMEPNPNILCBKFJAAGNHEECM(string initialPath)
        {
            // Works like the open-dialog helper: a null path keeps the folder, and null is
            // returned on Cancel.
            if (initialPath != null)
            {
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(initialPath);
            }

            string result = null;

            if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                result = saveFileDialog.FileName;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG HKEHOPPHJPKECCAIDOIKDFGPFHBPGPFJNPDD(string path)
        {
            // The type prompt is passed as a delegate, so the user is only asked when the loader
            // cannot determine the type itself.
            Func<IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP> logTypeGet = AskLogType;

            try
            {
                return LoadLog(path, logTypeGet);
            }
            catch (Exception e)
            {
                // The OperationCanceledException thrown by a dismissed type prompt is ignored;
                // other errors are shown with the path and message. Both cases fall through to
                // return null.
                if (!(e is OperationCanceledException))
                {
                    MessageBox.Show(string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(1726), path, e.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG LoadLog(string path, Func<IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP> logTypeGet)
        {
            NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG bin = null;

            // Paths with this suffix (compared case-insensitively) use a dedicated loader. A null
            // result there is an error, with no fallback to the type prompt.
            if (path.EndsWith(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(1786), StringComparison.OrdinalIgnoreCase))
            {
                bin = logLoader.NPHELJPBDNDDGABCGHNOLJAPABBPAMOONHKG(path);
                if (bin == null)
                {
                    throw new InvalidDataException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(1798));
                }
            }
            else
            {
                // The probe result picks which of the two loaders to use for other paths.
                if (!logLoader.EKDALNFENNNGIMIOJPIIMNDAENBCAGNINHGN(path))
                {
                    bin = logLoader.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(path);
                }
                else
                {
                    bin = logLoader.HLMBLAPLEEEKHEDAMEHANJEEKDGBJEMEJCHC(path);
                }

                // Last resort: load again with the type the user picks. This may throw
                // OperationCanceledException.
                if (bin == null)
                {
                    bin = logLoader.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(path, logTypeGet().LogType);
                }

                // Only results of this subtype go through the check below.
                if (bin != null && bin is IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH)
                {
                    CheckRspFile((IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH)(object)bin);
                }
            }

            return bin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckRspFile(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH bin)
        {
            // RSP file completness check
            if (bin.RspText != null)
            {
                // Text is already present, so there is nothing to ask about.
                return;
            }

            var msg = string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(1828), bin.Name);
            string rspPath = null;
            bool retry = false;

            do
            {
                if (retry)
                {
                    msg = string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(2272));
                }

                // Any answer other than Yes ends the check and leaves bin as loaded.
                if (MessageBox.Show(msg, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(2654), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            while (rspPath != null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LCEGLAFALLHAIJNBOGHPLACAFMLEFPOFIJKK(LogStitcher.BrowseType browseType)
        {
            switch (browseType)
            {
                case LogStitcher.BrowseType.Output:
                    // On Cancel, null is written to both OutputPath and lastPath.
                    OutputPath = NOGNFPMILPINDMMEPNPNILCBKFJAAGNHEECM(lastPath);
                    lastPath = OutputPath;
                    break;

                case LogStitcher.BrowseType.Log1:
                    // The dialog result replaces lastPath, so a Cancel resets it to null.
                    lastPath = HENGBOOIAJPFNONLPNDKOIBNBIPPEOIGGGCD(lastPath);
                    if (lastPath != null)
                    {
                        // Plain string equality is case-sensitive, so "C:\logs\a" and "c:\logs\a"
                        // are not treated as the same file.
                        if (lastPath == Log2Data?.FilePath)
                        {
                            MessageBox.Show(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(2682), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(2748), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // A rejected choice leaves Log1Data unchanged.
                            break;
                        }

                        // A failed or cancelled load returns null, which clears this slot in the
                        // view.
                        Log1Data = HKEHOPPHJPKECCAIDOIKDFGPFHBPGPFJNPDD(lastPath);
                    }
                    break;

                case LogStitcher.BrowseType.Log2:
                    lastPath = HENGBOOIAJPFNONLPNDKOIBNBIPPEOIGGGCD(lastPath);
                    if (lastPath != null)
                    {
                        // Same check as for the first log, against the first log's path.
                        if (lastPath == Log1Data?.FilePath)
                        {
                            MessageBox.Show(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(2774), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(2840), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }

                        // As with the first log, a failed load clears this slot.
                        Log2Data = HKEHOPPHJPKECCAIDOIKDFGPFHBPGPFJNPDD(lastPath);
                    }
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GJKCDMFEKCOEODJIGONKCCJOKCOFBLIELJJI()
        {
            // The stitcher reports success as a bool. On false, every selection is kept so the
            // user can retry.
            if (stitcher.JLENEGMBNDGHOIDFEDEBBHDEKMHEKJAAJAEC(Log1Data, Log2Data, OutputPath))
            {
                Log1Data = null;
                Log2Data = null;
                // Reset to an empty string rather than null before the success message.
                OutputPath = "";

                MessageBox.Show(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(2866), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(2906), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP AskLogType()
        {
            EJJGEGGDKLBAKOCPHHCOEFKNJPGKFBOHEEBG logDlg = new EJJGEGGDKLBAKOCPHHCOEFKNJPGKFBOHEEBG();

            // Any result other than OK aborts loading through OperationCanceledException, which
            // the load wrapper swallows.
            if (logDlg.ShowDialog() != DialogResult.OK)
            {
                throw new OperationCanceledException();
            }

            // The dialog's returned value indexes the provider's collection, and the entry found
            // there is the chosen type.
            return logTypeProvider.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[logDlg.GIOGDAPLPKCJNIMCJHMKFKELDHNFIOGCLMNG()];
        }
    }
}
