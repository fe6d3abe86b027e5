/*
 * Disposable, serializable object that can be bound to a graph axis, with a notify flag, and later
 * detached.
 */
using System;
using MELTALIO;
using System.Runtime.Serialization;

namespace MELTALIO
{
    public interface IAxisAttachment : IDisposable, System.Runtime.Serialization.ISerializable
    {
        void AttachToAxis(MELTALIO.IGraphAxis axis, bool notify);
        void DetachFromAxis();
    }
}
