namespace Fennoro.Apps.DisplayLog.Dialogs
{
	/// <summary>
	/// Picks one named SWL data set of a log (dissipation-test picks or manual nodes) under the
	/// names the custom data object calls it by: the data-set chooser of the first commit
	/// (JBPLGK….ChooseSwlDataSetForm: select, delete, set default, cancel).
	/// </summary>
	public class SwlDataSetLoadEditor : JBPLGKHEAICPHIMJFPACEDMIHEHHPCFPLGLB.ChooseSwlDataSetForm
	{
		public SwlDataSetLoadEditor(CustomDataSetMaker.CustomDataObject data)
			: base(data)
		{
		}

		/// <summary>The chosen dissipation-test set's name, or null when none exists or on cancel.</summary>
		public string GetDissipationTestData()
		{
			return ShowDissipationTestDataSets();
		}

		/// <summary>The chosen manual SWL set's name, or null when none exists or on cancel.</summary>
		public string GetManualSwlData()
		{
			return ShowManualDataSets();
		}
	}
}
