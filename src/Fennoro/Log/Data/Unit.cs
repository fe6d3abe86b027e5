/*
 * Defines unit systems, the physical quantities that have units, and a settings contract for the
 * default system and custom units.
 */
namespace Fennoro.Log.Data {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    public enum
    UnitSystem {
        English,
        Metric,
        Neutral
    }

    public enum
    UnitType {
        Distance,
        Pressure,
        Conductivity,
        Voltage,
        Angle,
        Ratio,
        Time,

        /// <summary>
        /// Only Speed carries a DescriptionAttribute. Code that reads descriptions through
        /// reflection gets "Speed/Velocity" for this member.
        /// </summary>
        [Description("Speed/Velocity")]
        Speed,

        Temperature,
        Flow,
        Resistance,
        Amps,
        Percentage
    }

    /// <summary>
    /// DefaultUnitType is nullable, so it can hold no value in addition to the three systems.
    /// CustomUnits maps strings to strings.
    /// </summary>
    public interface
    IUnitSettingsCore {
        UnitSystem?
        DefaultUnitType { get; set; }

        Dictionary<String, String>
        CustomUnits { get; set; }

        void
        Save();
    }
}
