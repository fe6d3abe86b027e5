using System;
using System.Collections.Generic;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The view of a presenter that draws several logs in one stacked graph: it gets the context
    /// menu source, the add-logs panel and the multi-log presenter once.
    /// </summary>
    public interface JCLGCJGNBGMHECPMHCCIMFBCCLFHMOFEDBKM : DisplayLog.UI.Views.IStackedGraphView
    {
        void Initialize(Func<MELTALIO.IGraphContext, IEnumerable<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> graphContextMenuHandler, AHGPDFFBBLIBHDLPNNBHEEMPDOKCCAOBNCBG addLogsView, PFMKAAGJBIHLMBFOJCLMGBAELGKAFDHGAHBL multiLogPresenter);

        event EventHandler ElevationButtonClicked;
    }
}
