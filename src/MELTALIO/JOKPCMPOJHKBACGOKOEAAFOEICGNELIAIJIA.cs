using System;

namespace MELTALIO
{
    /// <summary>
    /// One band of a stacked graph as the menus see it: its title, whether it shows, and its
    /// properties dialog. Every XY graph is one.
    /// </summary>
    public interface JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA
    {
        string Text { get; set; }
        event EventHandler TextChanged;
        bool Visible { get; set; }
        event EventHandler VisibleChanged;
        DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC PropertiesDialog { get; }
    }
}
