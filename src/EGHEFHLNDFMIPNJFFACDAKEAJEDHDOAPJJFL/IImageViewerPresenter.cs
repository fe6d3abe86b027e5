/*
 * Extends IImageView with a display setting and three settable display types, one for single view
 * and two for double view. It can also clear a measurement and save changes.
 */
using Fennoro.Log.Graph;
using Fennoro.Components.Graphing;
using ImageDisplay = Fennoro.Components.Graphing.ImageDisplay;

namespace EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL
{
    public interface IImageViewerPresenter :
        IImageView
    {
        ImageDisplay.ImageDisplaySetting DisplaySetting
        {
            get; set;
        }

        ImageDisplay.DisplayImageType SingleImageType { get; set; }

        ImageDisplay.DisplayImageType DoubleImageType1 { get; set; }

        ImageDisplay.DisplayImageType DoubleImageType2 { get; set; }

        void ClearMeasurement();

        void SaveChanges();
    }
}
