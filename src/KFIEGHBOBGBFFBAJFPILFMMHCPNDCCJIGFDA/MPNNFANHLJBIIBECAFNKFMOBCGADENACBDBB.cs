namespace KFIEGHBOBGBFFBAJFPILFMMHCPNDCCJIGFDA
{
    /// <summary>
    /// A wizard window: Show runs it and tells whether it finished; Hide closes it.
    /// </summary>
    public interface MPNNFANHLJBIIBECAFNKFMOBCGADENACBDBB
    {
        bool Show();

        void Hide();
    }
}
