using System;
using MELTALIO;
using AxisRange = MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.Linq;

namespace Fennoro.Components.Graphing
{
	[TypeConverter(typeof(AxisTypeConverter))]
	public partial class Axis : GraphChild, IGraphChild
	{
		#region fields

		/// <summary>
		/// Tolerance used to determine if a log is close enough to a power of ten
		/// to have the power replace the log value.
		/// </summary>
		public const double LogTolerance = 1e-5;

		/// <summary>
		/// Used as a default maximum value.
		/// </summary>
		public const float DefaultMax = 10f;

		/// <summary>
		/// Used as a default minimum value.
		/// </summary>
		public const float DefaultMin = 0f;

		public const float DefLogMax = 3;
		public const float DefLogMin = 0;

		private float _min;
		private float _max;

		private string _text;
		private string _unitText;
		private bool _visible;
		private AxisType _axisType;
		private AxisSide _side;
		protected Graph _parent;
		private Color _foreColor;

		private bool _usesAutoPrecision;
		private bool _precisionForcedByLog;
		private int _precision;
		private global::GraphSettings.AxisSettingsPage _propertiesEditor;
		private DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC _propertiesDialog;

		protected AxisDirection _direction;

		//	Internal variables for drawing
		private Label label;
		private int _exponent;
		private bool _exponentIsAuto;
		private float labelMult;		//	Value to multiply data by to scale it within 3 orders of ten of unity
		private float labelMin;
		private float labelMax;
		private Pen linePen;
		private Brush labelBrush;

		private IAxisLabelFormatter _customFormatter;

		//	Used for calculating log-scale grid lines
		private static int[][] divRatios;

		/// <summary>
		/// Specifies the minimum pixels between major tick divisions
		/// in order to display smaller minor divisions. Ideally, this
		/// should be determined by the length of tick labels, but for
		/// now it is a hard-coded value.
		/// </summary>
		private const float minorTickThreshold = 10;

		/// <summary>
		/// Minimum permissible value for an axis label's precision.
		/// </summary>
		public const int PrecisionMin = 0;

		/// <summary>
		/// Maximum permissible value for an axis label's precision.
		/// </summary>
		public const int PrecisionMax = 6;

		#endregion

		#region events

		#region range_changed
		private EventHandler evtRangeChanged;
		public event EventHandler RangeChanged
		{
			add
			{
				EventHandler saveEvt;

				saveEvt = evtRangeChanged;
				// Lock-free subscribe that retries when another thread replaced the delegate
				// between the read and the exchange. All the event accessors below follow this
				// pattern.
				while (saveEvt != Interlocked.CompareExchange<EventHandler>(ref evtRangeChanged, saveEvt + value, saveEvt))
				{
					saveEvt = evtRangeChanged;
				}
			}

			remove
			{
				EventHandler saveEvt;

				saveEvt = evtRangeChanged;
				while (saveEvt != Interlocked.CompareExchange<EventHandler>(ref evtRangeChanged, saveEvt - value, saveEvt))
				{
					saveEvt = evtRangeChanged;
				}
			}
		}
		#endregion

		#region forecolor_changed
		private EventHandler evtForeColorChanged;
		public event EventHandler ForeColorChanged
		{
			add
			{
				EventHandler saveEvt;

				saveEvt = evtForeColorChanged;
				while (saveEvt != Interlocked.CompareExchange<EventHandler>(ref evtForeColorChanged, saveEvt + value, saveEvt))
				{
					saveEvt = evtForeColorChanged;
				}
			}

			remove
			{
				EventHandler saveEvt;

				saveEvt = evtForeColorChanged;
				while (saveEvt != Interlocked.CompareExchange<EventHandler>(ref evtForeColorChanged, saveEvt - value, saveEvt))
				{
					saveEvt = evtForeColorChanged;
				}
			}
		}
		#endregion

		#region visibility_changed
		private EventHandler evtVisibleChanged;
		public event EventHandler VisibleChanged
		{
			add
			{
				EventHandler saveEvt;

				saveEvt = evtVisibleChanged;
				while (saveEvt != Interlocked.CompareExchange<EventHandler>(ref evtVisibleChanged, saveEvt + value, saveEvt))
				{
					saveEvt = evtVisibleChanged;
				}
			}

			remove
			{
				EventHandler saveEvt;

				saveEvt = evtVisibleChanged;
				while (saveEvt != Interlocked.CompareExchange<EventHandler>(ref evtVisibleChanged, saveEvt - value, saveEvt))
				{
					saveEvt = evtVisibleChanged;
				}
			}
		}
		#endregion

		#region precision_changed
		private EventHandler evtPrecisionChanged;
		public event EventHandler PrecisionChanged
		{
			add
			{
				EventHandler saveEvt;

				saveEvt = evtPrecisionChanged;
				while (saveEvt != Interlocked.CompareExchange<EventHandler>(ref evtPrecisionChanged, saveEvt + value, saveEvt))
				{
					saveEvt = evtPrecisionChanged;
				}
			}

			remove
			{
				EventHandler saveEvt;

				saveEvt = evtPrecisionChanged;
				while (saveEvt != Interlocked.CompareExchange<EventHandler>(ref evtPrecisionChanged, saveEvt - value, saveEvt))
				{
					saveEvt = evtPrecisionChanged;
				}
			}
		}
		#endregion

		#region text_changed
		private EventHandler evtTextChanged;
		public event EventHandler TextChanged
		{
			add
			{
				EventHandler saveEvt;

				saveEvt = evtTextChanged;
				while (saveEvt != Interlocked.CompareExchange<EventHandler>(ref evtTextChanged, saveEvt + value, saveEvt))
				{
					saveEvt = evtTextChanged;
				}
			}

			remove
			{
				EventHandler saveEvt;

				saveEvt = evtTextChanged;
				while (saveEvt != Interlocked.CompareExchange<EventHandler>(ref evtTextChanged, saveEvt - value, saveEvt))
				{
					saveEvt = evtTextChanged;
				}
			}
		}
		#endregion

		#region unittext_changed
		private EventHandler evtUnitTextChanged;
		public event EventHandler UnitTextChanged
		{
			add
			{
				EventHandler saveEvt;

				saveEvt = evtUnitTextChanged;
				while (saveEvt != Interlocked.CompareExchange<EventHandler>(ref evtUnitTextChanged, saveEvt + value, saveEvt))
				{
					saveEvt = evtUnitTextChanged;
				}
			}

			remove
			{
				EventHandler saveEvt;

				saveEvt = evtUnitTextChanged;
				while (saveEvt != Interlocked.CompareExchange<EventHandler>(ref evtUnitTextChanged, saveEvt - value, saveEvt))
				{
					saveEvt = evtUnitTextChanged;
				}
			}
		}
		#endregion

		#region raising events
		private void OnForeColorChanged()
		{
			if (null != evtForeColorChanged)
				_parent.ProcessEvent(evtForeColorChanged, new Object[] { this, EventArgs.Empty });
		}
		private void OnVisibleChanged()
		{
			if (null != evtVisibleChanged)
				_parent.ProcessEvent(evtVisibleChanged, new Object[] { this, EventArgs.Empty });
		}

		private void OnPrecisionChanged()
		{
			if (null != evtPrecisionChanged)
				_parent.ProcessEvent(evtPrecisionChanged, new Object[] { this, EventArgs.Empty });
		}
		private void OnTextChanged()
		{
			if (null != evtTextChanged)
				_parent.ProcessEvent(evtTextChanged, new Object[] { this, EventArgs.Empty });
		}
		private void OnUnitTextChanged()
		{
			if (null != evtUnitTextChanged)
				_parent.ProcessEvent(evtUnitTextChanged, new Object[] { this, EventArgs.Empty });
		}

		#endregion

		#endregion

		#region properties

		/// <summary>
		/// Indicates whether or not the minimum and maximum values of the data should
		/// be reset prior calculating preferred max and min in a logarithmic setting.
		/// This should be set to true whenever the value of Logarithmic becomes true
		/// and should be set to false after the preferred max and min have been calculated.
		/// </summary>
		public bool resetMinMax;

		/// <summary>
		/// When graphed, the minimum value on the axis.
		/// </summary>
		public float Min
		{
			get
			{
				return _min;
			}

			set
			{
				if (value != _min)
				{
					// The exponent is recalculated before invalidating so the next paint uses
					// label scaling that matches the new range.
					_min = value;
					calcExponent();

					_parent.DataIsValid = false;
					_parent.Invalidate();

					if (null != evtRangeChanged)
						_parent.ProcessEvent(evtRangeChanged, new Object[] { this, EventArgs.Empty });

				}
			}
		}

		/// <summary>
		/// When graphed, the maximum value on the axis.
		/// </summary>
		public float Max
		{
			get
			{
				return _max;
			}

			set
			{
				if (value != _max)
				{
					_max = value;
					calcExponent();

					_parent.DataIsValid = false;
					_parent.Invalidate();

					if (null != evtRangeChanged)
						_parent.ProcessEvent(evtRangeChanged, new Object[] { this, EventArgs.Empty });

				}
			}
		}

		/// <summary>
		/// Determines the range between the maximum and minimum values.
		/// </summary>
		[System.ComponentModel.ReadOnly(true)]
		public float Range
		{
			get
			{
				return _max - _min;
			}
		}

