using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Bravitra.IDFOwnerPlugin.PreparatoryOperations.HPT_SWL_Modules.ViewModel
{
    /// <summary>
    /// The properties page of the display-log document (File > Properties): company, project,
    /// operator, client and the logo file of the report header.
    /// </summary>
    public class HPT_SWL_Properties : DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.IPropertiesEditor
    {
        private readonly GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN document;
        private readonly TextBox company = new TextBox();
        private readonly TextBox projectId = new TextBox();
        private readonly TextBox operatorName = new TextBox();
        private readonly TextBox client = new TextBox();
        private readonly TextBox logoFile = new TextBox();

        public HPT_SWL_Properties(GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN document)
        {
            if (document == null)
            {
                throw new ArgumentNullException();
            }
            this.document = document;
        }

        public string Title
        {
            get { return "Properties"; }
        }

        public Size AttachToContainer(Control container, int left, int top)
        {
            string[] captions = { "Company:", "Project ID:", "Operator:", "Client:", "Logo file:" };
            TextBox[] boxes = { company, projectId, operatorName, client, logoFile };
            int y = top;
            for (int i = 0; i < boxes.Length; i++)
            {
                container.Controls.Add(new Label { Text = captions[i], Left = left, Top = y + 3, Width = 80 });
                boxes[i].SetBounds(left + 85, y, 220, 20);
                container.Controls.Add(boxes[i]);
                y += 26;
            }
            return new Size(305, y - top);
        }

        public void InitializeValues(Control container)
        {
            company.Text = document.Company ?? "";
            projectId.Text = document.ProjectID ?? "";
            operatorName.Text = document.Operator ?? "";
            client.Text = document.Client ?? "";
            logoFile.Text = GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC()?.DocLogoFilename ?? "";
        }

        /// <summary>
        /// A logo file must exist; an empty box means no logo.
        /// </summary>
        public bool Validate(Control container)
        {
            string path = logoFile.Text.Trim();
            return path == "" || File.Exists(path);
        }

        public bool ApplyChanges(Control container)
        {
            document.Company = company.Text;
            document.ProjectID = projectId.Text;
            document.Operator = operatorName.Text;
            document.Client = client.Text;
            string path = logoFile.Text.Trim();
            Image logo = null;
            if (path != "")
            {
                try
                {
                    using (Image image = Image.FromFile(path))
                    {
                        logo = (Image)image.Clone();
                    }
                }
                catch (OutOfMemoryException)
                {
                    return false;
                }
            }
            document.Logo = logo;
            return true;
        }
    }
}
