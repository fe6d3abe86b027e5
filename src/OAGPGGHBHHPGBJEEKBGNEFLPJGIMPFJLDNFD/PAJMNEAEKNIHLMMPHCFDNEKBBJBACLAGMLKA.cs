using System;
using Fennoro.Components.Graphing;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// A presenter that draws several logs in one graph (overlay, cross-section).
    /// </summary>
    public interface PAJMNEAEKNIHLMMPHCFDNEKBBJBACLAGMLKA
    {
        PAJMNEAEKNIHLMMPHCFDNEKBBJBACLAGMLKA Initialize(EVDENIA.DHJDOFBPPAFKPPHOFDHIANMJJHBNBMCJKEJD log);

        JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH AddLogsPresenter { get; }

        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO MultiLog { get; }

        event EventHandler MultiLogChanged;

        StackedLineGraph Graph { get; }

        void UpdateLogData();
    }
}
