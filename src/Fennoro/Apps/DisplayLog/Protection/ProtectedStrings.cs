namespace Fennoro.Apps.DisplayLog.Protection
{
	/// <summary>
	/// The program's string table under the name the custom-data reader uses.
	/// </summary>
	public static class ProtectedStrings
	{
		public static string Get(int id)
		{
			return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(id);
		}
	}
}
