/*
 * Dialog shown for an IXYGraph together with a base attribute name.
 */
using Fennoro.Log.Graph;

namespace GARRARIX
{
    using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;

    public interface IGraphPrintDialog
    {
        void Show(MELTALIO.IXYGraph graph, string baseAttrName);
    }
}
