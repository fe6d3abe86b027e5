using System.Collections.Generic;

namespace NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC
{
    /// <summary>
    /// The model lengths under the name the main window and File > Open use: the length of a
    /// log's model, editing the lengths of the files on the graph, writing a changed one back.
    /// </summary>
    public static class HEPGGEBLNHHCGGFAJNMMFHGCHOKDPOKBENCF
    {
        public static bool KFGCONCBFMLHHCMJBJEAJGJAKPGHJHEPMMHA(List<string> paths, bool isMetric, out Dictionary<string, float> changes)
        {
            return ModelLengths.EditLength(paths, isMetric, out changes);
        }

        public static float AFCNJHELJOKNIOODDJMDKKCOFLGNMHEFFMOO(string path, string fullPath, string data, bool isMetric)
        {
            return ModelLengths.GetLength(path, fullPath, data, isMetric);
        }

        public static void MBAKMLCNAOKOLIFGGPMEBICMAGLACODBGIBF(string fullPath)
        {
            ModelLengths.WriteModelLength(fullPath);
        }
    }
}
