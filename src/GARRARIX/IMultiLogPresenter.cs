/*
 * Disposable presenter whose EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD multi-log graph can be replaced,
 * raising MultiLogGraphChanged. It also exposes a read-only JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA
 * graph and takes on three more interfaces.
 */
using System;
using Fennoro.Apps.DisplayLog.Log;
using Fennoro.Components.Graphing;

namespace GARRARIX
{
    using IXDAREN;
    using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;

    public interface IMultiLogPresenter : FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK, GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO, IDisposable, PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM
    {
        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD MultiLogGraph { get; set; }
        event EventHandler MultiLogGraphChanged;

        MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA Graph { get; }
    }
}
