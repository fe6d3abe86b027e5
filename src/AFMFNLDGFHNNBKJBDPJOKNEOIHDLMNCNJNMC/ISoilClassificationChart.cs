/*
 * Contract that is set up with a WPF Canvas and X/Y bounds, then maps an (x, y) point to a
 * CptSoilType.
 */
using System.Windows.Controls;
using Fennoro.Log.Data.Cpt;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    public interface ISoilClassificationChart
    {
        void Initialize(System.Windows.Controls.Canvas canvas, double minX, double maxX, double minY, double maxY);
        CptSoilType GetSoilType(double x, double y);
    }
}
