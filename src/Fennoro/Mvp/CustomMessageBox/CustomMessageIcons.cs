namespace Fennoro.Mvp.CustomMessageBox
{
    /// <summary>
    /// The icon a message box shows (the system icons, or none).
    /// </summary>
    public enum CustomMessageIcons
    {
        None,
        Asterisk,
        Error,
        Exclamation,
        Hand,
        Information,
        Question,
        Warning
    }
}
