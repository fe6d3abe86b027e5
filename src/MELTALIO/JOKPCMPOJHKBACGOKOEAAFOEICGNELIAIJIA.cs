using System;

namespace MELTALIO
{
    /// <summary>
    /// One band of a stacked graph as the menus see it: its title, whether it shows, and its
    /// properties dialog. Every XY graph is one.
    /// </summary>
    public interface JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA : IGraphSurface
    {
        MELTALIO.IGraphAxis YAxis { get; }
        Fennoro.Components.Graphing.GraphMouseMode MouseMode { get; set; }
        event EventHandler MouseModeChanged;
        bool IsDragging { get; }
        event EventHandler IsDraggingChanged;
        System.Drawing.SizeF DragPriOffset { get; }
        System.Drawing.SizeF DragAltOffset { get; }
        event EventHandler DragOffsetsChanged;
        System.Drawing.SizeF DrawPriOffset { get; set; }
        System.Drawing.SizeF DrawAltOffset { get; set; }
        bool DrawOffsetOverride { get; set; }
        string Text { get; set; }
        event EventHandler TextChanged;
        bool Visible { get; set; }
        event EventHandler VisibleChanged;
        DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC PropertiesDialog { get; }
    }
}
