namespace MELTALIO
{
    /// <summary>
    /// Marks an alternate X axis that a single-log graph keeps hidden when it takes over a graph
    /// (IHLEJIB EELENIBJ….OnGraphChanged tests the graph's AltXAxis for it).
    /// </summary>
    public interface JELLFMEANJOKMAHALEJDDNECKMLHIOPDELPO : IGraphAxis
    {
    }
}
