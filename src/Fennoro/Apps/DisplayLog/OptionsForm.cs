/*
 * Implements a fixed-size options dialog where the user picks a screen area size in inches or
 * pixels, a resolution preset (screen, print or custom) and, when track names are supplied, a
 * range of tracks called a spread. The constructor creates the controls and gives them initial
 * positions; OnLayout later moves them whenever the spread row or the custom DPI row is shown or
 * hidden. Callers set properties before showing the dialog and read them back after OK, which runs
 * ValidateValues and keeps the dialog open if a check fails. Two flags, _setup and _ignoreChanges,
 * stop the selection-changed handlers from reacting to changes the code itself makes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;


namespace Fennoro.Apps.DisplayLog {


    /// <summary>
    /// Options dialog for the spread range, screen size, unit and DPI; the numeric values live only
    /// as text in the text boxes and are parsed again on every property read.
    /// </summary>
    public class OptionsForm : System.Windows.Forms.Form {

        private System.Windows.Forms.Label _spreadLabel;
        private System.Windows.Forms.Label _toLabel;
        private System.Windows.Forms.ComboBox _startComboBox;
        private System.Windows.Forms.ComboBox _endComboBox;
        private System.Windows.Forms.Label _unitSizeLabel;
        private System.Windows.Forms.TextBox _unitSizeHorizontalTextBox;
        private System.Windows.Forms.Label _unitSizeHorizontalLabel;
        private System.Windows.Forms.TextBox _unitSizeVerticalTextBox;
        private System.Windows.Forms.ComboBox _unitComboBox;
        private System.Windows.Forms.Label _dpiLabel;
        private System.Windows.Forms.ComboBox _dpiComboBox;
        private System.Windows.Forms.Label _dpiCustomLabel;
        private System.Windows.Forms.TextBox _dpiCustomTextBox;
        private System.Windows.Forms.Label _dpiCustomUnitLabel;
        private System.Windows.Forms.Button _okButton;
        private System.Windows.Forms.Button _cancelButton;
        private System.Windows.Forms.ToolTip _toolTip;

        /// <summary>
        /// Minimum area in inches that ValidateValues requires the screen size to hold; defaults to
        /// one by one inch.
        /// </summary>
        private System.Drawing.SizeF _size = new System.Drawing.SizeF(1f, 1f);
        /// <summary>
        /// Private copy of the track names; null or empty hides the spread row in OnLayout.
        /// </summary>
        private string[] _trackNames;
        /// <summary>
        /// Largest allowed spread length, enforced by the start and end handlers, SpreadLimit and
        /// SetSpread; defaults to 5.
        /// </summary>
        private int _spreadLimit = 5;

        /// <summary>
        /// Set while the DPI preset handler rewrites size and unit, so OnUnitSelectedIndexChanged
        /// does not convert the values a second time; cleared again whenever the form becomes
        /// visible.
        /// </summary>
        private bool _ignoreChanges;
        /// <summary>
        /// Set during programmatic changes to the track combo boxes so the start and end handlers
        /// do not re-apply the spread limit; setters save and restore the previous value so nested
        /// calls keep the outer state.
        /// </summary>
        private bool _setup;

        /// <summary>
        /// Container created in InitializeComponent; the constructor adds the controls and tooltip
        /// to it so Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;




        /// <summary>
        ///     <para>
        ///       Initializes an instance of the <see cref='Fennoro.Apps.DisplayLog.OptionsForm'/>
        ///       class.
        ///     </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OptionsForm() {
            // Builds the whole dialog in code: measures the option texts, places each row using a
            // 15-pixel margin p and an 8-pixel gap lo, wires the handlers, then sizes the client
            // area to the Cancel button plus the margin.
            RuntimeInitializer.Initialize();
            // Must run before the components.Add calls at the end of the constructor, since it
            // creates the container they add to.
            InitializeComponent();

            int lo = 8;
            int p  = 15;

            _unitSizeLabel = new System.Windows.Forms.Label();
            _unitSizeHorizontalTextBox = new System.Windows.Forms.TextBox();
            _unitSizeHorizontalLabel = new System.Windows.Forms.Label();
            _unitSizeVerticalTextBox = new System.Windows.Forms.TextBox();
            _unitComboBox = new System.Windows.Forms.ComboBox();
            _dpiLabel = new System.Windows.Forms.Label();
            _dpiComboBox = new System.Windows.Forms.ComboBox();
            _dpiCustomLabel = new System.Windows.Forms.Label();
            _dpiCustomTextBox = new System.Windows.Forms.TextBox();
            _dpiCustomUnitLabel = new System.Windows.Forms.Label();
            _okButton = new System.Windows.Forms.Button();
            _cancelButton = new System.Windows.Forms.Button();
            _toolTip = new System.Windows.Forms.ToolTip();
            _spreadLabel = new System.Windows.Forms.Label();
            _toLabel = new System.Windows.Forms.Label();
            _startComboBox = new System.Windows.Forms.ComboBox();
            _endComboBox = new System.Windows.Forms.ComboBox();

            // Calculate the combo box width from the widest item text, then add padding.

            Graphics graphics = CreateGraphics();
            // Set before any measuring so every width below is computed with the same font the
            // controls draw with.
            this.Font = System.Drawing.SystemFonts.DefaultFont;
            
            SizeF stringSize = graphics.MeasureString(Resources.OptionsForm_GraphicsSizeComboBox_Inch, Font);
            
            // The unit and DPI combo boxes share maxWidth, the widest of their five item texts
            // rounded up, so both columns line up; 5 pixels are added afterwards as padding.
            int maxWidth = (int)System.Math.Ceiling(stringSize.Width);

            stringSize = graphics.MeasureString(Resources.OptionsForm_GraphicsSizeComboBox_Pixel, Font);
            maxWidth = System.Math.Max(maxWidth, (int)System.Math.Ceiling(stringSize.Width));

            stringSize = graphics.MeasureString(Resources.OptionsForm_DpiComboBox_Screen, Font);
            maxWidth = System.Math.Max(maxWidth, (int)System.Math.Ceiling(stringSize.Width));

            stringSize = graphics.MeasureString(Resources.OptionsForm_DpiComboBox_Print, Font);
            maxWidth = System.Math.Max(maxWidth, (int)System.Math.Ceiling(stringSize.Width));

            stringSize = graphics.MeasureString(Resources.OptionsForm_DpiComboBox_Custom, Font);
            maxWidth = System.Math.Max(maxWidth, (int)System.Math.Ceiling(stringSize.Width));

            maxWidth += 5;



            // Spread.
            ControlFactory.InitializeLabel(_spreadLabel, new System.Drawing.Point(p, p), Resources.OptionsForm_SpreadLabel, Resources.OptionsForm_ToolTip_Spread, this.Font, graphics);
            // Spread controls start hidden at the top-left; OnLayout moves and shows them once
            // TrackNames holds at least one name.
            _spreadLabel.Visible = false;

            ControlFactory.InitializeLabel(_toLabel, new System.Drawing.Point(p, p), Resources.OptionsForm_ToLabel, Resources.OptionsForm_ToolTip_To, this.Font, graphics);
            // Widens the label by a tenth of its height, rounded up; a 13-pixel-high label gains 2
            // pixels.
            _toLabel.Width += (int)System.Math.Ceiling(_toLabel.Height * 0.1);
            _toLabel.Visible = false;

            _startComboBox.Visible = false;
            // Both track combo boxes stay empty until TrackNames is set, and their handlers keep
            // the spread within _spreadLimit.
            _startComboBox.SelectedIndexChanged += new System.EventHandler(OnStartTrackIndexChanged);

            _endComboBox.Visible = false;
            _endComboBox.SelectedIndexChanged += new System.EventHandler(OnEndTrackIndexChanged);

            
            // Unit Size.
            ControlFactory.InitializeLabel(_unitSizeLabel, new System.Drawing.Point(p, p), Resources.OptionsForm_UnitSizeLabel, Resources.OptionsForm_ToolTip_UnitSize, this.Font, graphics);

            ControlFactory.InitializeTextBox(_unitSizeHorizontalTextBox, new System.Drawing.Point(_unitSizeLabel.Right + lo, _unitSizeLabel.Top), "", Resources.OptionsForm_ToolTip_ScreenWidth, this.Font, graphics);
            // Each size text box is three average character widths wide; the vertical size box and
            // the custom DPI box copy this width.
            _unitSizeHorizontalTextBox.Width = (int)(3f * LayoutUtilities.GetAverageCharWidth(graphics, this.Font));
            LayoutUtilities.AlignLabel(_unitSizeLabel, _unitSizeHorizontalTextBox);

            ControlFactory.InitializeLabel(_unitSizeHorizontalLabel, new System.Drawing.Point(_unitSizeHorizontalTextBox.Right + lo, _unitSizeLabel.Top), Resources.OptionsForm_UnitSizeSeparatorLabel, Resources.OptionsForm_ToolTip_UnitSizeSeparator, this.Font, graphics);

            ControlFactory.InitializeTextBox(_unitSizeVerticalTextBox, new System.Drawing.Point(_unitSizeHorizontalLabel.Right + lo, _unitSizeHorizontalTextBox.Top), "", Resources.OptionsForm_ToolTip_ScreenHeight, this.Font, graphics);
            _unitSizeVerticalTextBox.Width = _unitSizeHorizontalTextBox.Width;

            ControlFactory.InitializeComboBox(_unitComboBox, new System.Drawing.Point(_unitSizeVerticalTextBox.Right + lo, _unitSizeVerticalTextBox.Top), maxWidth, Resources.OptionsForm_ToolTip_Unit, this.Font, graphics);
            _unitComboBox.Items.Add(Resources.OptionsForm_GraphicsSizeComboBox_Inch);
            _unitComboBox.Items.Add(Resources.OptionsForm_GraphicsSizeComboBox_Pixel);
            // Inch is the initial unit; the handler is attached only after this selection so
            // building the list triggers no unit conversion.
            _unitComboBox.SelectedIndex = 0;
            _unitComboBox.SelectedIndexChanged += new System.EventHandler(OnUnitSelectedIndexChanged);
            
            // maxRight tracks the rightmost control edge so the buttons can be right-aligned to
            // it.
            int maxRight = _unitComboBox.Right;

            
            // Dpi.
            ControlFactory.InitializeLabel(_dpiLabel, new System.Drawing.Point(_unitSizeLabel.Left, _unitSizeHorizontalTextBox.Bottom + lo), Resources.OptionsForm_DpiLabel, Resources.OptionsForm_ToolTip_Dpi, this.Font, graphics);

            ControlFactory.InitializeComboBox(_dpiComboBox, new System.Drawing.Point(_dpiLabel.Right + lo, _dpiLabel.Top), maxWidth, Resources.OptionsForm_ToolTip_DpiComboBox, this.Font, graphics);
            LayoutUtilities.AlignLabel(_dpiLabel, _dpiComboBox);
            _dpiComboBox.Items.Add(Resources.OptionsForm_DpiComboBox_Screen);
            _dpiComboBox.Items.Add(Resources.OptionsForm_DpiComboBox_Print);
            _dpiComboBox.Items.Add(Resources.OptionsForm_DpiComboBox_Custom);
            // Screen is the initial preset; the handler is attached afterwards so this first
            // selection does not rewrite any values.
            _dpiComboBox.SelectedIndex = 0;
            _dpiComboBox.SelectedIndexChanged += new System.EventHandler(OnDpiComboBoxSelectedIndexChanged);
            
            maxRight = System.Math.Max(maxRight, _dpiComboBox.Right);
 
            // DpiCustom.
            ControlFactory.InitializeLabel(_dpiCustomLabel, new System.Drawing.Point(_dpiLabel.Left, _dpiComboBox.Bottom + lo), Resources.OptionsForm_DpiCustomLabel, Resources.OptionsForm_ToolTip_DpiCustom, this.Font, graphics);
            // The custom DPI row is created hidden; OnLayout shows it only while the third DPI
            // entry, Custom, is selected.
            _dpiCustomLabel.Visible = false;

            ControlFactory.InitializeTextBox(_dpiCustomTextBox, new System.Drawing.Point(_dpiCustomLabel.Right + lo, _dpiCustomLabel.Top), Resources.OptionsForm_DpiCustomText, Resources.OptionsForm_ToolTip_DpiCustomTextBox, this.Font, graphics);
            _dpiCustomTextBox.Visible = false;
            _dpiCustomTextBox.Width = _unitSizeHorizontalTextBox.Width;
            LayoutUtilities.AlignLabel(_dpiCustomLabel, _dpiCustomTextBox);

            ControlFactory.InitializeLabel(_dpiCustomUnitLabel, new System.Drawing.Point(_dpiCustomTextBox.Right + lo, _dpiCustomLabel.Top), Resources.OptionsForm_DpiCustomUnitLabel, Resources.OptionsForm_ToolTip_DpiCustomUnit, this.Font, graphics);
            _dpiCustomUnitLabel.Visible = false;



            // Buttons go below the DPI row, Cancel right-aligned to maxRight and OK to its left
            // with the same size and an 8-pixel gap.
            ControlFactory.InitializeButton(_cancelButton, new System.Drawing.Point(0, _dpiComboBox.Bottom + p), Resources.OptionsForm_CancelButton, Resources.OptionsForm_ToolTip_Cancel, this.Font, graphics);
            _cancelButton.Left = maxRight - _cancelButton.Width;
            this.CancelButton = _cancelButton;
            _cancelButton.DialogResult = DialogResult.Cancel;
            _cancelButton.Click += new System.EventHandler(OnCancelButtonClicked);

            ControlFactory.InitializeButton(_okButton, new System.Drawing.Point(_cancelButton.Left - (lo + _cancelButton.Width), _cancelButton.Top), _cancelButton.Size, Resources.OptionsForm_OkButton, Resources.OptionsForm_ToolTip_Ok, this.Font);
            // CancelButton and AcceptButton make Escape and Enter press these buttons; their
            // DialogResult values close a modal dialog unless OnOkButtonClicked resets the result.
            this.AcceptButton = _okButton;
            _okButton.Click += new System.EventHandler(OnOkButtonClicked);
            _okButton.DialogResult = DialogResult.OK;              


            // Layout is suspended while controls are added so the form lays out once at
            // ResumeLayout, running OnLayout with every control in place.
            this.SuspendLayout();
            this.Text = Resources.OptionsForm_Title;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;

            this.Controls.Add(_spreadLabel);
            this.Controls.Add(_startComboBox);
            this.Controls.Add(_toLabel);
            this.Controls.Add(_endComboBox);
            this.Controls.Add(_unitSizeLabel);
            this.Controls.Add(_unitSizeHorizontalTextBox);
            this.Controls.Add(_unitSizeHorizontalLabel);
            this.Controls.Add(_unitSizeVerticalTextBox);
            this.Controls.Add(_unitComboBox);
            this.Controls.Add(_dpiLabel);
            this.Controls.Add(_dpiComboBox);
            this.Controls.Add(_dpiCustomLabel);
            this.Controls.Add(_dpiCustomTextBox);
            this.Controls.Add(_dpiCustomUnitLabel);
            this.Controls.Add(_okButton);
            this.Controls.Add(_cancelButton);

            this.ClientSize = new System.Drawing.Size(_cancelButton.Right + p, _cancelButton.Bottom + p);
            this.ResumeLayout();
            // Tooltips appear after 1 s, stay 5 s, reappear after 0.5 s when moving between
            // controls, and also show while the form is inactive.
            this._toolTip.AutoPopDelay = 5000;
            this._toolTip.InitialDelay = 1000;
            this._toolTip.ReshowDelay = 500;
            this._toolTip.ShowAlways = true;
            this._toolTip.SetToolTip(this._unitSizeHorizontalTextBox, Resources.OptionsForm_ToolTip_ScreenWidthTextBox);
            this._toolTip.SetToolTip(this._unitSizeVerticalTextBox, Resources.OptionsForm_ToolTip_ScreenHeightTextBox);
            this._toolTip.SetToolTip(this._dpiComboBox, Resources.OptionsForm_ToolTip_DpiType);
            this._toolTip.SetToolTip(this._unitComboBox, Resources.OptionsForm_ToolTip_UnitType);
            this.components.Add(this._spreadLabel);
            this.components.Add(this._toLabel);
            this.components.Add(this._startComboBox);
            this.components.Add(this._endComboBox);
            this.components.Add(this._unitSizeLabel);
            this.components.Add(this._unitSizeHorizontalTextBox);
            this.components.Add(this._unitSizeHorizontalLabel);
            this.components.Add(this._unitSizeVerticalTextBox);
            this.components.Add(this._unitComboBox);
            this.components.Add(this._dpiCustomLabel);
            this.components.Add(this._dpiCustomTextBox);
            this.components.Add(this._dpiCustomUnitLabel);
            this.components.Add(this._okButton);
            this.components.Add(this._cancelButton);
            this.components.Add(this._toolTip);
        }


 

        /// <summary>
        ///     <para>
        ///       Gets or sets the width of the screen area in the selected unit.
        ///       Returns NaN when the entered text is not a number.
        ///     </para>
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        ///       Thrown when set value is less than or equal to zero or NaN.
        /// </exception>
        public float ScreenWidth {
            // Parses with double.TryParse in the current culture and narrows to float; zero or
            // negative text comes back as is, and ValidateValues rejects it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                double num;

                if (!double.TryParse(_unitSizeHorizontalTextBox.Text, out num)) {
                    return float.NaN;
                }

                return (float)num;
            }
            // Writes value.ToString() in the current culture, the same format the getter parses
            // back; changing the text alone converts no units.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                if (value <= 0f || float.IsNaN(value)) {
                    throw new ArgumentOutOfRangeException();
                }

                _unitSizeHorizontalTextBox.Text = value.ToString();
            }
        }


        /// <summary>
        ///     <para>
        ///       Gets or sets the height of the screen area in the selected unit.
        ///       Returns NaN when the entered text is not a number.
        ///     </para>
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        ///       Thrown when set value is less than or equal to zero or NaN.
        /// </exception>
        public float ScreenHeight {
            // Same parsing as ScreenWidth, applied to the vertical text box.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                double num;

                if (!double.TryParse(_unitSizeVerticalTextBox.Text, out num)) {
                    return float.NaN;
                }

                return (float)num;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                if (value <= 0f || float.IsNaN(value)) {
                    throw new ArgumentOutOfRangeException();
                }

                _unitSizeVerticalTextBox.Text = value.ToString();
            }
        }

 
        /// <summary>
        ///     <para>
        ///       Gets or sets the size in inches that the screen area must at least hold.
        ///     </para>
        /// </summary>
        public System.Drawing.SizeF GraphicsSize {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _size;
            }
            // Accepted without checks; ValidateValues multiplies it by the DPI to get the pixel
            // minimum.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                _size = value;
            }
        }


        /// <summary>
        ///     <para>
        ///       Gets or sets the unit of the screen size, either inches or pixels.
        ///     </para>
        /// </summary>
        public System.Drawing.GraphicsUnit ScreenUnit {
            // Any selection other than the first item reads as Pixel, including no selection at
            // all (-1).
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (_unitComboBox.SelectedIndex != 0) {
                    return System.Drawing.GraphicsUnit.Pixel;
                }
            
                return System.Drawing.GraphicsUnit.Inch;
            }
            // Changing the selection raises OnUnitSelectedIndexChanged, which converts the entered
            // sizes if the form is visible and _ignoreChanges is clear; only Inch and Pixel are
            // accepted.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                switch(value) {
                    case GraphicsUnit.Pixel:
                    case GraphicsUnit.Inch:
                        _unitComboBox.SelectedIndex = (value == GraphicsUnit.Pixel) ? 1 : 0;
                        break;
                    default:
                        throw new InvalidEnumArgumentException();
                }
            }
        }

 
        /// <summary>
        ///     <para>
        ///       Gets or sets which resolution is used: screen, print or custom.
        ///     </para>
        /// </summary>
        public Fennoro.Apps.DisplayLog.DpiType DpiType {
            // Casts the index directly, so the DpiType values must match the item order Screen,
            // Print, Custom (0, 1, 2) that the setter maps explicitly.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return(Fennoro.Apps.DisplayLog.DpiType) _dpiComboBox.SelectedIndex;
            }
            // An actual change of selection runs OnDpiComboBoxSelectedIndexChanged, which for
            // Screen or Print overwrites CustomDpi and ScreenUnit; a caller setting all options
            // should set DpiType before CustomDpi and ScreenUnit.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                switch(value) {
                    case Fennoro.Apps.DisplayLog.DpiType.Screen:
                        _dpiComboBox.SelectedIndex = 0;
                        break;
                    case Fennoro.Apps.DisplayLog.DpiType.Print:
                        _dpiComboBox.SelectedIndex = 1;
                        break;
                    case Fennoro.Apps.DisplayLog.DpiType.Custom:
                        _dpiComboBox.SelectedIndex = 2;
                        break;
                    default:
                        throw new InvalidEnumArgumentException();
                }
            }
        }


        /// <summary>
        ///     <para>
        ///       Gets or sets a value in pixels per inch that dictates the physical
        ///       resolution or DPI. Returns NaN when the entered text is not a number.
        ///     </para>
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        ///       Thrown when set value is less than or equal to zero or NaN.
        /// </exception>
        public float CustomDpi {
            // Same parsing as ScreenWidth; the text is read even while Screen or Print is
            // selected, and the unit conversion and validation both use it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                double num;

                if (!double.TryParse(_dpiCustomTextBox.Text, out num)) {
                    return float.NaN;
                }

                return (float)num;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                if (value <= 0f || float.IsNaN(value)) {
                    throw new ArgumentOutOfRangeException();
                }

                _dpiCustomTextBox.Text = value.ToString();
            }
        }

 
        /// <summary>
        ///     <para>
        ///       Gets or sets the track names offered for the spread; a copy is kept.
        ///     </para>
        /// </summary>
        public string[] TrackNames {
            // Returns a copy so changes to the returned array never reach the stored list or the
            // combo boxes.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (_trackNames != null) {
                    return (string[])_trackNames.Clone();
                }

                return null;
            }
            // Null leaves the combo box items as they are while the layout pass hides the spread
            // row; a non-null array rebuilds both lists, keeping selections whose index still
            // exists.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                _trackNames = (value == null) ? null : (string[])value.Clone();

                if (_trackNames != null) {
                    UpdateTrackComboBoxes();
                }

                PerformLayout();
            }
        }


        /// <summary>
        ///     <para>
        ///       Gets or sets the index of the first track of the spread.
        ///     </para>
        /// </summary>
        public int SpreadStart {
            // Start and end may be picked in either order, so the start is the smaller index; with
            // nothing selected both are -1 and so is the result.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return Math.Min(_startComboBox.SelectedIndex, _endComboBox.SelectedIndex);
            }
            // Keeps the current length and moves the range to begin at value, cut off at the last
            // track; with 10 tracks, length 3 and value 8, the end becomes 9 and the length drops
            // to 2. TrackNames must be set first.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                int len = SpreadLength;
                bool oldSetupState = _setup;

                if (value < 0 || value >= _trackNames.Length) {
                    throw new ArgumentOutOfRangeException(Resources.OptionsForm_Exception_InvalidSpreadIndex);
                }

                _setup = true;
                _startComboBox.SelectedIndex = value;

                if (value+len > _trackNames.Length) {
                    _endComboBox.SelectedIndex = _trackNames.Length-1;
                }
                else {
                    _endComboBox.SelectedIndex = value+len-1;
                }

                _setup = oldSetupState;
            }
        }


        /// <summary>
        ///     <para>
        ///       Gets or sets the number of tracks in the spread; zero on set extends
        ///       the spread to the last track.
        ///     </para>
        /// </summary>
        public int SpreadLength {
            // Counts both ends inclusively in either order; start 6 and end 3 give 4, and with
            // nothing selected both indices are -1, giving 1.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return (Math.Abs(_endComboBox.SelectedIndex - _startComboBox.SelectedIndex) + 1);
            }
            // Zero moves the end to the last track and leaves the start alone; a length running
            // past the last track shifts the start back instead, so with 10 tracks, start 8 and
            // value 4 the range becomes 6 to 9.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                bool oldSetupState = _setup;

                if (value < 0 || value > _trackNames.Length) {
                    throw new ArgumentOutOfRangeException(Resources.OptionsForm_Exception_InvalidSpreadLength);
                }

                _setup = true;

                if (value == 0) {
                    _endComboBox.SelectedIndex = _trackNames.Length-1;
                }    
                else if (_startComboBox.SelectedIndex+value > _trackNames.Length) {
                    _endComboBox.SelectedIndex = _trackNames.Length-1;
                    _startComboBox.SelectedIndex = _trackNames.Length-value;
                }
                else {
                    _endComboBox.SelectedIndex = _startComboBox.SelectedIndex+value-1;
                }
            
                _setup = oldSetupState;
            }
        }


        /// <summary>
        ///     <para>
        ///       Gets or sets the largest number of tracks a spread may hold.
        ///     </para>
        /// </summary>
        public int SpreadLimit {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _spreadLimit;
            }
            // Lowering the limit below the current spread shrinks it, keeping the lower index and
            // moving the higher one; start 2, end 7 and a new limit of 4 give end 5. Raising the
            // limit never changes the selection.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                if (value < 1) {
                    throw new ArgumentOutOfRangeException();
                }

                if (value<_spreadLimit && this._endComboBox.Items.Count > 0
                            && System.Math.Abs(this._endComboBox.SelectedIndex - this._startComboBox.SelectedIndex)+1 > value) {

                    bool oldSetupState = _setup;
                    _setup = true;
    
                    if (_endComboBox.SelectedIndex > _startComboBox.SelectedIndex) {
                        _endComboBox.SelectedIndex = _startComboBox.SelectedIndex + value - 1;
                    }
                    else {
                        _startComboBox.SelectedIndex = _endComboBox.SelectedIndex + value - 1;
                    }

                    _setup = oldSetupState;
                }

                _spreadLimit = value;
            }
        }


        /// <summary>
        ///     <para>
        ///       Selects a spread of tracks by its start index and length; a length of
        ///       zero extends the spread to the last track.
        ///     </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSpread(int start, int end) {
            // The second parameter is a count, not an index: that many tracks from start, or every
            // track from start to the last when zero. With 10 tracks SetSpread(3, 4) selects 3 to
            // 6, and SetSpread(7, 0) selects 7 to 9, allowed only if the limit is at least 3.
            if (_trackNames == null) {
                throw new InvalidOperationException(Resources.OptionsForm_Exception_NoTrackNames);
            }

            if (start < 0 || start >= _trackNames.Length || end < 0 || (start+end) > _trackNames.Length
                        || end > _spreadLimit || (end == 0 && _trackNames.Length-start > _spreadLimit)) {
                throw new ArgumentOutOfRangeException();
            }

            // _setup is not raised here, so setting the start can briefly make the start handler
            // move the end; the end is assigned last, so the final range is the one checked above.
            _startComboBox.SelectedIndex = start;
            _endComboBox.SelectedIndex = (end == 0) ? _trackNames.Length-1 : (start+end-1);
        }
            


        /// <summary>
        /// Refills both track lists from _trackNames, labelling each entry with its 1-based number
        /// and trimmed name and reselecting the previous start and end indices when they still
        /// exist. Both combo boxes are then set up again at their current location with the width
        /// of the widest entry. _setup stays raised throughout so clearing and refilling triggers
        /// no spread-limit corrections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTrackComboBoxes() {
            int startIndex = _startComboBox.SelectedIndex;
            int endIndex = _endComboBox.SelectedIndex;
            bool oldSetupState = _setup;
            Graphics g = CreateGraphics();
            // Width budget of ten average characters, rounded, used to truncate the number-only
            // labels.
            float lineWidth = (float)System.Math.Round(10f*LayoutUtilities.GetAverageCharWidth(g, this.Font));
            int maximumWidth = 0;
            
            _setup = true;
            _startComboBox.Items.Clear();
            _endComboBox.Items.Clear();

            if (_trackNames != null && _trackNames.Length > 0) {
                for (int i=0; i<_trackNames.Length; i++) {
                    string trackName;

                    // Names that are null or only whitespace get just the 1-based number,
                    // truncated to the budget, with the delimiter resource appended unless the
                    // result already ends in ')'.
                    if (_trackNames[i] != null && _trackNames[i].Trim() != "") {
                        trackName = string.Format(Resources.OptionsForm_Tracknames, i+1, _trackNames[i].Trim());
                    }
                    else {
                        trackName = (i+1).ToString();
                        trackName = LayoutUtilities.TruncateText(trackName, g, this.Font, lineWidth);

                        if (trackName[trackName.Length-1] != ')') {
                            trackName += Resources.OptionsForm_MissingTrackHeadDelimiter;
                        }
                    }
                    
                    // Each label's measured width is rounded up; the widest becomes the combo box
                    // width.
                    maximumWidth = System.Math.Max((int)System.Math.Ceiling(g.MeasureString(trackName, this.Font).Width), maximumWidth);

                    this._startComboBox.Items.Add(trackName);

                    // Selection is restored as soon as the matching item is added; an old index
                    // beyond the new list length is never matched and leaves the box without a
                    // selection.
                    if (startIndex == i) {
                        _startComboBox.SelectedIndex = i;
                    }
                    
                    _endComboBox.Items.Add(trackName);

                    if (endIndex == i) {
                        _endComboBox.SelectedIndex = i;
                    }
                }
            }       
            
            ControlFactory.InitializeComboBox(_startComboBox, _startComboBox.Location, maximumWidth, Resources.OptionsForm_ToolTip_SpreadStart, this.Font, g);
            ControlFactory.InitializeComboBox(_endComboBox, _endComboBox.Location, maximumWidth, Resources.OptionsForm_ToolTip_SpreadEnd, this.Font, g);
            _setup = oldSetupState;
        }



        /// <summary>
        /// Keeps the spread within _spreadLimit when the user moves the end: the start is pulled
        /// toward it so the range holds exactly the limit, on the same side as before; limit 5,
        /// start 1 and a new end of 9 give start 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEndTrackIndexChanged(object sender, System.EventArgs e) {
            if (_setup) {
                return;
            }

            if (System.Math.Abs(this._endComboBox.SelectedIndex - this._startComboBox.SelectedIndex)+1 <= _spreadLimit) {
                return;
            }

            _setup = true;

            if (_endComboBox.SelectedIndex > _startComboBox.SelectedIndex) {
                _startComboBox.SelectedIndex = _endComboBox.SelectedIndex - _spreadLimit + 1;
            }
            else {
                _startComboBox.SelectedIndex = _endComboBox.SelectedIndex + _spreadLimit - 1;
            }

            // Cleared rather than restored, since the handler only gets here when _setup was
            // already clear.
            _setup = false;
        }



        /// <summary>
        /// Mirror of the end handler: a start choice that makes the range exceed the limit pulls
        /// the end along; limit 5, end 2 and a new start of 9 give end 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnStartTrackIndexChanged(object sender, System.EventArgs e) {
            if (_setup) {
                return;
            }

            if (System.Math.Abs(this._endComboBox.SelectedIndex - this._startComboBox.SelectedIndex)+1 <= _spreadLimit) {
                return;
            }

            _setup = true;

            if (_startComboBox.SelectedIndex > _endComboBox.SelectedIndex) {
                _endComboBox.SelectedIndex = _startComboBox.SelectedIndex - _spreadLimit + 1;
            }
            else {
                _endComboBox.SelectedIndex = _startComboBox.SelectedIndex + _spreadLimit - 1;
            }

            _setup = false;
        }


        /// <summary>
        /// Runs after the OK button has set its DialogResult on the form; resetting it to None
        /// keeps a modal dialog open so the user can correct the field that ValidateValues focused.
        /// A modeless form is hidden rather than closed, so it can be shown again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOkButtonClicked(object sender, System.EventArgs e) {
            if (!ValidateValues()) {
                DialogResult = DialogResult.None;
                return;
            }

            if (!Modal) {
                this.Hide();
            }
        }



        /// <summary>
        /// A modal dialog closes through the button's Cancel result; a modeless one is only hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCancelButtonClicked(object sender, System.EventArgs e) {
            if (!Modal) {
                this.Hide();
            }
        }



        /// <summary>
        /// Converts the entered sizes when the user switches unit. The combo box already shows the
        /// new unit, so Inch means the values were pixels: they are divided by the DPI and rounded
        /// to 0.01, so 1000 at 96 DPI gives 10.42. Pixel means they were inches: they are
        /// multiplied by the DPI and rounded to a multiple of 10, so 2.5 at 96 DPI gives 240.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUnitSelectedIndexChanged(object sender, System.EventArgs e) {
            if (_ignoreChanges) {
                return;
            }

            float dpi = CustomDpi;
            float roundPixel = 0.01f;
            float roundInch = 10f;
            GraphicsUnit gUnit = ScreenUnit;

            // Hidden forms skip the conversion so setting ScreenUnit before showing the dialog
            // does not rescale values set alongside it; a missing or non-positive DPI also stops
            // it.
            if (!this.Visible || System.Single.IsNaN(dpi) || dpi <= 0f) {
                return;
            }

            // Non-positive or unparsable values (NaN fails the comparison) are left as typed.
            float val = ScreenWidth;
            
            if (val > 0f) {

                if (GraphicsUnit.Inch == gUnit) {
                    ScreenWidth = (float)System.Math.Round((double)((val / dpi) / roundPixel))
                                                                                    * roundPixel;
                }
                else {
                    ScreenWidth = (float)System.Math.Round((double)(val * dpi / roundInch))
                                                                                    * roundInch;
                }
            }

            val = ScreenHeight;

            if (val > 0f) {
                if (GraphicsUnit.Inch == gUnit) {
                    ScreenHeight = (float)System.Math.Round((double)((val / dpi) / roundPixel))
                                                                                    * roundPixel;
                }
                else {
                    ScreenHeight = (float)System.Math.Round((double)(val * dpi / roundInch))
                                                                                    * roundInch;
                }
            }
        }

        

        /// <summary>
        /// Repositions the rows top to bottom: the optional spread row, the size row, the DPI row
        /// and, for Custom, the custom DPI row, then right-aligns the buttons to the rightmost
        /// visible control and resizes the client area around them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e) {
            int p = 15;
            int lo = 8;

            // Skips layout requests that arrive before the constructor has created the controls.
            if (_dpiCustomLabel == null) {
                return;
            }

            // Index 2 is the Custom entry, added third in the constructor.
            bool isCustom = (2 == _dpiComboBox.SelectedIndex);
            int maxRight = 0;
            int bottom;

            if (_trackNames != null && _trackNames.Length > 0) {
                // With track names the spread row takes the top and the size row moves below it;
                // without them the size row starts at the top margin.
                _startComboBox.Top = _endComboBox.Top = p;
                LayoutUtilities.AlignLabel(_spreadLabel, _startComboBox);
                _toLabel.Top = _spreadLabel.Top;
                _spreadLabel.Left = p;
                _startComboBox.Left = _spreadLabel.Right + lo;
                _toLabel.Left = _startComboBox.Right + lo;
                _endComboBox.Left = _toLabel.Right + lo;
                _unitSizeHorizontalTextBox.Top = _unitSizeVerticalTextBox.Top = _unitComboBox.Top
                    = _startComboBox.Bottom + lo;
                maxRight = _endComboBox.Right;
                _spreadLabel.Visible = _toLabel.Visible = _startComboBox.Visible
                    = _endComboBox.Visible = true;
            }
            else {
                _spreadLabel.Visible = _toLabel.Visible = _startComboBox.Visible
                    = _endComboBox.Visible = false;
                _unitSizeHorizontalTextBox.Top = _unitSizeVerticalTextBox.Top = _unitComboBox.Top = p;
                maxRight = 0;
            }

            LayoutUtilities.AlignLabel(_unitSizeLabel, _unitSizeHorizontalTextBox);
            _unitSizeHorizontalLabel.Top = _unitSizeLabel.Top;
            _dpiComboBox.Top = _unitSizeHorizontalTextBox.Bottom + lo;
            LayoutUtilities.AlignLabel(_dpiLabel, _dpiComboBox);
            // maxRight covers the spread row's end box, the unit box and the DPI box, so the
            // buttons align with whichever reaches furthest.
            maxRight = System.Math.Max(maxRight, System.Math.Max(_unitComboBox.Right, _dpiComboBox.Right));
            _dpiCustomLabel.Visible = _dpiCustomTextBox.Visible = _dpiCustomUnitLabel.Visible = isCustom;

            if (isCustom) {
                _dpiCustomTextBox.Top = _dpiComboBox.Bottom + lo;
                LayoutUtilities.AlignLabel(_dpiCustomLabel, _dpiCustomTextBox);
                _dpiCustomUnitLabel.Top = _dpiCustomLabel.Top;
                bottom = _dpiCustomTextBox.Bottom + p;
                maxRight = System.Math.Max(_dpiCustomUnitLabel.Right, maxRight);
                _dpiCustomLabel.Visible = _dpiCustomTextBox.Visible = _dpiCustomUnitLabel.Visible = true;
            }
            else {
                _dpiCustomLabel.Visible = _dpiCustomTextBox.Visible = _dpiCustomUnitLabel.Visible = false;
                bottom = _dpiComboBox.Bottom + p;
            }

            // Buttons sit one margin below the last visible row, OK to the left of Cancel with an
            // 8-pixel gap.
            _cancelButton.Location = new System.Drawing.Point(maxRight - _cancelButton.Width, bottom);
            _okButton.Location = new System.Drawing.Point(_cancelButton.Left - (lo + _okButton.Width), bottom);
            
            this.ClientSize = new System.Drawing.Size(_cancelButton.Right + p, _cancelButton.Bottom + p);

            base.OnLayout(e);
        }



        /// <summary>
        /// Showing the form clears _ignoreChanges, so unit conversion works for user edits even if
        /// an earlier preset switch left the flag set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnVisibleChanged(System.EventArgs e) {
            if (this.Visible) {
                _ignoreChanges = false;
            }

            base.OnVisibleChanged(e);
        }



        /// <summary>
        /// Applies a DPI preset; Custom only shows the custom row. Screen converts inch sizes to
        /// pixels at 96 DPI, rounded to a multiple of 10 with a floor of 10, then sets the DPI text
        /// to 96 and the unit to Pixel, so 4.2 inches gives 400. Print converts pixel sizes to
        /// inches using the DPI text still holding its old value, rounded to 0.01 with a floor of
        /// 0.01, then sets 300 and Inch, so 960 pixels at 96 gives 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDpiComboBoxSelectedIndexChanged(object sender, System.EventArgs e) {
            float inchPerPixel = 10f;
            float pixelPerInch = 0.01f;

            if (2 == _dpiComboBox.SelectedIndex) {
                this.PerformLayout();
                return;
            }

            // Raised so that setting ScreenUnit below does not run the unit conversion again on
            // values already converted here.
            _ignoreChanges = true;

            if (_dpiComboBox.SelectedIndex == 0) {
                // Change to pixels, change the text to inch*96.
                if (GraphicsUnit.Inch == ScreenUnit) {
                    if (!System.Single.IsNaN(ScreenWidth)) {
                        float width = (float)System.Math.Round((ScreenWidth*96f) / inchPerPixel) * inchPerPixel;
                        ScreenWidth = (width >= inchPerPixel) ? width : inchPerPixel;
                    }

                    if (!System.Single.IsNaN(ScreenHeight)) {
                        float height = (float)System.Math.Round((ScreenHeight*96f) / inchPerPixel) * inchPerPixel;
                        ScreenHeight = (height >= inchPerPixel) ? height : inchPerPixel;
                    }
                }

                CustomDpi = 96f;
                ScreenUnit = GraphicsUnit.Pixel;
            }
            else {
                // Change to inches, change the text to pixel/dpi.
                if (GraphicsUnit.Pixel == ScreenUnit) {
                    if (!System.Single.IsNaN(ScreenWidth)) {
                        float width = (float)System.Math.Round((ScreenWidth/CustomDpi) / pixelPerInch) * pixelPerInch;
                        ScreenWidth = (width > 0f) ? width : pixelPerInch;
                    }

                    if (!System.Single.IsNaN(ScreenHeight)) {
                        float height = (float)System.Math.Round((ScreenHeight/CustomDpi) / pixelPerInch) * pixelPerInch;
                        ScreenHeight = (height > 0f) ? height : pixelPerInch;
                    }
                }

                // Assigned only after the conversion above, which divides by the previous DPI
                // value.
                CustomDpi = 300f;
                ScreenUnit = GraphicsUnit.Inch;
            }

            _ignoreChanges = false;

            // The custom row is still visible when switching away from Custom, so a layout pass
            // hides it and moves the buttons up.
            if (_dpiCustomLabel.Visible) {
                this.PerformLayout();
            }
        }


 
        /// <summary>
        /// Checks width, height and DPI in that order for positive numbers, then the size against
        /// GraphicsSize, showing a message and focusing the offending box at the first failure. The
        /// pixel minimum is GraphicsSize times the DPI rounded up, so 8.5 by 11 inches at 96 DPI
        /// needs 816 by 1056 pixels; in inch mode the sizes are compared with GraphicsSize directly
        /// and the pixel minimum only appears in the message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateValues() {
            float val = ScreenWidth;

            if (System.Single.IsNaN(val) || val <= 0f) {
                System.Windows.Forms.MessageBox.Show(Resources.OptionsForm_Message_InvalidScreenWidth, Resources.OptionsForm_Title, 
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                _unitSizeHorizontalTextBox.Focus();
                return false;
            }

            val = ScreenHeight;

            if (System.Single.IsNaN(val) || val <= 0f) {
                System.Windows.Forms.MessageBox.Show(Resources.OptionsForm_Message_InvalidScreenHeight, Resources.OptionsForm_Title, 
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                _unitSizeVerticalTextBox.Focus();
                return false;
            }

            // The DPI text is checked whichever preset is selected, because the pixel minimum
            // below is computed from it.
            val = CustomDpi;

            if (System.Single.IsNaN(val) || val <= 0f) {
                System.Windows.Forms.MessageBox.Show(Resources.OptionsForm_Message_InvalidCustomDpi, 
                             Resources.OptionsForm_Title, System.Windows.Forms.MessageBoxButtons.OK, 
                             System.Windows.Forms.MessageBoxIcon.Exclamation);
                _dpiCustomTextBox.Focus();
                return false;
            }
            
            SizeF minimumSize = new SizeF((float)System.Math.Ceiling(this._size.Width*val), 
                                                         (float)System.Math.Ceiling(this._size.Height*val));

            if (GraphicsUnit.Pixel == ScreenUnit) {
            
                if (ScreenWidth < minimumSize.Width) {
                    System.Windows.Forms.MessageBox.Show(System.String.Format(Resources.OptionsForm_Message_TooSmallScreenWidth, 
                                                                this._size.Width, minimumSize.Width), Resources.OptionsForm_Title, 
                             System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    _unitSizeHorizontalTextBox.Focus();
                    return false;
                }
                
                if (ScreenHeight < minimumSize.Height) {
                    System.Windows.Forms.MessageBox.Show(System.String.Format(Resources.OptionsForm_Message_TooSmallScreenHeight, 
                                                                this._size.Height, minimumSize.Height), Resources.OptionsForm_Title, 
                             System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    _unitSizeVerticalTextBox.Focus();
                    return false;
                }
            }
            else {
                
                if (ScreenWidth < this._size.Width) {
                    System.Windows.Forms.MessageBox.Show(System.String.Format(Resources.OptionsForm_Message_TooSmallScaledScreenWidth, 
                                                                this._size.Width, minimumSize.Width), Resources.OptionsForm_Title, 
                             System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    _unitSizeHorizontalTextBox.Focus();
                    return false;
                }
                
                if (ScreenHeight < this._size.Height) {
                    System.Windows.Forms.MessageBox.Show(System.String.Format(Resources.OptionsForm_Message_TooSmallScaledScreenHeight, 
                                                                this._size.Height, minimumSize.Height), Resources.OptionsForm_Title, 
                             System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    _unitSizeVerticalTextBox.Focus();
                    return false;
                }
            }

            return true;
        }



        /// <summary>
        /// Disposes the container, which holds the controls and tooltip added at the end of the
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose( bool disposing ) {
            if( disposing && components != null) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }



        /// <summary>
        /// Creates the container before the constructor adds anything to it, and sets font-based
        /// auto scaling and the title.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = Resources.OptionsForm_Title;
        }
    }
}
