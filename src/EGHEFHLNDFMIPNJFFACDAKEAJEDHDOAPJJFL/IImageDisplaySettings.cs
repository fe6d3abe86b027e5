/*
 * Holds three image display types: one for single-image display, and a top and bottom pair for
 * dual display.
 */
using Fennoro.Components.Graphing;

namespace EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL
{
    public interface IImageDisplaySettings
    {
        /// <summary>
        /// Sets all three types in one call, while each getter reads back just one of them.
        /// </summary>
        void SetImageDisplayProperties(
            Fennoro.Components.Graphing.ImageDisplay.DisplayImageType singleImage,
            Fennoro.Components.Graphing.ImageDisplay.DisplayImageType topImage,
            Fennoro.Components.Graphing.ImageDisplay.DisplayImageType botImage);

        Fennoro.Components.Graphing.ImageDisplay.DisplayImageType GetSingleDisplayType();

        Fennoro.Components.Graphing.ImageDisplay.DisplayImageType GetDualDisplayTypeTop();

        Fennoro.Components.Graphing.ImageDisplay.DisplayImageType GetDualDisplayTypeBot();
    }
}
