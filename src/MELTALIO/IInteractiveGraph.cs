/*
 * Adds mouse interaction to a graph surface: mouse mode, user permissions, visibility, and drag
 * and draw offsets for the primary and alternate axes. Events fire when dragging state or offsets
 * change.
 */
using System;
using System.Drawing;
using MELTALIO;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;

namespace MELTALIO
{
    public interface IInteractiveGraph : IGraphSurface
    {
        Fennoro.Components.Graphing.GraphMouseMode MouseMode { get; set; }
        /// <summary>
        /// Together with the Invoke overloads inherited from IGraphSurface, this follows the
        /// Windows Forms naming for cross-thread calls.
        /// </summary>
        bool InvokeRequired { get; }
        event EventHandler MouseModeChanged;
        MELTALIO.OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO UserPermissions { get; set; }
        bool Visible { get; set; }
        event EventHandler VisibleChanged;
        /// <summary>
        /// Drag offsets are read-only, while draw offsets are settable and DrawOffsetOverride is a
        /// separate flag.
        /// </summary>
        System.Drawing.SizeF DragPriOffset { get; }
        System.Drawing.SizeF DragAltOffset { get; }
        System.Drawing.SizeF DrawPriOffset { get; set; }
        System.Drawing.SizeF DrawAltOffset { get; set; }
        bool DrawOffsetOverride { get; set; }
        bool IsDragging { get; }
        bool EditorIsActive { get; }
        event EventHandler IsDraggingChanged;
        event EventHandler DragOffsetsChanged;
    }
}
