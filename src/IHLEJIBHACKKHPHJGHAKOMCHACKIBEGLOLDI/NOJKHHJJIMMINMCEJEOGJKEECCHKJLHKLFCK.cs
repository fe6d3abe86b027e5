using System;
using System.Collections.Generic;
using DRARENEX;
using Fennoro.Log.Data;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The dissipation log of an HPT-type log: the SWL cases (tests grouped by depth) and their depths.
    /// </summary>
    public interface NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK
    {
        IList<IList<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI>> Cases { get; }
        IList<float> Depths { get; }
        FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH ParentLog { get; }
        string Name { get; }
        int SwlPointsCount { get; }
        event EventHandler SwlPointsCountChanged;
        event EventHandler SwlPointsChanged;
        LogType LogType { get; }
        IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP LogTypeGeneral { get; }
        GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI LogTypeSpecific { get; }
    }
}
