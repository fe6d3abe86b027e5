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

        /// <summary>The value with its unit symbol, as the image captions show it.</summary>
        public override string ToString()
        {
            return Value.ToString("0.00", System.Globalization.CultureInfo.CurrentCulture) + " " + Unit;
        }
    }
}
