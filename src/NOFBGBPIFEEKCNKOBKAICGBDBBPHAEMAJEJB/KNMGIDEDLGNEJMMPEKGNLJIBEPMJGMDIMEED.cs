/*
 * Builds a user control with two parts side by side. On the left, a two-column table holds a
 * data-source dropdown and four text boxes, bound to the Source, Company, ProjectId, Operator and
 * Client properties. On the right, a column holds a group box that shows Logo above two buttons
 * bound to ResetLogoCommand and ChangeLogoCommand. The constructor creates every child and binding
 * once, through the binder and commandBinder it receives, and shares sizes through binding
 * variables: Font sets a common text-box width, the table height sets the group box height, the
 * button row width sets its width, and the outer panel size becomes DesiredMinSize. Property
 * setters ignore equal values and otherwise raise PropertyChanged with a name obtained from an
 * expression.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Fennoro.Apps.DisplayLog.UI;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    public class KNMGIDEDLGNEJMMPEKGNLJIBEPMJGMDIMEED : UserControl, IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD, JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP, INotifyPropertyChanged
    {
        /// <summary>
        /// Receives the outer panel's size. Its ValueChanged handler, attached in the constructor,
        /// calls OnDesiredMinSizeChanged, and the DesiredMinSize getter reads it.
        /// </summary>
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<Size> desiredMinSize;
        /// <summary>
        /// Common width for the four text boxes and the source dropdown, computed from Font by
        /// CalculateTextBoxWidth.
        /// </summary>
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<int> textBoxWidth;
        /// <summary>
        /// Pairs textBoxWidth with the company text box's PreferredHeight. All four text boxes take
        /// their Size from it.
        /// </summary>
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<Size> textBoxSize;
        /// <summary>
        /// Height of the source table. It becomes the logo group box height, so both columns end at
        /// the same height.
        /// </summary>
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<int> sourceHeight;
        /// <summary>
        /// Width of the row of logo buttons. It becomes the logo group box width, so the box is as
        /// wide as the buttons beneath it.
        /// </summary>
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<int> logoButtonsWidth;
        /// <summary>
        /// Client area of the logo group box, read when sizing and placing the picture inside it.
        /// </summary>
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<Size> logoClientSize;
        /// <summary>
        /// Shared size of both logo buttons. It starts at 0 x 0 and is only grown, never reduced,
        /// by updateButtonSize.
        /// </summary>
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<Size> buttonSize;
        /// <summary>
        /// Drives Visible on the source label and dropdown. As a bool field it starts false.
        /// </summary>
        private bool sourceVisible;
        /// <summary>
        /// Drives Enabled on all four text boxes. The constructor sets it to true.
        /// </summary>
        private bool textEntryAllowed;
        private FooterDataSource source;
        private string company;
        private string projectId;
        private string operatorName;
        private string client;
        private Image logo;
        /// <summary>
        /// Commands for the two logo buttons, handed to commandBinder through lambdas that read the
        /// properties.
        /// </summary>
        private CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO resetLogoCommand;
        private CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO changeLogoCommand;
        /// <summary>
        /// Backing delegate for DesiredMinSizeChanged, replaced atomically by the event accessors.
        /// </summary>
        private EventHandler desiredMinSizeChanged;
        /// <summary>
        /// Backing delegate for PropertyChanged, replaced the same way.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;

        /// <summary>
        /// Every child control is created here and wired to properties or binding variables before
        /// being added. Some steps depend on earlier ones, so the order of statements matters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KNMGIDEDLGNEJMMPEKGNLJIBEPMJGMDIMEED(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC binder, CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.FEHLJBGKEJKFJEEELLBGEHGJFBFANEOKKLDF commandBinder, IXDAREN.OJALJJDPCLEJPCCIKNKIAELMEOJKFBCHCKEE<FooterDataSource> sourceComboBox)
        {
            // Assigns the field directly, so no PropertyChanged is raised during construction and
            // the text boxes start enabled.
            textEntryAllowed = true;
            // itemMargin is used for the spacer row height, the gap above the buttons, the gap
            // between the buttons and the picture inset. sourceMargin is the gap to the right of
            // the source table.
            int itemMargin = 8;
            int sourceMargin = 15;

            // Display text for each enum value comes from HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG by
            // numeric key. Any value other than NfoFile falls to the second key.
            sourceComboBox.Initialize(ds => ds == FooterDataSource.NfoFile
                ? EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106020)
                : EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(105984));
            // Items are added in this order, so NfoFile is listed before Manual.
            sourceComboBox.Items.Add(FooterDataSource.NfoFile);
            sourceComboBox.Items.Add(FooterDataSource.Manual);

            // Source dropdown <-> Source property
            var sourceBinding = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IXDAREN.OJALJJDPCLEJPCCIKNKIAELMEOJKFBCHCKEE<FooterDataSource>>(sourceComboBox, binder)
                .From<FooterDataSource>(() => Source);
            // Connects the dropdown's SelectedItem with the Source property through the binding
            // begun just above.
            KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.NHEJLJNPJGENPANKCCEGHNJIIEEJFBDEPMDJ.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<IXDAREN.OJALJJDPCLEJPCCIKNKIAELMEOJKFBCHCKEE<FooterDataSource>, FooterDataSource>(
                sourceBinding.To(comboBox => comboBox.SelectedItem));

            // Derives textBoxWidth from the control's Font, converting it with
            // CalculateTextBoxWidth.
            textBoxWidth = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<int>, Font, int>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<int>(binder)
                    .From<Font>(() => Font)
                    .WithConversion(f => CalculateTextBoxWidth(f)));
            textBoxSize = binder.CreateBindingVariable<Size>();
            sourceHeight = binder.CreateBindingVariable<int>();
            logoButtonsWidth = binder.CreateBindingVariable<int>();
            logoClientSize = binder.CreateBindingVariable<Size>();
            // Starting at 0 x 0 means the first preferred size passed to updateButtonSize is taken
            // whole. For example, if reset prefers 75 x 23 and change prefers 90 x 25, both
            // buttons end up 90 x 25.
            buttonSize = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<Size>>(
                binder.CreateBindingVariable<Size>(),
                bv => bv.Value = new Size(0, 0));

            // Both logo buttons grow to the size of the largest one
            Action<Size> updateButtonSize = size =>
                buttonSize.Value = new Size(Math.Max(size.Width, buttonSize.Value.Width), Math.Max(size.Height, buttonSize.Value.Height));

            // Wraps a new binding variable and attaches a ValueChanged handler, so every size
            // change of the outer panel reaches DesiredMinSizeChanged and PropertyChanged.
            desiredMinSize = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<Size>>(
                binder.CreateBindingVariable<Size>(),
                bv => bv.ValueChanged += (o, e) => OnDesiredMinSizeChanged());

            // Captured by CreateSpacer and assigned by the creation callback of the source table.
            // It must be set before the first CreateSpacer call, or SetColumnSpan would be called
            // on null and throw.
            TableLayoutPanel table = null;

            // A spacer is an empty label 1 pixel wide and itemMargin tall that spans both columns.
            // It forms a gap row of 8 pixels between label and field pairs.
            Label CreateSpacer()
                => BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<Label>(
                    new Label { Text = "", Size = new Size(1, itemMargin), Padding = new Padding(0) },
                    label => table.SetColumnSpan(label, 2));

            // Lays out the source table and the logo column left to right without wrapping, grows
            // and shrinks to fit them, and writes its Size into desiredMinSize.
            var outerPanel = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<FlowLayoutPanel, Size, Size>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<FlowLayoutPanel>(
                    new FlowLayoutPanel
                    {
                        FlowDirection = FlowDirection.LeftToRight,
                        WrapContents = false,
                        AutoSize = true,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        Margin = new Padding(0),
                        Location = new Point(0)
                    }, binder)
                    .To<Size>(desiredMinSize)
                    .From(panel => panel.Size));
            // Two slots: the source table first, then the logo column.
            var outerControls = new Control[2];

            // Source inputs
            var sourceTable = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<TableLayoutPanel, Size, int>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<TableLayoutPanel>(
                    BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<TableLayoutPanel>(
                        new TableLayoutPanel
                        {
                            RowCount = 0,
                            ColumnCount = 2,
                            Margin = new Padding(0, 0, sourceMargin, 0),
                            Anchor = AnchorStyles.Top,
                            AutoSize = true,
                            AutoSizeMode = AutoSizeMode.GrowAndShrink
                        },
                        created => table = created), binder)
                    .To<int>(sourceHeight)
                    .From<Size>(panel => panel.Size)
                    .WithConversion(s => s.Height));

            // The table has two columns, so these 14 controls fill cells in array order. First
            // comes the label and dropdown pair, then four groups of spacer, label and text box,
            // which gives 2 + 4 x 3 = 14. Each spacer spans both columns and takes a row of its
            // own.
            var sourceControls = new Control[14];

            // Right-anchored so the label sits against the field column. Its Visible follows
            // SourceVisible.
            var sourceLabel = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<Label>(
                new Label
                {
                    Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32012),
                    Margin = new Padding(0),
                    Anchor = AnchorStyles.Right,
                    AutoSize = true
                }, binder);
            sourceControls[0] = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<Label, bool, bool>(
                sourceLabel.To<bool>(label => label.Visible).From(() => SourceVisible));

            // The dropdown's view control, anchored left with no margin, applied before it is
            // bound.
            var sourceView = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<Control>(
                BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<Control>(
                    (Control)sourceComboBox.View,
                    control =>
                    {
                        control.Anchor = AnchorStyles.Left;
                        control.Margin = new Padding(0);
                    }), binder);
            var sourceViewVisible = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<Control>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<Control, bool, bool>(
                    sourceView.To<bool>(control => control.Visible).From(() => SourceVisible)), binder);
            // The dropdown is as wide as the text boxes. Its height comes from the view's own
            // DesiredMinSize, so for width 70 and a desired height of 21 it becomes 70 x 21.
            sourceControls[1] = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<Control, Size, Size>(
                sourceViewVisible.To<Size>(control => control.Size)
                    .From<int, Size>(() => textBoxWidth.Value, () => sourceComboBox.View.DesiredMinSize)
                    .WithFunc((w, desired) => new Size(w, desired.Height)));

            // Each spacer row precedes a label and text box pair.
            sourceControls[2] = CreateSpacer();
            sourceControls[3] = new Label
            {
                Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32048),
                Margin = new Padding(0),
                Anchor = AnchorStyles.Right,
                AutoSize = true
            };

            // The company text box sets the width of all text boxes
            var companyWidth = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<TextBox>(
                    new TextBox { Margin = new Padding(0) }, binder)
                .To<Size>(() => textBoxSize.Value)
                .From<int>(() => textBoxWidth.Value);
            // Writes textBoxSize as (textBoxWidth, company box PreferredHeight). For example,
            // width 70 and preferred height 20 give 70 x 20 for every text box.
            var companySized = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<TextBox>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<TextBox, int, Size>(
                    companyWidth.WithConversion((textBox, w) => new Size(w, textBox.PreferredHeight))), binder);
            // The company box also takes its own Size back from textBoxSize, like the other three.
            var companyEnabled = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<TextBox>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<TextBox, Size, Size>(
                    companySized.To<Size>(textBox => textBox.Size).From(textBoxSize)), binder);
            // Enabled follows TextEntryAllowed and the text follows Company, through the same
            // binding kind as the source dropdown.
            var companyText = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<TextBox>(
                    KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<TextBox, bool, bool>(
                        companyEnabled.To<bool>(textBox => textBox.Enabled).From(() => TextEntryAllowed)), binder)
                .From<string>(() => Company);
            // Completes the company text binding on the box's Text and stores the box in the fifth
            // cell.
            sourceControls[4] = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.NHEJLJNPJGENPANKCCEGHNJIIEEJFBDEPMDJ.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<TextBox, string>(
                companyText.To(textBox => textBox.Text));

            sourceControls[5] = CreateSpacer();
            sourceControls[6] = new Label
            {
                Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32086),
                Margin = new Padding(0),
                Anchor = AnchorStyles.Right,
                AutoSize = true
            };
            // The project, operator and client boxes share textBoxSize and TextEntryAllowed but do
            // not feed textBoxSize themselves.
            sourceControls[7] = CreateBoundTextBox(binder, () => ProjectId);

            sourceControls[8] = CreateSpacer();
            sourceControls[9] = new Label
            {
                Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32130),
                Margin = new Padding(0),
                Anchor = AnchorStyles.Right,
                AutoSize = true
            };
            sourceControls[10] = CreateBoundTextBox(binder, () => Operator);

            sourceControls[11] = CreateSpacer();
            sourceControls[12] = new Label
            {
                Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32170),
                Margin = new Padding(0),
                AutoSize = true,
                Anchor = AnchorStyles.Right
            };
            sourceControls[13] = CreateBoundTextBox(binder, () => Client);

            // Hands the table and its 14 children to FPJMOLGIDJGBPBKOCLEDHLCOGHDAMNNLEAGF, which
            // returns the table as the first outer slot.
            outerControls[0] = IXDAREN.ABJPMOKELAKJMAGOOIPDGMKEEBINJMNNFPOC.FPJMOLGIDJGBPBKOCLEDHLCOGHDAMNNLEAGF<TableLayoutPanel>(sourceTable, sourceControls);

            // Logo group box above the logo buttons
            var logoColumn = new FlowLayoutPanel();
            // Top-down without wrapping puts the group box directly above the button row.
            logoColumn.FlowDirection = FlowDirection.TopDown;
            logoColumn.WrapContents = false;
            logoColumn.AutoSize = true;
            logoColumn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            logoColumn.Margin = new Padding(0);
            // Two slots: the logo group box, then the button row.
            var logoColumnControls = new Control[2];

            // The bottom margin of itemMargin separates the group box from the buttons below it.
            var logoBox = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<GroupBox>(
                new GroupBox
                {
                    Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(32206),
                    Margin = new Padding(0, 0, 0, itemMargin)
                }, binder);
            // Width follows the buttons below, height follows the source inputs
            var logoBoxSized = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<GroupBox>(
                    KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<GroupBox, Size, Size>(
                        logoBox.To<Size>(box => box.Size)
                            .From<int, int>(logoButtonsWidth, sourceHeight)
                            .WithFunc((w, h) => new Size(w, h))), binder)
                .To<Size>(logoClientSize);
            // Feeds the group box's ClientSize into logoClientSize, which the picture's size
            // depends on.
            var logoGroup = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<GroupBox, Size, Size>(
                logoBoxSized.From(box => box.ClientSize));
            var logoGroupControls = new Control[1];

            // Display the logo within the group box
            var picture = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<PictureBox>(
                new PictureBox { BorderStyle = BorderStyle.None, SizeMode = PictureBoxSizeMode.Zoom }, binder);
            // The picture's Location follows Font through CalculateLogoLocation, which leaves room
            // below the group box caption.
            var pictureLocated = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<PictureBox>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<PictureBox, Font, Point>(
                    picture.To<Point>(pictureBox => pictureBox.Location)
                        .From<Font>(() => Font)
                        .WithConversion(f => CalculateLogoLocation(f, itemMargin))), binder);
            // Picture size is derived from the picture's current location and logoClientSize.
            var pictureSize = pictureLocated.To<Size>(pictureBox => pictureBox.Size);
            // Width is the client width minus itemMargin on each side, and height is what remains
            // below the picture minus itemMargin. With a client of 200 x 150 and a location y of
            // 16, the result is 184 x 126.
            var pictureSized = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<PictureBox>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<PictureBox, Size, Size>(
                    pictureSize.From<Point, Size>(pictureBox => pictureBox.Location, () => logoClientSize.Value)
                        .WithFunc((location, clientSize) => new Size(clientSize.Width - 2 * itemMargin, clientSize.Height - itemMargin - location.Y))), binder);
            // Image follows Logo. With Zoom mode the image is scaled to fit the picture box while
            // keeping its aspect ratio.
            logoGroupControls[0] = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<PictureBox, Image, Image>(
                pictureSized.To<Image>(pictureBox => pictureBox.Image).From(() => Logo));

            // The group box with its single picture child becomes the top of the logo column.
            logoColumnControls[0] = IXDAREN.ABJPMOKELAKJMAGOOIPDGMKEEBINJMNNFPOC.FPJMOLGIDJGBPBKOCLEDHLCOGHDAMNNLEAGF<GroupBox>(logoGroup, logoGroupControls);

            // Reset / change logo buttons
            var buttonPanel = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<FlowLayoutPanel, Size, int>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<FlowLayoutPanel>(
                    new FlowLayoutPanel
                    {
                        FlowDirection = FlowDirection.LeftToRight,
                        WrapContents = false,
                        AutoSize = true,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        Margin = new Padding(0)
                    }, binder)
                    .To<int>(logoButtonsWidth)
                    .From<Size>(panel => panel.Size)
                    .WithConversion(s => s.Width));
            // Two slots: reset, then change. The panel's width is written into logoButtonsWidth.
            var buttons = new Control[2];

            // The button is tied to ResetLogoCommand through commandBinder. Its right margin of
            // itemMargin separates it from the change button.
            var resetButton = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<Button>(
                CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.FBJMFGGFLPKFMDFIKBNKCKLHJFCMFKFFCKPG.GKNIFMGAOBIEAFPIMOIIIEBFIOLONGLLGHKJ<Button>(
                    new Button { Margin = new Padding(0, 0, itemMargin, 0) }, commandBinder, () => ResetLogoCommand), binder);
            // When Text changes, the button's PreferredSize is passed to updateButtonSize. The new
            // text value itself is not used.
            var resetButtonText = resetButton.From<string>(button => button.Text)
                .ToSetter((button, text) => updateButtonSize(button.PreferredSize));
            // Adds Font as a trigger, so a font change also reports the new preferred size.
            var resetButtonFont = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<Button>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<Button, string, string>(
                    resetButtonText.WithTrigger<Font>(button => button.Font)), binder);
            // The button's Size comes from the shared buttonSize, so it can end up larger than its
            // own preferred size.
            buttons[0] = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<Button, Size, Size>(
                resetButtonFont.To<Size>(button => button.Size).From(buttonSize));

            // Same wiring as the reset button but tied to ChangeLogoCommand. As the last in the
            // row, it has no margin.
            var changeButton = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<Button>(
                CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.FBJMFGGFLPKFMDFIKBNKCKLHJFCMFKFFCKPG.GKNIFMGAOBIEAFPIMOIIIEBFIOLONGLLGHKJ<Button>(
                    new Button { Margin = new Padding(0) }, commandBinder, () => ChangeLogoCommand), binder);
            // Reports this button's preferred size on text changes, so buttonSize holds the larger
            // of the two buttons.
            var changeButtonText = changeButton.From<string>(button => button.Text)
                .ToSetter((button, text) => updateButtonSize(button.PreferredSize));
            // Font changes also report the preferred size.
            var changeButtonFont = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<Button>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<Button, string, string>(
                    changeButtonText.WithTrigger<Font>(button => button.Font)), binder);
            // Also sized from buttonSize, so both buttons are always equal in size.
            buttons[1] = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<Button, Size, Size>(
                changeButtonFont.To<Size>(button => button.Size).From(buttonSize));

            // The button row becomes the bottom of the logo column.
            logoColumnControls[1] = IXDAREN.ABJPMOKELAKJMAGOOIPDGMKEEBINJMNNFPOC.FPJMOLGIDJGBPBKOCLEDHLCOGHDAMNNLEAGF<FlowLayoutPanel>(buttonPanel, buttons);
            // The finished logo column becomes the second outer slot.
            outerControls[1] = IXDAREN.ABJPMOKELAKJMAGOOIPDGMKEEBINJMNNFPOC.FPJMOLGIDJGBPBKOCLEDHLCOGHDAMNNLEAGF<FlowLayoutPanel>(logoColumn, logoColumnControls);

            // The outer panel is the control's only direct child. Its size is the one reported as
            // DesiredMinSize.
            Controls.AddRange(new Control[]
            {
                IXDAREN.ABJPMOKELAKJMAGOOIPDGMKEEBINJMNNFPOC.FPJMOLGIDJGBPBKOCLEDHLCOGHDAMNNLEAGF<FlowLayoutPanel>(outerPanel, outerControls)
            });
        }

        /// <summary>
        /// Builds one text box in the same way as the company box: Size from textBoxSize, Enabled
        /// from TextEntryAllowed, and Text bound to the property the expression names. It returns
        /// the finished box.
        /// </summary>
        private Control CreateBoundTextBox(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC binder, Expression<Func<string>> text)
        {
            var textBox = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<TextBox>(
                new TextBox { Margin = new Padding(0) }, binder);
            var sized = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<TextBox>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<TextBox, Size, Size>(
                    textBox.To<Size>(box => box.Size).From(textBoxSize)), binder);
            var bound = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<TextBox>(
                    KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<TextBox, bool, bool>(
                        sized.To<bool>(box => box.Enabled).From(() => TextEntryAllowed)), binder)
                .From<string>(text);
            return KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.NHEJLJNPJGENPANKCCEGHNJIIEEJFBDEPMDJ.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<TextBox, string>(
                bound.To(box => box.Text));
        }

        /// <summary>
        /// Returns ten times the truncated value measured from font by
        /// CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ. For example, 7.6 truncates to 7 and gives 70. The
        /// Graphics object is disposed when the using block ends.
        /// </summary>
        private int CalculateTextBoxWidth(Font font)
        {
            using (Graphics graphics = CreateGraphics())
            {
                return 10 * (int)BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(graphics, font);
            }
        }

        /// <summary>
        /// Places the picture at x = margin and y = margin plus half the value measured by
        /// HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG. Math.Round rounds halves to even: with margin 8, a
        /// value of 15 gives 7.5, rounded to 8, so y = 16, while 13 gives 6.5, rounded to 6, so y =
        /// 14.
        /// </summary>
        private Point CalculateLogoLocation(Font font, int margin)
        {
            using (Graphics graphics = CreateGraphics())
            {
                return new Point(margin, margin + (int)Math.Round(BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(graphics, font) / 2d));
            }
        }

        /// <summary>
        /// Does nothing when there are no subscribers. Otherwise it raises PropertyChanged with the
        /// name that IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM derives from the expression over the
        /// JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaisePropertyChanged<TProp>(Expression<Func<JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP, TProp>> propExpr)
        {
            if(propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.DFDHCHFBEICJNEAPPMBAMKBFKIAIOANKAAPG.IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM<JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP, TProp>(propExpr)));
        }
        /// <summary>
        /// Shows or hides the source label and dropdown through their bindings.
        /// </summary>
        public bool SourceVisible
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return sourceVisible;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Equal values return early, so no PropertyChanged event is raised for them.
                if(value == 
                    sourceVisible)
                    return;

                sourceVisible = value;

                 RaisePropertyChanged(x => x.SourceVisible);
            }
        }
        /// <summary>
        /// Enables or disables all four text boxes through their bindings.
        /// </summary>
        public bool TextEntryAllowed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return textEntryAllowed;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if(value == 
                    textEntryAllowed)
                    return;

                textEntryAllowed = value;

                 RaisePropertyChanged(x => x.TextEntryAllowed);
            }
        }
        /// <summary>
        /// Kept in sync with the dropdown's SelectedItem.
        /// </summary>
        public FooterDataSource Source
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return source;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if(value == 
                    source)
                    return;

                source = value;

                 RaisePropertyChanged(x => x.Source);
            }
        }
        /// <summary>
        /// String == compares content, so assigning equal text raises nothing. Null and the empty
        /// string still count as different values.
        /// </summary>
        public string Company
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return company;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if(value == 
                    company)
                    return;

                company = value;

                 RaisePropertyChanged(x => x.Company);
            }
        }
        /// <summary>
        /// Same equality rule as Company. It is shown in the second text box.
        /// </summary>
        public string ProjectId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return projectId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if(value == 
                    projectId)
                    return;

                projectId = value;

                 RaisePropertyChanged(x => x.ProjectId);
            }
        }
        /// <summary>
        /// Backed by operatorName and shown in the third text box.
        /// </summary>
        public string Operator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return operatorName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if(value == 
                    operatorName)
                    return;

                operatorName = value;

                 RaisePropertyChanged(x => x.Operator);
            }
        }
        /// <summary>
        /// Shown in the last text box of the source table.
        /// </summary>
        public string Client
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return client;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if(value == 
                    client)
                    return;

                client = value;

                 RaisePropertyChanged(x => x.Client);
            }
        }
        /// <summary>
        /// Image has no equality operator of its own, so only assigning a different object raises
        /// PropertyChanged.
        /// </summary>
        public System.Drawing.Image Logo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return logo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if(value == 
                    logo)
                    return;

                logo = value;

                 RaisePropertyChanged(x => x.Logo);
            }
        }
        /// <summary>
        /// The object casts force a reference comparison whatever the command type defines for ==.
        /// </summary>
        public CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO ResetLogoCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return resetLogoCommand;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if((object)value == 
                    (object)resetLogoCommand)
                    return;

                resetLogoCommand = value;

                 RaisePropertyChanged(x => x.ResetLogoCommand);
            }
        }
        /// <summary>
        /// Same reference comparison. This command is bound to the change button.
        /// </summary>
        public CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO ChangeLogoCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return changeLogoCommand;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if((object)value == 
                    (object)changeLogoCommand)
                    return;

                changeLogoCommand = value;

                 RaisePropertyChanged(x => x.ChangeLogoCommand);
            }
        }
        /// <summary>
        /// Read-only. It reflects the outer panel size last written into desiredMinSize.
        /// </summary>
        public System.Drawing.Size DesiredMinSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return desiredMinSize.Value;
            }
        }
        /// <summary>
        /// Handlers are combined without a lock. Each attempt builds a new delegate and stores it
        /// only if the field still holds the delegate that was read.
        /// </summary>
        public event EventHandler DesiredMinSizeChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                EventHandler a;
                var c = desiredMinSizeChanged;
                do
                {
                    a = c;
                    var b = (EventHandler)Delegate.Combine(a, value);
                    // When another thread has changed the field in between, CompareExchange
                    // returns that newer delegate and the loop retries with it.
                    c = System.Threading.Interlocked.CompareExchange(ref desiredMinSizeChanged, b, a);
                } while(c != a);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                // Removes the handler with the same retry loop. Removing a handler that was never
                // added leaves the delegate unchanged.
                EventHandler a;
                var c = desiredMinSizeChanged;
                do
                {
                    a = c;
                    var b = (EventHandler)Delegate.Remove(a, value);
                    c = System.Threading.Interlocked.CompareExchange(ref desiredMinSizeChanged, b, a);
                } while(c != a);
            }
        }
        /// <summary>
        /// Raised when desiredMinSize changes. It notifies DesiredMinSizeChanged subscribers first,
        /// then PropertyChanged for DesiredMinSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnDesiredMinSizeChanged()
        {
            if(desiredMinSizeChanged != null)
                desiredMinSizeChanged(this, EventArgs.Empty);

             RaisePropertyChanged(x => x.DesiredMinSize);
        }
        /// <summary>
        /// Uses the same lock-free combine and remove loop as DesiredMinSizeChanged, on the
        /// propertyChanged field that RaisePropertyChanged invokes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                System.ComponentModel.PropertyChangedEventHandler a;
                var c = propertyChanged;
                do
                {
                    a = c;
                    var b = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(a, value);
                    c = System.Threading.Interlocked.CompareExchange(ref propertyChanged, b, a);
                } while(c != a);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler a;
                var c = propertyChanged;
                do
                {
                    a = c;
                    var b = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(a, value);
                    c = System.Threading.Interlocked.CompareExchange(ref propertyChanged, b, a);
                } while(c != a);
            }
        }
    }
}
