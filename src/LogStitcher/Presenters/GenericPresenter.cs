namespace LogStitcher.Presenters
{
    /// <summary>
    /// Base of the stitch tool's presenters; the derived presenter holds its view itself.
    /// </summary>
    public abstract class GenericPresenter
    {
    }
}