		/// <summary>
		/// The title text that appears next to the axis.
		/// </summary>
		public string Text
		{
			get
			{
				return Label.LimitLength(_text);
			}

			set
			{
				if (null == value)
					_text = "";
				else
					_text = Label.RemoveBadCharacters(value);

				// While a custom formatter is set it supplies the title, so the text is stored but
				// the title is not rebuilt.
				if (null == _customFormatter)
				{
					buildTitle();

					_parent.DataIsValid = false;
					_parent.Invalidate();
				}

				OnTextChanged();
			}
		}

		/// <summary>
		/// Shows whether the axis should be visible or not.
		/// </summary>
		public bool Visible
		{
			get
			{
				return _visible;
			}

			set
			{
				if (value != _visible)
				{
					_visible = value;

					_parent.DataIsValid = false;
					_parent.Invalidate();

					OnVisibleChanged();
				}
			}
		}

		/// <summary>
		/// Indicates whether the axis is a datasource or timestamp axis.
		/// </summary>
		public AxisType AxisType
		{
			get
			{
				return _axisType;
			}
		}

		/// <summary>
		/// Indicates whether the axis axis is horizontal or vertical.
		/// </summary>
		public AxisDirection Direction
		{
			get
			{
				return _direction;
			}
		}

		/// <summary>
		/// Indicates whether the axis if primary or secondary.
		/// </summary>
		public AxisSide Side
		{
			get
			{
				return _side;
			}
		}

		/// <summary>
		/// Parent graph object
		/// </summary>
		[Browsable(false)]
		public Graph Parent
		{
			get
			{
				return _parent;
			}
		}
		GraphChild IGraphChild.Parent
		{
			get
			{
				return _parent as GraphChild;
			}
		}

		public string UnitText
		{
			get
			{
				// Copies are handed out and stored. A null value is stored as an empty string.
				return (null == _unitText) ? (null) : (String.Copy(_unitText));
			}

			set
			{
				_unitText = (null == value) ? ("") : (String.Copy(value));

				if (null == _customFormatter)
				{
					buildTitle();

					_parent.DataIsValid = false;
					_parent.Invalidate();
				}

				OnUnitTextChanged();
			}
		}

		public Color ForeColor
		{
			get
			{
				return _foreColor;
			}

			set
			{
				if (_foreColor != value)
				{
					_foreColor = value;
					// The pen is recoloured in place. The brush is replaced because a Brush
					// exposes no colour to change.
					linePen.Color = _foreColor;

					labelBrush.Dispose();
					labelBrush = new SolidBrush(_foreColor);

					OnForeColorChanged();
				}
			}
		}

		/// <summary>
		/// Indicates whether the axis uses automatically calculates precision for its labels
		/// </summary>
		public bool UsesAutoPrecision
		{
			get
			{
				return _usesAutoPrecision;
			}

			set
			{
				if (value != _usesAutoPrecision)
				{
					_usesAutoPrecision = value;

					_parent.DataIsValid = false;
					Parent.Invalidate();

					OnPrecisionChanged();
				}
			}
		}

		/// <summary>
		/// Indicates the number of digits after the decimal point for axis labels when the axis does
		/// not use automatic precision.
		/// </summary>
		/// <remarks>
		/// An argument out of range exception will be thrown if value is not between PrecisionMin and PrecisionMax.
		/// </remarks>
		public int Precision
		{
			get
			{
				return _precision;
			}

			set
			{
				if (value < PrecisionMin || value > PrecisionMax)
					throw new ArgumentOutOfRangeException(SR.PrecisionNotBetWeen,
						(Object)value, string.Format(SR.NotBetweenALAnOrAUR, PrecisionMin, PrecisionMax));

				// The value is always stored, but the repaint and event happen only when manual
				// precision is in use.
				if (value != _precision)
				{
					_precision = value;
					if (!_usesAutoPrecision)
					{
						_parent.DataIsValid = false;
						_parent.Invalidate();

						OnPrecisionChanged();
					}
				}
			}
		}

		/// <summary>
		/// Properties editor for the axis object.
		/// </summary>
		[Browsable(false)]
		public DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.IPropertiesEditor PropertiesEditor
		{
			get
			{
				return _propertiesEditor;
			}
		}

		/// <summary>
		/// Properties Dialog for the axis object.
		/// </summary>
		[Browsable(false)]
		public DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC PropertiesDialog
		{
			get
			{
				if (null == _propertiesDialog)
				{
					_propertiesDialog = new DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC(_propertiesEditor);
				}

				return _propertiesDialog;
			}
		}

		public NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI UserPermissions
		{
			get
			{
				OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO permsParent = _parent.UserPermissions;

				if (AxisType.XAxis == _axisType)
				{
					if (AxisSide.Primary == _side)
						return permsParent.XAxisPrimaryPermissions;
					else
						return permsParent.XAxisSecondaryPermissions;
				}
				else
				{
					if (AxisSide.Primary == _side)
						return permsParent.YAxisPrimaryPermissions;
					else
						return permsParent.YAxisSecondaryPermissions;
				}
			}
		}

		public int Exponent
		{
			get
			{
				// Reports the exponent the labels are scaled by, whether automatic or manual.
				// buildTitle reads this getter, so a manual exponent appears in the title.
				return _exponent;
			}

			set
			{
				// Turns automatic mode off before applying the value, so calcExponent takes its
				// manual branch.
				_exponentIsAuto = false;
				calcExponent(value);
			}
		}

		public bool ExponentIsAuto
		{
			get
			{
				return _exponentIsAuto;
			}

			set
			{
				if (value == _exponentIsAuto)
					return;

				_exponentIsAuto = value;

				if (value)
					calcExponent();
			}
		}

		public IAxisLabelFormatter CustomFormatter
		{
			get
			{
				return _customFormatter;
			}

			set
			{
				if (value == _customFormatter)
					return;

				// The handler is detached from the old formatter first so it stops updating this
				// axis's title.
				if (null != _customFormatter)
					_customFormatter.AxisLabelChanged -= new System.EventHandler(customFormatter_AxisLabelChanged);

				_customFormatter = value;
				if (null != _customFormatter)
				{
					_customFormatter.AxisLabelChanged += new System.EventHandler(customFormatter_AxisLabelChanged);

					label.Title = _customFormatter.GetAxisLabel();

				}
				else
					buildTitle();

				_parent.DataIsValid = false;
				_parent.Invalidate();
			}
		}

		#endregion

		#region events

		private void customFormatter_AxisLabelChanged(object sender, EventArgs e)
		{
			if ((null == _customFormatter) || (null == label))
				return;

			label.Title = _customFormatter.GetAxisLabel();

			_parent.DataIsValid = false;
			_parent.Invalidate();
		}

		#endregion

		#region constructors / destructors
		/// <summary>
		/// Minor subdivisions to try per major division, coarsest spacing first. Index 0 is for
		/// steps of 5, index 1 for steps of 2, and index 2 for steps of 1.
		/// </summary>
		static Axis()
		{
			divRatios = new int[3][];
			int[] fiveRatio = { 10, 5, 1 };
			int[] doubleRatio = { 10, 4, 2, 1 };
			int[] singleRatio = { 10, 5, 2, 1 };
			divRatios[0] = fiveRatio;
			divRatios[1] = doubleRatio;
			divRatios[2] = singleRatio;
		}

		/// <summary>
		/// Constructor that initializes the axis object. No parent or location is set.
		/// </summary>
		protected Axis()
		{
			_usesAutoPrecision = true;

			_exponentIsAuto = true;
			labelMult = 1;
		}

		/// <summary>
		/// Constructor that initializes the axis object with default minimum
		/// and maximum values of 0 and 10 with no text.
		/// </summary>
		/// <param name="orient">Indicates whether the axis is horizontal or vertical.</param>
		public Axis(Graph parent, AxisType type) : this(parent, "", DefaultMin, DefaultMax, type, AxisSide.Primary)
		{
		}

		/// <summary>
		/// Constructor that initializes the axis object with default minimum
		/// and maximum values of 0 and 10 with no text.
		/// </summary>
		/// <param name="orient">Indicates whether the axis is horizontal or vertical.</param>
		public Axis(Graph parent, AxisType type, AxisSide side) : this(parent, "", DefaultMin, DefaultMax, type, side)
		{
		}

