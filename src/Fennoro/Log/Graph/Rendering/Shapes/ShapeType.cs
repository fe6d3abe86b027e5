namespace Fennoro.Log.Graph.Rendering.Shapes
{
    /// <summary>
    /// The marker shape a plot style draws at its points.
    /// </summary>
    public enum ShapeType
    {
        Circle,
        Square,
        Triangle,
        Diamond
    }
}
