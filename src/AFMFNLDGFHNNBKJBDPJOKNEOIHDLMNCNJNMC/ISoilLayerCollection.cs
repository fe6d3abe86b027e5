/*
 * Enumerable sequence of ThickSegment layers that also reports an integer soil type for each
 * index.
 */
using System.Collections.Generic;
using Fennoro.Log;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    public interface ISoilLayerCollection : IEnumerable<Model.ThickSegment>
    {
        int GetSoilType(int index);
    }
}
