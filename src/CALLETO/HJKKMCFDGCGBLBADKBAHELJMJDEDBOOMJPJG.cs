using System.Drawing;
using DRARENEX;
using MELTALIO;

namespace CALLETO
{
    /// <summary>
    /// Plots a log's values of one value type into a graph line. A NaN point means no offset; a NaN
    /// float means no depth cut.
    /// </summary>
    public interface HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG
    {
        void PopulateGraphLine(IGraphLine line, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);
        void PopulateGraphLine(IGraphLine line, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, PointF offset);
        void UpdateGraphLine(IGraphLine line, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);
        void UpdateGraphLine(IGraphLine line, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, PointF offset);
        void UpdateGraphLine(IGraphLine line, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, float min);
        void UpdateGraphLine(IGraphLine line, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, float min, PointF offset);
    }
}
