namespace Fennoro.Mvp.Command
{
    /// <summary>
    /// Names the program's commands. The bits under MenuMask name the top-level menu a command
    /// sits in; menus and their items are ordered by value.
    /// </summary>
    public enum CommandName
    {
        None = 0,
        MenuMask = 0xFF00,

        FileMenu = 0x0100,
        FileNew,
        FileOpen,
        FileImportCpt,
        FileSave,
        FileProperties,
        FileExportGraph,
        FileExportLogData,
        FilePageSetup,
        FilePrintPreview,
        FilePrint,
        FileBatchPrint,
        FileExit,

        ViewMenu = 0x0200,
        ViewSelect,
        ViewUnits,

        GraphMenu = 0x0300,
        GraphMode,
        GraphAutoscale,
        GraphOrientation,
        GraphResetSize,
        GraphDefaultLayouts,
        GraphProperties,

        ToolsMenu = 0x0400,
        ToolsMipDetectors,
        ToolsMipResponse,
        ToolsCptParam,
        ToolsMergeLogs,
        ToolsLogZip,
        ToolsCustomData,
        ToolsRenameCommand,
        ToolsSwl,

        HelpMenu = 0x0500,
        HelpReferences,
        HelpUserGuide,
        HelpAbout,
    }
}
