using System;
using DRARENEX;

namespace Fennoro.Apps.DisplayLog.Graphing
{
	/// <summary>
	/// Readies a value type's converter for a log: its native values are in the unit system of the
	/// log's type, and they are shown in the unit the display-unit preferences choose for the
	/// value type (the unit the response graph draws in).
	/// </summary>
	public static class UnitConverterFactory
	{
		public static HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ Create( HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP logType, EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH units )
		{
			if ( converter == null || logType == null || units == null )
				throw new ArgumentNullException();
			converter.NativeUnitSystem = logType.ILFJJIHEPPGMOEPINGHFNECPDMAGDCCIKILN();
			converter.CurrentUnit = units.GetUnit( converter.ValueType );
			return converter;
		}
	}
}
