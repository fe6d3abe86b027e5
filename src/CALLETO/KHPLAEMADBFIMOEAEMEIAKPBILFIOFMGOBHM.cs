namespace CALLETO
{
    /// <summary>
    /// The width graph lines are drawn with.
    /// </summary>
    public interface KHPLAEMADBFIMOEAEMEIAKPBILFIOFMGOBHM
    {
        float LineWidth { get; set; }
    }
}
