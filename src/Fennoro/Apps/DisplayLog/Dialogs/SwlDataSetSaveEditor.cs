using System.Windows.Forms;

namespace Fennoro.Apps.DisplayLog.Dialogs
{
	/// <summary>
	/// Asks the name a data set is saved under (the last loaded name is offered) and whether it
	/// becomes the log's default set: the first commit's input box (JBPLGK….InputBoxDialog, with
	/// its check box) under the names the custom data object reads its answer by.
	/// </summary>
	public class SwlDataSetSaveEditor
	{
		private readonly JBPLGKHEAICPHIMJFPACEDMIHEHHPCFPLGLB.JNAFPKOFPPMKAEOADBODNNAHKCMOABJKPOKC answer;

		private SwlDataSetSaveEditor(JBPLGKHEAICPHIMJFPACEDMIHEHHPCFPLGLB.JNAFPKOFPPMKAEOADBODNNAHKCMOABJKPOKC answer)
		{
			this.answer = answer;
		}

		public DialogResult DialogResult { get { return answer.CBGCKLCPILKMIECICDPFGOLMMAGHFMJGGKOJ; } }

		public string SwlDataSetName { get { return (answer.KBMIABNIMADKJKHGBPCGJNEMMIPOFLOOAFOK ?? string.Empty).Trim(); } }

		public bool SetAsDefaultSwlDataSet { get { return answer.MFEGPJPGJGAGIOIOFFAKJPHILJHBDEADGFDO; } }

		/// <summary>Shows the input box; DialogResult is OK when the set is to be saved.</summary>
		public static SwlDataSetSaveEditor Show(string title, string prompt, string defaultName)
		{
			return new SwlDataSetSaveEditor(JBPLGKHEAICPHIMJFPACEDMIHEHHPCFPLGLB.InputBoxDialog.ShowInputDialog(prompt, title, defaultName ?? string.Empty));
		}
	}
}
