/*
 * Describes one soil type: its CptSoilType value, a name and a System.Drawing colour.
 */
using Fennoro.Log.Data.Cpt;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    public interface ISoilTypeInfo
    {
        CptSoilType GetSoilType();
        string Name { get; }
        System.Drawing.Color GetColor();
    }
}
