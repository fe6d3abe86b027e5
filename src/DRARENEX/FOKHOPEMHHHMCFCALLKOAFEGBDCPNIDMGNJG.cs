namespace DRARENEX
{
	/// <summary>
	/// How a value type shows in one unit: the decimals to print and the smallest axis span.
	/// </summary>
	public class FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG
	{
		public FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG(int precision, float minimumSpan)
		{
			Precision = precision;
			MinimumSpan = minimumSpan;
		}

		public int Precision { get; private set; }

		public float MinimumSpan { get; private set; }
	}
}
