/*
 * Writes a recipe data file as CSV. Each requested value type becomes a converter set to the unit
 * the unit manager reports. The export manager then writes a raw block or a CSV header, followed
 * by the file body. The path overload opens the file and passes its writer on.
 */
namespace RALLETEC.CaptureSuite.Export
{
    using RALLETEC.CaptureSuite.Database;
    using RALLETEC.CaptureSuite.Database.Configurations;
    using RALLETEC.CaptureSuite.DatabaseInterface;
    using LCSCore;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public class CSVRecipeExportAdapter : ExportAdapter
    {
        private readonly ExportManager exportManager;

        private readonly UnitManager unitManager;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CSVRecipeExportAdapter(ExportManager manager, UnitManager unitMgr)
        {
            // Both collaborators are required, and either one being null throws.
            if (manager == null|| unitMgr == null)
            {
                throw new System.ArgumentNullException();
            }
            exportManager = manager;
            unitManager = unitMgr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExportRecipe(string targetPath, Datafiles file, IEnumerable<RecipeValueType> valueTypes, bool isRaw = false)
        {
            // Creates or overwrites the file at targetPath.
            var writer = new StreamWriter(targetPath);
            ExportRecipe(writer, file, valueTypes, isRaw);
            writer.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExportRecipe(StreamWriter writer, Datafiles file, IEnumerable<RecipeValueType> valueTypes, bool isRaw = false)
        {
            // ToList keeps one converter per value type, so the units set below stay on the same
            // objects passed to the export manager.
            var types = valueTypes.Select(col => col.GetConverter()).ToList();
            foreach (var type in types)
            {
                type.CurrentUnit = unitManager.GetUnit(type.ValueType);
            }

            // Raw mode writes the raw output in place of the header, and the body call runs in
            // both modes.
            if (isRaw)
            {
                exportManager.ExportRaw(writer, types, file);
            }
            else
            {
                exportManager.ExportCSVHeader(writer, types);
            }
            exportManager.ExportCSVFile(writer, file, float.NaN, float.NaN, types);
        }
    }
}
