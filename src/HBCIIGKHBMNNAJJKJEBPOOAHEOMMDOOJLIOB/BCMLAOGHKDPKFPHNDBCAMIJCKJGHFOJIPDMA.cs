namespace HBCIIGKHBMNNAJJKJEBPOOAHEOMMDOOJLIOB
{
	/// <summary>
	/// Tools > Rename under the name the rename command calls: the well renaming of
	/// Fennoro.Apps.DisplayLog.Utility.
	/// </summary>
	public static class BCMLAOGHKDPKFPHNDBCAMIJCKJGHFOJIPDMA
	{
		public static void JHDFNCCDEJLCBLDAFIEGAACANCCJMGDFBGIK()
		{
			Fennoro.Apps.DisplayLog.Utility.RenameWell();
		}
	}
}
