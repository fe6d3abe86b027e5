/*
 * Connects one log to a graph. The constructor takes a renderer, a value scale, a line style and a
 * value-type source, and InitLog then binds the log once. InitLog picks a converter from a
 * dictionary keyed by the log's general type and hands it to the scale. UpdateAxisUnit reads the
 * log, so it needs InitLog to have run first. The graph-line methods pass the log and the current
 * anchor point to the renderer, and LineWidth reads and writes the style object.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
namespace CALLETO
{
	public class LogGraphSeries : DKFPFBDIIHIPCBONBNKBKJGLJNICPFGPJOOA
	{
		private DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log;

		private readonly HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG lineRenderer;

		private readonly DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH scale;

		private DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter;

		private readonly IDictionary<Fennoro.Log.Data.ColumnType, DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> columnDescriptors;

		private readonly KHPLAEMADBFIMOEAEMEIAKPBILFIOFMGOBHM lineStyle;

		private readonly DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypeSource;

		private PointF anchorPoint;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogGraphSeries(HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG renderer, DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnSource, DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH valueScale, KHPLAEMADBFIMOEAEMEIAKPBILFIOFMGOBHM style, DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypes)
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			// Only the renderer, scale and value-type source are checked here; columnSource is
			// dereferenced below, and style is stored as given.
			if (renderer == null || valueScale == null || valueTypes == null)
			{
				throw new ArgumentNullException();
			}
			lineRenderer = renderer;
			scale = valueScale;
			// The descriptors are fetched once here, and InitLog later indexes into this stored
			// dictionary.
			columnDescriptors = columnSource.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG();
			lineStyle = style;
			valueTypeSource = valueTypes;
			// Both coordinates start as NaN, and this value goes to the renderer until AnchorPoint
			// is assigned.
			AnchorPoint = new PointF(float.NaN, float.NaN);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitLog(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG newLog)
		{
			if (newLog == null)
			{
				throw new ArgumentNullException();
			}
			// A series binds to one log only; a second call throws and leaves the first log,
			// converter and scale as they were.
			if (log != null)
			{
				throw new InvalidOperationException();
			}
			log = newLog;
			// If no descriptor exists for the log's key, the indexer throws KeyNotFoundException
			// after log has already been assigned, so a later call would throw
			// InvalidOperationException above.
			converter = columnDescriptors[log.LogTypeGeneral.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC()].GetConverter();
			// The scale receives the same converter that the Converter property returns.
			scale.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(converter);
		}

		public DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG Log
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return log;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateAxisUnit(MELTALIO.IGraphAxis axis, DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC sourceUnit, DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC targetUnit)
		{
			// When the log has rows, the change goes through the helper with both units; with no
			// rows, only the axis unit text is set to the target symbol.
			if (log.DataTable.Count > 0)
			{
				HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(axis, sourceUnit, targetUnit);
			}
			else
			{
				axis.UnitText = targetUnit.Symbol;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PopulateGraphLine(MELTALIO.IGraphLine line, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			// Each graph-line method reads AnchorPoint at call time, so a new anchor affects only
			// later calls.
			lineRenderer.PopulateGraphLine(line, log, valueType, AnchorPoint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateGraphLine(MELTALIO.IGraphLine line, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			lineRenderer.UpdateGraphLine(line, log, valueType, AnchorPoint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateGraphLine(MELTALIO.IGraphLine line, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, float value)
		{
			// Same as the overload above, but it also passes an explicit value to the renderer.
			lineRenderer.UpdateGraphLine(line, log, valueType, value, AnchorPoint);
		}

		public PointF AnchorPoint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return anchorPoint;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				anchorPoint = value;
			}
		}

		public DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH Scale
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return scale;
			}
		}

		public DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ Converter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return converter;
			}
		}

		public float LineWidth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reads and writes go straight to the style object from the constructor, so any
				// other holder of that object sees the change.
				return lineStyle.LineWidth;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				lineStyle.LineWidth = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> GetAllowedValueTypes()
		{
			// The result depends on Log, which is null until InitLog has run.
			return DRARENEX.OLAHMGGKOENBBEHLEGDGGLHEEPEFABEBDMNI.GetYValueTypes(valueTypeSource, Log);
		}
	}
}
