/*
 * Keeps the DisplayLog user settings through ApplicationSettingsBase: sizes, locations and states
 * of several windows, a working directory, detector and document strings, a map of previous logs,
 * and default graph lists per log type. Each property reads and writes the base indexer under its
 * own name, so values come from the user settings store and reach disk only when Save runs.
 * OnSettingsLoaded copies values from the previous settings file on the first load after
 * UpgradeSettings is reset to its default. Single-log default graphs go to an injected graph
 * settings object. Overlay defaults are kept here as a binary-serialized dictionary that is
 * checked against the current presets on each read and trimmed when entries no longer fit.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Practices.Unity;

using Fennoro.Apps.Precision.BL;
using Fennoro.Log.Data;
using Fennoro.Log.Graph;
using IValueTypeRegistry = DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE;


namespace Fennoro.Apps.DisplayLog
{
	public class DLAppSettings:
		ApplicationSettingsBase,
		IDLAppSettings
	{
		/// <summary>
		/// Turns the series type keys stored in each DefaultGraphInfo back into value types so
		/// getDefaultGraphs can check them against presets.
		/// </summary>
		private readonly IValueTypeRegistry	valueTypeRegistry;
		/// <summary>
		/// Owns the single-log default graphs. The Get, Set and Reset calls for the single-log view
		/// go here rather than to SingleLogDefaultGraphs.
		/// </summary>
		private readonly ISingleLogStackedGraphSettings	singleLogSettings;
		/// <summary>
		/// True only between the start and end of the upgrade block in OnSettingsLoaded.
		/// </summary>
		private bool	upgrading;

		public DLAppSettings(IValueTypeRegistry lvtr, ISingleLogStackedGraphSettings slsgs)
		{
			// Both dependencies are used later without null checks, so they are rejected here. The
			// exception carries no parameter name.
			if (lvtr == null || slsgs == null)
			{
				throw new ArgumentNullException();
			}

			valueTypeRegistry = lvtr;
			singleLogSettings = slsgs;
		}

		/// <summary>
		/// The indexer key must match the property name, because ApplicationSettingsBase finds the
		/// setting by property name. The cast unboxes the stored value, so a value of another type
		/// throws. The default string is converted to width 600 and height 430.
		/// </summary>
		[UserScopedSetting()]
		[DefaultSettingValue("600, 430")]
		public Size	MainWindowSize
		{
			get
			{
				return ((Size)(this["MainWindowSize"]));
			}
			set
			{
				this["MainWindowSize"] = value;
			}
		}

		[DefaultSettingValue("10, 10")]
		[UserScopedSetting()]
		public Point	MainWindowLocation
		{
			get
			{
				return ((Point)(this["MainWindowLocation"]));
			}
			set
			{
				this["MainWindowLocation"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("Normal")]
		public FormWindowState	MainWindowState
		{
			get
			{
				return ((FormWindowState)(this["MainWindowState"]));
			}
			set
			{
				this["MainWindowState"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("600, 430")]
		public Size	MipResponseWindowSize
		{
			get
			{
				return ((Size)(this["MipResponseWindowSize"]));
			}
			set
			{
				this["MipResponseWindowSize"] = value;
			}
		}

		[DefaultSettingValue("20, 20")]
		[UserScopedSetting()]
		public Point	MipResponseWindowLocation
		{
			get
			{
				return ((Point)(this["MipResponseWindowLocation"]));
			}
			set
			{
				this["MipResponseWindowLocation"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("Normal")]
		public FormWindowState	MipResponseWindowState
		{
			get
			{
				return ((FormWindowState)(this["MipResponseWindowState"]));
			}
			set
			{
				this["MipResponseWindowState"] = value;
			}
		}

		/// <summary>
		/// Unlike the other window sizes, this one defaults to an empty 0 by 0 size.
		/// </summary>
		[UserScopedSetting()]
		[DefaultSettingValue("0, 0")]
		public Size	HptSwlWindowSize
		{
			get
			{
				return ((Size)(this["HptSwlWindowSize"]));
			}
			set
			{
				this["HptSwlWindowSize"] = value;
			}
		}

		[DefaultSettingValue("20, 20")]
		[UserScopedSetting()]
		public Point	HptSwlWindowLocation
		{
			get
			{
				return ((Point)(this["HptSwlWindowLocation"]));
			}
			set
			{
				this["HptSwlWindowLocation"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("Normal")]
		public FormWindowState	HptSwlWindowState
		{
			get
			{
				return ((FormWindowState)(this["HptSwlWindowState"]));
			}
			set
			{
				this["HptSwlWindowState"] = value;
			}
		}

		[DefaultSettingValue("10, 10")]
		[UserScopedSetting()]
		public Point	PrintPreviewLocation
		{
			get
			{
				return ((Point)(this["PrintPreviewLocation"]));
			}
			set
			{
				this["PrintPreviewLocation"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("600, 430")]
		public Size	PrintPreviewSize
		{
			get
			{
				return ((Size)(this["PrintPreviewSize"]));
			}
			set
			{
				this["PrintPreviewSize"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("Normal")]
		public FormWindowState	PrintPreviewWindowState
		{
			get
			{
				return ((FormWindowState)(this["PrintPreviewWindowState"]));
			}
			set
			{
				this["PrintPreviewWindowState"] = value;
			}
		}

		[DefaultSettingValue("")]
		[UserScopedSetting()]
		public string WorkingDirectory
		{
			get
			{
				// The stored path is returned only if the directory still exists. Otherwise the
				// user's Personal folder is returned, which is also the case for the empty
				// default. The fallback is not written back, so the stored value stays unchanged.
				string	result = (string)(this["WorkingDirectory"]);

				if (!Directory.Exists(result))
				{
					result = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				}

				return result;
			}
			set
			{
				this["WorkingDirectory"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("")]
		public string MipDetector1
		{
			get
			{
				return ((string)(this["MipDetector1"]));
			}
			set
			{
				this["MipDetector1"] = value;
			}
		}

		[DefaultSettingValue("")]
		[UserScopedSetting()]
		public string MipDetector2
		{
			get
			{
				return ((string)(this["MipDetector2"]));
			}
			set
			{
				this["MipDetector2"] = value;
			}
		}

		[DefaultSettingValue("")]
		[UserScopedSetting()]
		public string MipDetector3
		{
			get
			{
				return ((string)(this["MipDetector3"]));
			}
			set
			{
				this["MipDetector3"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("")]
		public string MipDetector4
		{
			get
			{
				return ((string)(this["MipDetector4"]));
			}
			set
			{
				this["MipDetector4"] = value;
			}
		}

		[DefaultSettingValue("")]
		[UserScopedSetting()]
		public string DocCompany
		{
			get
			{
				return ((string)(this["DocCompany"]));
			}
			set
			{
				this["DocCompany"] = value;
			}
		}

		[DefaultSettingValue("")]
		[UserScopedSetting()]
		public string DocProjectID
		{
			get
			{
				return ((string)(this["DocProjectID"]));
			}
			set
			{
				this["DocProjectID"] = value;
			}
		}

		[DefaultSettingValue("")]
		[UserScopedSetting()]
		public string DocClient
		{
			get
			{
				return ((string)(this["DocClient"]));
			}
			set
			{
				this["DocClient"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("")]
		public string DocOperator
		{
			get
			{
				return ((string)(this["DocOperator"]));
			}
			set
			{
				this["DocOperator"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("")]
		public string DocLogoFilename
		{
			get
			{
				return ((string)(this["DocLogoFilename"]));
			}
			set
			{
				this["DocLogoFilename"] = value;
			}
		}

		/// <summary>
		/// Stored with binary serialization and defaulting to null, so the getter returns null
		/// until a dictionary is set. "as" also yields null if the stored value has another type.
		/// </summary>
		[SettingsSerializeAs(SettingsSerializeAs.Binary)]
		[DefaultSettingValue(null)]
		[UserScopedSetting()]
		public Dictionary<LogType, List<DefaultGraphInfo>>	SingleLogDefaultGraphs
		{
			get
			{
				return (this["SingleLogDefaultGraphs"] as Dictionary<LogType, List<DefaultGraphInfo>>);
			}
			set
			{
				this["SingleLogDefaultGraphs"] = value;
			}
		}

		[SettingsSerializeAs(SettingsSerializeAs.Binary)]
		[DefaultSettingValue(null)]
		[UserScopedSetting()]
		public Dictionary<LogType, List<DefaultGraphInfo>>	OverlayDefaultGraphs
		{
			get
			{
				return (this["OverlayDefaultGraphs"] as Dictionary<LogType, List<DefaultGraphInfo>>);
			}
			set
			{
				this["OverlayDefaultGraphs"] = value;
			}
		}

		/// <summary>
		/// Defaults to true, so a fresh settings file triggers the upgrade in OnSettingsLoaded.
		/// </summary>
		[DefaultSettingValue("true")]
		[UserScopedSetting()]
		public bool	UpgradeSettings
		{
			get
			{
				return ((bool)(this["UpgradeSettings"]));
			}
			set
			{
				this["UpgradeSettings"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("false")]
		public bool	CrossSectionYAxesSynched
		{
			get
			{
				return ((bool)(this["CrossSectionYAxesSynched"]));
			}
			set
			{
				this["CrossSectionYAxesSynched"] = value;
			}
		}

		/// <summary>
		/// Maps a string key to a DateTime, serialized in binary form. It is null until first set.
		/// </summary>
		[UserScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Binary)]
		[DefaultSettingValue(null)]
		public Dictionary<string, DateTime>	PreviousLogs
		{
			get
			{
				return (this["PreviousLogs"] as Dictionary<string, DateTime>);
			}
			set
			{
				this["PreviousLogs"] = value;
			}
		}

		protected override void OnSettingsLoaded(object sender, SettingsLoadedEventArgs e)
		{
			// UpgradeSettings defaults to true, so a new settings file, for example after a
			// version change, pulls values from the previous one. Upgrade must come before the
			// flag is cleared and saved, or the upgraded values would not be written out.
			// Under Mono, Upgrade empties the loaded values and the next setter loads them again,
			// raising this event inside itself: the flag keeps that nested load from upgrading again.
			if (!upgrading && UpgradeSettings)
			{
				upgrading = true;
				Upgrade();
				UpgradeSettings = false;
				Save();
				upgrading = false;
			}

			// Handlers of SettingsLoaded run after any upgrade and save have finished.
			base.OnSettingsLoaded(sender, e);
		}

		/// <summary>
		/// Clears both stored dictionaries and resets the single-log view of the injected settings.
		/// Save is not called here, so the nulls persist only when something saves later.
		/// </summary>
		public void	ResetDefaultGraphs()
		{
			SingleLogDefaultGraphs = null;
			OverlayDefaultGraphs = null;
			singleLogSettings.Reset(GraphView.SingleLog);
		}

		public void	ExportDefaultGraphs()
		{
		}

		public void	ImportDefaultGraphs()
		{
		}

		/// <summary>
		/// Goes to the injected settings object, not to SingleLogDefaultGraphs.
		/// </summary>
		public void	SetSingleLogDefaultGraphs(LogType logType, List<DefaultGraphInfo> graphs)
		{
			singleLogSettings.SetDefaultGraphs(logType, graphs, GraphView.SingleLog);
		}

		public void	SetOverlayDefaultGraphs(LogType logType, List<DefaultGraphInfo> graphs)
		{
			setDefaultGraphs(logType, graphs, false);
		}

		/// <summary>
		/// A null graphs list removes the entry for logType, and any other list is copied so later
		/// changes by the caller don't reach the stored value. An emptied dictionary is stored as
		/// null. For example, with nothing stored and null graphs the method returns early without
		/// saving, and removing the only entry sets the property to null and saves.
		/// </summary>
		private void	setDefaultGraphs(LogType logType, List<DefaultGraphInfo> graphs, bool isSingleLog)
		{
			Dictionary<LogType, List<DefaultGraphInfo>>	allDefaultGraphs;

			allDefaultGraphs = (isSingleLog? SingleLogDefaultGraphs: OverlayDefaultGraphs);

			if (allDefaultGraphs == null)
			{
				if (graphs == null)
				{
					return;
				}

				allDefaultGraphs = new Dictionary<LogType, List<DefaultGraphInfo>>();

				allDefaultGraphs[logType] = new List<DefaultGraphInfo>(graphs);
			}
			else
			{
				if (graphs == null)
				{
					allDefaultGraphs.Remove(logType);
				}
				else
				{
					allDefaultGraphs[logType] = new List<DefaultGraphInfo>(graphs);
				}
			}

			if (isSingleLog)
			{
				// Assigning through the property stores a newly created dictionary and turns an
				// empty one into null.
				SingleLogDefaultGraphs = ((allDefaultGraphs.Count == 0)? null: allDefaultGraphs);
			}
			else
			{
				OverlayDefaultGraphs = ((allDefaultGraphs.Count == 0)? null: allDefaultGraphs);
			}

			Save();
		}

		public IList<DefaultGraphInfo>	GetSingleLogDefaultGraphs(LogType logType)
		{
			// Resolves IGeneralSettings from the container on every call and passes the preset
			// group of this log type to the injected settings.
			return singleLogSettings.GetDefaultGraphs(DependencyInjectionContainerFactory.GetDependencyInjectionContainer().Resolve<IGeneralSettings>().PresetsDefaultGroups[logType], GraphView.SingleLog);
		}

		public List<DefaultGraphInfo>	GetOverlayDefaultGraphs(LogType logType)
		{
			return getDefaultGraphs(logType, false);
		}

		private List<DefaultGraphInfo>	getDefaultGraphs(LogType logType, bool isSingleLog)
		{
			IGeneralSettings	hogs;
			List<DefaultGraphInfo>	dgis;
			List<DefaultGraphInfo>	result;

			Dictionary<LogType, List<DefaultGraphInfo>>	allDefaultGraphs;

			allDefaultGraphs = (isSingleLog? SingleLogDefaultGraphs: OverlayDefaultGraphs);

			hogs = DependencyInjectionContainerFactory.GetDependencyInjectionContainer().Resolve<IGeneralSettings>();
			IGeneralValidOverlayGroups	gvog = hogs.PresetsDefaultGroups[logType];
			IOverlayPresets	validPresets = gvog.Presets;
			// The group's cached presets are cleared on every call, even when no graphs are stored
			// and null is returned.
			gvog.Presets.ClearCachedPresets();

			// Returns null when no dictionary is stored or it has no entry for this log type.
			if (allDefaultGraphs == null ||
				   !allDefaultGraphs.TryGetValue(logType, out dgis))
			{
				return null;
			}

			// Each entry is kept if its primary or alternate series type is valid for the group's
			// presets. With a valid primary the original entry is kept. Otherwise a new entry is
			// built with the alternate key as its primary and no alternate, keeping proportion,
			// logarithmic flag and graph type. Example: primary invalid and alternate valid gives
			// (alternate, null, …), and both invalid drops the entry.
			result =
				(dgis.Select(dgi=>new
						 {
							 PriType = valueTypeRegistry.GetValueTypeByKey(dgi.PriSeriesTypeKey),
							 AltType = valueTypeRegistry.GetValueTypeByKey(dgi.AltSeriesTypeKey),
							 dgi.Proportion,
							 Orig = dgi,
							 Log = dgi.Logarithmic
						 }).Where(rec=>PresetValidation.IsValidSeriesType(rec.PriType,
														 validPresets)
							   || PresetValidation.IsValidSeriesType(rec.AltType,
														  validPresets))
					   .Select(rec=>
						   PresetValidation.IsValidSeriesType(rec.PriType,
													validPresets)?
							   rec.Orig :
							   new DefaultGraphInfo(rec.Orig.AltSeriesTypeKey,
													  null,
													  rec.Proportion,
													  rec.Log,
													  rec.Orig.GraphType))
						   .ToList());

			// If filtering dropped or rebuilt any entry, the stored dictionary is updated in place
			// and reassigned. Save is not called, so the change persists only on a later save.
			if (!dgis.SequenceEqual(result))
			{
				if (result.Count == 0)
				{
					allDefaultGraphs.Remove(logType);

					if (isSingleLog)
					{
						SingleLogDefaultGraphs = ((allDefaultGraphs.Count == 0)? null: allDefaultGraphs);
					}
					else
					{
						OverlayDefaultGraphs = ((allDefaultGraphs.Count == 0)? null: allDefaultGraphs);
					}
				}
				else
				{
					// Stores a copy, so the caller's returned list and the stored list are
					// separate objects.
					allDefaultGraphs[logType] = result.ToList();

					if (isSingleLog)
					{
						SingleLogDefaultGraphs = allDefaultGraphs;
					}
					else
					{
						OverlayDefaultGraphs = allDefaultGraphs;
					}
				}
			}

			// Callers get null instead of an empty list when no valid graphs remain.
			return ((result.Count == 0)? null: result);
		}
	}
}
