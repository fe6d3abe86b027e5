using Fennoro.Components.Graphing;

namespace GraphLayouts
{
    /// <summary>
    /// The panel index and new height share of a proportion change, as the settings read them.
    /// </summary>
    internal static class GraphEventArgsExtensions
    {
        public static int GetIndex(this GraphProportionChangedEventArgs e)
        {
            return e.Index;
        }

        public static float GetProportion(this GraphProportionChangedEventArgs e)
        {
            return e.Proportion;
        }
    }
}
