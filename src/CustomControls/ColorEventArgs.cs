using System;
using System.Drawing;

namespace CustomControls
{
    /// <summary>The colour a ColorButton was set to.</summary>
    public class ColorEventArgs : EventArgs
    {
        public ColorEventArgs(Color newColor)
        {
            NewColor = newColor;
        }

        public Color NewColor { get; private set; }
    }
}
