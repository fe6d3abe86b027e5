/*
 * Names the three kinds of image a display can show and the choices for how many images it
 * displays.
 */
namespace Fennoro.Components.Graphing.ImageDisplay {
    using System.Drawing.Imaging;
    using System.Drawing.Text;
    using Fennoro.Components.Graphing;
    using Fennoro.Log.Data;

    public enum
    DisplayImageType {
        Captured,
        Analyzed,
        Overlayed
    }

    public enum
    ImageDisplaySetting {
        ShowLargest,
        Minimum2,
        Minimum3
    }
}
