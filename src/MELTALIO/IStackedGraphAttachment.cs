/*
 * Graph attachment variant that binds to a stacked line graph; initialization state and detaching
 * come from IGraphAttachment.
 */
using System;
using MELTALIO;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using System.Runtime.Serialization;

namespace MELTALIO
{
    public interface IStackedGraphAttachment : IGraphAttachment, IDisposable, System.Runtime.Serialization.ISerializable
    {
        void AttachToGraph(Fennoro.Components.Graphing.IStackedLineGraph graph, bool notify);
    }
}
