using System.Collections.Generic;

namespace IXDAREN
{
    /// <summary>
    /// The graph options dialog (<see cref="GraphOptionsDialog"/>): graph type and primary and
    /// alternate value types; Show returns true when OK was pressed.
    /// </summary>
    public interface FGECHINCAJOLPACLKCAILMLHKLAODEGJMEIN
    {
        bool Show();

        IEnumerable<string> PrimaryValueTypes { get; set; }

        int SelectedPrimaryValueTypeIndex { get; set; }

        IEnumerable<string> AlternateValueType { get; set; }

        int SelectedAlternateValueTypeIndex { get; set; }

        IEnumerable<CDNHJBLGEKGHMMECNBBJOGOEENLNPABANOLC> GraphTypes { get; set; }

        GraphType SelectedGraphType { get; }
    }
}
