using System;
using Fennoro.Components.Graphing;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The single-log presenter: the log graph on show, its stacked graph and the elevation
    /// switch.
    /// </summary>
    public interface OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK : GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO
    {
        OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK Initialize(EVDENIA.NJKIDMECGBPKEMLMADNMGJKPIICOAHECECDL addToOverlay, EVDENIA.NJKIDMECGBPKEMLMADNMGJKPIICOAHECECDL addToCrossSection);

        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH LogGraph { get; set; }

        event EventHandler LogGraphChanged;

        event EventHandler ElevationModeChanged;

        event EventHandler ElevationButtonClicked;

        void UpdateLogData();

        new StackedLineGraph Graph { get; }
    }
}
