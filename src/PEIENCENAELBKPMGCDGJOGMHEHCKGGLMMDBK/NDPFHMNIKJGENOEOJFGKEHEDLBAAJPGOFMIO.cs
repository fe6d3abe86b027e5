using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK
{
    /// <summary>
    /// The main window's left panel: the list of log files opened or inserted so far. A double
    /// click (or Open) asks to open the file in the single-log view, the context menu asks to add
    /// it to the overlay or the cross-section, Refresh asks for a new set of files. The file shown
    /// in the single-log view is selected. The panel only raises requests; the window carries them
    /// out.
    /// </summary>
    public class NDPFHMNIKJGENOEOJFGKEHEDLBAAJPGOFMIO : UserControl
    {
        private readonly List<string> paths = new List<string>();
        private readonly ListBox fileList;
        private readonly ToolStripButton browseButton;

        /// <summary>Open the file in the single-log view.</summary>
        public event EventHandler<IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH> NLBNCFHIOLOFHGJNNILCLFAMLGKHKEAPFLIG;
        /// <summary>Add the file to the overlay.</summary>
        public event EventHandler<IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH> OAONLNLNKFMKFMDPPMMAONBHDNJCFHHKDEHA;
        /// <summary>Add the file to the cross-section.</summary>
        public event EventHandler<IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH> IGALKHNPBNCEDPDNBKMFOEJPJKONINIKCANL;
        /// <summary>Pick a new set of files for the list.</summary>
        public event EventHandler JJAAHHGIMIOFPDKLBGGOIAGHIEBDFAMCLMFG;

        public NDPFHMNIKJGENOEOJFGKEHEDLBAAJPGOFMIO()
        {
            fileList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, HorizontalScrollbar = true };
            fileList.DoubleClick += delegate { Raise(NLBNCFHIOLOFHGJNNILCLFAMLGKHKEAPFLIG); };
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Open", null, delegate { Raise(NLBNCFHIOLOFHGJNNILCLFAMLGKHKEAPFLIG); });
            menu.Items.Add("Add to overlay", null, delegate { Raise(OAONLNLNKFMKFMDPPMMAONBHDNJCFHHKDEHA); });
            menu.Items.Add("Add to cross-section", null, delegate { Raise(IGALKHNPBNCEDPDNBKMFOEJPJKONINIKCANL); });
            menu.Opening += delegate (object sender, System.ComponentModel.CancelEventArgs e) { e.Cancel = fileList.SelectedIndex < 0; };
            fileList.ContextMenuStrip = menu;
            fileList.MouseDown += delegate (object sender, MouseEventArgs e)
            {
                // A right click selects the item under the pointer, so the menu acts on it.
                if (e.Button == MouseButtons.Right) { fileList.SelectedIndex = fileList.IndexFromPoint(e.Location); }
            };
            browseButton = new ToolStripButton("Open...");
            browseButton.Click += delegate { DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI?.Execute(); };
            ToolStripButton refreshButton = new ToolStripButton("Refresh");
            refreshButton.Click += delegate { JJAAHHGIMIOFPDKLBGGOIAGHIEBDFAMCLMFG?.Invoke(this, EventArgs.Empty); };
            ToolStrip tools = new ToolStrip(browseButton, refreshButton) { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            Controls.Add(fileList);
            Controls.Add(tools);
        }

        /// <summary>
        /// The open command the "Open..." button runs (the FileOpen command EVDENIA.DNFEDCMK… of the window).
        /// </summary>
        public CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI { get; set; }

        /// <summary>
        /// The part of the panel that holds the open command.
        /// </summary>
        public NDPFHMNIKJGENOEOJFGKEHEDLBAAJPGOFMIO EILBBBFNGAFECEGDLEIFADGBLKOILAPBBJHN() { return this; }

        /// <summary>

        /// <summary>
        /// Adds a file to the end of the list; a file already listed (same full path, any case)
        /// is not added again.
        /// </summary>
        public void IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(string path)
        {
            if (string.IsNullOrEmpty(path)) { return; }
            // Like the first commit's panel (SummaryList), every log listed is remembered in the
            // settings with the time it was last listed: the main window reopens the newest at start.
            Fennoro.Apps.DisplayLog.IDLAppSettings settings = GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC();
            if (settings != null)
            {
                if (settings.PreviousLogs == null) { settings.PreviousLogs = new Dictionary<string, DateTime>(); }
                settings.PreviousLogs[path] = DateTime.Now;
            }
            if (paths.Any(p => string.Equals(p, path, StringComparison.OrdinalIgnoreCase))) { return; }
            paths.Add(path);
            fileList.Items.Add(Path.GetFileName(path));
        }

        public void IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(List<string> files)
        {
            foreach (string path in files) { IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(path); }
        }

        /// <summary>
        /// Selects the listed file shown in the single-log view; null or an unlisted file clears
        /// the selection.
        /// </summary>
        public void NBHHELDOHPALLLBILDLKMIBCGIICIJGOELNE(string path)
        {
            fileList.SelectedIndex = path == null ? -1 : paths.FindIndex(p => string.Equals(p, path, StringComparison.OrdinalIgnoreCase));
        }

        private void Raise(EventHandler<IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH> handler)
        {
            if (fileList.SelectedIndex < 0 || handler == null) { return; }
            handler(this, new IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH(paths[fileList.SelectedIndex]));
        }
    }
}
