/*
 * Shows a modal Windows Forms box that asks the user for one line of text and a checkbox value,
 * then returns the answer. Each ShowInputDialog overload stores its arguments in static fields,
 * rebuilds the controls with InitializeComponent, applies the stored values in PrepareForm and
 * blocks on ShowDialog. The Save button, the Enter key and the Cancel button write into one shared
 * response object and dispose the form. Because all state is static, calls must not overlap, and
 * values not passed in a call stay from the previous one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JBPLGKHEAICPHIMJFPACEDMIHEHHPCFPLGLB
{
	/// <summary>
	/// Summary description for InputBoxDialog.
	/// </summary>
	public class InputBoxDialog
	{
		protected static Form frmInputDialog;
		protected static Label label;
		protected static Button btnSave;
		protected static Button btnCancel;
		protected static TextBox txtInput;
		protected static CheckBox checkBox1;
		protected static string formCaption;
		protected static string formPrompt;
		/// <summary>
		/// Created once in the static constructor, so every call returns this same instance with
		/// its fields overwritten.
		/// </summary>
		protected static JNAFPKOFPPMKAEOADBODNNAHKCMOABJKPOKC inputResponse;
		protected static string defaultValue;
		/// <summary>
		/// -1 means no position was given, which makes PrepareForm centre the form on screen.
		/// </summary>
		protected static int xPosition;
		protected static int yPosition;

		public InputBoxDialog()
		{

		}

		static InputBoxDialog()
		{
			formCaption = string.Empty;
			formPrompt = string.Empty;
			inputResponse = new JNAFPKOFPPMKAEOADBODNNAHKCMOABJKPOKC();
			defaultValue = string.Empty;
			xPosition = -1;
			yPosition = -1;
		}

		/// <summary>
		/// Builds a new form and controls on every call, since the Save and Cancel handlers dispose
		/// the previous form.
		/// </summary>
		protected static void InitializeComponent()
		{
			frmInputDialog = new Form();
			label = new Label();
			btnSave = new Button();
			btnCancel = new Button();
			checkBox1 = new CheckBox();
			txtInput = new TextBox();
			txtInput.KeyPress += (sender, e) => txtInput_KeyPress(sender, e);
			frmInputDialog.SuspendLayout();
			// 
			// label
			// 
			label.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right;
			label.BackColor = System.Drawing.SystemColors.Control;
			label.Font = new System.Drawing.Font(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(63132), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label.Location = new System.Drawing.Point(12, 9);
			label.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(63176);
			label.Size = new System.Drawing.Size(302, 82);
			label.TabIndex = 3;
			// 
			// btnSave
			// 
			btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			btnSave.Location = new System.Drawing.Point(326, 8);
			btnSave.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(63198);
			btnSave.Size = new System.Drawing.Size(64, 24);
			btnSave.TabIndex = 2;
			btnSave.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(63212);
			btnSave.Click += new System.EventHandler(btnSave_Click);
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			btnCancel.Location = new System.Drawing.Point(326, 40);
			btnCancel.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(63222);
			btnCancel.Size = new System.Drawing.Size(64, 24);
			btnCancel.TabIndex = 3;
			btnCancel.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(63244);
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			// 
			// txtInput
			// 
			txtInput.Location = new System.Drawing.Point(8, 100);
			txtInput.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(63262);
			txtInput.Size = new System.Drawing.Size(379, 20);
			txtInput.TabIndex = 1;
			txtInput.Text = "";
			// 
			// checkBox1
			// 
			checkBox1.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(63282);
			checkBox1.Size = txtInput.Size;
			checkBox1.TabIndex = 0;
			checkBox1.Location = new Point(txtInput.Left, txtInput.Top - checkBox1.Height - 8);
			// 
			// InputBoxDialog
			// 
			frmInputDialog.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			frmInputDialog.ClientSize = new System.Drawing.Size(398, 128);
			frmInputDialog.Controls.Add(txtInput);
			frmInputDialog.Controls.Add(btnCancel);
			frmInputDialog.Controls.Add(btnSave);
			frmInputDialog.Controls.Add(label);
			frmInputDialog.Controls.Add(checkBox1);
			frmInputDialog.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			frmInputDialog.MaximizeBox = false;
			frmInputDialog.MinimizeBox = false;
			frmInputDialog.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(63320);
			checkBox1.BringToFront();
			frmInputDialog.ResumeLayout(false);
		}

		protected static void PrepareForm()
		{
			// If the user closes the window without either button, the response keeps Ignore and
			// empty text.
			GetInputResponse().CBGCKLCPILKMIECICDPFGOLMMAGHFMJGGKOJ = DialogResult.Ignore;
			GetInputResponse().KBMIABNIMADKJKHGBPCGJNEMMIPOFLOOAFOK = string.Empty;
			txtInput.Text = defaultValue;
			label.Text = formPrompt;
			frmInputDialog.Text = formCaption;

			Rectangle screenRect = Screen.PrimaryScreen.WorkingArea;

			// The stored position is used only if it lies at least 100 pixels inside the primary
			// working area. For example, on a 1920-pixel-wide area x must be between 0 and 1819,
			// otherwise the form is centred.
			if (xPosition >= 0 && xPosition < screenRect.Width - 100 && yPosition >= 0 && yPosition < screenRect.Height - 100)
			{
				frmInputDialog.StartPosition = FormStartPosition.Manual;
				frmInputDialog.Location = new Point(xPosition, yPosition);
			}
			else
			{
				frmInputDialog.StartPosition = FormStartPosition.CenterScreen;
			}

			string s = label.Text;

			int i = 0;
			int p = 0;

			// Counts matches in the prompt to estimate how much extra room it needs.
			while (s.IndexOf(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(63358), p) > -1)
			{
				p = s.IndexOf(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(63352), p) + 1;
				i++;
			}

			if (i == 0)
			{
				// Even a prompt with no matches gets one step of extra room.
				i = 1;
			}

			Point pPoint = txtInput.Location;
			// Each counted step moves the text box down 4 pixels and grows the form by the same
			// amount, so three steps add 12 pixels.
			pPoint.Y += (i * 4);
			txtInput.Location = pPoint;

			Size pSize = frmInputDialog.Size;
			pSize.Height += (i * 4);
			frmInputDialog.Size = pSize;

			// Selects the whole default text so typing replaces it.
			txtInput.SelectionStart = 0;
			txtInput.SelectionLength = txtInput.Text.Length;
			txtInput.Focus();
		}

		protected static void btnSave_Click(object sender, EventArgs e)
		{
			GetInputResponse().CBGCKLCPILKMIECICDPFGOLMMAGHFMJGGKOJ = DialogResult.OK;
			GetInputResponse().KBMIABNIMADKJKHGBPCGJNEMMIPOFLOOAFOK = txtInput.Text;
			// Text and checkbox state are read before Dispose destroys the controls.
			GetInputResponse().MFEGPJPGJGAGIOIOFFAKJPHILJHBDEADGFDO = checkBox1.Checked;
			frmInputDialog.Dispose();
		}

		protected static void btnCancel_Click(object sender, EventArgs e)
		{
			GetInputResponse().CBGCKLCPILKMIECICDPFGOLMMAGHFMJGGKOJ = DialogResult.Cancel;
			GetInputResponse().KBMIABNIMADKJKHGBPCGJNEMMIPOFLOOAFOK = string.Empty;
			GetInputResponse().MFEGPJPGJGAGIOIOFFAKJPHILJHBDEADGFDO = false;
			frmInputDialog.Dispose();
		}

		#region Public

		public static JNAFPKOFPPMKAEOADBODNNAHKCMOABJKPOKC ShowInputDialog(string title)
		{
			InitializeComponent();
			SetFormPrompt(title);
			// Passes an empty caption, so the title bar is blank for this overload.
			SetFormCaption("");
			PrepareForm();
			frmInputDialog.ShowDialog();
			return GetInputResponse();
		}

		public static JNAFPKOFPPMKAEOADBODNNAHKCMOABJKPOKC ShowInputDialog(string title, string maintext)
		{
			InitializeComponent();
			SetFormCaption(maintext);
			SetFormPrompt(title);
			// The default text is not reset here, so the value from an earlier call that set it is
			// shown again.
			PrepareForm();
			frmInputDialog.ShowDialog();
			return GetInputResponse();
		}

		public static JNAFPKOFPPMKAEOADBODNNAHKCMOABJKPOKC ShowInputDialog(string title, string maintext, string text)
		{
			InitializeComponent();
			SetFormCaption(maintext);
			SetFormPrompt(title);
			SetDefaultValue(text);
			PrepareForm();
			frmInputDialog.ShowDialog();
			return GetInputResponse();
		}

		public static JNAFPKOFPPMKAEOADBODNNAHKCMOABJKPOKC ShowInputDialog(string title, string maintext, string text, int x, int y)
		{
			InitializeComponent();
			SetFormCaption(maintext);
			SetFormPrompt(title);
			SetDefaultValue(text);
			SetXPosition(x);
			SetYPosition(y);
			PrepareForm();
			frmInputDialog.ShowDialog();
			return GetInputResponse();
		}

		protected static void SetFormCaption(string value)
		{
			formCaption = value;
		}

		protected static void SetFormPrompt(string value)
		{
			formPrompt = value;
		}

		protected static JNAFPKOFPPMKAEOADBODNNAHKCMOABJKPOKC GetInputResponse()
		{
			return inputResponse;
		}

		protected static void SetInputResponse(JNAFPKOFPPMKAEOADBODNNAHKCMOABJKPOKC value)
		{
			inputResponse = value;
		}

		protected static void SetDefaultValue(string value)
		{
			defaultValue = value;
		}

		protected static void SetXPosition(int value)
		{
			// Negative values are ignored and leave the earlier position in place, so a position
			// set once stays in effect for later calls.
			if (value >= 0)
			{
				xPosition = value;
			}
		}

		protected static void SetYPosition(int value)
		{
			if (value >= 0)
			{
				yPosition = value;
			}
		}

		#endregion

		public static void txtInput_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char) Keys.Enter)
			{
				// Enter acts like Save, passing the text box as sender.
				btnSave_Click(sender, e);
			}
		}
	}
}
