using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Fennoro.Apps.DisplayLog.Log
{
    /// <summary>
    /// The system start line of a MIP log's info text ("System Started = Tue Mar 4 2014 13:05:22",
    /// written like the response file's test date: groups 1 day name, 2 month, 3 day, 4 year,
    /// 5 hour, 6 minute) and the month abbreviations it uses, January first.
    /// </summary>
    public static class MipMonths
    {
        public static readonly Regex SystemStartedRx = new Regex(
            @"^\s*System\s+Started\s*(?:\[24hr\])?\s*=\s*(\w{3})\s+(\w{3})\s+(\d{1,2})\s+(\d{4})\s+(\d{1,2}):(\d{2})", RegexOptions.Multiline);

        public static readonly IList<string> ThreeLetterMonths =
            DateTimeFormatInfo.InvariantInfo.AbbreviatedMonthNames.Take(12).ToList().AsReadOnly();
    }
}
