/*
 * Hosts a log window that switches between a single-case and a multi-case view of one log, hides
 * many inherited menu items, and stores its size, position and window state in the log. The
 * private constructor resolves an export dialog from a Unity container. The public constructor
 * chains to it, checks its arguments, builds both views, picks the current one from the log's
 * print type, adds menu items and restores the saved geometry. m_initialized is set last, so the
 * size and location handlers ignore the changes made during construction. The CurrentView setter
 * copies the shown view's print type back into the log.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fennoro.Apps.DisplayLog;
using Microsoft.Practices.Unity;
using System.Runtime.CompilerServices;

namespace GARRARIX
{
    public class HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF : LDHCDKJOJBGKCGAMAJGDINPGEOCJCDBHAOAJ
    {
        private Fennoro.Apps.DisplayLog.Views.HptDissipationSingleCaseControl m_singleCaseView;
        private Fennoro.Apps.HptDissipation.MultiCaseMainForm m_multiCaseView;
        readonly ToolStripMenuItem m_singleLogMenuItem;
        /// <summary>
        /// False while the public constructor runs, which stops OnSizeChanged and OnLocationChanged
        /// from overwriting the saved geometry as it is being applied.
        /// </summary>
        readonly bool m_initialized;
        readonly IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC m_log;
        readonly ILogPrintDialog m_exporter;
        /// <summary>
        /// Guards Dispose so the two views are disposed at most once, even if Dispose is called
        /// repeatedly.
        /// </summary>
        private bool m_disposed;


        [MethodImpl(MethodImplOptions.NoInlining)]
        private HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();

          // Runs before the public constructor's argument checks, because of the this() chain.
          m_exporter = UnityContainerExtensions.Resolve<ILogPrintDialog>(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF(IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN hb, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC _log) : this()
        {
            if (_log == null)
            {
                throw new ArgumentNullException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25338));
            }

          // Needs _log.Cases to hold at least one case with at least one entry, or indexing throws
          // before m_log is stored.
          Text = String.Concat(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25348), _log.Cases[0][0].Name);

          m_log = _log;

            if (hb == null)
            {
                throw new ArgumentNullException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25410));
            }

          Doc = hb;

          m_singleCaseView = new Fennoro.Apps.DisplayLog.Views.HptDissipationSingleCaseControl(_log);
            m_multiCaseView = new Fennoro.Apps.HptDissipation.MultiCaseMainForm(_log);

            AELILLNGJJCGLADKKHDCNNEBKAFOFMPEKOIJ(m_singleCaseView);
            AELILLNGJJCGLADKKHDCNNEBKAFOFMPEKOIJ(m_multiCaseView);

            // Reading Log.PrintType before the first CurrentView assignment matters, because the
            // setter writes the chosen view's print type back into the log.
            if (Log.PrintType == PrintType.HptDissipationSingleCase)
            {
                CurrentView = m_singleCaseView;
            }
            else
            {
                CurrentView = m_multiCaseView;
            }

            // Data is loaded only when the log has no points yet, so reopening a window for an
            // already loaded log does not load it again.
            if (_log.SwlPointsCount == 0)
            {
              Log.LoadSwlData(true, true);
            }

          ToolStripMenuItem rspMenuItem = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25420), null, OnLoadRspFile);

          // Inserted at index 0, the new item appears above the inherited entries of that menu.
          LDPBJKBADLEBGOEBJGAONGGCOJCKNGGMJBJM.DropDownItems.Insert(0, rspMenuItem);

            IEINPNIBMJBPEFBDEOBKKNDFGAEKIFFKJMDN.Visible = false;
            LKLACHANIHGLNJCHIDMPAHEHELGHDCNNJHDE.Visible = false;
            IEONBOFEMMKEGBHEPPMHNKAABLPKAOMCMBLN.Visible = false;
            BMAKJGNHGLFGBFKKMNDPPKJCEMPGJKPHBHPC.Visible = false;
            NFABCKDIOEAIAHPALMEPAHAOFBONBGJKDOOA.Visible = false;
            AHHCFLGGIIKLCJLMGPDACCOBCFPHKPMIDLJI.Visible = false;

          // Hides the item directly before AHHCFLGGIIKLCJLMGPDACCOBCFPHKPMIDLJI in the same
          // dropdown. That item must be in this dropdown and not first, or the computed index is
          // out of range.
          LDPBJKBADLEBGOEBJGAONGGCOJCKNGGMJBJM.DropDownItems[LDPBJKBADLEBGOEBJGAONGGCOJCKNGGMJBJM.DropDownItems.IndexOf(AHHCFLGGIIKLCJLMGPDACCOBCFPHKPMIDLJI) - 1].Visible = false;

            EKCMKMJGECNEINNODAFONJHKGGAABLHKNAGD.Visible = false;
            FFONHHKOFMHMMACKACAMCBBIMCGOELPFFNIC.Visible = false;
          ONNMKKGJFOKLPKHOAKNJNOBPNBKDOLLOIPKP.Visible = false;

          m_singleLogMenuItem = new ToolStripMenuItem(String.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25460), 
            Log.ParentLogGraph.Name), null, OnShowSingleLog);

          BBGKJIGMOCGMIFPOKJKBPDDGIKNMJHHAAMFJ.DropDownItems.Add(m_singleLogMenuItem);

          GOFADFJGFPIDMOMJNNMMKMJOAFHIFMHEDDND.Visible = false;
          IKEKPOILABCPCONJKOCEJFGPJCPPCJAOLFNA.Visible = false;
          MHBPNGHILIJCFIBEEOJDBNHMGPFHIHGPNCHP.Visible = false;

          System.Drawing.Size rSize = Log.FormSize;

            // A saved size smaller than MinimumSize in either dimension is treated as unusable.
            // The current size and location are then written into the log instead, while the saved
            // window state is still applied.
            if (rSize.Width >= MinimumSize.Width && rSize.Height >= MinimumSize.Height)
            {
              Size = rSize;

              Location = Log.FormLocation;
              WindowState = Log.FormWindowState;
            }
            else
            {
              Log.FormSize = Size;
              Log.FormLocation = Location;
              WindowState = Log.FormWindowState;
            }

          m_initialized = true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnClosing(CancelEventArgs _ev)
        {
            // Until the single-case view exists, base closing handling, including raising Closing
            // to subscribers, is skipped.
            if (m_singleCaseView == null)
            {
                return;
            }

          base.OnClosing(_ev);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSizeChanged(EventArgs _ev)
        {
            if (m_initialized && Log != null && WindowState != FormWindowState.Minimized)
            {
                // Size is stored only in the Normal state, so a maximized size never replaces the
                // restored size. Because of the outer check, Minimized is never stored as the
                // window state.
                if (WindowState == FormWindowState.Normal)
                {
                  Log.FormSize = Size;
                }

              Log.FormWindowState = WindowState;
            }

          base.OnSizeChanged(_ev);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLocationChanged(EventArgs _ev)
        {
            // As with size, only the Normal-state position is kept, so maximizing or minimizing
            // does not overwrite it.
            if (m_initialized && WindowState == FormWindowState.Normal && Log != null)
            {
              Log.FormLocation = Location;
            }

          base.OnLocationChanged(_ev);
        }

        protected override OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO CurrentView
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return base.CurrentView; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
              // The base view is switched first. Null, which Dispose assigns, skips the print-type
              // sync.
              base.CurrentView = value;

                if (value != null && Log != null)
                {
                  Log.PrintType = value.PrintType;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowSingleLog(object sender, EventArgs e)
        {
            // Hands this log's parent graph to the object resolved from the container through its
            // SingleLog property.
            UnityContainerExtensions.Resolve<GKDEGHEGAANNFLJCFKEOKFODINAODMNMFKEC>(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH()).SingleLog = Log.ParentLogGraph;
        }

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC Log
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_log;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdatePrintDoc()
        {
            base.UpdatePrintDoc();
            DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().MIDMDGNPLECPEBNIGKEJOACIGCDBOJNOKBNJ(Log);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool PrePrintPrompt()
        {
            // Returns exactly the Show result; the if and return pair is the same as returning it
            // directly.
            if (!DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().CGINDNHEABLJGGBFJFDNKNEJJBBJPILLEEKC().Show(DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA()))
            {
                return false;
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLoadRspFile(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
              ofd.Title = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25528);
                ofd.Filter = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25572);

                // Any result other than OK, such as Cancel, ends the handler without reading a
                // file.
                if (DialogResult.OK != ofd.ShowDialog())
                {
                    return;
                }

              string s = Log.ParentLogGraph.ReadRspFile(ofd.FileName);

                // A non-null result from ReadRspFile is shown as a warning with OK only; null
                // shows nothing.
                if (s != null)
                {
                    MessageBox.Show(String.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25672), s), 
                    EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25768), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// The empty overrides here and for Open, OpenDat, Save, SaveAs and GraphAdd make those
        /// inherited commands do nothing in this window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileNew_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileOpen_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileOpenDat_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileSave_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileSaveAs_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileExport_Click(object sender, EventArgs e)
        {
            // Hands the current view's graph, the log and the current print type to the
            // container-supplied export dialog. The cast throws if the graph is not of the
            // MELTALIO type.
            m_exporter.Show((MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)CurrentView.Graph, Log, CurrentView.PrintType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GraphProperties_Click(object sender, EventArgs e)
        {
            // Any view other than the single-case view opens the multi-case view's properties
            // dialog.
            if (CurrentView == m_singleCaseView)
            {
              m_singleCaseView.HFLAFPPPJLPCOCCDEFPICJAPNPOOJJFHPLKO().PropertiesDialog.ShowDialog();
            }
            else
            {
              m_multiCaseView.HFLAFPPPJLPCOCCDEFPICJAPNPOOJJFHPLKO().PropertiesDialog.ShowDialog();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GraphAdd_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                // The current view is detached through the setter before both views are disposed.
                // base.Dispose runs on every call, including repeated ones.
                CurrentView = null;

              m_singleCaseView.Dispose();
              m_multiCaseView.Dispose();

              m_disposed = true;
            }

          base.Dispose(disposing);
        }
    }
}
