using System;
using DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM;
using MELTALIO;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// The interface members of SingleLineGraph whose types differ from its own properties.
    /// </summary>
    public partial class SingleLineGraph : CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK
    {
        IPropertiesEditor IPropertiesEditorOwner.PropertiesEditor
        {
            get { return PropertiesEditor; }
        }
    }
}
