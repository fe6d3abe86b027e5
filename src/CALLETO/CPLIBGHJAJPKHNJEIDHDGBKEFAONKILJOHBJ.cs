using System;
using DRARENEX;
using MELTALIO;

namespace CALLETO
{
    /// <summary>
    /// The axis-range policy while data are acquired: follow the newest value or expand from zero,
    /// and fit value axes to their data. UpdateNeeded asks for a rescale after a setting changed.
    /// </summary>
    public interface CPLIBGHJAJPKHNJEIDHDGBKEFAONKILJOHBJ
    {
        bool NewDataFollow { get; set; }
        int NewDataFollowRange { get; set; }
        int NewDataExpandIncrement { get; set; }
        int NewDataExpandMinRange { get; set; }
        event EventHandler UpdateNeeded;
        bool CHGNMMNENDFDMFILPDHJNGJFJJILPGCEJCHI(IGraphAxis axis, PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA range, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD channel);
        bool JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(IGraphAxis axis, float value);
        void JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(IGraphAxis axis, PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA range);
    }
}
