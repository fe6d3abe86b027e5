/*
 * One seismic record at a depth and strike direction, with timing, gain and sample-rate settings,
 * a channel count and data shifts. Samples, names and bounds are each looked up by channel index.
 */
namespace EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP
{
    using System.Collections.Generic;
    using Fennoro.Log.Data.Seismic;

    public interface ISeismicRecord
    {
        int PretriggerTime { get; }

        int LogTime { get; }

        int Gain { get; }

        int SampleRate { get; }

        float Depth { get; }

        StrikeDirection Direction { get; }

        int Channels { get; }

        float[] DataShift { get; }

        IEnumerable<float> GetChannelData(int channel);

        IEnumerable<string> ChannelNames { get; }

        string GetChannelName(int channel);

        float GetMin(int channel);
        float GetMax(int channel);
    }
}
