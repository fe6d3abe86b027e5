/*
 * Holds one adjustable line width for drawing.
 */
namespace LogStitcher.Graphing
{
    public interface ILineWidthSettings
    {
        float LineWidth { get; set; }

    }
}
