namespace ConfigPanels
{
    /// <summary>
    /// Which groups and fields a line's properties panel offers. A line offers all of them, and
    /// its points are markers it can show or hide, unless its owner says otherwise.
    /// </summary>
    public class LineOptions
    {
        public LineOptions()
        {
            HasLineGroup = HasFillGroup = HasPointsGroup = HasBarsGroup = true;
            ShowName = ShowVisible = ShowAltX = ShowAltY = true;
            ShowLineVisible = ShowLineColor = ShowLineStyle = ShowLineWidth = true;
            ShowFillVisible = ShowFillBase = ShowFillColor = ShowFillTransparency = true;
            ShowBarsVisible = ShowBarsBase = ShowBarsColor = ShowBarsTransparency = true;
            ShowPointsVisible = ShowPointsShape = ShowPointsFillColor = ShowPointsOutlineColor = ShowPointsSize = true;
        }

        public bool HasLineGroup { get; set; }
        public bool HasFillGroup { get; set; }
        public bool HasPointsGroup { get; set; }
        public bool HasBarsGroup { get; set; }

        /// <summary>The line is drawn as a shape only, so its points are always shown.</summary>
        public bool HasShape { get; set; }

        public bool ShowName { get; set; }
        public bool ShowVisible { get; set; }
        public bool ShowAltX { get; set; }
        public bool ShowAltY { get; set; }
        public bool ShowLineVisible { get; set; }
        public bool ShowLineColor { get; set; }
        public bool ShowLineStyle { get; set; }
        public bool ShowLineWidth { get; set; }
        public bool ShowFillVisible { get; set; }
        public bool ShowFillBase { get; set; }
        public bool ShowFillColor { get; set; }
        public bool ShowFillTransparency { get; set; }
        public bool ShowBarsVisible { get; set; }
        public bool ShowBarsBase { get; set; }
        public bool ShowBarsColor { get; set; }
        public bool ShowBarsTransparency { get; set; }
        public bool ShowPointsVisible { get; set; }
        public bool ShowPointsShape { get; set; }
        public bool ShowPointsFillColor { get; set; }
        public bool ShowPointsOutlineColor { get; set; }
        public bool ShowPointsSize { get; set; }
    }
}
