/*
 * Disposable, serializable object bound to a graph that reports whether it is initialized and can
 * detach itself.
 */
using System;
using System.Runtime.Serialization;

namespace MELTALIO
{
    public interface IGraphAttachment : IDisposable, System.Runtime.Serialization.ISerializable
    {
        bool IsInitialized { get; }
        void DetachFromGraph();
    }
}
