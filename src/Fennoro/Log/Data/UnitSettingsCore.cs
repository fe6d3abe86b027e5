/*
 * Stores the user's unit preferences as two user-scoped strings in ApplicationSettingsBase and
 * exposes them as typed values. DefaultUnitType parses and writes the system name, and CustomUnits
 * parses and writes the "kind=symbol" lines.
 */
namespace Fennoro.Log.Data {
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;

    /// <summary>
    /// The unit preferences kept in the user's settings: the default unit system (none until one
    /// is chosen) and the unit chosen per kind of unit, stored as "kind=symbol" lines.
    /// </summary>
    public class UnitSettingsCore : ApplicationSettingsBase, IUnitSettingsCore {
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DefaultUnitSystemName {
            get { return (string)this["DefaultUnitSystemName"]; }
            set { this["DefaultUnitSystemName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string CustomUnitLines {
            get { return (string)this["CustomUnitLines"]; }
            set { this["CustomUnitLines"] = value; }
        }

        public UnitSystem? DefaultUnitType {
            get {
                UnitSystem system;
                // An empty or unknown name fails to parse and gives null.
                return Enum.TryParse(DefaultUnitSystemName, out system) ? system : (UnitSystem?)null;
            }
            // Null is stored as "", which reads back as null.
            set { DefaultUnitSystemName = value.HasValue ? value.Value.ToString() : ""; }
        }

        public Dictionary<String, String> CustomUnits {
            get {
                // Lines split on '\n' with blank ones dropped, and each line splits only at its
                // first '=', so "speed=m/s" maps speed to m/s. Lines with no '=' are skipped; a
                // repeated kind makes ToDictionary throw. Each read builds a new dictionary, so
                // edits to it are saved only when it is assigned back.
                return (CustomUnitLines ?? "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(line => line.Split(new[] { '=' }, 2))
                    .Where(parts => parts.Length == 2)
                    .ToDictionary(parts => parts[0], parts => parts[1]);
            }
            set {
                // Writes one "kind=symbol" line per pair, joined with '\n'; null is stored as "".
                CustomUnitLines = value == null ? "" : string.Join("\n", value.Select(pair => pair.Key + "=" + pair.Value));
            }
        }
    }
}
