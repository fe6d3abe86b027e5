/*
 * Shared read-only settings for parsing well data: a time pattern, identifier key names and
 * numeric parse styles.
 */
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text.RegularExpressions;

    public static class WellDataConstants
    {

		/// <summary>
		/// Allows leading but not trailing whitespace; e.g. "12:30", "1234567-12" and "42" match,
		/// while "12:30 " with a trailing space does not.
		/// </summary>
		public static readonly Regex TimeValueRegex =
			new Regex(
				@"^\s*(([0-9]{1,2}(\:|\-)[0-5]{0,1}[0-9]{1}((\:|\-)[0-5]{0,1}[0-9]{1})?)|([0-9]{1,7}(\:|\-)[0-9]{1,3}((\:|\-)[0-9]{1,3})?)|([0-9]{1,7}))$",
				RegexOptions.Compiled | RegexOptions.Multiline);

		public static readonly IList<string> WellIdentifierKeys = new List<string>
			{
				"Well Id",
				"UWI",
				"API Number",
				"DownholeLot",
				"Unique Well Identifier",
				"Lot Identifier",
				"Well Name",
				"Field",
				"Spacing Unit Number",
				"Common Well Reference",
				"Unif. Well Identifier",
				"ActWellCodeLD"
			}.AsReadOnly();

		/// <summary>
		/// Leaves out thousands separators, so "1,000" fails while " -1.5e3 " parses.
		/// </summary>
		public static readonly NumberStyles NumberParseStyles =
			NumberStyles.AllowLeadingWhite |
			NumberStyles.AllowTrailingWhite |
			NumberStyles.AllowLeadingSign |
			NumberStyles.AllowTrailingSign |
			NumberStyles.AllowDecimalPoint |
			NumberStyles.AllowExponent;
	}
}
