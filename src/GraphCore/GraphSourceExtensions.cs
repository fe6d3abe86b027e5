using System.Drawing;
using CALLETO;
using DRARENEX;
using MELTALIO;

namespace GraphCore
{
    /// <summary>
    /// The graph-source, axis-policy, unit and line members AutoScalingDataProvider calls under
    /// their readable names.
    /// </summary>
    public static class GraphSourceExtensions
    {
        public static EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH GetUnitHandler(this DKFPFBDIIHIPCBONBNKBKJGLJNICPFGPJOOA source)
        {
            return source.Scale;
        }

        public static HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ GetXAxisSettings(this DKFPFBDIIHIPCBONBNKBKJGLJNICPFGPJOOA source)
        {
            return source.Converter;
        }

        public static PointF GetOrigin(this DKFPFBDIIHIPCBONBNKBKJGLJNICPFGPJOOA source)
        {
            return source.AnchorPoint;
        }

        public static void SetOrigin(this DKFPFBDIIHIPCBONBNKBKJGLJNICPFGPJOOA source, PointF origin)
        {
            source.AnchorPoint = origin;
        }

        public static float GetXOffset(this DKFPFBDIIHIPCBONBNKBKJGLJNICPFGPJOOA source)
        {
            return source.LineWidth;
        }

        public static void SetXOffset(this DKFPFBDIIHIPCBONBNKBKJGLJNICPFGPJOOA source, float offset)
        {
            source.LineWidth = offset;
        }

        public static void ConvertAxisUnit(this DKFPFBDIIHIPCBONBNKBKJGLJNICPFGPJOOA source, IGraphAxis axis, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC oldUnit, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC newUnit)
        {
            source.UpdateAxisUnit(axis, oldUnit, newUnit);
        }

        /// <summary>Moves the X axis to show the newest value (follow or expand mode).</summary>
        public static bool ScaleXAxis(this CPLIBGHJAJPKHNJEIDHDGBKEFAONKILJOHBJ scaler, IGraphAxis axis, float value)
        {
            return scaler.JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(axis, value);
        }

        public static void ScaleXAxis(this CPLIBGHJAJPKHNJEIDHDGBKEFAONKILJOHBJ scaler, IGraphAxis axis, PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA range)
        {
            scaler.JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(axis, range);
        }

        /// <summary>Fits a value axis to the data range; false when the axis stays as it was.</summary>
        public static bool ScaleYAxis(this CPLIBGHJAJPKHNJEIDHDGBKEFAONKILJOHBJ scaler, IGraphAxis axis, PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA range, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
        {
            return scaler.CHGNMMNENDFDMFILPDHJNGJFJJILPGCEJCHI(axis, range, valueType);
        }

        /// <summary>
        /// The top of an empty value axis: the minimum span of the value type in its current unit,
        /// so the axis starts at 0 to that span.
        /// </summary>
        public static float GetDefaultMax(this EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH units, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
        {
            return units.DEKHGKLFPOJDFFGLHFPDONOKKGCFGKLGCHPE(valueType);
        }
    }
}