		/// <summary>
		/// Constructor that initializes the axis object. No parent or location is set.
		/// </summary>
		/// <param name="text">Text displayed alongside the axis.</param>
		/// <param name="min">Minimum value of the axis.</param>
		/// <param name="max">Maximum value of the axis</param>
		/// <param name="orient">Indicates whether the axis is horizontal or vertical.</param>
		public Axis(Graph parent, string text, float min, float max, AxisType dir, AxisSide side)
		{
			_usesAutoPrecision = true;

			_exponentIsAuto = true;
			labelMult = 1;

			//	if we were asked for an invalid axis direction
			if (AxisType.XAxis != dir && AxisType.YAxis != dir)
				throw new System.ComponentModel.InvalidEnumArgumentException();
			//	if we were asked for an invalid axis side
			if (AxisSide.Primary != side && AxisSide.Secondary != side)
				throw new System.ComponentModel.InvalidEnumArgumentException();

			//	Initialize fields
			_exponent = 0;
			label = new Label();

			//	Key attributes
			_parent = parent;
			// _parent and label must exist before Text, Min and Max, whose setters build the title
			// and touch the parent. _axisType is still its default value while these setters run.
			Text = text;
			Min = min;
			Max = max;
			_axisType = dir;
			_side = side;

			//	figure out what direction to use according to parent object
			parent_OrientationChanged(parent, EventArgs.Empty);
			parent.OrientationChanged += new EventHandler(parent_OrientationChanged);

			//	By default, the primary axes are visible and
			//	the secondary axes are not
			_visible = (AxisSide.Primary == side);


			//	Font and pen information
			_foreColor = parent.ForeColor;
			labelBrush = new SolidBrush(_foreColor);
			linePen = new Pen(_foreColor);

			//	properties editor
			_propertiesEditor = new global::GraphSettings.AxisSettingsPage(this);
		}
		#endregion

		#region methods

		#region public methods
		/// <summary>
		/// Resets the minimum and maximum values for the axis so that they fall
		/// within a range of one power of ten.
		/// </summary>
		public void AdjustForMinRange()
		{
			AxisRange newRange = AxisRange.FromAxis(this);
			newRange = newRange.GetMinRangedRange();

			newRange.AssignToAxis(this);
		}

		/// <summary>
		/// Calculates the estimated longest width in pixels of an axis label, based
		/// on the current min and maximums of the axis and its font.
		/// </summary>
		/// <param name="g">Graphic device with which to calculate the label width.</param>
		/// <returns>The calculated width a label can possibly have, in device units.</returns>
		public float EstimateMaxLabelLength(Graphics g)
		{
			// Auto precision is two decimal places below the label range's power of ten, and never
			// finer than 1e-15. Example: labels 0..2.5 give floor(log10 2.5) - 2 = -2, so two
			// decimals.
			int divPwr;
			if (_usesAutoPrecision)
			{
				divPwr = Math.Max(-15, (int)Math.Floor(Math.Log(labelMax - labelMin, 10)) - 2);
				// At whole-number precision, ends more than .05 from an integer force one decimal.
				if (divPwr >= 0)
				{
					if (Math.Abs(labelMax - Math.Round(labelMax)) >= 0.05
						|| Math.Abs(labelMin - Math.Round(labelMin)) >= 0.05)
						divPwr = -1;
				}
				else
				{
					// An end more than 1/20 of a step off the rounded value gets one more decimal.
					if (Math.Abs(labelMax - Math.Round(labelMax, -divPwr)) >= 0.05 * Math.Pow(10, divPwr)
						|| Math.Abs(labelMin - Math.Round(labelMin, -divPwr)) >= 0.05 * Math.Pow(10, divPwr))
						divPwr--;
				}

			}
			else
				divPwr = -_precision;

			return calcMaxLabelLength(g, divPwr);
		}

		public static void GetRoundedRange(ref float min, ref float max)
		{
			AxisRange currentRange = new AxisRange(min, max);
			AxisRange newRange = currentRange.GetRoundedRange();

			min = newRange.Min;
			max = newRange.Max;
		}

		/// <summary>
		/// Adjust the Min and Max values so that the range is a power of ten.
		/// </summary>
		public void Round()
		{
			AxisRange newRange = AxisRange.FromAxis(this);
			newRange = newRange.GetRoundedRange();

			newRange.AssignToAxis(this);
		}

		/// <summary>
		/// Determines the width of the longest label on the axis relative
		/// to the length the axis is drawn. Used on the primary axis only.
		/// </summary>
		/// <param name="g"></param>
		/// <param name="axisLength"></param>
		/// <returns></returns>
		public float GetMaxLabelLength(Graphics g, float axisLength)
		{
			int divPwr;

			//	we want to use a divLength of at least the mathematical precision of the data
			if (_usesAutoPrecision)
			{
				int _;
				float divLength = calcDivLength(g, Math.Abs(axisLength), out divPwr, out _);

				//	adjust the precision to be relative to the axis' exponent
				divPwr -= Exponent;

				//	if we're using auto precision, we need to adjust the precision specifier if 
				//	we find that the axis labels are rounding
				if (divPwr < 0)
				{
					divPwr = Math.Max(-14, divPwr);
					if (Math.Abs(labelMax - Math.Round(labelMax, -divPwr)) >= divLength / 20
						|| Math.Abs(labelMin - Math.Round(labelMin, -divPwr)) >= divLength / 20)
						divPwr--;
				}
				else
				{
					if (Math.Abs(labelMin - Math.Round(labelMin)) >= 0.05
						|| Math.Abs(labelMax - Math.Round(labelMax)) >= 0.05)
						divPwr = -1;
				}
			}
			else
				divPwr = -_precision;

			return calcMaxLabelLength(g, divPwr);
		}
		#endregion

		#region non-public methods
		/// <summary>
		/// Starts from the base format and appends the fraction marker plus one digit specifier per
		/// decimal place. Example: divPwr -2 gives two digits. Zero or above gives no fraction
		/// part.
		/// </summary>
		private string GetFormatString(int divPwr)
		{
			StringBuilder formatStr = new StringBuilder(SR.AxisFormatBase);
			if (divPwr < 0)
			{
				formatStr.Append(SR.AxisFormatFraction);
				for (int i = 0; i < -divPwr; i++)
					formatStr.Append(SR.AxisFormatDigit);
			}

			return formatStr.ToString();
		}

		private float calcMaxLabelLength(Graphics g, int divPwr)
		{
			SizeF labelSize;

			if (null == _customFormatter)
			{
				string formatStr = GetFormatString(_usesAutoPrecision ? divPwr : -_precision);
				string maxLabel;

				// Measures whichever end value likely prints longer. A negative Min wins unless
				// Max has at least ten times its magnitude. Example: -5..40 measures "-5", and
				// -5..60 measures "60".
				if (labelMin < 0)
				{
					double dVal;
					if (labelMax < 0 || labelMax < -10 * labelMin)
					{
						dVal = labelMin;
						maxLabel = dVal.ToString(formatStr);
					}
					else
					{
						dVal = labelMax;
						maxLabel = dVal.ToString(formatStr);
					}
				}
				else
				{
					double dVal;
					if (labelMax >= 0 || labelMin < -10 * labelMax)
					{
						dVal = labelMax;
						maxLabel = dVal.ToString(formatStr);
					}
					else
					{
						dVal = labelMin;
						maxLabel = dVal.ToString(formatStr);
					}
				}

				labelSize = g.MeasureString(maxLabel, Parent.Font);
			}
			else
			{
				int tempPrecision = _usesAutoPrecision ? -(divPwr + Exponent) : _precision;
				tempPrecision = Math.Max(0, tempPrecision);
				string maxLabel;
				if (_min < 0)
					maxLabel = _customFormatter.FormatLabel(_max < 0 || _max < -10 * _min ? _min : _max, tempPrecision);
				else
					maxLabel = _customFormatter.FormatLabel((_max >= 0 || _min < -10 * _max) ? _max : _min, tempPrecision);

				labelSize = g.MeasureString(maxLabel, Parent.Font);
			}

			// Width is rounded up in pixel mode so the layout never cuts a label short.
			if (GraphicsUnit.Pixel == g.PageUnit)
				labelSize.Width = (float)Math.Ceiling(labelSize.Width);

			return labelSize.Width;
		}

