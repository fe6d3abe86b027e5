using MELTALIO;
using GARRARIX;
using Fennoro.Apps.DisplayLog.Log;
using System;
using System.Collections.Generic;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    // abstract a collection of DL7800 graphs.  We need these for 'Manver' and 'Resid' graph types which
    // will NOT be available otherwise in interface.
    public interface NFMMKEEABNMBDGEKINJNJLJFIDNEIPIKNCIP : IDisposable
    {
        IList<DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC> Logs
        {
            get;
        }
        /* use all same graphs instead of one graph manager.
		 * *  Person shall assume that two separate mlog viewers
		 * *  are identical in all respects. */
        IXYGraph Graph
        {
            get;
        }
        /* this is the single most important property. all
         * graph lines are set up differently per graph type */
        SwlGraphType GraphType
        {
            get;
            set;
        }
        /* gets the current graph type's guaranteed 'datapointscount' value,
         * * which can be used to identify/verify an injected log as one of
         * * the current's principal logs. */
        NGNCCFCNCDKGOGHJGPFMJIPICJJNLHFAACEC GraphTypeInfo
        {
            get;
        }
        /* the count of datapoints for the current graph type.  used for identifying an
         * * injected log as principal OR secondary log. */
        int DataPointsCount
        {
            get;
        }
        /* raised any time GraphType AND the DataPointsCount
         * value is changed. */
        event EventHandler DataPointsCountChanged;
        /// <summary>
        /// Compares the log's point count with DataPointsCount to decide whether it is a principal
        /// or a secondary log.
        /// </summary>
        void AddLog(DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC p0);
        void AttachToGraph(IXYGraph p0);
        void DetachFromGraph();
        /// <summary>
        /// Returns the form that shows this collection.
        /// </summary>
        OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN GetForm();
    }
}
