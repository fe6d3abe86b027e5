/*
 * A dialog that lets the user pick one log type from a fixed list of six. The static constructor
 * builds that list once; the instance constructor builds the header label, the description label,
 * the combo box and the OK and Cancel buttons, filling the combo from the same list in the same
 * order, so a combo index is also a list index. A nested helper carries the shared graphics, the
 * form and a resolved log type info service, so the LINQ calls can measure and name each entry.
 * The accessor methods turn the combo selection into a log type and back.
 */
namespace GARRARIX
{
    using DRARENEX;
    using Fennoro.Log.Data;
    using Microsoft.Practices.Unity;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class EJJGEGGDKLBAKOCPHHCOEFKNJPGKFBOHEEBG : Form
    {
        /// <summary>
        /// Shared by every instance and built once in the static constructor; its order fixes the
        /// order of the combo items.
        /// </summary>
        private static ReadOnlyCollection<LogType> LogTypes;
        private Label headerLabel;
        private Label descriptionLabel;
        private ComboBox logTypeComboBox;
        private Button okButton;
        private Button cancelButton;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LogType GIOGDAPLPKCJNIMCJHMKFKELDHNFIOGCLMNG()
        {
            // The null check and both bounds checks turn "no selection" or a stray index into
            // LogType.Invalid rather than an exception.
            if (logTypeComboBox == null || logTypeComboBox.SelectedIndex < 0 || logTypeComboBox.SelectedIndex >= LogTypes.Count)
            {
                return LogType.Invalid;
            }
            return LogTypes[logTypeComboBox.SelectedIndex];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJBMOJNLDFPIMAGEHCAIJKIGIAOKCMIBLLMM(LogType logType)
        {
            // This works because the combo items were added in list order, so the list index is
            // also the combo index.
            int index = LogTypes.IndexOf(logType);
            if (index < 0)
            {
                // A log type missing from the fixed list, LogType.Invalid included, is rejected
                // instead of leaving the old selection in place.
                throw new ArgumentOutOfRangeException();
            }
            logTypeComboBox.SelectedIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EJJGEGGDKLBAKOCPHHCOEFKNJPGKFBOHEEBG()
        {
            // Holds the state the lambdas below need: the form for its font, one Graphics for
            // measuring text, and the resolved info service.
            LayoutContext context = new LayoutContext();
            context.owner = this;
            context.graphics = CreateGraphics();
            int margin = 15;
            int spacing = 8;
            int comboWidth = 0;
            int width = 0;
            headerLabel = new Label();
            descriptionLabel = new Label();
            logTypeComboBox = new ComboBox();
            okButton = new Button();
            cancelButton = new Button();
            // width starts at 0 and is passed in and taken back from each label call, so after
            // both calls it carries the width the helper returns for the labels.
            width = DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL(headerLabel, new Point(margin, margin), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x61E2), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x6216), this.Font, context.graphics, width);
            width = DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL(descriptionLabel, new Point(headerLabel.Left, headerLabel.Bottom), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x6230), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x6266), this.Font, context.graphics, width);
            // Must run before the Select calls below, because GetLogTypeInfo and GetLogTypeName
            // both read logTypesInfo.
            context.logTypesInfo = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>();
            // The combo width is the widest name, measured in pixels and rounded up. Max would
            // throw on an empty list, but the static list always has six entries.
            comboWidth = LogTypes.Select(new Func<LogType, IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP>(context.GetLogTypeInfo)).Select<IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP, int>(new Func<IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP, int>(context.MeasureName)).Max();
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.NHLJMNONMCBPEELALOKNNHIAHKAMNCEHELNA(logTypeComboBox, new Point(descriptionLabel.Left, descriptionLabel.Bottom), comboWidth, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x6280), this.Font, context.graphics);
            logTypeComboBox.Items.AddRange(LogTypes.Select(new Func<LogType, string>(context.GetLogTypeName)).Cast<object>().ToArray());
            // Must come after AddRange; with no items, index 0 would be out of range.
            logTypeComboBox.SelectedIndex = 0;
            // Example: labels 200 wide and combo 180 gives 200 + 15 = 215, which becomes the right
            // edge for the buttons.
            width = Math.Max(width, logTypeComboBox.Width) + margin;
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN(cancelButton, new Point(0, logTypeComboBox.Bottom + margin), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x6294), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x62A4), this.Font, context.graphics);
            // Right-aligns Cancel at width. With width 215 and a button 75 wide, Left is 140.
            cancelButton.Left = width - cancelButton.Width;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Click += OnCancelButtonClick;
            // OK takes Cancel's size and sits one spacing to its left. With the numbers above,
            // Left = 140 - (8 + 75) = 57, leaving an 8 pixel gap.
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN(okButton, new Point(cancelButton.Left - (spacing + cancelButton.Width), logTypeComboBox.Bottom + margin), cancelButton.Size, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x62C0), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x62C8), this.Font);
            okButton.DialogResult = DialogResult.OK;
            okButton.Click += OnOkButtonClick;
            base.AcceptButton = okButton;
            base.CancelButton = cancelButton;
            this.SuspendLayout();
            Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x62DC);
            // Adds one more margin to the right of the buttons and below them. Width 215 gives a
            // client width of 230.
            ClientSize = new Size(width + margin, cancelButton.Bottom + margin);
            MinimizeBox = false;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(headerLabel);
            Controls.Add(descriptionLabel);
            Controls.Add(logTypeComboBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            ResumeLayout(false);
            PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOkButtonClick(object sender, EventArgs e)
        {
            // A modal dialog closes by itself through the DialogResult set on the button, so
            // hiding is needed only when the form is shown modeless.
            if (!base.Modal)
            {
                Hide();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            if (!base.Modal)
            {
                Hide();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static EJJGEGGDKLBAKOCPHHCOEFKNJPGKFBOHEEBG()
        {
            // Fixes both the contents and the order of the choices; the accessor methods and the
            // combo items all depend on this order.
            LogTypes = new List<LogType>(new LogType[]
                {LogType.EC, LogType.Mip, LogType.Hpt, LogType.HptPermeameter, LogType.MipHpt, LogType.Pelraro}).AsReadOnly();
        }
        /// <summary>
        /// Its methods are passed as delegates to Select, so they can reach the graphics, font and
        /// info service without extra parameters.
        /// </summary>
        private sealed class LayoutContext
        {
            public EJJGEGGDKLBAKOCPHHCOEFKNJPGKFBOHEEBG owner;
            public FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL logTypesInfo;
            public Graphics graphics;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LayoutContext()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP GetLogTypeInfo(LogType lt)
            {
                return logTypesInfo.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[lt];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int MeasureName(IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP ltg)
            {
                // MeasureString returns a float width, so it is rounded up to keep the whole name
                // visible: 47.3 becomes 48.
                return (int)Math.Ceiling((double)graphics.MeasureString(ltg.Name, owner.Font).Width);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string GetLogTypeName(LogType lt)
            {
                return logTypesInfo.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[lt].Name;
            }
        }
    }
}
