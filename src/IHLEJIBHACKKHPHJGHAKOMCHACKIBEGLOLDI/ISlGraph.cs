/*
 * Combines the log, file-log and disposal contracts into one SL graph that accepts arrow key
 * presses and releases and selects an image either by a float depth or by a string.
 */
using DRARENEX;
using ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO;
using System;
using System.Windows.Forms;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    // fully abstracted sl graph
    public interface CHAGFBOCNKAGOANNDFJCPKBKNJHEGHJPCAJF :
        NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG,
        EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN,
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG,
        IFGPMMLCNLDKKOLNLEPNHOKDBMGAKJHILPDO,
        IDisposable
    {
        void TriggerArrowPressed(Keys p0);
        void TriggerArrowReleased(Keys p0);
        void SelectImageByDepth(float p0);
        void SelectImageByName(string p0);
    }
}
