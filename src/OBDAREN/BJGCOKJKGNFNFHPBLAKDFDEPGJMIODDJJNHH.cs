using Fennoro.Mvp.CustomMessageBox;

namespace OBDAREN
{
    /// <summary>
    /// The message-box service: shows a message with the given buttons and returns the index of
    /// the button pressed.
    /// </summary>
    public interface BJGCOKJKGNFNFHPBLAKDFDEPGJMIODDJJNHH
    {
        int Show(string mainText, string detailText, string title, CustomMessageIcons icon, int defaultInd, int escInd, params string[] buttonCaptions);
    }
}
