namespace Lolstats.Layout
{
    /// <summary>
    /// Base of the screen layouts (<see cref="ScreenGridLayout"/>, the grid of rows and columns
    /// that fits the screen); nothing of it is used beyond being one.
    /// </summary>
    public abstract class LayoutBase
    {
    }
}
