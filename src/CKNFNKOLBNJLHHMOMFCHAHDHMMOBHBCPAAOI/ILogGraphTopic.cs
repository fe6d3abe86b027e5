/*
 * Disposable captioned topic that holds a stacked log graph which callers can both read and
 * replace.
 */
using System;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    using Fennoro.Log.Graph;

    public interface ILogGraphTopic : ICaptioned, ITopic, IDisposable
    {
        ILogStackedGraph LogGraph
        {
            get;
            set;
        }
    }
}
