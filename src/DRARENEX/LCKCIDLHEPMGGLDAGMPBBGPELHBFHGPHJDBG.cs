namespace DRARENEX
{
	/// <summary>
	/// A value-change source that reports the changes of the value types it depends on.
	/// </summary>
	public interface LCKCIDLHEPMGGLDAGMPBBGPELHBFHGPHJDBG : IValueChangeSource
	{
		/// <summary>Adds a value type whose changes are reported as changes of this source's value type.</summary>
		void BOHPNEABLEDKBHLJLLGBAJNIJKBKDPONBEDM(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD dependency);
	}
}
