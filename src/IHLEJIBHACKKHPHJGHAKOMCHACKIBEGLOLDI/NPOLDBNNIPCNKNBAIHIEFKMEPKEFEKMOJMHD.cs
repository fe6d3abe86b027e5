using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Parsing rules shared by the log readers: the number styles, and the header date line
    /// (group 2 the month name, 3 the day, 4 the year, 5 the hour, 6 the minute).
    /// </summary>
    public static class NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD
    {
        public static readonly NumberStyles JHILGEIDAKDJJDGPEGPOGKCLMMHHMJDPGALM = WellDataConstants.NumberParseStyles;

        public static readonly IList<string> BNDKPDPDFNDOKNBKFFEIOAOLPGEALNKIJJIA = new List<string>(CultureInfo.InvariantCulture.DateTimeFormat.MonthNames).AsReadOnly();

        public static readonly Regex DDNCAFALEOOFEBJMHBNDNHAHDDBMPKAMEMBB = new Regex(@"^\s*(\w+),?\s+(\w+)\s+(\d{1,2}),?\s+(\d{4})\s+(\d{1,2}):(\d{2})", RegexOptions.Compiled);
    }
}
