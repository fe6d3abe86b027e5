namespace EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP
{
    using System.Collections.Generic;
    using Fennoro.Log.Data.Seismic;

    /// <summary>
    /// The seismic test at one depth: the records struck to the left and to the right, the one
    /// chosen for each strike direction, and the channel range over both.
    /// </summary>
    public interface LNDKEODGABCBCBCPBLGLOMHLNOANMLJCKBEJ
    {
        float Depth { get; }

        IEnumerable<ISeismicRecord> Lefts { get; }

        IEnumerable<ISeismicRecord> Rights { get; }

        /// <summary>
        /// The record used for the strike direction; null when the test has none.
        /// </summary>
        ISeismicRecord LeftStrike { get; }

        ISeismicRecord RightStrike { get; }

        ISeismicRecord this[StrikeDirection direction] { get; }

        float GetMin(int channel);

        float GetMax(int channel);

        /// <summary>
        /// Flips the polarity of the test's traces.
        /// </summary>
        void Invert();
    }
}
