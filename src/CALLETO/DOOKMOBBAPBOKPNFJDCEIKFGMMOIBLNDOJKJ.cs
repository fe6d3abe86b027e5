using System.Drawing;
using DRARENEX;
using MELTALIO;

namespace CALLETO
{
    /// <summary>
    /// Brings a graph line up to date with a log: rows from min on (NaN: only rows not yet plotted,
    /// negative infinity: all rows) are plotted, shifted by offset (NaN: none).
    /// </summary>
    public interface DOOKMOBBAPBOKPNFJDCEIKFGMMOIBLNDOJKJ
    {
        void UpdateGraphLine(IGraphLine line, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, float min, PointF offset);
    }
}
