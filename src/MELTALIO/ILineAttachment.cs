/*
 * Disposable, serializable object that can be attached to several graph lines, listed in
 * GraphLines, and detached from one line or from all of them.
 */
using System;
using System.Collections.Generic;
using MELTALIO;
using Fennoro.Log.Data;
using System.Runtime.Serialization;

namespace MELTALIO
{
    public interface ILineAttachment : IDisposable, System.Runtime.Serialization.ISerializable
    {
        IList<MELTALIO.IGraphLine> GraphLines { get; }
        void AttachToGraphLine(MELTALIO.IGraphLine line, bool notify);
        void DetachFromGraphLine(MELTALIO.IGraphLine line);
        void DetachFromAllGraphLines();
        bool IsAttachedTo(MELTALIO.IGraphLine line);
        bool IsAttached { get; }
    }
}
