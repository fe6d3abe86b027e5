using Fennoro.Apps.DisplayLog.CustomDataSetMaker;

namespace Fennoro.Utility.Dialogs
{
	/// <summary>
	/// Asks for one line of text: the first commit's input box (JBPLGK….InputBoxDialog) with its
	/// answer as an InputDialogResult. A cancelled dialog gives an empty Text.
	/// </summary>
	public static class InputBox
	{
		public static InputDialogResult Show(string prompt)
		{
			var answer = JBPLGKHEAICPHIMJFPACEDMIHEHHPCFPLGLB.InputBoxDialog.ShowInputDialog(prompt);
			return new InputDialogResult { Result = answer.CBGCKLCPILKMIECICDPFGOLMMAGHFMJGGKOJ, Text = answer.KBMIABNIMADKJKHGBPCGJNEMMIPOFLOOAFOK, IsChecked = answer.MFEGPJPGJGAGIOIOFFAKJPHILJHBDEADGFDO };
		}
	}
}
