namespace GraphCore
{
    /// <summary>
    /// Asks the stacked log graph for the value type of one panel's main (IsMainY) or alternate
    /// Y axis.
    /// </summary>
    public class YValueTypeRequest
    {
        public int SeriesIndex { get; set; }

        public bool IsMainY { get; set; }
    }
}
