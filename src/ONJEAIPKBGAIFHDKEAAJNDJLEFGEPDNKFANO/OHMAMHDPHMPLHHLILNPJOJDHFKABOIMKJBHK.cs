using System;

namespace ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO
{
    /// <summary>An image chosen by the depth it was taken at.</summary>
    public class OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK : EventArgs
    {
        public OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK(float depth)
        {
            Depth = depth;
        }

        public float Depth { get; private set; }
    }
}
