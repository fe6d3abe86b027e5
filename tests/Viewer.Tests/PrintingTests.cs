using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class PrintingTests
    {
        private static IUnityContainer Container()
        {
            var container = new UnityContainer();
            KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.UnityConfiguration.Configure(container);
            IXDAREN.UnityConfiguration.Configure(container);
            FKLPDCJMHCAEDAACFKFNMPIKANNFBLIOKPAM.UnityRegistrations.Configure(container);
            NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.UnityConfiguration.Configure(container);
            return container;
        }

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        [Fact]
        public void PrintOptionsDialogKeepsItsValuesAndControlsInStep()
        {
            var view = Container().Resolve<JJANKOPAKCGIDJAOHCHJPGPFKMLLBMENGIBC>();
            var form = (Form)view;
            var upDown = All(form).OfType<NumericUpDown>().Single();
            var infBox = All(form).OfType<CheckBox>().First(c => !(c.Parent is Fennoro.Apps.DisplayLog.UI.ResponsePrintSettings));

            view.MaxGraphsPerPage = 6;
            view.GraphsPerPage = 4;
            Assert.Equal(6m, upDown.Maximum);
            Assert.Equal(4m, upDown.Value);
            // The user's choice in the dialog reaches the value the print run reads.
            upDown.Value = 2m;
            Assert.Equal(2, view.GraphsPerPage);

            view.IncludeInfFiles = true;
            Assert.True(infBox.Checked);
            infBox.Checked = false;
            Assert.False(view.IncludeInfFiles);
            Assert.NotNull(view.FooterOptions);
            form.Dispose();
        }
    }
}
