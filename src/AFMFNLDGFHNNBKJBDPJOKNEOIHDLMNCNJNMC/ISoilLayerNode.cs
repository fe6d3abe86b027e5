/*
 * Doubly linked navigation over soil layers: a node can report whether a neighbour exists and
 * return the previous or next node.
 */
using Fennoro.Log.Data.Cpt;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    public interface ISoilLayerNode
    {
        AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilLayerNode GetPrevious();
        AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilLayerNode GetNext();
        bool HasPrevious();
        bool HasNext();
    }
}
