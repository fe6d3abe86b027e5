using System.Collections.Generic;
using Fennoro.Log.Data;

namespace Fennoro.Apps.Precision.BL
{
	/// <summary>
	/// General settings: for each log type, the groups of value types a default layout may hold.
	/// </summary>
	public interface IGeneralSettings
	{
		IDictionary<LogType, IGeneralValidOverlayGroups> PresetsDefaultGroups { get; }
	}

	/// <summary>
	/// One log type (as its general description, so it can stand for it) with the value types
	/// its graphs may show.
	/// </summary>
	public interface IGeneralValidOverlayGroups : DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP
	{
		IOverlayPresets Presets { get; }
	}

	/// <summary>
	/// The value types a log type's files can supply; computed once and kept until cleared.
	/// </summary>
	public interface IOverlayPresets
	{
		IList<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> ValueTypes { get; }

		void ClearCachedPresets();
	}
}
