/*
 * Tests whether a screen point falls inside the working area of any attached display.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;

namespace EGEJDAIHPIOHIBCANICELIPCAPFAKOJIEBAC
{
    public class ScreenHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsOnScreen(Point p)
        {
            // WorkingArea leaves out taskbars and docked bars, and Contains includes the left and
            // top edges but excludes the right and bottom. With an area of (0,0,1920,1040),
            // (1919,1039) is on screen and (1920,500) is not.
            return Screen.AllScreens.Any(sc => sc.WorkingArea.Contains(p));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScreenHelper()
        {
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
