using System;

namespace DRARENEX
{
	/// <summary>
	/// Tells that one entry of a unit dictionary changed: its key and its unit before and after
	/// (null when the entry was added or removed).
	/// </summary>
	public class KHBBMEELJJBKKGGGACMJJOIDGCOPNDLKEPFP : EventArgs
	{
		public KHBBMEELJJBKKGGGACMJJOIDGCOPNDLKEPFP(string key, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC oldValue, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC newValue)
		{
			Key = key;
			OldValue = oldValue;
			NewValue = newValue;
		}

		public string Key { get; private set; }

		public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC OldValue { get; private set; }

		public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC NewValue { get; private set; }
	}
}
