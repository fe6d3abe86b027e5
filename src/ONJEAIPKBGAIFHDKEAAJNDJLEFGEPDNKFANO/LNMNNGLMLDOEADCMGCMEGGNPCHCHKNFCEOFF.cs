/*
 * Event data carrying one image name, fixed at construction; a null name is stored as given.
 */
using System;

namespace ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO
{
    /// <summary>An image chosen by its name.</summary>
    public class LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF : EventArgs
    {
        public LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
