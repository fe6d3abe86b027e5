/*
 * Graph attachment variant bound to an XY graph, with a notify flag on attach.
 */
using System;
using MELTALIO;
using Fennoro.Components.Graphing;

namespace MELTALIO
{
    public interface IXYGraphAttachment : IGraphAttachment, IDisposable, System.Runtime.Serialization.ISerializable
    {
        void AttachToGraph(MELTALIO.IXYGraph graph, bool notify);
    }
}
