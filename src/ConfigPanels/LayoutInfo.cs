namespace ConfigPanels
{
    /// <summary>
    /// The layout a panel or tab was built with: the margin around its controls and the spacing
    /// between rows, kept in its Tag to lay it out again.
    /// </summary>
    public class LayoutInfo
    {
        public LayoutInfo(int margin, int spacing)
        {
            Margin = margin;
            Spacing = spacing;
        }

        public int Margin { get; private set; }

        public int Spacing { get; private set; }
    }
}
