/*
 * Declares the enums and the settings contract for the log display application. IDLAppSettings
 * keeps window geometry for four windows, report header text, detector names, a list of previous
 * logs and default graph lists per log type. Save and ResetDefaultGraphs are the only operations
 * it declares; how values are stored is left to implementations. Presenter and PrintType give
 * names to presentation modes and report layouts.
 */
namespace Fennoro.Apps.DisplayLog {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Fennoro.Observable;
    using Fennoro.DataBinder;
    using Fennoro.Components.Graphing;
    using Fennoro.Log.Graph;

    using Data = Fennoro.Log.Data.LogType;

    /// <summary>
    /// Members are numbered in order, Screen 0, Print 1 and Custom 2, so default(DpiType) is
    /// Screen.
    /// </summary>
    public enum
    DpiType {
        Screen,
        Print,
        Custom
    }

    /// <summary>
    /// Each of the four window regions holds the same three values: a Size, a Point and a
    /// FormWindowState. A window can therefore be restored to its size, its position and whether it
    /// was minimized or maximized.
    /// </summary>
    public interface
    IDLAppSettings {
        #region Gui.MainWindow

        Size
        MainWindowSize { get; set; }

        Point
        MainWindowLocation { get; set; }

        FormWindowState
        MainWindowState { get; set; }

        #endregion

        #region Gui.MipResponseWindow

        Size
        MipResponseWindowSize { get; set; }

        Point
        MipResponseWindowLocation { get; set; }

        FormWindowState
        MipResponseWindowState { get; set; }

        #endregion

        #region Gui.HptSwlComparisonWindow

        Size
        HptSwlWindowSize { get; set; }

        Point
        HptSwlWindowLocation { get; set; }

        FormWindowState
        HptSwlWindowState { get; set; }

        #endregion

        #region DisplayForms.PrintPreview

        Point
        PrintPreviewLocation { get; set; }

        Size
        PrintPreviewSize { get; set; }

        FormWindowState
        PrintPreviewWindowState { get; set; }

        #endregion

        #region Log Display Settings

        String
        WorkingDirectory { get; set; }

        String
        MipDetector1 { get; set; }

        String
        MipDetector2 { get; set; }

        String
        MipDetector3 { get; set; }

        String
        MipDetector4 { get; set; }

        String
        DocCompany { get; set; }

        String
        DocProjectID { get; set; }

        String
        DocClient { get; set; }

        String
        DocOperator { get; set; }

        String
        DocLogoFilename { get; set; }

        bool
        CrossSectionYAxesSynched { get; set; }

        /// <summary>
        /// A string key maps to a DateTime value. The interface does not say what either one holds.
        /// </summary>
        Dictionary<String, DateTime>
        PreviousLogs { get; set; }

        /// <summary>
        /// Default graphs are reachable in two ways: per log type through the Set and Get methods,
        /// or as whole dictionaries through the two properties. The interface does not link the
        /// two.
        /// </summary>
        void
        SetSingleLogDefaultGraphs(Fennoro.Log.Data.LogType logType, List<DefaultGraphInfo> graphs);

        void
        SetOverlayDefaultGraphs(Fennoro.Log.Data.LogType logType, List<DefaultGraphInfo> graphs);

        /// <summary>
        /// This returns IList, while the overlay getter returns a concrete List. Callers of the
        /// single-log getter are therefore limited to the IList members.
        /// </summary>
        IList<DefaultGraphInfo>
        GetSingleLogDefaultGraphs(Fennoro.Log.Data.LogType logType);

        List<DefaultGraphInfo>
        GetOverlayDefaultGraphs(Fennoro.Log.Data.LogType logType);

        Dictionary<Fennoro.Log.Data.LogType, List<DefaultGraphInfo>>
        SingleLogDefaultGraphs { get; set; }

        Dictionary<Fennoro.Log.Data.LogType, List<DefaultGraphInfo>>
        OverlayDefaultGraphs { get; set; }

        void
        Save();

        void
        ResetDefaultGraphs();
        #endregion
    }

    /// <summary>
    /// Single is 0, Cross is 1 and Overlay is 2, so a presenter field that is never set reads as
    /// Single.
    /// </summary>
    public enum
    Presenter {
        Single,
        Cross,
        Overlay
    }

    /// <summary>
    /// Invalid is explicitly -1 and lies outside the 0 to 8 range of the other members. A
    /// zero-initialized PrintType therefore reads as SingleLog, not Invalid.
    /// </summary>
    public enum
    PrintType {
        SingleLog,
        MultiLog,
        MipResponsePrePost,
        MipResponseMultiLog,
        HptDissipationSingleCase,
        HptDissipationMultiCase,
        HptDissipationSwl,
        CrossSection,
        ShearWavePlot,
        Invalid = -1
    }
}
