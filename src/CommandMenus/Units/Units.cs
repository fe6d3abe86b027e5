using System.Collections.Generic;
using System.Linq;
using Fennoro.Log.Data;

namespace CommandMenus.Units
{
    /// <summary>
    /// Takes the user's choice of display unit, for a kind of unit or for one column.
    /// </summary>
    public interface IUnitsHandler
    {
        void SpecifyUnit(UnitType unitType, DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit);

        void SpecifyUnit(ColumnType columnType, DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit);
    }

    /// <summary>
    /// A column that shows values in a unit: its name, kind of unit and column type; sub-columns
    /// name their parent column.
    /// </summary>
    public class ColumnInfo
    {
        public ColumnInfo(string name, UnitType unitType, ColumnType columnType, ColumnInfo parentInfo)
        {
            Name = name;
            UnitType = unitType;
            ColumnType = columnType;
            ParentInfo = parentInfo;
        }

        public string Name { get; private set; }

        public UnitType UnitType { get; private set; }

        public ColumnType ColumnType { get; private set; }

        public ColumnInfo ParentInfo { get; private set; }
    }

    /// <summary>
    /// The units of each kind of unit (the catalog of DRARENEX).
    /// </summary>
    public static class UnitCatalog
    {
        public static IDictionary<UnitType, IList<DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>> UnitsByType
        {
            get { return DRARENEX.BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.PEFBELNAIGGBIEKDMNJOOGIEJLCICAFLMPJD; }
        }
    }

    /// <summary>
    /// Asks which unit-bearing items (columns) the given logs show in a report.
    /// </summary>
    public delegate IEnumerable<object> ReportUnitsRequestedHandler(DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI[] logs);

    /// <summary>
    /// Asks which unit-bearing items a form shows.
    /// </summary>
    public delegate IEnumerable<object> FormUnitsRequestedHandler();

    public static class UnitsRequestedExtensions
    {
        /// <summary>
        /// The items the handler reports for the logs; none when nobody answers.
        /// </summary>
        public static IEnumerable<object> Request(ReportUnitsRequestedHandler handler, DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI[] logs)
        {
            if (handler == null)
            {
                return Enumerable.Empty<object>();
            }
            return handler(logs) ?? Enumerable.Empty<object>();
        }
    }
}
