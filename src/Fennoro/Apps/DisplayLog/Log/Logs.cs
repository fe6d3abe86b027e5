/*
 * Declares enums for pre/post response-test timing, probe models and the three kinds of
 * static-water-level graph.
 */
namespace Fennoro.Apps.DisplayLog.Log {
    using Fennoro.Collection;
    using Fennoro.Components;
    using Fennoro.Components.Graphing;
    using Fennoro.Log.Data;
    using Fennoro.Log.Data.Cpt;
    using Fennoro.Log.Data.Optical;

    public enum
    ResponseTestTime {
        Pre,
        Post,
        // The report section of a compound's .INF file a response file reads (MipResponse).
        Continuous,
        Intermittent
    }

    /// <summary>
    /// This enum has no access modifier, so it is internal to its assembly. Its twelve members run
    /// from K6050 at 0 to Unknown at 11.
    /// </summary>
    enum
    ProbeModel {
        K6050,
        K8050,
        MH6530,
        MH6534,
        MH8530,
        KS8050,
        FFDHPT,
        K4520,
        OH6570,
        OH6720,
        SnorkleProbe,
        Unknown
    }

    public enum
    SwlGraphType {
        MeasuredPressure,
        TruePressure,
        StaticWaterLevel
    }
}
