namespace DRARENEX
{
	/// <summary>
	/// Another name of the obfuscator's hook; forwards to it.
	/// </summary>
	public sealed class RuntimeGuard
	{
		public static readonly RuntimeGuard Instance = new RuntimeGuard();

		public void Initialize()
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
		}
	}
}
