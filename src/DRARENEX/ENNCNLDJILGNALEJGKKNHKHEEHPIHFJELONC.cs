namespace DRARENEX
{
	/// <summary>
	/// Tells that display units changed: for any quantity, its unit before and after.
	/// </summary>
	public class ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC : UnitEvents.UnitChangedEventArgs
	{
		private readonly HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI before;

		/// <param name="after">The choices now in force.</param>
		/// <param name="before">A snapshot of the choices before the change.</param>
		public ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC(HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI after, HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI before)
			: base(after)
		{
			this.before = before;
		}

		public override bool UnitHasChanged(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF quantity)
		{
			return GetOldUnit(quantity) != GetNewUnit(quantity);
		}

		public override EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetOldUnit(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF quantity)
		{
			return before.GetUnit(quantity);
		}
	}
}
