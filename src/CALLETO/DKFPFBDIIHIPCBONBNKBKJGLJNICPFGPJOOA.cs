using System.Collections.Generic;
using System.Drawing;
using DRARENEX;
using MELTALIO;

namespace CALLETO
{
    /// <summary>
    /// The source of one log's graph lines: the log, the offset and width its lines are drawn with,
    /// and the unit preferences and converter its values go through.
    /// </summary>
    public interface DKFPFBDIIHIPCBONBNKBKJGLJNICPFGPJOOA
    {
        void InitLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log);
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG Log { get; }
        void PopulateGraphLine(IGraphLine line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);
        void UpdateGraphLine(IGraphLine line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);
        void UpdateGraphLine(IGraphLine line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, float min);
        PointF AnchorPoint { get; set; }
        float LineWidth { get; set; }
        EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH Scale { get; }
        HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ Converter { get; }
        void UpdateAxisUnit(IGraphAxis axis, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC sourceUnit, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC targetUnit);
        IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> GetAllowedValueTypes();
    }
}
