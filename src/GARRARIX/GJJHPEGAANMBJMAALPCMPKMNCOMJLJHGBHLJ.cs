/*
 * Builds a settings page by creating a view and its presenter from the injected factories, placing
 * the view in a caller-supplied container with a margin, and storing the presenter in the view
 * control's Tag. InitializeValues and ApplyChanges do not keep the presenter in a field. Instead
 * they search the container's children for a Tag of the presenter type and forward to it, so
 * AttachToContainer must have run on the same container first. Validate always accepts.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fennoro.Apps.DisplayLog;
using GARRARIX;
using DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM;
using NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;

namespace GARRARIX
{
    public class GJJHPEGAANMBJMAALPCMPKMNCOMJLJHGBHLJ : IDEOHANGOCMOMINIBLPOHJDEHNEMKDECGMLB
    {
        private readonly IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN _host;
        private readonly Func<JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP> _viewFactory;
        private readonly Func<HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB> _presenterFactory;
        private readonly IDLAppSettings _settings;
        private string _selection;
        private readonly HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA _service;
        private readonly ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO _provider;

        public GJJHPEGAANMBJMAALPCMPKMNCOMJLJHGBHLJ(IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN host,
            Func<JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP> viewFactory, Func<HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB> presenterFactory,
            Fennoro.Apps.DisplayLog.IDLAppSettings settings, HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA service,
            ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO provider)
        {
            _host = host;
            _viewFactory = viewFactory;
            _presenterFactory = presenterFactory;
            _service = service;
            _provider = provider;
            _settings = settings;
        }

        /// <summary>
        /// Returns the space the page needs, which is the view's size plus the gap on every side;
        /// for example, a gap of 8 and a 300x200 view give 316x216.
        /// </summary>
        public Size AttachToContainer(Control container, int gap, int offset)
        {
            var view = _viewFactory();
            var c = (Control)view;
            var presenter = _presenterFactory().InitializeView(view);
            // The Tag is the only link from the container back to the presenter, and the later
            // calls depend on it.
            c.Tag = presenter;

            // Suspending layout lets the move and the add settle in one layout pass.
            container.SuspendLayout();
            c.Location = new Point(gap, gap);
            container.Controls.Add(c);
            container.ResumeLayout();

            // The size is applied after the control is added, and the returned size is read from
            // the control, not from the view.
            c.Size = view.DesiredMinSize;

            return new Size(gap * 2 + c.Width, gap * 2 + c.Height);
        }

        public void InitializeValues(Control container)
        {
            // First throws InvalidOperationException when no child carries a presenter Tag, for
            // example when AttachToContainer was never called on this container.
            container.Controls.Cast<Control>().Select(c => c.Tag as HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB)
                .First(p => p != null).OGCONPKAMKNKJHDCPIHEBPGKIJMCGJJPBHFC(null);
        }

        public bool Validate(Control container)
        {
            return true;
        }

        public bool ApplyChanges(Control container)
        {
            container.Controls.Cast<Control>().Select(c => c.Tag as HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB)
                .First(p => p != null).FIDKLNDGCDHADJEHDJAOGHCODJNGJCBNKCIH(true);
            // The result is true whatever the presenter does, unless the lookup above throws.
            return true;
        }

        public string Title
        {
            get { return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12640); }
        }
    }
}
