namespace LogStitcher.Views
{
    /// <summary>
    /// What a start of the stitch tool resolves and shows.
    /// </summary>
    public interface ILogStitcherPresenter
    {
        void Show();
    }
}
