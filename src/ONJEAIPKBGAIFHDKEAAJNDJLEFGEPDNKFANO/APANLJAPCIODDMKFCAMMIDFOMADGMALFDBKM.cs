using System;
using System.Windows.Forms;

namespace ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO
{
    /// <summary>An arrow key pressed or released over the image view.</summary>
    public class APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM : EventArgs
    {
        public APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }
}
