/*
 * Main window for the SWL graph view. The constructor resolves an export dialog from the
 * container, attaches the view and hides a set of menu items. It then subscribes to an application
 * event that closes the window. If a saved size meets the minimum, it restores the saved size,
 * location and state. isInitialized is set last, so resize and move events raised during
 * construction do not overwrite the saved settings. Closing saves every log's SWL data, and
 * Dispose unsubscribes from the application event. The new, open, save and add-graph commands are
 * empty overrides, so they do nothing in this window.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Fennoro.Apps;
using Microsoft.Practices.Unity;
using MainFormBase = GARRARIX.LDHCDKJOJBGKCGAMAJGDINPGEOCJCDBHAOAJ;
using IAppDoc = GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN;
using SwlGraphView = GARRARIX.EFHLBIBEGCOOEEHCHNNDMBCIEDCEEMINECAL;
using SwlExportDialog = GARRARIX.FIJEKPKEECEOOFFOABHKEGONHKFIFMHJJBJD;
using App = GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN;

namespace GARRARIX
{
    public class OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN : MainFormBase
    {
        /// <summary>
        /// Assigned only at the end of the constructor. It lets the size and location handlers tell
        /// construction apart from user changes.
        /// </summary>
        private readonly bool isInitialized;
        private readonly SwlExportDialog exportDialog;
        private bool isDisposed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN(IAppDoc a, SwlGraphView b)
        {
            HlosResources.Resources.SetCulture();

            exportDialog = App.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<SwlExportDialog>();

            Doc = a;
            Text = "Св-ва силового льна";

            AELILLNGJJCGLADKKHDCNNEBKAFOFMPEKOIJ(b);

            CurrentView = b;

            IEINPNIBMJBPEFBDEOBKKNDFGAEKIFFKJMDN.Visible = false;
            GOFADFJGFPIDMOMJNNMMKMJOAFHIFMHEDDND.Visible = false;

            LKLACHANIHGLNJCHIDMPAHEHELGHDCNNJHDE.Visible = false;
            IKEKPOILABCPCONJKOCEJFGPJCPPCJAOLFNA.Visible = false;

            MHBPNGHILIJCFIBEEOJDBNHMGPFHIHGPNCHP.Visible = false;
            BMAKJGNHGLFGBFKKMNDPPKJCEMPGJKPHBHPC.Visible = false;

            // Hides the entry just before that menu item in the drop-down list. This relies on the
            // item being in the list and not at index 0.
            LDPBJKBADLEBGOEBJGAONGGCOJCKNGGMJBJM.DropDownItems[LDPBJKBADLEBGOEBJGAONGGCOJCKNGGMJBJM.DropDownItems.IndexOf(BMAKJGNHGLFGBFKKMNDPPKJCEMPGJKPHBHPC) - 1].Visible = false;

            NFABCKDIOEAIAHPALMEPAHAOFBONBGJKDOOA.Visible = false;
            IEONBOFEMMKEGBHEPPMHNKAABLPKAOMCMBLN.Visible = false;
            EKCMKMJGECNEINNODAFONJHKGGAABLHKNAGD.Visible = false;


            // Closes this window whenever the application raises this event. Dispose removes the
            // subscription.
            App.IPOJNEBIAAECKMJNDJALHEEKNFIEJGBOMGFL += CallerLogWindowPositionChanged;

            Size S = App.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().HptSwlWindowSize;
            // Both dimensions must reach the minimum. For a minimum of 640x480, a saved 800x600
            // restores size, location and state, but 800x300 skips all three and keeps the
            // defaults.
            if (S.Width >= MinimumSize.Width)
            {
                if (S.Height >= MinimumSize.Height)
                {
                    Size = S;
                    Location = App.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().HptSwlWindowLocation;
                    WindowState = App.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().HptSwlWindowState;
                }
            }

            isInitialized = true;
        }//MainForm

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnClosed(EventArgs a)
        {
            // Runs before base.OnClosed, so every log in the document is saved before base close
            // handling.
            foreach (IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC L in Doc.HptSwlDoc.Logs)
            {
                L.SaveSwlData(true);
            }

            base.OnClosed(a);
        }//OnClosed

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSizeChanged(EventArgs a)
        {
            // Minimized windows are skipped entirely, so a minimized state or size is never saved.
            // Only the Normal state stores the size, which keeps the restore size from being
            // replaced by a maximized one.
            if (isInitialized && (App.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC() != null) && (WindowState != FormWindowState.Minimized))
            {
                if (WindowState == FormWindowState.Normal)
                {
                    App.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().HptSwlWindowSize = Size;
                }

                App.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().HptSwlWindowState = WindowState;
            }

            base.OnSizeChanged(a);
        }//OnSizeChanged

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLocationChanged(EventArgs a)
        {
            // Location is saved only in the Normal state, for the same reason as the size.
            if (isInitialized && (App.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC() != null) && (WindowState != FormWindowState.Minimized))
            {
                if (WindowState == FormWindowState.Normal)
                {
                    App.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().HptSwlWindowLocation = Location;
                }
            }

            base.OnLocationChanged(a);
        }//OnLocationChanged

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool PrePrintPrompt()
        {

            var Eps = Doc.HptSwlDoc;

            return DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().CGINDNHEABLJGGBFJFDNKNEJJBBJPILLEEKC().Show(DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA());
        }//PrePrintPrompt

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileNew_Click(object a, EventArgs b)
        {
        }//FileNew_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileOpen_Click(object a, EventArgs b)
        {
        }//FileOpen_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileOpenDat_Click(object a, EventArgs b)
        {
        }//FileOpenDat_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileSave_Click(object a, EventArgs b)
        {
        }//FileSave_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileSaveAs_Click(object a, EventArgs b)
        {
        }//FileSaveAs_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FileExport_Click(object a, EventArgs b)
        {
            // The explicit cast throws InvalidCastException if the current graph is not of that
            // type.
            exportDialog.Show((MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)CurrentView.Graph, Doc.HptSwlDoc);
        }//FileExport

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GraphProperties_Click(object a, EventArgs b)
        {
            // If the current view is a different type, as returns null and the command does
            // nothing.
            SwlGraphView Cur = CurrentView as SwlGraphView;
            if (Cur == null)
            {
                return;
            }

            Cur.HFLAFPPPJLPCOCCDEFPICJAPNPOOJJFHPLKO().PropertiesDialog.ShowDialog();
        }//GraphProperties_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GraphAdd_Click(object a, EventArgs b)
        {
        }//GraphAdd_Click

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool a)
        {
            // The flag makes the handler removal run once even if Dispose is called again. The
            // base Dispose still runs on every call.
            if (!isDisposed)
            {
                isDisposed = true;
                App.IPOJNEBIAAECKMJNDJALHEEKNFIEJGBOMGFL -= CallerLogWindowPositionChanged;
            }

            base.Dispose(a);
        }//Dispose

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CallerLogWindowPositionChanged(object a, EventArgs b)
        {
            // Closing here goes through OnClosed, which saves the log data.
            Close();
        }
    }//class MainForm
}//namespace GARRARIX
