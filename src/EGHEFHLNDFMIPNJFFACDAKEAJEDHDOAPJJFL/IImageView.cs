/*
 * Image view that can redraw itself, list the stills at a depth, and select an image either by
 * depth or by file name.
 */
using System.Collections.Generic;

namespace EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL
{
    public interface IImageView
    {
        void Redraw();

        IEnumerable<
            ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ>
            GetStillsAtDepth(double depth);

        void SelectImage(double depth);
        void SelectImage(string fileName);
    }
}
