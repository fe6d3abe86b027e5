/*
 * Builds a modal print-options dialog whose controls are tied through the tmpl binding object to
 * the form's own notifying properties. Callers set those properties before showing the form and
 * read them afterwards, along with the read-through values of the child settings controls. The
 * constructor builds one top-down auto-sizing panel that holds a batch panel, an include checkbox,
 * response settings, a graphs-per-page spinner, a dissipation-test combo, the injected footer
 * control, two separators and OK/Cancel buttons. Their visibility, text and sizes are bound to
 * properties. Each setter raises PropertyChanged only on a real change, and Show reports whether
 * the dialog closed with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;
using IXDAREN;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// The form is both the view and its own bound state: every writable property here is a binding
    /// source or target for the controls built in the constructor, and the interface it implements
    /// supplies the Show entry point and the property type used by NotifyPropertyChanged.
    /// </summary>
    internal class PrintOptionsForm : Form, JJANKOPAKCGIDJAOHCHJPGPFKMLLBMENGIBC, INotifyPropertyChanged
    {
        /// <summary>
        /// Created eagerly so the constructor can set its Width and bind its Visible and Types
        /// before it is added to the layout; PrePostResponseLandscape and PrePostResponseDetectors
        /// read straight from it.
        /// </summary>
        private Fennoro.Apps.DisplayLog.UI.ResponsePrintSettings _responsePrintSettings = new Fennoro.Apps.DisplayLog.UI.ResponsePrintSettings();
        /// <summary>
        /// Stored so FooterOptions can hand back the same instance the dialog displayed; the
        /// constructor casts it to Control to place it in the layout, so the passed object must
        /// derive from Control or construction throws InvalidCastException.
        /// </summary>
        private readonly JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP _footerOptions;

        private bool _includeInfFiles;
        /// <summary>
        /// Starts from a looked-up string rather than null, so the checkbox caption formatted from
        /// it has a type name even if the caller never sets InfFileTypeName.
        /// </summary>
        private string _infFileTypeName = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32382);
        private bool _multipleInfFiles;
        private bool _includeInfFilesVisible;
        /// <summary>
        /// Both GraphsPerPage and its maximum start at 1, and the spinner's Minimum is also 1, so
        /// until the caller raises MaxGraphsPerPage the spinner can hold only the value 1.
        /// </summary>
        private int _graphsPerPage = 1;
        private int _maxGraphsPerPage = 1;
        private bool _graphsPerPageVisible;
        private bool _includeAllDissipationTests;
        private bool _includeAllDissipationTestsVisible;
        private Fennoro.Apps.DisplayLog.PrintType _type;
        /// <summary>
        /// Passed whole to the response settings' Types through a binding; it stays null until the
        /// caller assigns it.
        /// </summary>
        private string[] _allowedValueTypes;

        private bool _batchPrint;

        /// <summary>
        /// Shown only while BatchPrint is true; BatchXAxisScaling and BatchYAxisScaling read its
        /// current values on demand.
        /// </summary>
        private KINBMIAGCIMELELIDEMNFCCDIEFAIHIAHEDP
            _batchProperties = new KINBMIAGCIMELELIDEMNFCCDIEFAIHIAHEDP();

        /// <summary>
        /// All controls, bindings and form settings are created here in one pass, so properties
        /// assigned after construction reach the controls only through PropertyChanged
        /// notifications.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrintOptionsForm(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC tmpl, JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP footerOptions, Func<BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN> latchFactory, IXDAREN.OJALJJDPCLEJPCCIKNKIAELMEOJKFBCHCKEE<bool> dissTestComboBox)
        {
            _footerOptions = footerOptions;

            // The initial width is the full client width, but every later resize sets it to 75
            // percent, truncated: a 400-pixel client width gives 300.
            _responsePrintSettings.Width = ClientSize.Width;
            SizeChanged += (o, e) => _responsePrintSettings.Width = (int)(ClientSize.Width*0.75);
            // sp is the gap between rows and controls and p the outer padding, both in pixels; the
            // margins below scale them, as in (int)(1.5 * 8) = 12 and (int)(0.5 * 15) = 7.
            int sp = 8;
            int p = 15;

            // Carries one Size between the two buttons: the auto-sized Cancel button writes its
            // size into it and the OK button takes its size from it, so both buttons match.
            var btnSize = tmpl.CreateBindingVariable<Size>();

            // A single latch instance is passed to both directions of the GraphsPerPage and
            // spinner binding pair below, so both bindings coordinate through the same object.
            var lat = latchFactory();

            var boldLabelFont = new Font(DefaultFont, FontStyle.Bold);

            // The combo shows two fixed entries, false then true, each rendered by the selector as
            // one of two strings; its SelectedItem is bound to IncludeAllDissipationTests.
            dissTestComboBox.Initialize(v => v
                        ? EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106080)
                        : EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106042))
                .WithItems(new[] { false, true })
                .BindFrom(tmpl)
                .From(() => IncludeAllDissipationTests)
                .To(x => x.SelectedItem)
                .ToControl();

            // Layout is suspended while the whole control tree is added, and restored at the end
            // of the constructor so layout runs once on the finished tree.
            SuspendLayout();

            // The root panel auto-sizes to its contents and the form's ClientSize is bound to the
            // panel's Size, so the dialog grows and shrinks to fit whichever rows are visible.
            Controls.Add(new FlowLayoutPanel
            {
                Padding = new Padding(p),
                Location = new Point(0, 0),
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false
            }.Bind(tmpl)
                .To(() => ClientSize)
                .From(x => x.Size)
                .ToControl()
                .AddControls(new Control[]
                {
                    _batchProperties.Bind(tmpl)
                        .To(x => x.Visible)
                        .From(() => BatchPrint)
                        .ToControl(),
                    new CheckBox
                    {
                        Margin = new Padding(0, 0, 0, sp),
                        AutoSize = true
                    }.Bind(tmpl)
                        .To(x => x.Text)
                        .From(() => InfFileTypeName, () => MultipleInfFiles)
                        .WithFunc((typeName, hasMult) => string.Format(
                            EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(
                                106090), typeName,
                            hasMult ? EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106132) : ""))
                        .ToControl()
                        .BindFrom(tmpl)
                        .From(() => IncludeInfFiles)
                        .To(x => x.Checked)
                        .ToControl()
                        .Bind(tmpl)
                        .To(x => x.Visible)
                        .From(() => IncludeInfFilesVisible)
                        .ToControl(),
                    _responsePrintSettings.Bind(tmpl)
                        .To(x => x.Visible)
                        .From(() => Type)
                        .WithConversion(x => x == Fennoro.Apps.DisplayLog.PrintType.MipResponsePrePost)
                        .ToControl()
                        .Bind(tmpl)
                        .To(x => x.Types)
                        .From(() => AllowedValueTypes)
                        .ToControl(),
                    new FlowLayoutPanel()
                    {
                        Margin = new Padding(0, 0, 0, sp),
                        AutoSize = true,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        FlowDirection = FlowDirection.LeftToRight,
                        WrapContents = false,
                        Anchor = AnchorStyles.Left
                    }.Bind(tmpl)
                        .To(x => x.Visible)
                        .From(() => GraphsPerPageVisible)
                        .ToControl()
                        .AddControls(new Control[]
                        {
                            new Label()
                            {
                                // Caption shown to the left of the graphs-per-page spinner; its
                                // right margin of sp separates it from the spinner.
                                Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32446),
                                AutoSize = true,
                                Margin = new Padding(0, 0, sp, 0)
                            },
                            new NumericUpDown()
                            {
                                AutoSize = true,
                                Margin = new Padding(0),
                                Minimum = 1,
                                Increment = 1,
                                DecimalPlaces = 0
                            }.Bind(tmpl)
                                .To(x => x.Maximum)
                                .From(() => MaxGraphsPerPage)
                                .WithConversion(m => (decimal)m)
                                .ToControl()
                                .Bind(tmpl)
                                .To(x => x.Value)
                                .From(() => GraphsPerPage)
                                .WithConversion(m => (decimal)m)
                                .WithUpdateLatch(lat)
                                .ToControl()
                                .Bind(tmpl)
                                .To(() => GraphsPerPage)
                                .From(x => x.Value)
                                .WithConversion(m => (int)Math.Round(m))
                                .WithUpdateLatch(lat)
                                .ToControl()
                        }),
                    new FlowLayoutPanel()
                    {
                        Margin = new Padding(0, 0, 0, 0),
                        AutoSize = true,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        FlowDirection = FlowDirection.LeftToRight,
                        WrapContents = false,
                        Anchor = AnchorStyles.Left
                    }.Bind(tmpl)
                        .To(x => x.Visible)
                        .From(() => IncludeAllDissipationTestsVisible)
                        .ToControl()
                        .AddControls(new Control[]
                        {
                            new Label()
                            {
                                // Caption before the dissipation-test combo; the combo and a
                                // trailing label sit on the same left-to-right row.
                                Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32506),
                                AutoSize = true,
                                Margin = new Padding(0)
                            },
                            ((Control)dissTestComboBox.View).DoForEach(v =>
                                {
                                    // With sp = 8 this gives 12 pixels on each side of the combo,
                                    // and its Size is then bound to the view's DesiredMinSize
                                    // rather than left to auto-size.
                                    v.Margin = new Padding((int)(1.5 * sp), 0, (int)(1.5 * sp), 0);
                                })
                                .Bind(tmpl)
                                .To(x => x.Size)
                                .From(() => dissTestComboBox.View.DesiredMinSize)
                                .ToControl(),
                            new Label()
                            {
                                Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32530),
                                AutoSize = true,
                                Margin = new Padding(0)
                            }
                        }),
                    new Label()
                    {
                        Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32570),
                        Font = boldLabelFont,
                        Anchor = AnchorStyles.Left,
                        AutoSize = true,
                        Margin = new Padding(0, (int)(0.5 * p), 0, 0)
                    },
                    new Label()
                    {
                        Text = "",
                        BorderStyle = BorderStyle.Fixed3D,
                        Anchor = AnchorStyles.Left,
                        Margin = new Padding(0, 2, 0, sp - 2)
                    }.Bind(tmpl)
                        .To(x => x.Size)
                        .From(() => ClientSize)
                        .WithConversion(cs => new Size((int)(0.75*cs.Width), 2))
                        .ToControl(),
                    ((Control)footerOptions).DoForEach(f =>
                        {
                            // The footer control is indented by sp on both sides and
                            // left-anchored, then sized from its own DesiredMinSize, and sits
                            // between the two fixed 2-pixel separator labels.
                            f.Margin = new Padding(sp, 0, sp, 0);
                            f.Anchor = AnchorStyles.Left;
                        })
                        .Bind(tmpl)
                        .To(x => x.Size)
                        .From(() => footerOptions.DesiredMinSize)
                        .ToControl(),
                    new Label()
                    {
                        Text = "",
                        BorderStyle = BorderStyle.Fixed3D,
                        Anchor = AnchorStyles.Right,
                        Margin = new Padding(0, sp, 0, p)
                    }.Bind(tmpl)
                        .To(x => x.Size)
                        .From(() => ClientSize)
                        .WithConversion(cs => new Size((int)(0.75 * cs.Width), 2))
                        .ToControl(),
                    new FlowLayoutPanel()
                    {
                        Margin = new Padding(0, 0, 0, 0),
                        AutoSize = true,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        FlowDirection = FlowDirection.LeftToRight,
                        WrapContents = false,
                        Anchor = AnchorStyles.Right
                    }.AddControls(new Control[]
                    {
                        new Button()
                        {
                            // OK closes the dialog with DialogResult.OK, which is the only result
                            // for which Show returns true.
                            Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32604),
                            DialogResult = DialogResult.OK,
                            Margin = new Padding(0, 0, sp, 0)
                        }.DoForEach(b =>
                        {
                            // Making this the AcceptButton lets Enter close the dialog as OK.
                            AcceptButton = b;
                        })
                            .Bind(tmpl)
                            .To(x => x.Size)
                            .From(btnSize)
                            .ToControl(),
                        new Button()
                        {
                            Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32618),
                            DialogResult = DialogResult.Cancel,
                            Margin = new Padding(0),
                            AutoSize = true
                        }.DoForEach(b =>
                        {
                            // Making this the CancelButton lets Esc close the dialog with
                            // DialogResult.Cancel, so Show returns false.
                            CancelButton = b;
                        })
                            .Bind(tmpl)
                            .To(btnSize)
                            .From(x => x.Size)
                            .ToControl()
                    })
                }));

            // These settings make the window a fixed-size dialog without minimize, maximize, size
            // grip or taskbar entry; its size comes only from the content-bound ClientSize.
            MinimizeBox = false;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32640);

            // ResumeLayout(false) skips an immediate layout, and PerformLayout then forces a
            // single pass over the complete tree.
            ResumeLayout(false);
            PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool JJANKOPAKCGIDJAOHCHJPGPFKMLLBMENGIBC.Show()
        {
            // ShowDialog blocks until the form closes; closing with Cancel, Esc or the window's
            // close box gives a result other than OK, so only the OK button yields true.
            return ShowDialog() == DialogResult.OK;
        }

        public bool IncludeInfFiles
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _includeInfFiles; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The equality guard keeps unchanged assignments silent, so a binding that writes
                // back the value it just received does not raise another notification.
                if (value == _includeInfFiles)
                    return;
                _includeInfFiles = value;
                NotifyPropertyChanged(x => x.IncludeInfFiles);
            }
        }

        public string InfFileTypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _infFileTypeName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // String == compares contents, so assigning an equal string from another instance
                // raises nothing.
                if (value == _infFileTypeName)
                    return;
                _infFileTypeName = value;
                NotifyPropertyChanged(x => x.InfFileTypeName);
            }
        }

        public bool MultipleInfFiles
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _multipleInfFiles; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == _multipleInfFiles)
                    return;
                _multipleInfFiles = value;
                NotifyPropertyChanged(x => x.MultipleInfFiles);
            }
        }

        public bool IncludeInfFilesVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _includeInfFilesVisible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == _includeInfFilesVisible)
                    return;
                _includeInfFilesVisible = value;
                NotifyPropertyChanged(x => x.IncludeInfFilesVisible);
            }
        }

        /// <summary>
        /// The setter does no range check, so a value outside 1 to MaxGraphsPerPage is stored and
        /// forwarded to the spinner as is; values from the spinner arrive through Math.Round, where
        /// for example 2.5 becomes 2 under the default to-even rounding, though DecimalPlaces = 0
        /// keeps them whole.
        /// </summary>
        public int GraphsPerPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _graphsPerPage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == _graphsPerPage)
                    return;
                _graphsPerPage = value;
                NotifyPropertyChanged(x => x.GraphsPerPage);
            }
        }

        /// <summary>
        /// Bound to the spinner's Maximum, so raising this widens the allowed range; it starts at
        /// 1.
        /// </summary>
        public int MaxGraphsPerPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _maxGraphsPerPage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == _maxGraphsPerPage)
                    return;
                _maxGraphsPerPage = value;
                NotifyPropertyChanged(x => x.MaxGraphsPerPage);
            }
        }

        public bool GraphsPerPageVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _graphsPerPageVisible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == _graphsPerPageVisible)
                    return;
                _graphsPerPageVisible = value;
                NotifyPropertyChanged(x => x.GraphsPerPageVisible);
            }
        }


        public bool IncludeAllDissipationTests
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _includeAllDissipationTests; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == _includeAllDissipationTests)
                    return;
                _includeAllDissipationTests = value;
                NotifyPropertyChanged(x => x.IncludeAllDissipationTests);
            }
        }

        public bool IncludeAllDissipationTestsVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _includeAllDissipationTestsVisible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == _includeAllDissipationTestsVisible)
                    return;
                _includeAllDissipationTestsVisible = value;
                NotifyPropertyChanged(x => x.IncludeAllDissipationTestsVisible);
            }
        }

        /// <summary>
        /// The response settings control is visible only while this equals MipResponsePrePost; any
        /// other value hides it.
        /// </summary>
        public Fennoro.Apps.DisplayLog.PrintType Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _type; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == _type)
                    return;
                _type = value;
                NotifyPropertyChanged(x => x.Type);
            }
        }

        public string[] AllowedValueTypes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _allowedValueTypes; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Arrays compare by reference here, so a new array with identical contents still
                // raises PropertyChanged, while mutating the current array in place raises
                // nothing.
                if (value == _allowedValueTypes)
                    return;
                _allowedValueTypes = value;
                NotifyPropertyChanged(x => x.AllowedValueTypes);
            }
        }

        /// <summary>
        /// Drives only the visibility of the batch properties panel; BatchXAxisScaling and
        /// BatchYAxisScaling can still be read when it is false.
        /// </summary>
        public bool BatchPrint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _batchPrint; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == _batchPrint)
                    return;
                _batchPrint = value;
                NotifyPropertyChanged(x => x.BatchPrint);
            }
        }

        /// <summary>
        /// Read live from the batch panel each time, so it reflects the user's choice once Show has
        /// returned.
        /// </summary>
        public Fennoro.Components.Graphing.AxisScalingOption BatchXAxisScaling
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _batchProperties.XAxisScaling; }
        }


        public Fennoro.Components.Graphing.AxisScalingOption BatchYAxisScaling
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _batchProperties.YAxisScaling; }
        }

        /// <summary>
        /// Read live from the response settings control rather than copied when the dialog closes.
        /// </summary>
        public bool PrePostResponseLandscape
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _responsePrintSettings.Landscape; }
        }

        /// <summary>
        /// Returns whatever array the response settings control currently holds.
        /// </summary>
        public int[] PrePostResponseDetectors
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _responsePrintSettings.Detectors; }
        }

        /// <summary>
        /// Returns the same footer instance passed to the constructor, which the dialog displayed
        /// and the user may have edited.
        /// </summary>
        public JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP FooterOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _footerOptions; }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void NotifyPropertyChanged<TProp>(Expression<Func<JJANKOPAKCGIDJAOHCHJPGPFKMLLBMENGIBC, TProp>> propExpr)
        {
            // With no subscribers the call does nothing, so setters run safely before any binding
            // attaches.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propExpr.PropertyName()));
            }
        }
    }
}
