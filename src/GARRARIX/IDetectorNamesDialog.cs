/*
 * Dialog with four editable detector names, opened through Show, which returns a bool result.
 */
using Fennoro.Apps.DisplayLog.Log;

namespace GARRARIX
{
    public interface IDetectorNamesDialog
    {
        bool Show();

        string Detector1Name { get; set; }

        string Detector2Name { get; set; }

        string Detector3Name { get; set; }

        string Detector4Name { get; set; }
    }
}
