/*
 * Presents a two-log stitching window: it opens file dialogs, loads each chosen log through the
 * log-map runner, keeps both logs and paths, and hands the stitch to FeetLogStitcherWindow. The
 * constructor registers this object as the window's browse command and stitch runner, so the
 * window calls back into LogMapBrowse and Stitch. Log data set here is mirrored into the window,
 * while the output path and depth live only in the window. One CurrentBrowsePath is shared by all
 * three browse actions, so each dialog starts in the folder of the last selection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LogStitcher.Readers;
using LogStitcher.Files;
// The program's own types under the readable names this presenter uses.
using FixedIntervalLog = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
using LoadedLog = DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG;
using FixedDepthLog = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH;
using ILogType = DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP;
using IMergedLog = DRARENEX.FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL;
using ILogMapRunner = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG;
using ILogStitchRunner = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ILogVersionDetector;
using LogTypeForm = GARRARIX.EJJGEGGDKLBAKOCPHHCOEFKNJPGKFBOHEEBG;
using ILogStitcherWindow = LogStitcher.Files.IDepthLogFile;
using LogStitcher.Views;

namespace LogStitcher.Presenters
{
    public class FileGenerateLog : GenericPresenter, IStitchRunner, IFileBrowseCommand, ILogStitcherPresenter
    {
        protected ILogStitcherWindow LogStitcherWindow;
        protected readonly IMergedLog MergedLog;
        protected readonly ILogMapRunner LogMapRunner;
        protected readonly ILogStitchRunner LogStitchRunner;
        protected FeetLogStitcherWindow StitchWindow;
        protected OpenFileDialog OpenFileDialog;
        protected SaveFileDialog SaveFileDialog;
        protected string _Log1Path;
        protected string _Log2Path;
        /// <summary>
        /// Holds the file name of whichever path was set last, and becomes empty after a successful
        /// Stitch clears both paths.
        /// </summary>
        protected string LogName;
        protected FixedIntervalLog _Log1Data;
        protected FixedIntervalLog _Log2Data;
        /// <summary>
        /// Shared by the output, Log 1 and Log 2 browse cases; a cancelled file dialog sets it back
        /// to null, so the next dialog opens wherever it last was.
        /// </summary>
        private string CurrentBrowsePath;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileGenerateLog(ILogStitcherWindow sw, IMergedLog mergedLog, ILogMapRunner logMapRunner, ILogStitchRunner stitchRunner, FeetLogStitcherWindow stitchWindow)
        {
            // Both dialogs list only .json files and start on the desktop; the save dialog asks
            // before overwriting an existing file.
            OpenFileDialog = new OpenFileDialog { Title = "Open File", FileName = "", Filter = "JSON Files (*.json)|*.json", };
            SaveFileDialog = new SaveFileDialog { Title = "Stitch Logs", FileName = "", Filter = "JSON Files (*.json)|*.json", OverwritePrompt = true, };
            LogStitcherWindow = sw;
            MergedLog = mergedLog;
            LogMapRunner = logMapRunner;
            LogStitchRunner = stitchRunner;
            StitchWindow = stitchWindow;
            OpenFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            SaveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // These assignments come last, after every field is set, so any callback from the
            // window finds the dialogs and runners ready.
            LogStitcherWindow.FileBrowseCommand = this;
            LogStitcherWindow.StitchRunner = this;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show()
        {
            LogStitcherWindow.Show();
        }

        public string Log1Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Log1Path; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Log1Path = value;
                // For example, setting data\a.json leaves LogName as a.json until Log2Path is set
                // and replaces it.
                LogName = System.IO.Path.GetFileName(_Log1Path);
            }
        }
        public FixedIntervalLog Log1Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Log1Data; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Log1Data = value;
                // Mirrors the log into the window so it can be shown there; with no window
                // attached only the field is updated.
                if (LogStitcherWindow != null)
                {
                    LogStitcherWindow.Log1Data = value;
                }
            }
        }
        public string Log2Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Log2Path; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Log2Path = value;
                LogName = System.IO.Path.GetFileName(_Log2Path);
            }
        }
        public FixedIntervalLog Log2Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Log2Data; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Log2Data = value;
                if (LogStitcherWindow != null)
                {
                    LogStitcherWindow.Log2Data = value;
                }
            }
        }
        /// <summary>
        /// There is no backing field, so the window's value is the only copy of the output path.
        /// </summary>
        public string OutputPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return LogStitcherWindow.OutputPath; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { LogStitcherWindow.OutputPath = value; }
        }
        public float Depth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return LogStitcherWindow.Depth; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string FileBrowse()
        {
            string filePath = null;
            // Returns null when the user cancels, otherwise the chosen file name.
            if (OpenFileDialog.ShowDialog() != DialogResult.Cancel)
                filePath = OpenFileDialog.FileName;
            return filePath;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string OutputBrowse()
        {
            string filePath = null;
            if (SaveFileDialog.ShowDialog() != DialogResult.Cancel)
                filePath = SaveFileDialog.FileName;
            return filePath;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string FileBrowse(string fileName)
        {
            // With no earlier path the dialog keeps its last directory; otherwise it moves to the
            // folder of fileName, e.g. data\b.json opens in data.
            if (fileName == null)
                return FileBrowse();
            OpenFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(fileName);
            string filePath = null;
            if (OpenFileDialog.ShowDialog() != DialogResult.Cancel)
                filePath = OpenFileDialog.FileName;
            return filePath;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string OutputBrowse(string fileName)
        {
            if (fileName == null)
                return OutputBrowse();
            SaveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(fileName);
            string filePath = null;
            if (SaveFileDialog.ShowDialog() != DialogResult.Cancel)
                filePath = SaveFileDialog.FileName;
            return filePath;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadedLog TryOpenLog(string file)
        {
            // GetLogType is passed as a delegate so the log type dialog appears only when the file
            // cannot be read without it.
            Func<ILogType> logTypeGet = GetLogType;
            try
            {
                return TryOpenLog(file, logTypeGet);
            }
            catch (Exception ex)
            {
                // A cancelled log type dialog ends up here silently; any other exception is shown,
                // and null is returned in both cases.
                if (!(ex is OperationCanceledException))
                    MessageBox.Show($"error while while processing '{file}':\n{ex.Message}", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadedLog TryOpenLog(string file, Func<ILogType> logTypeGet)
        {
            LoadedLog log;
            // Files ending in .fileMarker, in any letter case, are read only by
            // NPHELJPBDNDDGABCGHNOLJAPABBPAMOONHKG, and a null result becomes an
            // InvalidDataException shown by TryOpenLog(string).
            if (file.EndsWith(".fileMarker", StringComparison.OrdinalIgnoreCase))
            {
                log = LogMapRunner.NPHELJPBDNDDGABCGHNOLJAPABBPAMOONHKG(file);
                if (log == null)
                    throw new System.IO.InvalidDataException("Provided file marker format is not supported");
            }
            else
            {
                // EKDALNFENNNGIMIOJPIIMNDAENBCAGNINHGN decides which reader is tried first; if
                // that yields null, CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG is retried with the type
                // the user picks, so the dialog is the last resort.
                if (LogMapRunner.EKDALNFENNNGIMIOJPIIMNDAENBCAGNINHGN(file))
                    log = LogMapRunner.HLMBLAPLEEEKHEDAMEHANJEEKDGBJEMEJCHC(file);
                else
                    log = LogMapRunner.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(file);
                if (log == null)
                    log = LogMapRunner.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(file, logTypeGet().LogType);

                // Only FixedDepthLog results go through the data quality prompt.
                if (log != null && log is FixedDepthLog)
                {
                    ReportIfUnknown((FixedDepthLog) log);
                }
            }

            return log;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReportIfUnknown(FixedDepthLog log)
        {
            // A non-null RspText counts as known data and skips the prompt.
            if (log.RspText != null)
                return;
            string msg = $"JSON data for {log.Name} has a low data quality or is unknown, continue?";
            MessageBox.Show(msg, "MetaVision", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogMapBrowse(LogStitcher.BrowseType browseType)
        {
            switch (browseType)
            {
                case LogStitcher.BrowseType.Output:
                    // The output dialog starts from the last browsed path, and the path is read
                    // back from the window so the next dialog follows it.
                    OutputPath = OutputBrowse(CurrentBrowsePath);
                    CurrentBrowsePath = OutputPath;
                    break;

                case LogStitcher.BrowseType.Log1:
                    CurrentBrowsePath = FileBrowse(CurrentBrowsePath);
                    if (CurrentBrowsePath != null)
                    {
                        // Refuses the file already loaded as Log 2; the comparison is exact and
                        // case-sensitive, and is against null when Log 2 is not loaded.
                        if (CurrentBrowsePath == Log2Data?.FilePath)
                        {
                            MessageBox.Show("Select a different log for Log 1", "Select Log", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // A failed load assigns null, clearing any log previously held in this
                            // slot.
                            Log1Data = TryOpenLog(CurrentBrowsePath);
                        }
                    }
                    break;

                case LogStitcher.BrowseType.Log2:
                    CurrentBrowsePath = FileBrowse(CurrentBrowsePath);
                    if (CurrentBrowsePath != null)
                    {
                        if (CurrentBrowsePath == Log1Data?.FilePath)
                        {
                            MessageBox.Show("Select a different log for Log 2", "Select Log", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            Log2Data = TryOpenLog(CurrentBrowsePath);
                        }
                    }
                    break;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Stitch()
        {
            // The loaded logs' own paths are passed as the file names, so a missing log is reported
            // by the stitch window as a missing name.
            if (StitchWindow.Stitch(Log1Data, Log2Data, Log1Data?.FilePath, Log2Data?.FilePath, OutputPath, Depth))
            {
                // Clearing happens only on success; after a false return the paths and output stay
                // as they were so the user can correct them.
                Log1Path = "";
                Log2Path = "";
                OutputPath = "";
                MessageBox.Show("Stitched successfully", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ILogType GetLogType()
        {
            // Cancelling the dialog throws OperationCanceledException, which passes through
            // TryOpenLog(file, logTypeGet) and is silenced by TryOpenLog(file).
            LogTypeForm window = new LogTypeForm();
            if (window.ShowDialog() != DialogResult.OK)
                throw new System.OperationCanceledException();
            // The dialog gives the chosen log type, which is looked up in the catalogue of log
            // types.
            return MergedLog.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[window.GIOGDAPLPKCJNIMCJHMKFKELDHNFIOGCLMNG()];
        }
    }
}
