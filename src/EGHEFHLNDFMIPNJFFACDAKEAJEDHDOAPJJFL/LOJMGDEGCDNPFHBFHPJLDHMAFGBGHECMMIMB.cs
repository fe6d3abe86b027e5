namespace EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL
{
    /// <summary>
    /// The image pane of a stacked log graph: the image viewer whose image types the image view
    /// options page edits.
    /// </summary>
    public interface LOJMGDEGCDNPFHBFHPJLDHMAFGBGHECMMIMB : IImageViewerPresenter
    {
    }
}
