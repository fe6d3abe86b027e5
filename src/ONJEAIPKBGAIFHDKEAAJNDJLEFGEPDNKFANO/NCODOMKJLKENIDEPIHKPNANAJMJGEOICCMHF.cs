namespace ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO
{
    /// <summary>
    /// A native value converted to the display unit, with that unit's symbol (the optical log's
    /// depth labels); the graph engine reads it as its NativeMarker.
    /// </summary>
    public class NCODOMKJLKENIDEPIHKPNANAJMJGEOICCMHF : Fennoro.Components.Graphing.NativeMarker
    {
        public NCODOMKJLKENIDEPIHKPNANAJMJGEOICCMHF(double value, string unit)
            : base(value, unit)
        {
        }
    }
}
