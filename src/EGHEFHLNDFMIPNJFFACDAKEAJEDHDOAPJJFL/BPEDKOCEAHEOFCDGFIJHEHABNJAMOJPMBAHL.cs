namespace EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL
{
    /// <summary>
    /// The multi-image pane of a stacked log graph: the image view whose images can be added and
    /// removed (the image add/remove commands act on it; the overlay records it as a multi-image
    /// display in its default layouts).
    /// </summary>
    public interface BPEDKOCEAHEOFCDGFIJHEHABNJAMOJPMBAHL : IImageEditor
    {
    }
}
