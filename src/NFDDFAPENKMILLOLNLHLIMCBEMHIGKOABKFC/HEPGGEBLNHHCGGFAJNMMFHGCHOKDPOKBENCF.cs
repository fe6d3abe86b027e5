using System.Collections.Generic;

namespace NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC
{
    /// <summary>
    /// The model lengths under the name the main window uses: edit the lengths of the files on
    /// the graph, then write each changed one back.
    /// </summary>
    public static class HEPGGEBLNHHCGGFAJNMMFHGCHOKDPOKBENCF
    {
        public static bool KFGCONCBFMLHHCMJBJEAJGJAKPGHJHEPMMHA(List<string> paths, bool isMetric, out Dictionary<string, float> changes)
        {
            return ModelLengths.EditLength(paths, isMetric, out changes);
        }

        public static void MBAKMLCNAOKOLIFGGPMEBICMAGLACODBGIBF(string fullPath)
        {
            ModelLengths.WriteModelLength(fullPath);
        }
    }
}
