using System.Collections.Generic;
using Fennoro.Log.Data;
using DRARENEX;

namespace FennoroPlugins
{
    /// <summary>
    /// A column's units: the English and the metric one and the key of its unit handler.
    /// </summary>
    public interface ISwlColumnInfoV5Extended
    {
        EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC EnglishUnit { get; }
        EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetricUnit { get; }
        string UnitHandlerKey { get; }
    }

    /// <summary>
    /// A column of the static-water-level data.
    /// </summary>
    public interface ISwlColumnDefinition : ISwlColumnInfoV5Extended
    {
    }

    /// <summary>
    /// The column definitions of the static-water-level data by column.
    /// </summary>
    public interface IUnitRetriever
    {
        IDictionary<ColumnType, ISwlColumnDefinition> MakeTitleLookup();
    }

    /// <summary>
    /// The SWL columns: the pressure in psi or kPa, the float (the water level) in feet or
    /// metres; the handler key is the column's name.
    /// </summary>
    public class SwlUnitRetriever : IUnitRetriever
    {
        private class Column : ISwlColumnDefinition
        {
            public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC EnglishUnit { get; set; }
            public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetricUnit { get; set; }
            public string UnitHandlerKey { get; set; }
        }

        public IDictionary<ColumnType, ISwlColumnDefinition> MakeTitleLookup()
        {
            return new Dictionary<ColumnType, ISwlColumnDefinition>
            {
                { ColumnType.Pressure, new Column { EnglishUnit = BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.Psi, MetricUnit = BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.KiloPascals, UnitHandlerKey = ColumnType.Pressure.ToString() } },
                { ColumnType.Float, new Column { EnglishUnit = BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.Feet, MetricUnit = BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.Meters, UnitHandlerKey = ColumnType.Float.ToString() } }
            };
        }
    }
}
