/*
 * Merges the surface, XY, interactive and cloneable graph contracts into one type and adds a
 * properties dialog object.
 */
using MELTALIO;
using Fennoro.Components.Graphing;
using System;

namespace MELTALIO
{
    public interface IGraphControl : IGraphSurface, IXYGraph, IInteractiveGraph, ICloneable
    {
        DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC PropertiesDialog { get; }
    }
}
