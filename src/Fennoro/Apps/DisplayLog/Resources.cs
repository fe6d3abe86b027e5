/*
 * Holds the display texts of the options dialog and, in the nested Strings class, those of the MIP
 * response window. Every getter returns a literal that equals its own property name, so a label,
 * tooltip or message shows that identifier. There is no lookup, no culture and no state. Each call
 * returns the same interned literal, so repeated reads cost nothing and compare equal by
 * reference.
 */
namespace Fennoro.Apps.DisplayLog
{
    /// <summary>
    /// The texts of the options dialog. The first commit ships no resource file for them, so each
    /// text is its resource name (a placeholder, like the hidden strings' placeholders).
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// The entries are sorted by name, not by the layout of the form. Texts that belong to one
        /// control are therefore spread apart; for example, the OK caption sits far below Cancel.
        /// </summary>
        public static string OptionsForm_CancelButton { get { return "OptionsForm_CancelButton"; } }
        /// <summary>
        /// The three choices offered for DPI, listed alphabetically as Custom, Print and Screen.
        /// </summary>
        public static string OptionsForm_DpiComboBox_Custom { get { return "OptionsForm_DpiComboBox_Custom"; } }
        public static string OptionsForm_DpiComboBox_Print { get { return "OptionsForm_DpiComboBox_Print"; } }
        public static string OptionsForm_DpiComboBox_Screen { get { return "OptionsForm_DpiComboBox_Screen"; } }
        /// <summary>
        /// Label, default box text and unit label of the custom DPI field. OptionsForm_DpiLabel,
        /// which follows them, belongs to the DPI choice itself.
        /// </summary>
        public static string OptionsForm_DpiCustomLabel { get { return "OptionsForm_DpiCustomLabel"; } }
        public static string OptionsForm_DpiCustomText { get { return "OptionsForm_DpiCustomText"; } }
        public static string OptionsForm_DpiCustomUnitLabel { get { return "OptionsForm_DpiCustomUnitLabel"; } }
        public static string OptionsForm_DpiLabel { get { return "OptionsForm_DpiLabel"; } }
        /// <summary>
        /// These three are named as exception texts. Each reads as its identifier, so the exception
        /// message names the case rather than describing it.
        /// </summary>
        public static string OptionsForm_Exception_InvalidSpreadIndex { get { return "OptionsForm_Exception_InvalidSpreadIndex"; } }
        public static string OptionsForm_Exception_InvalidSpreadLength { get { return "OptionsForm_Exception_InvalidSpreadLength"; } }
        public static string OptionsForm_Exception_NoTrackNames { get { return "OptionsForm_Exception_NoTrackNames"; } }
        /// <summary>
        /// The two unit choices for the graphics size, Inch and Pixel.
        /// </summary>
        public static string OptionsForm_GraphicsSizeComboBox_Inch { get { return "OptionsForm_GraphicsSizeComboBox_Inch"; } }
        public static string OptionsForm_GraphicsSizeComboBox_Pixel { get { return "OptionsForm_GraphicsSizeComboBox_Pixel"; } }
        /// <summary>
        /// Messages for a bad custom DPI and for screen sizes. There are separate Invalid, TooSmall
        /// and TooSmallScaled entries for width and for height, so code picks one text per case.
        /// </summary>
        public static string OptionsForm_Message_InvalidCustomDpi { get { return "OptionsForm_Message_InvalidCustomDpi"; } }
        public static string OptionsForm_Message_InvalidScreenHeight { get { return "OptionsForm_Message_InvalidScreenHeight"; } }
        public static string OptionsForm_Message_InvalidScreenWidth { get { return "OptionsForm_Message_InvalidScreenWidth"; } }
        public static string OptionsForm_Message_TooSmallScaledScreenHeight { get { return "OptionsForm_Message_TooSmallScaledScreenHeight"; } }
        public static string OptionsForm_Message_TooSmallScaledScreenWidth { get { return "OptionsForm_Message_TooSmallScaledScreenWidth"; } }
        public static string OptionsForm_Message_TooSmallScreenHeight { get { return "OptionsForm_Message_TooSmallScreenHeight"; } }
        public static string OptionsForm_Message_TooSmallScreenWidth { get { return "OptionsForm_Message_TooSmallScreenWidth"; } }
        /// <summary>
        /// This error text carries neither the Message_ nor the Exception_ prefix and must be
        /// referenced by this exact name.
        /// </summary>
        public static string OptionsForm_MissingTrackHeadDelimiter { get { return "OptionsForm_MissingTrackHeadDelimiter"; } }
        /// <summary>
        /// The remaining captions: OK button, window title and the label between two values.
        /// </summary>
        public static string OptionsForm_OkButton { get { return "OptionsForm_OkButton"; } }
        public static string OptionsForm_SpreadLabel { get { return "OptionsForm_SpreadLabel"; } }
        public static string OptionsForm_Title { get { return "OptionsForm_Title"; } }
        public static string OptionsForm_ToLabel { get { return "OptionsForm_ToLabel"; } }
        /// <summary>
        /// Tooltips, again sorted by name. Many come in pairs, such as ScreenHeight and
        /// ScreenHeightTextBox, which give a label and its input box separate texts.
        /// </summary>
        public static string OptionsForm_ToolTip_Cancel { get { return "OptionsForm_ToolTip_Cancel"; } }
        public static string OptionsForm_ToolTip_Dpi { get { return "OptionsForm_ToolTip_Dpi"; } }
        public static string OptionsForm_ToolTip_DpiComboBox { get { return "OptionsForm_ToolTip_DpiComboBox"; } }
        public static string OptionsForm_ToolTip_DpiCustom { get { return "OptionsForm_ToolTip_DpiCustom"; } }
        public static string OptionsForm_ToolTip_DpiCustomTextBox { get { return "OptionsForm_ToolTip_DpiCustomTextBox"; } }
        public static string OptionsForm_ToolTip_DpiCustomUnit { get { return "OptionsForm_ToolTip_DpiCustomUnit"; } }
        public static string OptionsForm_ToolTip_DpiType { get { return "OptionsForm_ToolTip_DpiType"; } }
        public static string OptionsForm_ToolTip_Ok { get { return "OptionsForm_ToolTip_Ok"; } }
        public static string OptionsForm_ToolTip_ScreenHeight { get { return "OptionsForm_ToolTip_ScreenHeight"; } }
        public static string OptionsForm_ToolTip_ScreenHeightTextBox { get { return "OptionsForm_ToolTip_ScreenHeightTextBox"; } }
        public static string OptionsForm_ToolTip_ScreenWidth { get { return "OptionsForm_ToolTip_ScreenWidth"; } }
        public static string OptionsForm_ToolTip_ScreenWidthTextBox { get { return "OptionsForm_ToolTip_ScreenWidthTextBox"; } }
        public static string OptionsForm_ToolTip_Spread { get { return "OptionsForm_ToolTip_Spread"; } }
        public static string OptionsForm_ToolTip_SpreadEnd { get { return "OptionsForm_ToolTip_SpreadEnd"; } }
        public static string OptionsForm_ToolTip_SpreadStart { get { return "OptionsForm_ToolTip_SpreadStart"; } }
        public static string OptionsForm_ToolTip_To { get { return "OptionsForm_ToolTip_To"; } }
        public static string OptionsForm_ToolTip_Unit { get { return "OptionsForm_ToolTip_Unit"; } }
        public static string OptionsForm_ToolTip_UnitSize { get { return "OptionsForm_ToolTip_UnitSize"; } }
        public static string OptionsForm_ToolTip_UnitSizeSeparator { get { return "OptionsForm_ToolTip_UnitSizeSeparator"; } }
        public static string OptionsForm_ToolTip_UnitType { get { return "OptionsForm_ToolTip_UnitType"; } }
        /// <summary>
        /// Tracknames is spelled with a lower-case n, unlike Exception_NoTrackNames, and must be
        /// used as spelled.
        /// </summary>
        public static string OptionsForm_Tracknames { get { return "OptionsForm_Tracknames"; } }
        public static string OptionsForm_UnitSizeLabel { get { return "OptionsForm_UnitSizeLabel"; } }
        public static string OptionsForm_UnitSizeSeparatorLabel { get { return "OptionsForm_UnitSizeSeparatorLabel"; } }
        /// <summary>
        /// The texts of the MIP response window and its response-test panels; like the options
        /// dialog's, each is its resource name (a placeholder).
        /// </summary>
        public static class Strings
        {
            /// <summary>
            /// These are reached as Resources.Strings followed by the name, one level deeper than
            /// the options-dialog texts.
            /// </summary>
            public static string MipResponseFormWindowTitle { get { return "MipResponseFormWindowTitle"; } }
            public static string ProductName { get { return "ProductName"; } }
            public static string ResponseTestLogCommandText { get { return "ResponseTestLogCommandText"; } }
            /// <summary>
            /// The entries ending in Format hold only their names, like all the others.
            /// </summary>
            public static string ResponseTestLogNameTextFormat { get { return "ResponseTestLogNameTextFormat"; } }
            public static string ResponseTestLogCommandFormat { get { return "ResponseTestLogCommandFormat"; } }
            /// <summary>
            /// These two start with a lower-case letter and must be referenced exactly as spelled.
            /// </summary>
            public static string responseTestControllerLoadResponseTest { get { return "responseTestControllerLoadResponseTest"; } }
            public static string responseTestControllerAutoSaveTest { get { return "responseTestControllerAutoSaveTest"; } }
            public static string PreLog { get { return "PreLog"; } }
            public static string PostLog { get { return "PostLog"; } }
            public static string NoPeakText { get { return "NoPeakText"; } }
            public static string PeakTextFormat { get { return "PeakTextFormat"; } }
            public static string BaseLineCorrectedText { get { return "BaseLineCorrectedText"; } }
        }
    }
}
