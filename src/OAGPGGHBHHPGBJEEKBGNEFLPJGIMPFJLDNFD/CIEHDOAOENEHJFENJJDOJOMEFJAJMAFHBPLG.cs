namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The window that shows the literature references of value types as RTF.
    /// </summary>
    public interface CIEHDOAOENEHJFENJJDOJOMEFJAJMAFHBPLG
    {
        string RtfText { get; set; }

        void Show();
    }
}