		/// <summary>
		/// Calculates the distance that divisions should be drawn along the coordinate axis of this Axis object.
		/// </summary>
		/// <param name="g">
		/// The graphic device being used to calculate the values. This is only important because different
		/// graphics devices may use different decisions as to what divisions look best. For example, 
		/// a division length calculated with a graphic created by a screen will differ from a length
		/// calculated with a graphic device created from a printer.
		/// </param>
		/// <param name="drawLength">The pixel distance that the axis is being drawn along.</param>
		/// <returns></returns>
		public float GetDivLength(Graphics g, float drawLength)
		{
			// An empty range returns 0 instead of taking the log of zero.
			if (_max != _min)
			{
				int _, __;
				return calcDivLength(g, drawLength, out _, out __);
			}
			else return 0;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="g"></param>
		/// <param name="drawLength"></param>
		/// <param name="pwr"></param>
		/// <param name="ratio"></param>
		/// <returns></returns>
		private float calcDivLength(Graphics g, float drawLength, out int pwr, out int ratio)
		{
			// On a log scale the axis values are exponents. The range is widened to whole decades,
			// for example 0.3..2.6 becomes 0..3, and labels use no decimals. These assignments go
			// through the public setters, so a change here invalidates the parent and raises
			// PrecisionChanged or RangeChanged while drawing or measuring.
			if (Parent.Logarithmic)
			{
				Precision = 0;
				UsesAutoPrecision = false;
				_precisionForcedByLog = true;

				Min = (float)Math.Floor(Min);
				Max = (float)Math.Ceiling(Max);

				if (float.IsNaN(Min) || float.IsNaN(Max))
				{
					Min = DefLogMin;
					Max = DefaultMax;
				}

				// A channel axis is held near -2..DefLogMax once it spans more than about ten
				// decades on either end.
				if (AxisType.YAxis == AxisType)
				{
					if (Min < -10)
					{
						if (Max <= -2)
							Max = DefLogMax;

						Min = -2;
					}
					if (Max > 10)
					{
						if (Min >= DefLogMax)
							Min = -2;

						Max = DefLogMax;
					}
				}
			}
			else
			{
				if (_precisionForcedByLog)
					UsesAutoPrecision = true;
				_precisionForcedByLog = false;
				resetMinMax = true;
			}

			float dataDiff = Max - Min;
			int fontHeight;
			// Despite its name, fontHeight holds the most major divisions that fit. Vertical axes
			// allow 2.5 label heights per division and horizontal axes allow two estimated label
			// widths. Example: 300 px with a 12 px label height gives floor(300 / 30) = 10.
			if (AxisDirection.Vertical == _direction)
				fontHeight = (int)Math.Floor(drawLength / (BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(g, Parent.Font) * 2.5));
			else
				fontHeight = (int)Math.Floor(drawLength / (EstimateMaxLabelLength(g) * 2));

			// The first step tried is one power of ten below the range, and never below one
			// decade on a log axis (pwr is clamped to 0). Example: Range 250 gives log10 2.39,
			// floor 2, minus 1, so pwr 1 and the first step tried is 10; range 0.5 tries 0.01.
			pwr = (int)Math.Floor(Math.Log(dataDiff, 10)) - 1;
			if (pwr < 0 && Parent.Logarithmic)
				pwr = 0;

			float divLen;
			int divRatio;

			//	try to find the division length and ratio, and start
			//	over with a different power if we fail
			do
			{
				divLen = (float)Math.Pow(10, pwr);
				divRatio = 1;
				if ((int)(dataDiff / divLen) <= fontHeight)
					break;

				float saveDivLen = divLen;
				divLen *= 2;
				divRatio = 2;
				if ((int)(dataDiff / divLen) <= fontHeight)
					break;

				divLen = saveDivLen * 5;
				divRatio = 5;
				if ((int)(dataDiff / divLen) <= fontHeight)
					break;

				pwr++;

			} while ((int)(dataDiff / divLen) > fontHeight);

			//	now, find the appropriate divisions of the current division length
			int[] divs;
			switch (divRatio)
			{
				case 5:
					divs = divRatios[0];
					break;
				case 2:
					divs = divRatios[1];
					break;
				default:
					divs = divRatios[2];
					break;
			}

			// Picks the first (coarsest) subdivision whose minor step is wider than
			// minorTickThreshold pixels. Example: divLen 50 over 250 units drawn in 300 px is 1.2
			// px per unit. Ten parts give 6 px, which is too small, and five parts give 12 px, so
			// ratio is 5. If none qualifies, ratio ends as the last entry, 1.
			ratio = 1;
			for (int i = 0; i < divs.GetLength(0); i++)
			{
				ratio = divs[i];
				if ((divLen / ratio) * (drawLength / (Max - Min)) > minorTickThreshold)
					break;
			}

			return divLen;
		}
		#endregion

		#endregion

		/// <summary>
		/// Draws the axis with a specified offset on the range of the axis.
		/// </summary>
		/// <param name="g"></param>
		/// <param name="startAlong"></param>
		/// <param name="endAlong"></param>
		/// <param name="axisEdge"></param>
		/// <param name="offset"></param>
		internal void DrawOffset(Graphics g, float startAlong, float endAlong,
			float axisEdge, float offset)
		{
			DrawOffset(g, startAlong, endAlong, axisEdge, offset, -1);
		}

		/// <summary>
		/// Draws the axis with a specified offset on the range of the axis.
		/// </summary>
		/// <param name="g"></param>
		/// <param name="startAlong"></param>
		/// <param name="endAlong"></param>
		/// <param name="axisEdge"></param>
		/// <param name="offset"></param>
		/// <param name="titleOffset"></param>
		internal void DrawOffset(Graphics g, float startAlong, float endAlong,
			float axisEdge, float offset, float titleOffset)
		{
			// Shifts the backing fields rather than Min and Max. This means no exponent
			// recalculation, no invalidation and no RangeChanged event happen during the offset
			// draw. labelMin and labelMax keep the unshifted values.
			float savMin = _min;
			float savMax = _max;

			_min += offset;
			_max += offset;

			Draw(g, startAlong, endAlong, axisEdge, titleOffset);

			_min = savMin;
			_max = savMax;
		}

		/// <summary>
		/// The axis is always assumed to be vertical or horizontal. 
		/// </summary>
		/// <param name="g">
		/// The graphic device being used to draw the axis.
		/// </param>
		/// <param name="startAlong">
		/// The pixel coordinate along the axis that corresponds to the minimum value
		/// on the axis.
		/// </param>
		/// <param name="endAlong">
		/// The pixel coordinate along the axis that corresponds to the maximum value
		/// on the axis.
		/// </param>
		/// <param name="axisEdge">
		/// The pixel coordinate for the edge of the axis, where the gridlines would
		/// attach to if the axis were viewed in binary.
		/// </param>
		public virtual void Draw(Graphics g, float startAlong, float endAlong, float axisEdge)
		{
			Draw(g, startAlong, endAlong, axisEdge, -1);
		}

		/// <summary>
		/// The axis is always assumed to be vertical or horizontal. 
		/// </summary>
		/// <param name="g">
		/// The graphic device being used to draw the axis.
		/// </param>
		/// <param name="startAlong">
		/// The pixel coordinate along the axis that corresponds to the minimum value
		/// on the axis.
		/// </param>
		/// <param name="endAlong">
		/// The pixel coordinate along the axis that corresponds to the maximum value
		/// on the axis.
		/// </param>
		/// <param name="axisEdge">
		/// The pixel coordinate for the edge of the axis, where the gridlines would
		/// attach to if the axis were viewed in binary.
		/// </param>
		/// <param name="titleOffset">
		/// The offset (in pixels) from the edge of the axis to where the title should
		/// be placed.
		/// </param> 
		public virtual void Draw(Graphics g, float startAlong, float endAlong, float axisEdge, float titleOffset)
		{
			// An empty or inverted range is skipped. Otherwise the value-to-pixel factor would
			// divide by zero or flip.
			if (!_visible || _min == _max || _max < _min)
				return;

			int divPwr, divRatio;
			float divLen = calcDivLength(g, Math.Abs(endAlong - startAlong), out divPwr, out divRatio);

			drawTicks(g, startAlong, endAlong, axisEdge, divRatio, divLen);
			drawLabels(g, startAlong, endAlong, axisEdge, divLen, divPwr, titleOffset);

		}

		/// <summary>
		/// Draws the ticks for an axis.
		/// </summary>
		/// <param name="g">Graphics device on which to draw the ticks.</param>
		/// <param name="startAlong">Pixel coordinate of the beginning of the axis.</param>
		/// <param name="endAlong">Pixel coordinate of the end of the axis.</param>
		/// <param name="axisEdge">Pixel coordinate of the edge of the axis.</param>
		/// <param name="divRatio">Number of divisions between ticks.</param>
		/// <param name="divLen">Length between ticks.</param>
		private void drawTicks(Graphics g, float startAlong, float endAlong, float axisEdge, int divRatio, float divLen)
		{
			Region oldClip = g.Clip.Clone();

			//	Determine the length of the ticks based on the tick label's height
			float bottomTickLength = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(g, Parent.Font);

			// Pixels per axis unit. The matrix below maps (value, tick fraction) to device space,
			// where fraction 1 is a full tick length from axisEdge.
			float axisMappingFactor = (endAlong - startAlong) / Range;

			if (GraphicsUnit.Pixel == g.PageUnit)
				bottomTickLength = (float)Math.Round(bottomTickLength);

			//	in the case of a horizontal axis
			float topTickLength;
			Matrix tMatrix;
			if (AxisDirection.Horizontal == _direction)
			{
				topTickLength = (((_parent.XAxisVertical) ^
					(AxisSide.Secondary == _side)) ?
					-bottomTickLength : bottomTickLength) * 0.75f;

				tMatrix = new Matrix(_parent.ElevationMode && (!_parent.XAxisVertical) ? -axisMappingFactor : axisMappingFactor,
									 0, 0, topTickLength * .75f,
									 ((_parent.ElevationMode && (!_parent.XAxisVertical)) ? (endAlong + _min * axisMappingFactor) :
									  (startAlong - _min * axisMappingFactor)), axisEdge);
			}
			else
			{
				float nAxisMap = (_parent.XAxisVertical && !_parent.ElevationMode) ? (axisMappingFactor) : (-axisMappingFactor);

				topTickLength = ((int)_side == (int)AxisSide.Primary) ? (-bottomTickLength * 0.75f) : (bottomTickLength * 0.75f);

				float xOffset = (_parent.XAxisVertical && !_parent.ElevationMode) ? (startAlong - _min * axisMappingFactor) :
																	  (endAlong + _min * axisMappingFactor);

				tMatrix = new Matrix(0, nAxisMap, topTickLength, 0, axisEdge, xOffset);

			}

			// The clip spans exactly min..max along the axis, so ticks from a division that starts
			// before Min or runs past Max are cut at the ends.
			g.Clip = Graph_Tools.createRegion(tMatrix, new PointF(_min, -1),
				new PointF(_max, -1),
				new PointF(_max, 2),
				new PointF(_min, 2));

			//	draw ticks
			float tickDivLen = divLen / divRatio;
			PointF[] divPts = new PointF[2];
			divPts[0] = new PointF(0, 0);
			divPts[1] = new PointF(0, 0);
			if (!_parent.Logarithmic || this.AxisType == AxisType.XAxis)
			{
				// Starts at the division at or below Min so the minor ticks between it and Min are
				// produced. The clip removes the part outside the range.
				for (int i = (int)Math.Floor(Min / divLen); (i * divLen) <= Max; i++)
				{
					for (int j = 0; j < divRatio; j++)
					{
						divPts[0].X = divPts[1].X = i * divLen + j * tickDivLen;
						divPts[0].Y = 0;

						// Major ticks use full length. With 4 or 10 parts the middle tick is .63
						// and the others are .4. With any other ratio every minor tick is .63.
						if (0 == j)
							divPts[1].Y = 1;
						else if (4 == divRatio)
							divPts[1].Y = ((2 == j) ? (.63f) : (.4f));
						else if (10 == divRatio)
							divPts[1].Y = ((5 == j) ? (.63f) : (.4f));
						else
							divPts[1].Y = .63f;

						tMatrix.TransformPoints(divPts);

						// In pixel mode the endpoints are rounded and ordered low to high on each
						// axis before the integer DrawLine.
						if (GraphicsUnit.Pixel == g.PageUnit)
						{
							divPts[0].X = (float)Math.Round(divPts[0].X);
							divPts[0].Y = (float)Math.Round(divPts[0].Y);
							divPts[1].X = (float)Math.Round(divPts[1].X);
							divPts[1].Y = (float)Math.Round(divPts[1].Y);

							float swap;
							if (divPts[1].X < divPts[0].X)
							{
								swap = divPts[0].X;
								divPts[0].X = divPts[1].X;
								divPts[1].X = swap;
							}
							if (divPts[1].Y < divPts[0].Y)
							{
								swap = divPts[0].Y;
								divPts[0].Y = divPts[1].Y;
								divPts[1].Y = swap;
							}

							g.DrawLine(linePen, (int)divPts[0].X, (int)divPts[0].Y, (int)divPts[1].X, (int)divPts[1].Y);
						}
						else
							g.DrawLine(linePen, divPts[0], divPts[1]);

					}
				}
			}
			else
			{ //	Log graph:
				// Parent must be a SingleLineGraph here, or the casts throw. Min and Max are
				// replaced through their setters.
				if (Max > 20)
				{
					//	temporary hack for channels
					Max = ((SingleLineGraph)Parent).logMax;
					Min = ((SingleLineGraph)Parent).logMin;
				}

				// One full tick per decade, plus minor ticks at i + log10(2..9). Example: log10(2)
				// rounds to 0.30, so within decade 1 the tick sits at 1.30.
				for (int i = (int)Math.Floor(Min); i <= Math.Ceiling(Max); i++)
				{
					divPts[0].Y = 0;
					divPts[0].X = divPts[1].X = i;
					divPts[1].Y = 1;
					tMatrix.TransformPoints(divPts);
					g.DrawLine(linePen, divPts[0], divPts[1]);
					for (int x = 2; x < 10; x++)
					{
						divPts[0].Y = 0;
						divPts[0].X = divPts[1].X = (float)Math.Round(i + (float)Math.Log10(x), 2);
						divPts[1].Y = .4f;
						tMatrix.TransformPoints(divPts);
						g.DrawLine(linePen, divPts[0], divPts[1]);
					}
				}
			}
			// The clip is cleared before the end ticks so ticks exactly at startAlong and endAlong
			// are not trimmed. The caller's clip is restored last.
			g.ResetClip();
			drawMaxMinTicks(g, startAlong, endAlong, axisEdge, bottomTickLength * 0.75f);

			tMatrix.Dispose();
			g.SetClip(oldClip, System.Drawing.Drawing2D.CombineMode.Replace);
		}

		/// <summary>
		/// Draws the two ticks at the ends of the axis. inner_Min to innerMax is the start tick and
		/// outer_Min to outerMax is the end tick. Each extends length outward on the side that
		/// depends on orientation and axis side.
		/// </summary>
		private void drawMaxMinTicks(Graphics g, float startAlong, float endAlong, float axisEdge, float length)
		{
			PointF inner_Min = new PointF(0, 0);
			PointF innerMax = new PointF(0, 0);
			PointF outer_Min = new PointF(0, 0);
			PointF outerMax = new PointF(0, 0);

			if (AxisDirection.Horizontal == _direction)
			{
				inner_Min.Y = innerMax.Y = outer_Min.Y = outerMax.Y = axisEdge;
				inner_Min.X = innerMax.X = startAlong;
				outer_Min.X = outerMax.X = endAlong;

				if ((_parent.XAxisVertical) ^
					(AxisSide.Secondary == _side))
				{
					inner_Min.Y -= length;
					outer_Min.Y -= length;
				}
				else
				{
					innerMax.Y += length;
					outerMax.Y += length;
				}

				//	if we're drawing in pixel space, round the legth of the ticks
				if (GraphicsUnit.Pixel == g.PageUnit)
				{
					// In pixel mode the end tick is pulled one pixel back toward the start.
					innerMax.Y = (float)Math.Round(innerMax.Y);
					outerMax.Y = (float)Math.Round(outerMax.Y);
					outer_Min.X -= 1;
					outerMax.X -= 1;
				}
			}
			else
			{
				inner_Min.X = innerMax.X = outer_Min.X = outerMax.X = axisEdge;
				inner_Min.Y = innerMax.Y = startAlong;
				outer_Min.Y = outerMax.Y = endAlong;

				if ((int)_side == (int)AxisSide.Primary)
				{
					inner_Min.X -= length;
					outer_Min.X -= length;
				}
				else
				{
					innerMax.X += length;
					outerMax.X += length;
				}

				//	if we're drawing in pixel space, round the legth of the ticks
				if (GraphicsUnit.Pixel == g.PageUnit)
				{
					innerMax.X = (float)Math.Round(innerMax.X);
					outerMax.X = (float)Math.Round(outerMax.X);
					outer_Min.Y -= 1;
					outerMax.Y -= 1;
				}
			}

			if (GraphicsUnit.Pixel == g.PageUnit)
			{
				g.DrawLine(linePen, (int)inner_Min.X, (int)inner_Min.Y, (int)innerMax.X, (int)innerMax.Y);
				g.DrawLine(linePen, (int)outer_Min.X, (int)outer_Min.Y, (int)outerMax.X, (int)outerMax.Y);
			}
			else
			{
				g.DrawLine(linePen, inner_Min, innerMax);
				g.DrawLine(linePen, outer_Min, outerMax);
			}
		}

		/// <summary>
		/// Positions a label one tick length from the axis edge. Horizontal labels are centred on
		/// the value and vertical labels are centred across it. With measureOnly the rectangle is
		/// returned without drawing, which hit testing relies on.
		/// </summary>
		private RectangleF _processNumLabel(Graphics g, Matrix xformBase, float value, string curLabel, bool measureOnly)
		{
			Matrix xform = xformBase;

			PointF[] tp = new PointF[1];
			tp[0] = new PointF(value, 1);
			xform.TransformPoints(tp);
			SizeF labelSize = g.MeasureString(curLabel, Parent.Font);
			if (AxisDirection.Horizontal == _direction)
			{
				tp[0].X -= labelSize.Width / 2;
				// On the side where labels extend toward negative coordinates, the label is
				// shifted by its own size so it ends at the tick rather than starting there.
				if ((_parent.XAxisVertical) ^ (AxisSide.Secondary == _side))
					tp[0].Y -= labelSize.Height;
			}
			else
			{
				if ((int)_side == (int)AxisSide.Primary)
					tp[0].X -= labelSize.Width;

				tp[0].Y -= labelSize.Height / 2;
			}

			if (GraphicsUnit.Pixel == g.PageUnit)
			{
				tp[0].X = (float)Math.Floor(tp[0].X);
				tp[0].Y = (float)Math.Floor(tp[0].Y);
				labelSize.Width = (float)Math.Ceiling(labelSize.Width);
				labelSize.Height = (float)Math.Ceiling(labelSize.Height);
			}

			if (!measureOnly)
				g.DrawString(curLabel, Parent.Font, this.labelBrush, tp[0]);

			return new RectangleF(tp[0], labelSize);
		}

		private RectangleF processNumLabel(Graphics g, Matrix xform, float value, string formatStr, bool measureOnly)
		{
			if (_parent.Logarithmic && this.AxisType != AxisType.XAxis)
			{
				// Log labels show the exponent behind the Graph.XML_POWER prefix. Linear
				// labels show the value divided by labelMult.
				return _processNumLabel(g, xform, value, Graph.XML_POWER + value.ToString(formatStr), measureOnly);
			}
			else
			{
				float curVal = value / labelMult;
				return _processNumLabel(g, xform, value, ((float)curVal).ToString(formatStr), measureOnly);
			}
		}

		private RectangleF processNumLabel(Graphics g, Matrix xform, float value, int precision, bool measureOnly)
		{
			return _processNumLabel(g, xform, value, _customFormatter.FormatLabel(value, precision), measureOnly);
		}

		private void drawLabels(Graphics g, float startAlong, float endAlong, float axisEdge, float divLen, int divPwr, float titleOffset)
		{
			//	Needed for calculation
			float axisMappingFactor = (endAlong - startAlong) / (Max - Min);
			float fontHeight = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(g, Parent.Font);
			SizeF	TextSize = new SizeF( 0, 0 );
						//	Needed for calculation of the longest label and offsets
			float maxLabelLength = 0;
			PointF[] tp = new PointF[1];
			tp[0] = new PointF(0, 0);
			float thresh = 0;
			//	Used later for detecting what values _not_ to place labels on if edit controls are visible
			int calcpwr = _usesAutoPrecision ?
				divPwr - Exponent :
				-_precision;
			int precision = _usesAutoPrecision ?
				Math.Max(0, -divPwr) :
				_precision;
			string formatStr = GetFormatString(calcpwr);

			bool drawMinLabel, drawMaxLabel;
			// The label under in-place editing is measured but not drawn, leaving its space for
			// the editor while still counting toward the title offset.
			if (_parent.EditorIsActive && _parent.EditingObject == this)
			{
				drawMinLabel = (_parent.EditingType != GraphContextType.AxisMin);
				drawMaxLabel = (_parent.EditingType != GraphContextType.AxisMax);
			}
			else
			{
				drawMinLabel = true;
				drawMaxLabel = true;
			}

			Matrix xform = calcLabelTransform(startAlong, endAlong, axisEdge, fontHeight);
			//	first rough calculation to throw away points close to the min or max
			if (AxisDirection.Horizontal == _direction)
			{
				// Values closer than about one label to Min or Max are skipped so they cannot
				// overlap the end labels, which are always handled separately. Example: 3 px per
				// unit and a 12 px font give a threshold of 4 units on a vertical axis.
				thresh = EstimateMaxLabelLength(g) * 0.75f / axisMappingFactor;
			}
			else
			{
				thresh = fontHeight / axisMappingFactor;
			}
			// Starts at the first division at or above Min, so only in-range values are labelled,
			// unlike the tick loop.
			for (int i = (int)Math.Ceiling(Min / divLen); (i * divLen) <= Max; i++)
			{
				tp[0].X = i * divLen;
				if (Math.Abs(tp[0].X - Min) < thresh
					|| Math.Abs(tp[0].X - Max) < thresh
					)
					continue;

				//	on a logarithmic value axis, only label whole powers of ten
				if ((!_parent.Logarithmic) || AxisType == AxisType.XAxis || tp[0].X == Math.Floor(tp[0].X))
				{
					float labelLength;

					if (null != _customFormatter)
					{
						RectangleF labelRect = processNumLabel(g, xform, tp[0].X, precision, false);
						labelLength = labelRect.Width;
					}
					else
					{
						RectangleF labelRect = processNumLabel(g, xform, tp[0].X, formatStr, false);
						labelLength = labelRect.Width;
					}

					// Only vertical axes track the widest label, because their title is pushed out
					// beyond it.
					if (AxisDirection.Vertical == _direction)
					{
						if (labelLength > maxLabelLength)
							maxLabelLength = labelLength;
					}
				}
			}
			int maxMinPrecision;
			if (null == _customFormatter)
			{
				string maxMinFormatStr = _usesAutoPrecision ? getMaxMinFormatString(false, divLen, divPwr, out maxMinPrecision) : formatStr;
				RectangleF maxMinRect = processNumLabel(g, xform, Min, maxMinFormatStr, !drawMinLabel);
				float length = maxMinRect.Width;
				if (AxisDirection.Vertical == _direction &&
					length > maxLabelLength)
					maxLabelLength = length;

				maxMinFormatStr = _usesAutoPrecision ? getMaxMinFormatString(true, divLen, divPwr, out maxMinPrecision) : formatStr;
				maxMinRect = processNumLabel(g, xform, Max, maxMinFormatStr, !drawMaxLabel);
				length = maxMinRect.Width;
				if (AxisDirection.Vertical == _direction &&
					length > maxLabelLength)
					maxLabelLength = length;
			}
			else	//	using _customFormatter
			{
				RectangleF labelRect = processNumLabel(g, xform, Min, precision, !drawMinLabel);
				float length = labelRect.Width;
				if (AxisDirection.Vertical == _direction &&
					length > maxLabelLength)
					maxLabelLength = length;

				labelRect = processNumLabel(g, xform, Max, precision, !drawMaxLabel);
				length = labelRect.Width;
				if (AxisDirection.Vertical == _direction &&
					length > maxLabelLength)
					maxLabelLength = length;
			}

			// The title goes 1.5 font heights out from the axis, at the middle of the range.
			tp[0] = new PointF((Max - Min) / 2 + Min, 1.5f);
			xform.TransformPoints(tp);

			SizeF labelSize = label.GetSizeF(g, _parent.Font, null);
			
			float titleHeight, titleCenter;

			//	Horizontal axes centers the title on the axis
			if (AxisDirection.Horizontal == _direction)
			{
				TextSize = labelSize;
				titleHeight = tp[0].Y +
					((_parent.XAxisVertical) ^ (AxisSide.Secondary == _side) ?
					-(fontHeight + TextSize.Height) : fontHeight);
				titleCenter = tp[0].X;
			}
			else
			{
				// A positive titleOffset replaces the measured label width so several axes can
				// align their titles.
				if (0 < titleOffset)
					maxLabelLength = titleOffset;

				titleHeight = tp[0].X + (((int)_side == (int)AxisSide.Primary) ?
					-maxLabelLength : maxLabelLength + labelSize.Height);

				titleCenter = tp[0].Y;
			}

			drawTitle(g, titleHeight, titleCenter, Math.Abs(endAlong - startAlong));

			xform.Dispose();
		}

		private void drawTitle(Graphics g, float labelTop, float labelCenter, float maxLength)
		{
			string origText = null;

			StringFormat sf;
			if (AxisDirection.Horizontal == _direction)
				sf = new StringFormat();
			else
				sf = new StringFormat(StringFormatFlags.DirectionVertical);

			SizeF labelSize = label.GetSizeF(g, Parent.Font, sf);

			//	clip the title if it is longer than the ticks
			bool bClip = ((AxisDirection.Horizontal == _direction && labelSize.Width > maxLength) ||
				(AxisDirection.Vertical == _direction && labelSize.Height > maxLength));
			// Clipping changes _text and the title only for this draw. Both are restored after
			// drawing so the stored title keeps its full text. A custom formatter's title is never
			// clipped.
			if (bClip && null == _customFormatter)
			{
				origText = _text;

				//	shorten the title to fit over the length of the Axis
				clipTitle(g, maxLength);

				//	get the new label size
				labelSize = label.GetSizeF(g, Parent.Font, sf);
			}

			PointF labelCorner;

			if (AxisDirection.Horizontal == _direction)
			{
				//	Labels on the horizontal axis are located according to their center relative to the axis
				labelCorner = new PointF(labelCenter - labelSize.Width / 2, labelTop);
			}
			else
			{
				labelCorner = new PointF(labelTop - labelSize.Width, labelCenter - labelSize.Height / 2);

				//	Backface title labels on primary y axes to adjust for the angle of z axis
				if (label.BackfaceText && (AxisSide.Primary == Side))
				{
					labelCorner.X += label.GetBackfaceOffset(g, _parent.Font);
				}
			}

			label.Draw(g, _parent.Font, labelBrush, labelCorner, sf);

			//	Restore the previous text
			if (bClip && null == _customFormatter)
			{
				_text = origText;
				buildTitle();
			}

			sf.Dispose();
		}

		private void clipTitle(Graphics g, float maxLength)
		{
			// A title containing a dot is treated as a file name and shortened from the middle.
			// Any other title is shortened from the end.
			clipTitleCore(g, maxLength, _text.Contains('.') ?
				clipFilenameTitleIterator() :
				clipTitleFromEndIterator());
		}

		private void clipTitleCore(Graphics g, float maxLength, IEnumerable<string> clipIterator)
		{
			//	Used for checking label length
			StringFormat sf;
			if (AxisDirection.Horizontal == _direction)
				sf = new StringFormat();
			else
				sf = new StringFormat(StringFormatFlags.DirectionVertical);

			// Stops at the first candidate that fits. If none fits, the last candidate is left as
			// the title.
			foreach (string s in clipIterator)
			{
				_text = Label.RemoveBadCharacters(s);
				buildTitle();

				SizeF labelSize = label.GetSizeF(g, Parent.Font, sf);
				if ((AxisDirection.Horizontal == _direction ? labelSize.Width : labelSize.Height) <= maxLength)
					break;
			}
		}

		/// <summary>
		/// Example: "Temperature" yields "Temperatu...", "Tempera...", and so on, two characters
		/// shorter each time, ending with "".
		/// </summary>
		private IEnumerable<string> clipTitleFromEndIterator()
		{
			string workString;
			string result = Label.LimitLength(_text);

			//	Shorten the string from the end, two characters at a time
			while (3 <= result.Length)
			{
				//	remove the last two characters
				result = result.Substring(0, result.Length - 2);
				workString = result + "...";

				yield return workString;
			}

			yield return "";
		}

		/// <summary>
		/// Example: "data_run_01.csv" has its dot at 11, so firstLen is 5. The cut first widens
		/// toward the end until secondLen reaches the length, then the head shrinks to nothing. A
		/// dot position of -1 gives firstLen 0 by integer division.
		/// </summary>
		private IEnumerable<string> clipFilenameTitleIterator()
		{
			//	Try to clip the filename title by cutting characters out of its middle

			string orig = Label.LimitLength(_text);
			int dotPos = orig.IndexOf('.');
			int firstLen = dotPos / 2;
			int secondLen = firstLen;
			string baseStr = orig;

			//	First, widen the cut towards the end of the title
			while (secondLen < baseStr.Length)
			{
				secondLen += 1;
				yield return buildShortFilename(orig, firstLen, secondLen);
			}

			//	Second, remove one character at a time from the start of the title
			while (0 < firstLen)
			{
				firstLen -= 1;
				yield return buildShortFilename(orig, firstLen, secondLen);
			}
		}

		/// <summary>
		/// Keeps the first firstLen characters and the tail from secStart, joined by "...\". When
		/// one side is empty, the marker is kept on the remaining side.
		/// </summary>
		private string buildShortFilename(string origStr, int firstLen, int secStart)
		{
			if (0 < firstLen)
			{
				if (secStart < origStr.Length)
					return origStr.Substring(0, firstLen) + @"...\" +
						origStr.Substring(secStart);
				else
					return origStr.Substring(0, firstLen) + @"...";
			}
			else if (secStart < origStr.Length)
			{
				return @"...\" + origStr.Substring(secStart);
			}

			return "";
		}

		/// <summary>
		/// Rebuilds the title and t is in a format that suitable for display.
		/// </summary>
		public void BuildTitle()
		{
			buildTitle();
		}

		/// <summary>
		/// Example: text "Pressure", units "kPa", exponent 3 gives "Pressure (kPa x 3" + suffix +
		/// ")". Without units the exponent follows "10". Parentheses appear only when there is
		/// title text.
		/// </summary>
		private void buildTitle()
		{
			StringBuilder newTitle = new StringBuilder();
			if (null != _text && "" != _text.Trim())
			{
				newTitle.Append(_text);

				if ((null != _unitText && "" != _unitText.Trim()) || 0 != Exponent)
				{
					newTitle.Append(" (");
				}
			}
			if ((null != _unitText && "" != _unitText.Trim()) || 0 != Exponent)
			{
				if (null != _unitText && "" != _unitText.Trim())
				{
					newTitle.Append(_unitText);

					if (0 != Exponent)
					{
						newTitle.Append(" x ");
					}
				}
				else
				{
					newTitle.Append("10");
				}

				if (0 != Exponent)
				{
					newTitle.Append(Exponent);
					newTitle.Append(SR.AxisExponentSuffix);
				}

				if (null != _text && "" != _text.Trim())
				{
					newTitle.Append(")");
				}
			}

			if (Parent.Logarithmic && (this.AxisType != AxisType.XAxis))
			{
				newTitle.Append(" - Log10");
			}

			//	if the parent is an elevation graph, tweak the title for the x axis
			//	to show elevation
			if (Parent.ElevationMode && AxisType.XAxis == AxisType)
			{
				newTitle = new StringBuilder(SR.ElevationTitleWithUnits);
				newTitle.Append(_unitText);
				newTitle.Append(")");
			}

			label.Title = newTitle.ToString();
		}

		private void calcExponent()
		{
			calcExponent(_exponent);
		}

		/// <summary>
		/// Example: _max 25000 and _min 0. The zero end borrows the other log, 4.398, the floor is
		/// 4, and the exponent is 4, so labelMult is 1e4 and the labels run 0..2.5. A log within
		/// LogTolerance of an integer, such as 2.999999, counts as that power rather than its
		/// floor.
		/// </summary>
		private void calcExponent(int newExponent)
		{
			//	Log values for max and min
			double maxLog = (0 == _max) ? (0) : Math.Log(Math.Abs(_max), 10);
			double maxLogRounded = Math.Round(maxLog);
			double minLog = (0 == _min) ? (0) : Math.Log(Math.Abs(_min), 10);
			double minLogRounded = Math.Round(minLog);

			//	If the max or min is 0, it messes up the logs... in that
			//	case, just assign totalLogMag to the log of the other
			//	non-zero value
			if (0 == _max)
				maxLog = minLog;
			else if (0 == _min)
				minLog = maxLog;

			//	If the log is close enough to a power of ten, then
			//	use the power - otherwise, use floor of the log
			int max = (int)((Math.Abs(maxLog - maxLogRounded) < LogTolerance) ? (maxLogRounded) : (Math.Floor(maxLog)));
			int min = (int)((Math.Abs(minLog - minLogRounded) < LogTolerance) ? (minLogRounded) : (Math.Floor(minLog)));

			// Calculate the total magnitude of the max and min
			int totalLogMag = Math.Max(max, min);

			//	if the computer decided on the same exponent that the user wants, then we're done...
			if (!_exponentIsAuto && Math.Abs(totalLogMag - newExponent) < 3)
			{
				if (_exponent != newExponent)
				{
					_exponent = newExponent;
					labelMult = (float)Math.Pow(10, _exponent);

					buildTitle();
				}

				labelMax = _max / labelMult;
				labelMin = _min / labelMult;

				return;
			}

			// Log axes and the elevation X axis never use an exponent.
			if (Parent.Logarithmic || (Parent.ElevationMode && AxisType.XAxis == AxisType))
				totalLogMag = 0;

			//	Determine the final exponent value
			newExponent = (Math.Abs(totalLogMag) >= 3) ? (totalLogMag) : (0);

			//	Assign the labelMult field and build a new title if the exponent is new and it's automatic
			if (_exponentIsAuto && newExponent != _exponent)
			{
				_exponent = newExponent;
				labelMult = (float)Math.Pow(10, _exponent);

				if (null == _customFormatter)
					buildTitle();
			}

			// labelMin and labelMax are always kept as the range divided by labelMult. The label
			// width and precision estimates read them.
			labelMax = _max / labelMult;
			labelMin = _min / labelMult;
		}

		/// <summary>
		/// Gets the distance this axis would take between bottom
		/// and top, including title and labels.
		/// </summary>
		/// <param name="g"></param>
		/// <returns>Distance in pixels</returns>
		public float GetDepth(Graphics g, float minDepth)
		{
			float thickness = GetDepth(g);
			if (thickness < minDepth) return minDepth;
			return thickness;
		}
		
		/// <summary>
		/// Gets the distance this axis would take between bottom
		/// and top, including title and labels.
		/// </summary>
		/// <param name="g"></param>
		/// <returns>Distance in pixels</returns>
		public virtual float GetDepth(Graphics g)
		{
			// Depth is 1.6 font heights for ticks and labels, plus the title height when there is
			// text. Horizontal axes add another font height and 10%. Vertical axes add the widest
			// label, and secondary ones add 10%. Example: font 12 with a 14 px title on a
			// horizontal axis gives (19.2 + 14 + 12) * 1.1 = 49.72, rounded to 50 in pixels.
			if (!_visible || _min >= _max)
				return 0;

			float fontHeight = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(g, Parent.Font);
			if (GraphicsUnit.Pixel == g.PageUnit)
				fontHeight = (float)Math.Round(fontHeight);
			float thickness = fontHeight * 1.6f;
			if (Text != "" || UnitText != "")
			{
				thickness += label.GetSizeF(g, Parent.Font, null).Height;
			}

			if (AxisDirection.Horizontal == _direction)
			{
				thickness += fontHeight;
				thickness *= 1.1f;
			}
			else
			{
				thickness += EstimateMaxLabelLength(g);

				if (AxisSide.Secondary == _side)
				{
					thickness *= 1.1f;
				}
			}

			if (GraphicsUnit.Pixel == g.PageUnit)
				thickness = (float)Math.Round(thickness);
			return thickness;
		}

		public SizeF GetMinSize(Graphics g)
		{
			return GetMinSize(g, 0);
		}
		
		public SizeF GetMinSize(Graphics g, float minDepth)
		{
			SizeF retSize;
			if (!_visible || _min == _max)
				return new SizeF(0, 0);

			// Along the axis the minimum size is the title width, and across it is the depth.
			float thickness = GetDepth(g, minDepth);
			SizeF titleMin = label.GetSizeF(g, Parent.Font, null);
			float textMin = titleMin.Width;
			if (AxisDirection.Horizontal == _direction)
				retSize = new SizeF(textMin, thickness);
			else
				retSize = new SizeF(thickness, textMin);

			if (GraphicsUnit.Pixel == g.PageUnit)
			{
				retSize.Width = (float)Math.Ceiling(retSize.Width);
				retSize.Height = (float)Math.Ceiling(retSize.Height);
			}

			return retSize;
		}

		/// <summary>
		/// Builds a matrix mapping (value, n) to device coordinates. Along the axis: value * factor
		/// + origin. Across: n font heights from axisEdge, with the sign chosen by side. Example:
		/// startAlong 50, endAlong 350, range 0..10 gives factor 30, so value 4 lands at 170.
		/// </summary>
		protected Matrix calcLabelTransform(float startAlong, float endAlong, float axisEdge, float fontHeight)
		{
			float axisMappingFactor = (endAlong - startAlong) / (_max - _min);

			Matrix retTransform;

			//	in the case of a horizontal axis
			if (AxisDirection.Horizontal == _direction)
			{
				float factorH = ((_parent.XAxisVertical) ^
					(AxisSide.Secondary == _side)) ?
					-1 : 1;

				// Elevation mode with a horizontal X axis runs the values in reverse, mapping Min
				// to endAlong.
				if (!_parent.XAxisVertical && _parent.ElevationMode)
					retTransform = new Matrix(-axisMappingFactor, 0,
											  0, factorH * fontHeight,
											  endAlong + _min * axisMappingFactor, axisEdge);

				else
					retTransform = new Matrix(axisMappingFactor, 0,
											  0, factorH * fontHeight,
											  startAlong - _min * axisMappingFactor, axisEdge);
			}
			else
			{
				float fontHeightV = ((int)_side == (int)AxisSide.Primary) ?
					(-fontHeight) : (fontHeight);

				float axisMappingV;
				float axisOriginV;
				if (_parent.XAxisVertical && !_parent.ElevationMode)
				{
					axisMappingV = axisMappingFactor;
					axisOriginV = startAlong - _min * axisMappingFactor;
				}
				else
				{
					axisMappingV = -axisMappingFactor;
					axisOriginV = endAlong + _min * axisMappingFactor;
				}

				retTransform = new Matrix(0, axisMappingV,
					fontHeightV, 0,
					axisEdge, axisOriginV);
			}

			return retTransform;
		}

		/// <summary>
		/// End labels may need one more digit than the grid when the end value is off the grid.
		/// Example: calcpwr -1 with a step of 0.2 and labelMin 0.27 rounds to 0.3. The difference
		/// 0.03 is at least 0.2 / 20, so the format gets two decimals and shows 0.27. The number of
		/// decimals is capped at 15.
		/// </summary>
		private string getMaxMinFormatString(bool useMax, float divLen, int divPwr, out int precision)
		{
			int calcpwr = divPwr - Exponent;

			float labelToCheck = useMax ? labelMax : labelMin;

			precision = -calcpwr;
			if (calcpwr < 0)
			{
				if (Math.Abs(labelToCheck - Math.Round(labelToCheck, precision)) >= divLen / 20)
				{
					precision++;
					return GetFormatString(Math.Max(calcpwr - 1, -15));
				}
				return GetFormatString(calcpwr);
			}
			else
			{
				// On an integer grid, an end value more than .05 from an integer gets one decimal.
				if (Math.Abs(labelToCheck - Math.Round(labelToCheck)) >= 0.05)
				{
					precision = 1;
					return GetFormatString(-1);
				}
				return GetFormatString(calcpwr);
			}
		}

		/// <summary>
		/// Hit-tests the labels with the same layout, skip threshold and formats as drawLabels, so
		/// a click maps to the label drawn there. Interior labels are tested first, then Min, then
		/// Max.
		/// </summary>
		public virtual GraphContextType GetContext(Graphics g, RectangleF graphArea, Point loc, out AxisLabelFormat contextSecondary)
		{
			float fontHeight = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(g, _parent.Font);
			string formatStr = null;

			AxisLabelFormat contextRet = new AxisLabelFormat();
			contextRet.Value = float.NaN;

			if (!_visible)
			{
				contextSecondary = new AxisLabelFormat(new RectangleF(0, 0, 0, 0), HorizontalAlignment.Left, 0, float.NaN, null);
				return GraphContextType.None;
			}

			//	Initial setup of the hit area for calculation
			float headA, headB, headAlong;
			if (AxisDirection.Horizontal == _direction)
			{
				headA = graphArea.Left;
				headB = graphArea.Right;
				headAlong = ((int)AxisType == (int)AxisType.XAxis) ^ (Side == AxisSide.Primary) ? graphArea.Top : graphArea.Bottom;
				contextRet._alignment = HorizontalAlignment.Center;
			}
			else
			{
				headA = graphArea.Top;
				headB = graphArea.Bottom;
				if (AxisSide.Primary == _side)
				{
					headAlong = graphArea.Left;
					contextRet._alignment = HorizontalAlignment.Right;
				}
				else
				{
					headAlong = graphArea.Right;
					contextRet._alignment = HorizontalAlignment.Left;
				}
			}

			//	Since this function is used for context menu calculations as well...
			float axisMBscale = Math.Abs(headB - headA) / (Max - Min);
			float markThresh = (AxisDirection.Horizontal == _direction ? EstimateMaxLabelLength(g) * 0.75f : fontHeight) / axisMBscale;

			Matrix xform = calcLabelTransform(headA, headB, headAlong, fontHeight);

			int calcpwr, divPwr;
			// The last out argument receives the minor-tick ratio, not a power. Only calcpwr is
			// used as the division power.
			float divLen = calcDivLength(g, Math.Abs(headB - headA), out calcpwr, out divPwr);
			formatStr = GetFormatString(_usesAutoPrecision ? calcpwr - Exponent : -_precision);
			contextRet._precision = _usesAutoPrecision ?
				Math.Max(0, -calcpwr) :
				_precision;
			for (int i = (int)Math.Ceiling(Min / divLen); (i * divLen) <= Max; i++)
			{
				contextRet.Value = i * divLen;
				if (Math.Abs(contextRet.Value - Min) < markThresh
					|| Math.Abs(Max - contextRet.Value) < markThresh)
					continue;

				contextRet._hitRegion = (null == _customFormatter) ? processNumLabel(g, xform, contextRet.Value, formatStr, true) :
					processNumLabel(g, xform, contextRet.Value, contextRet._precision, true);

				if (contextRet._hitRegion.Contains(loc.X, loc.Y))
				{
					contextRet._valueAsString = (null == _customFormatter) ? (contextRet.Value.ToString(formatStr)) :
						(_customFormatter.FormatLabel(contextRet.Value, contextRet._precision));
					contextSecondary = contextRet;
					return GraphContextType.Axis;
				}
			}

			if (null == _customFormatter)
			{
				if (_usesAutoPrecision)
					formatStr = getMaxMinFormatString(false, divLen, calcpwr, out contextRet._precision);
				else
				{
					formatStr = GetFormatString(calcpwr);
					contextRet._precision = -(calcpwr - Exponent);
				}

				if (contextRet._precision < 0)
					contextRet._precision = 0;

				contextRet.Value = Min;
				contextRet._hitRegion = processNumLabel(g, xform, contextRet.Value, formatStr, true);

				if (contextRet._hitRegion.Contains(loc.X, loc.Y))
				{
					contextRet._valueAsString = contextRet.Value.ToString(formatStr);
					contextSecondary = contextRet;
					return GraphContextType.AxisMin;
				}

				if (_usesAutoPrecision)
				{
					formatStr = getMaxMinFormatString(true, divLen, calcpwr, out contextRet._precision);
					if (contextRet._precision < 0)
						contextRet._precision = 0;
				}

				contextRet.Value = Max;
				contextRet._hitRegion = processNumLabel(g, xform, contextRet.Value, formatStr, true);

				if (contextRet._hitRegion.Contains(loc.X, loc.Y))
				{
					contextRet._valueAsString = contextRet.Value.ToString(formatStr);
					contextSecondary = contextRet;
					return GraphContextType.AxisMax;
				}
			}
			else
			{
				contextRet.Value = Min;
				contextRet._hitRegion = processNumLabel(g, xform, Min, contextRet._precision, true);
				if (contextRet._hitRegion.Contains(loc.X, loc.Y))
				{
					contextRet._valueAsString = _customFormatter.FormatLabel(contextRet.Value, contextRet._precision);
					contextSecondary = contextRet;
					return GraphContextType.AxisMin;
				}

				contextRet.Value = Max;
				contextRet._hitRegion = processNumLabel(g, xform, Max, contextRet._precision, true);
				if (contextRet._hitRegion.Contains(loc.X, loc.Y))
				{
					contextRet._valueAsString = _customFormatter.FormatLabel(contextRet.Value, contextRet._precision);
					contextSecondary = contextRet;
					return GraphContextType.AxisMax;
				}
			}

			//	Didn't hit anything, use this to signify outer edges of axis
			contextRet._hitRegion = new RectangleF(0, 0, 0, 0);
			contextRet.Value = float.NaN;
			contextSecondary = contextRet;
			return GraphContextType.Axis;
		}

		/// <summary>
		/// The X axis is vertical exactly when the parent's X axis is vertical, and every other
		/// axis takes the opposite direction.
		/// </summary>
		private void parent_OrientationChanged(object obj, EventArgs e)
		{
			//	if the parent has a vertical XAxis
			if (_parent.XAxisVertical)
				_direction = (AxisType.XAxis == _axisType ? AxisDirection.Vertical : AxisDirection.Horizontal);
			else
				_direction = (AxisType.XAxis == _axisType ? AxisDirection.Horizontal : AxisDirection.Vertical);
		}
	}
}
