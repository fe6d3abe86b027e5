using System.Windows.Forms;

namespace GARRARIX
{
    /// <summary>
    /// The text box of the text window LLLHNFJA…: a plain TextBox (multiline, read-only, vertical
    /// scroll bar as the window sets it up).
    /// </summary>
    public class NPMPEBFANJKAMDPFKFGKABDHBGJKIJFHGKLP : TextBox
    {
    }
}
