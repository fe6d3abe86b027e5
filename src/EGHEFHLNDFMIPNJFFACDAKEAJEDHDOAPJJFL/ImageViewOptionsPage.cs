/*
 * Builds an options page with two drop-down lists that choose which image type the display shows
 * in single view and as the second image of dual view. AttachToContainer creates and places the
 * controls, naming each from controlNames. InitializeValues and ApplyChanges later find the
 * controls again in the container by those names. InitializeValues copies the display's current
 * settings into the lists, and ApplyChanges writes the selections back, redraws and saves.
 * AttachToContainer must have run on a container before the other two methods use it.
 */
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL
{
    class ImageViewOptionsPage : IDEOHANGOCMOMINIBLPOHJDEHNEMKDECGMLB
    {
        private LOJMGDEGCDNPFHBFHPJLDHMAFGBGHECMMIMB display;
        /// <summary>
        /// The order matches CInd, so a CInd value indexes both this array and the array that
        /// FindAllByIndex returns.
        /// </summary>
        private string[] controlNames;

        public ImageViewOptionsPage(LOJMGDEGCDNPFHBFHPJLDHMAFGBGHECMMIMB imageDisplay)
        {
            controlNames = new string[] { "SingleImgLbl", "SingleImgBox", "DualImgLbl", "DualImageBoxBot" };

            display = imageDisplay;
        }

        public string Title
        {
            get { return "Image View"; }
        }

        public bool ApplyChanges(Control container)
        {
            if (!Validate(container))
            {
                return false;
            }

            Control[] controls = controlNames.FindAllByIndex(container.Controls);

            display.SingleImageType =
                (Fennoro.Components.Graphing.ImageDisplay.DisplayImageType)((ComboBox)controls[(int)CInd.SingleImgBox]).SelectedItem;

            // The first dual-view image is fixed to Captured, and only the second one comes from
            // the page.
            display.DoubleImageType1 =
                Fennoro.Components.Graphing.ImageDisplay.DisplayImageType.Captured;

            ComboBox dualBox = (ComboBox)controls[(int)CInd.DualImageBoxBot];

            // The dual list holds ImageTypeItem wrappers rather than bare enum values, so the type
            // is unwrapped here.
            display.DoubleImageType2 =
                ((ImageTypeItem)dualBox.SelectedItem).Type;

            display.Redraw();
            display.SaveChanges();

            return true;
        }

        public Size AttachToContainer(Control container, int margin, int spacing)
        {
            using (Graphics graphics = container.CreateGraphics())
            {
                // All four controls share one width of 15 character cells in the container font.
                int width = (int)(15f * graphics.GetCellWidth(container.Font));

                Label singleLabel = new Label() { Width = width };
                ComboBox singleBox = new ComboBox() { Width = width, DropDownStyle = ComboBoxStyle.DropDownList };

                Label dualLabel = new Label() { Width = width };
                ComboBox dualBox = new ComboBox() { Width = width, DropDownStyle = ComboBoxStyle.DropDownList };

                (singleLabel).SetLocation(new Point(margin, margin), "Single image:", controlNames[(int)CInd.SingleImgLbl], container.Font, graphics);
                (singleBox).SetLocation(new Point(margin, singleLabel.Bottom + 1), controlNames[(int)CInd.SingleImgBox], container.Font, graphics);

                (dualLabel).SetLocation(new Point(margin, singleBox.Bottom + spacing), "Dual image:", controlNames[(int)CInd.DualImgLbl], container.Font, graphics);
                (dualBox).SetLocation(new Point(margin, dualLabel.Bottom + 1), controlNames[(int)CInd.DualImageBoxBot], container.Font, graphics);

                // The single list offers every value of the enum as is, while the dual list below
                // offers only Analyzed and Overlayed.
                singleBox.Items.AddRange(System.Enum.GetValues(typeof(Fennoro.Components.Graphing.ImageDisplay.DisplayImageType)).Cast<object>().ToArray());

                dualBox.Items.Add(new ImageTypeItem(Fennoro.Components.Graphing.ImageDisplay.DisplayImageType.Analyzed));
                dualBox.Items.Add(new ImageTypeItem(Fennoro.Components.Graphing.ImageDisplay.DisplayImageType.Overlayed));

                dualBox.ValueMember = "Type";
                dualBox.DisplayMember = "Text";

                container.Controls.AddRange(new Control[] { singleLabel, singleBox, dualLabel, dualBox });

                return new Size(dualBox.Right + margin, dualBox.Bottom * 2);
            }
        }

        /// <summary>
        /// Selecting a newly built ImageTypeItem works because the struct's default equality
        /// compares its fields. Text is derived from Type, so the new item equals the list entry
        /// with the same Type.
        /// </summary>
        public void InitializeValues(Control container)
        {
            Control[] controls = controlNames.FindAllByIndex(container.Controls);

            ((ComboBox)controls[(int)CInd.SingleImgBox]).SelectedItem = display.SingleImageType;

            ((ComboBox)controls[(int)CInd.DualImageBoxBot]).SelectedItem =
                new ImageTypeItem(display.DoubleImageType2);
        }

        /// <summary>
        /// Accepts every input, so ApplyChanges never returns false.
        /// </summary>
        public bool Validate(Control container)
        {
            return true;
        }

        private struct ImageTypeItem
        {
            public string Text { get; private set; }
            public Fennoro.Components.Graphing.ImageDisplay.DisplayImageType Type { get; private set; }

            public ImageTypeItem(Fennoro.Components.Graphing.ImageDisplay.DisplayImageType type)
                : this()
            {
                Type = type;
                // This is the text the list shows; for example, Analyzed becomes "Analyzed image".
                Text = string.Format("{0} image", type);
            }
        }

        private enum CInd
        {
            SingleImgLbl, SingleImgBox,
            DualImgLbl, DualImageBoxBot
        }
    }
}
