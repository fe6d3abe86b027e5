
/*
 * Loads log files that the user picks through one shared file dialog, and turns each into the
 * object built by the injected factory. Each Show method resets that dialog, sets its filter and
 * title, and opens it in the settings' working directory. When the user confirms, it stores the
 * chosen file's folder as the new working directory. Paths then go through the two-argument
 * GetLogFromPath, which picks a reader by extension and probe, falls back to a log type from a
 * callback, asks for a missing rsp file on Pelraro logs, and wraps the result. The callback
 * depends on the caller: a type dialog for single files, the first loaded log's type for batches,
 * and a throwing lambda for CPT imports.
 */
using System;

using System.IO;

using System.Windows.Forms;

using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;

using System.Collections.Generic;


using System.Linq;


using System.Linq.Expressions;

using System.Runtime.CompilerServices;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
	/// <summary>
	/// Every method uses the same dialog object, so settings left by one call are cleared by Reset
	/// at the start of the next.
	/// </summary>
	public class OOGCKBJFNADAIAJGDLMKGNCHLCEHKCNGNPML :ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO, IDisposable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OOGCKBJFNADAIAJGDLMKGNCHLCEHKCNGNPML(OKCLGIHOBDPOFLFOAGDHEKNBLONOEOKKHMHD.MFIODCFOIBANNMJDAFBCCPCFEGJGMABKLKEE openDialog, Fennoro.Apps.DisplayLog.IDLAppSettings settings, GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN getNewLogDlgFactory, DRARENEX.FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL logGraphProvider, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG getLogType, Func<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> logGraphFactory)
		{
			// All six dependencies are required; any null one throws ArgumentNullException without
			// naming which one.
			if (openDialog == null || settings == null || getNewLogDlgFactory == null || logGraphProvider == null || getLogType == null || logGraphFactory == null)
				throw new ArgumentNullException();
			#region AssignValues

			this.__generateLogs = getLogType;
			this.__logGraphFactory = logGraphFactory;

			this.setLogName = openDialog;
			this.settings = settings;
			this.newLogDlgFactory = getNewLogDlgFactory;
			this.logGraphProvider = logGraphProvider;
			#endregion
		}
		#region IDisposable

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH ShowOpenSingle()
		{
			// Reset comes first because the dialog is shared, and earlier calls, including the rsp
			// prompt, leave their own title, filter and multiselect state on it.
			setLogName.Reset();
			setLogName.Filter = "Log File (*.dat, *.phy)|*.dat; *.phy|All files (*)|*";
			setLogName.FilterIndex = 0;
			setLogName.Title = "Choose DDS Data";
			setLogName.Multiselect = false;
			setLogName.InitialDirectory = settings.WorkingDirectory;
			// A cancelled dialog returns null and leaves the working directory unchanged. An
			// unreadable file or a cancelled log-type choice throws out of GetLogFromPath, since
			// nothing here catches it.
			if (!setLogName.Show())
				return null;
			settings.WorkingDirectory = Path.GetDirectoryName(setLogName.FileName);
			return GetLogFromPath(setLogName.FileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerable<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> ShowAddLogs()
		{
			setLogName.Reset();
			setLogName.Filter = "DDS Log (*.dat)|*.dat";
			setLogName.FilterIndex = 0;
			setLogName.Title = "Add DDS Logs";
			setLogName.Multiselect = true;
			setLogName.InitialDirectory = settings.WorkingDirectory;
			if (!setLogName.Show())
				return null;
			settings.WorkingDirectory = Path.GetDirectoryName(setLogName.FileName);
			// Null means no files, a cancelled type choice, a stop after a failure, or mixed log
			// types; the method passes that null on.
			IEnumerable<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> logs = MultipleLogFromPathList(setLogName.FileNames);
			if (logs == null)
				return null;
			// Logs are ordered by Name, and the sort runs lazily only when the caller enumerates
			// the result.
			return System.Linq.Enumerable.OrderBy(logs, (IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH dl) => dl == null ? null : dl.Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerable<string> ShowGetLogPaths()
		{
			setLogName.Reset();
			setLogName.Filter = "Log File (*.dat, *.phy, *.rsp)|*.dat; *.phy; *.rsp|All files (*)|*";
			setLogName.FilterIndex = 0;
			setLogName.Title = "Choose Log Files";
			setLogName.Multiselect = true;
			setLogName.InitialDirectory = settings.WorkingDirectory;
			if (!setLogName.Show())
				return null;
			settings.WorkingDirectory = Path.GetDirectoryName(setLogName.FileName);
			// Returns the raw paths without loading them, so no log type is chosen and no rsp
			// prompt appears.
			return setLogName.FileNames;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH ShowImportCpt()
		{
			setLogName.Reset();
			setLogName.Filter = "Cept File (*.cpt, *.blf)|*.cpt; *.blf|All files (*)|*";
			setLogName.FilterIndex = 0;
			setLogName.Title = "Choose CPT Data";
			setLogName.Multiselect = false;
			setLogName.InitialDirectory = settings.WorkingDirectory;
			if (!setLogName.Show())
				return null;
			settings.WorkingDirectory = Path.GetDirectoryName(setLogName.FileName);
			IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH ret;
			try
			{
				// Both branches call the same loader with a callback that throws, so a file whose
				// type cannot be detected fails instead of asking the user. They differ only in
				// which log class the result must be.
				if (string.Equals(Path.GetExtension(setLogName.FileName), ".cpt", StringComparison.OrdinalIgnoreCase) ||
					string.Equals(Path.GetExtension(setLogName.FileName), ".blf", StringComparison.OrdinalIgnoreCase))
				{
					ret = GetLogFromPath
						(
							setLogName.FileName,
							() => throw new InvalidDataException("Maptool Caples only support HWTT Cept.")
						) as IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DKJODKFKMBNLEGEPJLLKINBLJGLEJNKBPCHG;
					// The as-cast yields null when the loader built a different kind of log, and
					// that case is turned into an error here.
					if (ret == null)
						throw new InvalidDataException("Invalid format type or the cept has been renamed.");
					MessageBox.Show("Cept transformed to Maptool csv.");
					return ret;
				}
				ret = GetLogFromPath
					(
						setLogName.FileName,
						() => throw new InvalidDataException("Maptool HWTT only support HWTT Cept.")
					) as IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KEMIOEHCDBKCBPBODHHKJAKPJBGLMOGEKCAO;
				if (ret == null)
					throw new InvalidDataException("Invalid format type or the cept has been renamed.");
				MessageBox.Show("Cept transformed to Maptool csv.");
				return ret;
			}
			catch (Exception ex)
			{
				// Every failure lands here, including the callbacks' exceptions and a failed cast:
				// the user sees the file name and message, and the caller gets null.
				MessageBox.Show(string.Format("Failed to load file: {0}.\n Message : {1}", setLogName.FileName, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string ShowOpenImage()
		{
			setLogName.Reset();
			setLogName.Title = "Choose Picture";
			setLogName.Multiselect = false;
			setLogName.InitialDirectory = settings.WorkingDirectory;
			setLogName.Filter = "Image (*.jpg;*.bmp;*.png)|*.jpg;*.bmp;*.png";
			// Unlike the log dialogs, no FilterIndex is set here, and the selected path is
			// returned without being opened.
			if (!setLogName.Show())
				return null;
			settings.WorkingDirectory = Path.GetDirectoryName(setLogName.FileName);
			return setLogName.FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH GetLogFromPath(string path)
		{
			return this.OpenLog(path);
		}

		/// <summary>
		/// Releases nothing; the injected dependencies are left to whoever supplied them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
		}
		#endregion
		#region DisplayLog

		[MethodImpl(MethodImplOptions.NoInlining)]
		IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH OpenLog(string path)
		{
			// Binding SelectLogType means the type dialog appears only when automatic detection
			// returns no log.
			Func<DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP> logTypeGet = SelectLogType;
			return GetLogFromPath(path, logTypeGet);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH GetLogFromPath(string path, Func<DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP> logTypeGet)
		{
			DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log = null;
			#region for phy
			// The extension check ignores case, so ".PHY" takes this branch; any other extension,
			// not only .dat, goes to the else branch.
			if (path.EndsWith(".phy", StringComparison.OrdinalIgnoreCase))
			{
				if ((log = __generateLogs.NPHELJPBDNDDGABCGHNOLJAPABBPAMOONHKG(path)) == null)
					throw new InvalidDataException("PHY format error or message def not loaded!");
			}
			#endregion
			#region for .dat
			else
			{
				// The probes run in order: the Pelraro check, then the second probe, then the
				// plain reader. The first match decides which reader is used.
				if (__generateLogs.IsPelraroLog(path))
					log = __generateLogs.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(path, Fennoro.Log.Data.LogType.Pelraro);
				else if (__generateLogs.EKDALNFENNNGIMIOJPIIMNDAENBCAGNINHGN(path))
					log = __generateLogs.HLMBLAPLEEEKHEDAMEHANJEEKDGBJEMEJCHC(path);
				else
				{
					log =
						// An HWT .dat read by its message definition: no HWT format, reader or message
						// definition stands in this program, so that branch is kept as a comment.
						// __generateLogs.IsHWTLog(path) ?
						// __generateLogs.PreparedDatByMessageDef(path) :
						__generateLogs.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(path);
				}
				// When detection yields no log, the callback supplies a type and the reader is
				// retried with it. The callback may show a dialog, reuse an earlier log's type, or
				// throw. The .phy branch has no such fallback and throws instead.
				if (log == null)
					log = __generateLogs.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(path, logTypeGet().LogType);
				// A Pelraro log from any reader in this branch gets the rsp check before it is
				// wrapped.
				if (log != null && log is IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH pelraro)
					PelraroExpr(pelraro);
			}
			#endregion	
			#region Return Result
			// On the .phy path a null log has already thrown; on the other path the result of the
			// fallback read goes to the factory as it is.
			return __logGraphFactory(log);
			#endregion
		}

		#endregion
		#region Private	
		[MethodImpl(MethodImplOptions.NoInlining)]
		void PelraroExpr(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH pelraro)
		{
			// A log that already has rsp text needs nothing, so the user is asked only when it is
			// missing.
			if (pelraro.RspText != null)
				return;

			var message = string.Format("Unable to find [{0}] rsp file, should we load a new one?", pelraro.Name);
			string rtxt = null;

			// first records whether an rsp attempt has been made. It switches the prompt to the
			// retry wording and stops the dialog from being set up again on later passes.
			var first = false;
			while (true)
			{
				if (first)
					message = string.Format("Failed to load Rsp file, we'll re-select a new Rsp for Dat [{0}], message of exception: {1}"
						, Path.GetFileName(setLogName.FileName), rtxt);
				// Answering No leaves the log without rsp text and returns normally, so loading
				// continues. Cancelling the dialog below does the same.
				if (MessageBox.Show(message, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
				if (!first)
				{
					setLogName.Reset();
					setLogName.Title = "Open Rsp File";
					setLogName.Filter = "Rsp File (*.rsp) |*.rsp";
					setLogName.Multiselect = false;
					first = true;
				}
				if (!setLogName.Show())
					return;
				// The return value is treated as error text: null ends the loop, and anything else
				// appears in the next prompt. For example, the user picks a file, the read returns
				// a message, and the second pass shows that message and asks again.
				rtxt = pelraro.ReadRspFile(setLogName.FileName);
				if (rtxt == null)
					return;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP SelectLogType()
		{
			GARRARIX.EJJGEGGDKLBAKOCPHHCOEFKNJPGKFBOHEEBG dlg = new GARRARIX.EJJGEGGDKLBAKOCPHHCOEFKNJPGKFBOHEEBG();
			// Cancelling throws OperationCanceledException, which aborts the load; batch loading
			// treats it as cancelling every file.
			if (dlg.ShowDialog() != DialogResult.OK)
				throw new OperationCanceledException();
			// The value returned by the dialog is used directly as an index into the provider's
			// list of log types.
			return logGraphProvider.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[dlg.GIOGDAPLPKCJNIMCJHMKFKELDHNFIOGCLMNG()];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> MultipleLogFromPathList(IEnumerable<string> filenames)
		{
			List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> retList = new List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>();
			Func<DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP> logTypeGet = (() =>
			{
				// Once one file has loaded, later files that need a type reuse the first log's
				// LogTypeGeneral instead of asking again. Until then, each such file opens the
				// dialog.
				if (retList.Count > 0)
					return retList[0].LogTypeGeneral;

				GARRARIX.EJJGEGGDKLBAKOCPHHCOEFKNJPGKFBOHEEBG dlg = new GARRARIX.EJJGEGGDKLBAKOCPHHCOEFKNJPGKFBOHEEBG();
				if (dlg.ShowDialog() != DialogResult.OK)
					throw new OperationCanceledException();
				return logGraphProvider.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[dlg.GIOGDAPLPKCJNIMCJHMKFKELDHNFIOGCLMNG()];
			});

			// A null or empty list returns null before any file is read.
			if (filenames == null || !filenames.Any())
				return null;
			foreach (string f in filenames)
			{
				IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH il;
				try
				{
					il = GetLogFromPath(f, logTypeGet);
				}
				catch (Exception ex)
				{
					// Cancelling the type dialog drops the whole batch, including logs already
					// loaded.
					if (ex is OperationCanceledException) return null;
					if (MessageBox.Show(string.Format("Failed on load log {0}, exception message :{1}\n\nContinue to load others?", f, ex.Message),
						"Error", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
						return null;
					continue;
				}
				// Each log must match the first log's LogType, and one mismatch discards the
				// batch. Example: A is type X and B is type Y, so A is added, B fails this check,
				// and null is returned.
				if (retList.Count > 0 && il.LogType != retList[0].LogType)
				{
					MessageBox.Show("Multiselect may only contain the same log types.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
				}
				retList.Add(il);
			}
			// Skipped files are not counted, so a batch where every file failed and the user kept
			// going returns null rather than an empty list.
			return retList.Count == 0 ? null : retList;
		}
		#endregion
		#region Parameter

		/// <summary>
		/// The single dialog shared by every Show method and by the rsp prompt.
		/// </summary>
		readonly OKCLGIHOBDPOFLFOAGDHEKNBLONOEOKKHMHD.MFIODCFOIBANNMJDAFBCCPCFEGJGMABKLKEE setLogName;

		readonly Fennoro.Apps.DisplayLog.IDLAppSettings settings;

		readonly GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN newLogDlgFactory;

		readonly DRARENEX.FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL logGraphProvider;

		/// <summary>
		/// Detects and reads log files; every read in GetLogFromPath goes through it.
		/// </summary>
		readonly IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG __generateLogs;

		/// <summary>
		/// Wraps each read log into the object returned to callers.
		/// </summary>
		readonly Func<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> __logGraphFactory;
		#endregion
	}
}
