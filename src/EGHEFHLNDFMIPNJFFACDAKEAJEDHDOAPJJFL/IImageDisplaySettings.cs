using Fennoro.Components.Graphing;

namespace EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL
{
    /// <summary>
    /// Stores which image types are shown in single and in dual display.
    /// </summary>
    public interface IImageDisplaySettings
    {
        /// <summary>
        /// Sets all three types at once: the single image and the top and bottom of the dual
        /// display.
        /// </summary>
        void SetImageDisplayProperties(
            ImageDisplay.DisplayImageType singleImage,
            ImageDisplay.DisplayImageType topImage,
            ImageDisplay.DisplayImageType botImage);

        ImageDisplay.DisplayImageType GetSingleDisplayType();

        ImageDisplay.DisplayImageType GetDualDisplayTypeTop();

        ImageDisplay.DisplayImageType GetDualDisplayTypeBot();
    }
}
