/*
 * View that holds an IXYGraph, plus a string value read and written through a pair of methods
 * rather than a property.
 */
using Fennoro.Log.Graph;

namespace GARRARIX
{
    using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;

    public interface IGraphPrintView : KJFEMDHOLEKMCMKLDHGMPNJKABGEPFEMFGME
    {
        MELTALIO.IXYGraph Graph { get; set; }
        
        string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID();
        void PMMCOHCGLHGGKPBGAEGDLMHPEOBPDPLHDJDG(string value);
    }
}
