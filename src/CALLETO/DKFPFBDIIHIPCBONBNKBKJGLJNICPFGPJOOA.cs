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
        void PopulateGraphLine(KPEJEJBMFFLKPJDPLAEGHCPMDJDNGCJEPNNG line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);
        void UpdateGraphLine(KPEJEJBMFFLKPJDPLAEGHCPMDJDNGCJEPNNG line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);
        void UpdateGraphLine(KPEJEJBMFFLKPJDPLAEGHCPMDJDNGCJEPNNG line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, float min);
        PointF AnchorPoint { get; set; }
        float LineWidth { get; set; }
        EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH Scale { get; }
        HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ Converter { get; }
        void UpdateAxisUnit(IEGHLCBFCIMPJDLEAIDDOIGNPNLPCOBJFPLI axis, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC sourceUnit, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC targetUnit);
        IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> GetAllowedValueTypes();
    }
}
