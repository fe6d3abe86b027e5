namespace SettingsDialog
{
    /// <summary>
    /// The layout a settings page was built with: the margin around its controls and the spacing
    /// between rows. Pages keep it in their container's Tag to lay out again later.
    /// </summary>
    public class SizeInfo
    {
        public SizeInfo(int margin, int spacing)
        {
            Margin = margin;
            Spacing = spacing;
        }

        public int Margin { get; private set; }

        public int Spacing { get; private set; }
    }
}
