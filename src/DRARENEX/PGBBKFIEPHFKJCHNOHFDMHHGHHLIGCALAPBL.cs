namespace DRARENEX
{
	/// <summary>
	/// A value type of a user-defined (custom) data column stored with a log, rather than a
	/// column of the log's files or a value derived from them.
	/// </summary>
	public interface PGBBKFIEPHFKJCHNOHFDMHHGHHLIGCALAPBL : KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD
	{
	}
}
