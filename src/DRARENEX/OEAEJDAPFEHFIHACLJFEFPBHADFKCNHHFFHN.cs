namespace DRARENEX
{
	/// <summary>
	/// Converts values between units of one kind.
	/// </summary>
	public interface OEAEJDAPFEHFIHACLJFEFPBHADFKCNHHFFHN
	{
		double Convert(double value, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC from, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC to);
	}
}
