namespace KOCFGJLHGCFBKAFOGMCONCCOKOCKPJLODAGO
{
    /// <summary>
    /// The display texts the overlay presenter reads as resources: its name in the View menu and
    /// the single-log presenter's name, and the caption of the overlay's "elevate to analysis" submenu.
    /// </summary>
    public static class DisplayLogResources
    {
        public static string Overlay
        {
            get { return "Overlay"; }
        }

        public static string SingleLog
        {
            get { return "Single Log"; }
        }

        public static string ElevateToAnalysis
        {
            get { return "Elevate to Analysis"; }
        }
    }
}
