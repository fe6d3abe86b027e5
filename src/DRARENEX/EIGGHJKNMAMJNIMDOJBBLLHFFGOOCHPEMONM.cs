/*
 * Exports one log to a tab-separated text file. The first column holds the value type that
 * columnsInfo maps to the log's general type, and the requested value types follow it.
 * IFPKGEOPMEIJBAECHOKKBALHJAFMELKJNPNH builds one converter per column, sets each to the unit that
 * units picks, and opens the file. WriteRows then writes the optional header, the column titles
 * and the data lines, in that order. All three steps get the same materialized converter list, so
 * titles and cells line up. A row outside start..end is skipped. A cell is left empty when its
 * value type is not available for the row's log or its native value is NaN, so every line keeps
 * the same number of tabs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DRARENEX
{
	/// <summary>
	/// Writes logs as tab-separated text: a header (log name, file, log type), a line of column
	/// titles with their units, then one line per row between start and end, each value converted
	/// by its column's converter. A value the row cannot give (a value type of another log) is
	/// left empty.
	/// </summary>
	public class EIGGHJKNMAMJNIMDOJBBLLHFFGOOCHPEMONM : DNDEECDLCBBOAGLKJIDEGPNKBCFGABHAIEJH, ILogDataWriter
	{
		private readonly EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH units;
		private readonly DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnsInfo;

		public EIGGHJKNMAMJNIMDOJBBLLHFFGOOCHPEMONM(EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH units, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnsInfo)
		{
			// Both collaborators are used by every export, so a missing one fails here rather than
			// part-way through a write.
			if (units == null || columnsInfo == null) throw new ArgumentNullException();
			this.units = units;
			this.columnsInfo = columnsInfo;
		}

		public void IFPKGEOPMEIJBAECHOKKBALHJAFMELKJNPNH(string fileName, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> valueTypes, bool includeHeader)
		{
			if (fileName == null || log == null || valueTypes == null) throw new ArgumentNullException();
			// The lookup key comes from the log's general type, so logs that share a general type
			// get the same leading column.
			var index = columnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[log.LogTypeGeneral.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC()];
			// The Where clause keeps the leading value type from appearing twice when the caller
			// also lists it. Duplicates inside valueTypes itself are kept as given.
			var converters = new[] { (KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD)index }.Concat(valueTypes.Where(vt => vt != index))
				.Select(vt =>
				{
					var converter = vt.GetConverter();
					// The unit is set before anything is written, so both the title symbol and the
					// converted numbers use the same unit.
					converter.CurrentUnit = units.GetUnit(vt);
					return converter;
				}).ToList();
			// StreamWriter creates or overwrites the file. The using block flushes and closes it
			// even if a write throws.
			using (var writer = new StreamWriter(fileName))
			{
				// With infinite bounds, no finite X is below start or above end, so every row with
				// a finite X is written. Numbers follow the current culture's separators.
				WriteRows(writer, log, float.NegativeInfinity, float.PositiveInfinity, converters, CultureInfo.CurrentCulture, includeHeader);
			}
		}

		public void WriteHeader(StreamWriter writer, IEnumerable<HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converters, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
		{
			// Three lines, one value each: the log's name, its file path and its log type.
			writer.WriteLine(log.Name);
			writer.WriteLine(log.FilePath);
			writer.WriteLine(log.LogType);
		}

		public void WriteColumnNames(StreamWriter writer, IEnumerable<HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converters)
		{
			// A title is the value type's name, followed by the unit symbol in parentheses when
			// there is one. For example, name "Speed" with symbol "x" gives "Speed (x)". An empty
			// or null symbol gives just "Speed".
			writer.WriteLine(string.Join("\t", converters.Select(c => string.IsNullOrEmpty(c.CurrentUnit.Symbol)
				? c.ValueType.Name
				: c.ValueType.Name + " (" + c.CurrentUnit.Symbol + ")")));
		}

		public void WriteData(StreamWriter writer, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, float start, float end, IEnumerable<HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converters)
		{
			// Uses the current culture, the same choice the file export makes.
			WriteData(writer, log, start, end, converters, CultureInfo.CurrentCulture);
		}

		public void WriteData(StreamWriter writer, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, float start, float end, IEnumerable<HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converters, IFormatProvider provider)
		{
			// The converters are materialized once, because the same sequence is walked again for
			// every row.
			var list = converters.ToList();
			foreach (var row in log.DataTable)
			{
				float x = row.X;
				// Both bounds are inclusive: a row whose X equals start or end is written.
				if (x < start || x > end) continue;
				writer.WriteLine(string.Join("\t", list.Select(c =>
				{
					// The empty string still takes its place between tabs, so later columns stay
					// under their titles.
					if (!c.ValueType.IsAvailableForLog(row.Log)) return "";
					float value = c.ValueType.GetNativeValue(row);
					// The native value is converted into the converter's current unit and
					// formatted with the given provider, so the decimal separator follows that
					// culture.
					return float.IsNaN(value) ? "" : c.ConvertFromNative(value).ToString(provider);
				})));
			}
		}

		public void WriteRows(StreamWriter writer, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, float start, float end, IEnumerable<HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converters, IFormatProvider provider, bool includeHeader)
		{
			// One list is built so the header, the titles and the data all use the same converters
			// in the same order.
			var list = converters.ToList();
			// Only the three header lines are optional. The column titles are always written.
			if (includeHeader) WriteHeader(writer, list, log);
			WriteColumnNames(writer, list);
			WriteData(writer, log, start, end, list, provider);
		}
	}
}
