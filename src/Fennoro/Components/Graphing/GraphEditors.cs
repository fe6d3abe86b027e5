/*
 * Property pages for the graph properties dialog. Each page is used in order: AttachToContainer
 * builds its controls and returns the size they need, then InitializeValues fills them from the
 * graph. Validate and ApplyChanges come later, and ApplyChanges writes the values back with graph
 * events suspended. Other pages are made from a type name found in the graph assembly. A designer
 * collection editor and an expandable converter serve the property grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// The page of a graph's properties dialog.
    /// </summary>
    public abstract class GraphPropertiesEditor : IPropertiesEditor
    {
        public abstract string Title { get; }
        public abstract Size AttachToContainer(Control container, int left, int top);
        public abstract void InitializeValues(Control container);
        public abstract bool Validate(Control container);
        public abstract bool ApplyChanges(Control container);
    }

    /// <summary>
    /// Graph page of a single graph: its name, grid and Y axes, and which of its lines show.
    /// </summary>
    public class SLGraphPropertiesEditor : GraphPropertiesEditor
    {
        /// <summary>
        /// Vertical spacing in pixels between rows of controls.
        /// </summary>
        private const int Row = 26;
        private readonly SingleLineGraph graph;
        private TextBox nameBox;
        private CheckBox gridBox;
        private CheckBox yAxisBox;
        private CheckBox altYAxisBox;
        private CheckedListBox linesBox;

        public SLGraphPropertiesEditor(SingleLineGraph graph)
        {
            this.graph = graph;
        }

        public override string Title
        {
            get { return graph.Text; }
        }

        public override Size AttachToContainer(Control container, int left, int top)
        {
            // Example with left 10 and top 10: the name row is at 10, the checkboxes at 36, 62 and
            // 88, and the list at 114. The list's bottom is 214, so the page returns a size of
            // (320, 224).
            int y = top;
            container.Controls.Add(new System.Windows.Forms.Label { Text = "Name", Location = new Point(left, y + 3), AutoSize = true });
            nameBox = new TextBox { Location = new Point(left + 100, y), Width = 200 };
            container.Controls.Add(nameBox);
            y += Row;
            gridBox = new CheckBox { Text = "Show grid", Location = new Point(left, y), AutoSize = true };
            yAxisBox = new CheckBox { Text = "Show Y axis", Location = new Point(left, y + Row), AutoSize = true };
            altYAxisBox = new CheckBox { Text = "Show alternate Y axis", Location = new Point(left, y + 2 * Row), AutoSize = true };
            y += 3 * Row;
            linesBox = new CheckedListBox { Location = new Point(left, y), Size = new Size(300, 100), CheckOnClick = true };
            container.Controls.AddRange(new Control[] { gridBox, yAxisBox, altYAxisBox, linesBox });
            return new Size(left + 300 + left, linesBox.Bottom + top);
        }

        public override void InitializeValues(Control container)
        {
            // Needs AttachToContainer to have run first, since it creates these controls.
            nameBox.Text = graph.Text;
            gridBox.Checked = graph.GridVisible;
            yAxisBox.Checked = graph.YAxis.Visible;
            altYAxisBox.Checked = graph.AltYAxis.Visible;
            // Cleared first so repeated calls do not add lines twice; lines hidden from the list
            // are never shown and so never changed by ApplyChanges.
            linesBox.Items.Clear();
            foreach (MELTALIO.IGraphLine line in graph.GraphLines)
                if (!line.HiddenFromPropertiesList)
                    linesBox.Items.Add(line, line.Visible);
        }

        public override bool Validate(Control container)
        {
            return true;
        }

        public override bool ApplyChanges(Control container)
        {
            // Resumed in finally, so a throwing setter cannot leave the graph's events suspended.
            graph.SuspendGraphEvents();
            try
            {
                graph.Text = nameBox.Text;
                graph.GridVisible = gridBox.Checked;
                graph.YAxis.Visible = yAxisBox.Checked;
                graph.AltYAxis.Visible = altYAxisBox.Checked;
                for (int i = 0; i < linesBox.Items.Count; i++)
                    ((MELTALIO.IGraphLine)linesBox.Items[i]).Visible = linesBox.GetItemChecked(i);
            }
            finally
            {
                graph.ResumeGraphEvents();
            }
            // The drawing is marked stale and repainted once, after all the values are set.
            graph.DataIsValid = false;
            graph.Invalidate();
            return true;
        }
    }

    /// <summary>
    /// Editors of the layers above the graph engine (the line page), made by type name.
    /// </summary>
    internal static class PropertiesEditors
    {
        public static IPropertiesEditor Create(string typeName, object target)
        {
            // Looks only in the assembly that holds Graph; an unknown name returns null.
            Type type = typeof(Graph).Assembly.GetType(typeName);
            // The type needs a constructor that takes the target; a type that is not an
            // IPropertiesEditor gives null.
            return type == null ? null : Activator.CreateInstance(type, target) as IPropertiesEditor;
        }
    }

    /// <summary>
    /// Designer editor of a graph's line list.
    /// </summary>
    public class LineCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        public LineCollectionEditor(Type type)
            : base(type)
        {
        }

        protected override Type CreateCollectionItemType()
        {
            // New items added in the designer are created as GraphLine.
            return typeof(GraphLine);
        }
    }

    /// <summary>
    /// Shows an axis as an expandable group in property grids.
    /// </summary>
    public class AxisTypeConverter : ExpandableObjectConverter
    {
    }
}
