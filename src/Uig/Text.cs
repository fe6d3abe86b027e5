/*
 * Fixed English captions and messages kept as constants; those holding {0} and {1} are composite
 * format strings meant for string.Format.
 */
namespace Uig
{
    /// <summary>
    /// Captions and messages of the graph export dialog.
    /// </summary>
    public static class Text
    {
        public const string TxtStart = "From";
        public const string TxtEnd = "To";
        public const string TxtSize = "Size";
        public const string TxtUnitSizeDim = "Width x Height";
        public const string TxtPlus = "+";
        public const string TxtMinus = "-";
        public const string TxtOk = "OK";
        public const string TxtCancel = "Cancel";
        public const string TxtExportDialog = "Export Graph";
        public const string TxtZoom = "Zoom";
        public const string TwoPoints = ":";
        /// <summary>
        /// For example, string.Format(TxtGraphWithIndex, 2, "Depth") gives "2: Depth".
        /// </summary>
        public const string TxtGraphWithIndex = "{0}: {1}";
        public const string TxtWarningCaption = "Warning";
        /// <summary>
        /// string.Format(WarnCutoffBigger, 5, "cm") gives "The width must be at least 5 cm.";
        /// WarnCutoffTaller fills in the same way for the height.
        /// </summary>
        public const string WarnCutoffBigger = "The width must be at least {0} {1}.";
        public const string WarnCutoffTaller = "The height must be at least {0} {1}.";
    }
}
