/*
 * Declares a typed list of logs that reports each kind of change through its own event: swaps,
 * clearing, single inserts and removals, value type and title changes, log type changes and count
 * changes. Beyond list access it summarises its members: the highest log versions and the logs
 * that carry them, primary and secondary log types, and the allowed value types. LogIsCompatible
 * and ValueTypeIsAllowed let callers check a log or a value type before adding or selecting it.
 */
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
using DRARENEX;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<T> :
        ICollection<T>,
        IList<T>,
        IEnumerable,
        IEnumerable<T>
     where T : class
    {
        void Swap(int p0, int p1);
        event EventHandler<ListItemsSwappedEventArgs<T>> ItemsSwapped;
        event EventHandler Clearing;
        event EventHandler Cleared;
        event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> ItemRemoved;
        event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> ItemInserted;
        event NotifyCollectionChangedEventHandler ItemsChanged;
        event EventHandler<FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN> ValueTypeChanged;
        event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> SecondaryLogChanged;
        event EventHandler CountChanged;
        /// <summary>
        /// HighestLogVersion and HighestSecLogVersion pair with HighestVerLog and HighestVerSecLog;
        /// the secondary log is typed as KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG rather than T.
        /// </summary>
        GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI HighestLogVersion
        {
            get;
        }
        GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI HighestSecLogVersion
        {
            get;
        }
        IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> AllowedValueTypes
        {
            get;
        }
        event EventHandler AllowedValueTypesChanged;
        T HighestVerLog
        {
            get;
        }
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG HighestVerSecLog
        {
            get;
        }
        /// <summary>
        /// The primary and secondary log types are each exposed twice, as
        /// IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP and as LogType, and only the LogType forms carry
        /// change events.
        /// </summary>
        IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP LogTypeGeneral
        {
            get;
        }
        IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP SecLogTypeGeneral
        {
            get;
        }
        LogType LogType
        {
            get;
        }
        event EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> LogTypeChanged;
        LogType SecLogType
        {
            get;
        }
        event EventHandler<CBNODKDNGOCIAJLFLFKFAEDAJIPBOOGEMLFH> SecLogTypeChanged;
        string GetValueTypeTitle(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD p0);
        event EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> ValueTypeTitleChanged;
        bool LogIsCompatible(T log);
        bool ValueTypeIsAllowed(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD p0);
    }
}
