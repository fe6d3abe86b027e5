using System.Collections.Generic;
using DRARENEX;
using Fennoro.Log.Data;

namespace LogCore
{
    /// <summary>
    /// The log members AutoScalingDataProvider reads under their readable names.
    /// </summary>
    public static class LogExtensions
    {
        /// <summary>Column to position in a row of this layout.</summary>
        public static IDictionary<ColumnType, int> GetColumnIndexMap(this GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI layout)
        {
            return layout.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA();
        }

        /// <summary>The index column (depth or time) of the log type.</summary>
        public static ColumnType GetXColumn(this IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP logType)
        {
            return logType.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC();
        }

        /// <summary>The values of the added row, by column position.</summary>
        public static FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL GetValues(this DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF e)
        {
            return e.Row;
        }

        /// <summary>The value types of the columns, by column.</summary>
        public static IDictionary<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> GetValueTypes(this DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columns)
        {
            return columns.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG();
        }
    }
}
