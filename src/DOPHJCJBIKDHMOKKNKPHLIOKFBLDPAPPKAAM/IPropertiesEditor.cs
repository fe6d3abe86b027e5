/*
 * Editor that attaches to a WinForms container at a left and top offset and returns a Size; it
 * also initializes, validates and applies values against that container.
 */
namespace DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM
{
    using System.Drawing;
    using System.Windows.Forms;

    public interface IPropertiesEditor
    {
        Size AttachToContainer(Control container, int left, int top);

        void InitializeValues(Control container);

        bool Validate(Control container);

        bool ApplyChanges(Control container);

        string Title { get; }
    }
}
