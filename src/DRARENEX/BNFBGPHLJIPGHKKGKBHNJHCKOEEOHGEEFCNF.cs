namespace DRARENEX
{
	/// <summary>
	/// Marks a part that plugins register under a name and the program finds by that name.
	/// </summary>
	public interface BNFBGPHLJIPGHKKGKBHNJHCKOEEOHGEEFCNF
	{
	}
}
