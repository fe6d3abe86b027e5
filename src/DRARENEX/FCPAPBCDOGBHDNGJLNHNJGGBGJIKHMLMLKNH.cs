namespace DRARENEX
{
	/// <summary>
	/// Converts by the units' sizes and zero offsets.
	/// </summary>
	public class FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH : OEAEJDAPFEHFIHACLJFEFPBHADFKCNHHFFHN
	{
		public double Convert(double value, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC from, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC to)
		{
			return from.ConvertTo(value, to);
		}
	}
}
