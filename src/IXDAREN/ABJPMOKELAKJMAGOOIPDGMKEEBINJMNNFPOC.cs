using System.Windows.Forms;

namespace IXDAREN
{
    /// <summary>
    /// Adds child controls to a control and returns it (<see cref="ControlExtensions.AddControls"/>).
    /// </summary>
    public static class ABJPMOKELAKJMAGOOIPDGMKEEBINJMNNFPOC
    {
        public static T FPJMOLGIDJGBPBKOCLEDHLCOGHDAMNNLEAGF<T>(this T control, params Control[] children)
        {
            return ControlExtensions.AddControls(control, children);
        }
    }
}
