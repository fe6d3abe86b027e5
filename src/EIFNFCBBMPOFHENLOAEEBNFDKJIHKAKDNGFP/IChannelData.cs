/*
 * Gives per-channel float samples and their minimum and maximum, each looked up by channel index.
 */
namespace EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP
{
    public interface IChannelData
    {
        float[] GetChannelData(int channel);
        float GetMin(int channel);
        float GetMax(int channel);
    }
}
