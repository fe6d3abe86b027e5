using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Fennoro.Log.Graph.Rendering.Shapes;

namespace BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE
{
	/// <summary>
	/// Drawing and layout helpers: font metrics, measured and centred text, marker shapes, control
	/// alignment and file-name parts.
	/// </summary>
	public static class PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN
	{
		/// <summary>
		/// The width of one character of the font (a digit), the unit margins and widths are counted in.
		/// </summary>
		public static float CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(Graphics graphics, Font font)
		{
			return graphics.MeasureString("0", font, PointF.Empty, StringFormat.GenericTypographic).Width;
		}

		/// <summary>
		/// The height of one line of the font.
		/// </summary>
		public static float HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(Graphics graphics, Font font)
		{
			return font.GetHeight(graphics);
		}

		/// <summary>
		/// The em size of the font in the graphics' units (pixels on screen).
		/// </summary>
		public static float BJNOIDODBNAJDGFENKDLDEAFONHDGJEDBNBB(Graphics graphics, Font font)
		{
			return font.SizeInPoints * graphics.DpiY / 72f;
		}

		/// <summary>
		/// The bounds of the text drawn at the origin.
		/// </summary>
		public static RectangleF BEKPDMEDMOKGGBDDMOKINAFGFMFBKFMBHJCI(Graphics graphics, string text, Font font)
		{
			return new RectangleF(PointF.Empty, graphics.MeasureString(text, font));
		}

		/// <summary>
		/// The text shortened from the end, with "..." appended, until it fits the width.
		/// </summary>
		public static string ANBGAGJIKDJMADDHJLDOJGOEDKIKOHLDMMMF(string text, Graphics graphics, Font font, float width)
		{
			if (string.IsNullOrEmpty(text) || graphics.MeasureString(text, font).Width <= width)
			{
				return text;
			}
			for (int length = text.Length - 1; length > 0; length--)
			{
				string shortened = text.Substring(0, length) + "...";
				if (graphics.MeasureString(shortened, font).Width <= width)
				{
					return shortened;
				}
			}
			return "...";
		}

		/// <summary>
		/// Draws the text centred on x, with its top at y.
		/// </summary>
		public static void GJCNKJEGCINJNLFGGCBOOGODBBHFCDNLHNJB(Graphics graphics, string text, Brush brush, Font font, float x, float y)
		{
			SizeF size = graphics.MeasureString(text, font);
			graphics.DrawString(text, font, brush, x - size.Width / 2f, y);
		}

		/// <summary>
		/// Draws a label at the left and its value at the right of the cell, each in its own font.
		/// </summary>
		public static void GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(Graphics graphics, RectangleF cell, Font labelFont, string label, Font valueFont, string value)
		{
			using (var left = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
			using (var right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
			{
				graphics.DrawString(label, labelFont, Brushes.Black, cell, left);
				graphics.DrawString(value, valueFont, Brushes.Black, cell, right);
			}
		}

		/// <summary>
		/// The outline of a marker of the given shape, centred on the origin, reaching radius from it.
		/// </summary>
		public static GraphicsPath OOHGJHKMOGPLNKLAPLKFLEMKNFMLPHAHFOFP(ShapeType shape, float radius)
		{
			var path = new GraphicsPath();
			switch (shape)
			{
				case ShapeType.Square:
					path.AddRectangle(new RectangleF(-radius, -radius, 2f * radius, 2f * radius));
					break;
				case ShapeType.Triangle:
					path.AddPolygon(new[] { new PointF(0f, -radius), new PointF(radius, radius), new PointF(-radius, radius) });
					break;
				case ShapeType.Diamond:
					path.AddPolygon(new[] { new PointF(0f, -radius), new PointF(radius, 0f), new PointF(0f, radius), new PointF(-radius, 0f) });
					break;
				default:
					path.AddEllipse(-radius, -radius, 2f * radius, 2f * radius);
					break;
			}
			return path;
		}

		/// <summary>
		/// Moves the first control up or down so its vertical centre is that of the second.
		/// </summary>
		public static void FHLEOPIOBJMFFMGLPNEMODLPLMFCEKMEOCED(Control control, Control reference)
		{
			control.Top = reference.Top + (reference.Height - control.Height) / 2;
		}

		/// <summary>
		/// The window that owns the control, for dialogs opened from it.
		/// </summary>
		public static IWin32Window GEHDMFALALHLPPHCPBCIILOBDCHDNHGCCMGK(Control control)
		{
			return (IWin32Window)control.FindForm() ?? control;
		}

		/// <summary>
		/// The file name's extension, with its dot.
		/// </summary>
		public static string EFKJFDEDNBANMECCFGKDAOAHJGJCLNGKALLH(string fileName)
		{
			return Path.GetExtension(fileName);
		}

		/// <summary>
		/// The file name with its extension replaced by the given one (which may hold dots).
		/// </summary>
		public static string KALODNIBELLBFLMBEKPDCOCOPEIJILDDKNHF(string fileName, string extension)
		{
			return Path.ChangeExtension(fileName, extension);
		}
	}

	/// <summary>
	/// Orders names the way people count: digit runs compare by value, so "img2" comes before
	/// "img10"; other characters compare without regard to case.
	/// </summary>
	public class NCBAFPAPFLCKKKNGAPFLGMDAKLIGOIPKFGKF : System.Collections.Generic.IComparer<object>, System.Collections.Generic.IComparer<string>
	{
		public int Compare(object x, object y)
		{
			return Compare(x == null ? null : x.ToString(), y == null ? null : y.ToString());
		}

		public int Compare(string x, string y)
		{
			if (x == null || y == null)
			{
				return x == null ? (y == null ? 0 : -1) : 1;
			}
			int i = 0, j = 0;
			while (i < x.Length && j < y.Length)
			{
				if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
				{
					int startX = i, startY = j;
					while (i < x.Length && char.IsDigit(x[i])) i++;
					while (j < y.Length && char.IsDigit(y[j])) j++;
					string a = x.Substring(startX, i - startX).TrimStart('0');
					string b = y.Substring(startY, j - startY).TrimStart('0');
					int result = a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b);
					if (result != 0)
					{
						return result;
					}
				}
				else
				{
					int result = char.ToUpperInvariant(x[i]).CompareTo(char.ToUpperInvariant(y[j]));
					if (result != 0)
					{
						return result;
					}
					i++;
					j++;
				}
			}
			return (x.Length - i).CompareTo(y.Length - j);
		}
	}
}
