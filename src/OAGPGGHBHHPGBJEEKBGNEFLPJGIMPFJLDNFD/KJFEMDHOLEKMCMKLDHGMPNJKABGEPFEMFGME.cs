using System.Drawing;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// Something that draws a graph page into given bounds for printing or export, at an
    /// optional font size.
    /// </summary>
    public interface KJFEMDHOLEKMCMKLDHGMPNJKABGEPFEMFGME
    {
        void DrawGraph(Graphics graphics, RectangleF bounds, KBJAAANMPIPOAOPAMDEEGDJOFDFMMHMHHPEB options, float? fontSize);

        void DrawGraph(Graphics graphics, RectangleF bounds, KBJAAANMPIPOAOPAMDEEGDJOFDFMMHMHHPEB options);
    }
}
