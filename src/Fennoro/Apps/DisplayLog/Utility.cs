/*
 * Renames a well's .p3d log archive. It prompts for the file and a new name, then replaces each
 * occurrence of the old file name (without extension) in every zip entry name. It saves the
 * archive and then renames the .p3d file itself in the same way.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Ionic.Zip;
using System.IO;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

namespace Fennoro.Apps.DisplayLog
{
	class Utility
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RenameWell()
		{
			var diag = new OpenFileDialog { Filter = "Log Files (*.p3d)|*.p3d" };
			if(diag.ShowDialog() == DialogResult.OK)
			{
				var zip = new ZipFile(diag.FileName);
				var oldName = Path.GetFileNameWithoutExtension(diag.FileName);
				var newName = Fennoro.Utility.Dialogs.InputBox.Show("\r\nEnter New Well Name: " + oldName).Text;
				// If either name is empty, the archive is closed unchanged.
				if(oldName == "" || newName == "")
				{
					zip.Dispose();
					return;
				}

				// Escaping makes the old name match literally. Doubling "$" stops Regex.Replace
				// from reading it as a substitution, so "A$1" becomes "A$$1" and is written back
				// as "A$1".
				var pattern = Regex.Escape(oldName);
				var replacement = newName.Replace("$", "$$");

				// The entry names are copied first so that renaming entries does not change the
				// sequence being looped over.
				var entryNames = (string[])zip.Select(x => x.FileName).ToArray().Clone();
				foreach(var file in entryNames)
					zip[file].FileName = Regex.Replace(file, pattern, replacement);

				zip.Save();
				zip.Dispose();
				// The move comes after Dispose, so the zip no longer holds the file open.
				File.Move(diag.FileName, Path.Combine(Path.GetDirectoryName(diag.FileName), Regex.Replace(Path.GetFileName(diag.FileName), pattern, replacement)));
			}
		}
	}
}
