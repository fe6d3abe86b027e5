using System;
using System.Linq;
using System.Diagnostics;
using System.IO;

using Fennoro.Apps.DisplayLog;

namespace Fennoro.Apps.DisplayLog
{
	/// <summary>
	/// Command to show the dialog with application's options.
	/// </summary>
	public class AppOptionsCommand : AdvancedCommand, IAppDependent, IDocumentDependent, IParameterDependent
	{
		app document;
		public AppOptionsCommand Initialize (app a)
		{ 
			Doc = a; 
			return this; 
		}
		public app Doc {
			get {
				return document;
			}
			set {
				document = value;
			}
		}
		public override void Execute ()
		{
			// Without an app the command does nothing.
			if (Doc != null) {
				Doc.PropertiesDialog.Show ();
			}
		}
		public override string Caption {
			get {
				return SN._F ("DisplayLog_Options_(#)");
			}
		}
	}

	/// <summary>
	/// Command to show the previous log entry.
	/// </summary>
	public class PrevCommand : LogCommand
	{
		public override void Execute ()
		{
			// Without a log control there is nothing to select, so the command does nothing.
			if (GetLogControl () == null)
				return;

			GetLogControl ().SelectPrevious ();
		}
		public override string Caption {
			get {
				return SN._F ("DisplayLog_Prev");
			}
		}
	}

	/// <summary>
	/// Command to show the next log entry.
	/// </summary>
	public class NextCommand : LogCommand
	{
		public override void Execute ()
		{
			if (GetLogControl () == null)
				return;

			GetLogControl ().SelectNext ();
		}
		public override string Caption {
			get {
				return SN._F ("DisplayLog_Next");
			}
		}
	}

	/// <summary>
	/// Command to show the first log entry.
	/// </summary>
	public class FirstCommand : LogCommand
	{
		public override void Execute ()
		{
			if (GetLogControl () == null)
				return;

			GetLogControl ().SelectFirst ();
		}
		public override string Caption {
			get {
				return SN._F ("DisplayLog_First");
			}
		}
	}

	/// <summary>
	/// Command running the action of the target it was initialized with.
	/// </summary>
	public class TargetCommand : AdvancedCommand, IAppDependent, ITargetCommand, IParameterDependent, IDocumentDependent
	{
		CommandTarget target;
		public ITargetCommand Initialize (CommandTarget a)
		{
			// May be called only once; a second call throws InvalidOperationException, and a null
			// target throws ArgumentNullException.
			if (target != null)
				throw new InvalidOperationException ();
			if (a == null)
				throw new ArgumentNullException ();
			target = a;
			return this;
		}
		public override void Execute ()
		{
			// Requires Initialize to have run first; otherwise target is null and this throws.
			target.Run ();
		}
		public override string Caption {
			get {
				return SN._F ("DisplayLog_Target_Command");
			}
		}
	}

	public class NewInstanceCommand : AdvancedCommand
	{
		public override void Execute ()
		{
			var child = new MainForm ();
			// ShowDialog blocks until the new window closes, and a form shown this way is not
			// disposed on close, so it is disposed here.
			child.ShowDialog ();
			child.Dispose ();
		}
		public override string Caption {
			get {
				return SN._F ("DisplayLog_New_Instance");
			}
		}
	}

	/// <summary>
	/// Command opening the Manual file in the user's default text file viewer.
	/// </summary>
	public class ManualCommand : AdvancedCommand
	{
		public override void Execute ()
		{
			var file = Fennoro.Apps.DisplayLog.Properties.Resources.ViewerManual;
			var path = Path.Combine (Path.GetTempPath (), SN._F ("DisplayLogManual.txt"));

			try {
				// FileMode.Create overwrites a manual left in the temp folder by an earlier run.
				FileStream outFile = File.Open (path, FileMode.Create);
				outFile.Write (file, 0, file.Count ());
				outFile.Flush ();
				outFile.Close ();
			} catch {
				Console.WriteLine (SN._F ("Unable_to_write_to_a_file!"));
			}

			// Opens the path with the shell's default handler for its extension.
			Process.Start (path);
		}
		public override string Caption {
			get {
				return SN._F ("Command_Display_manual_(#)");
			}
		}
	}
}
