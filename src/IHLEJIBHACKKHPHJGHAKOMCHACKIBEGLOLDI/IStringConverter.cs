/*
 * Declares a two-way string conversion in which Convert and ConvertBack form a pair.
 */
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface IStringConverter
    {
        string Convert(string p0);
        string ConvertBack(string p0);
    }
}
