/*
 * Splits a string into a chain of nodes and uses GDI+ to measure and draw them. Each node is a
 * plain run, a standalone mark, or a mark with an argument, found by a regex built from the
 * registered mark symbols. Setting Text reparses at once, so the nodes always index the current
 * text. MeasureText and DrawNodes walk the same top-level chain and advance along the writing
 * direction node by node. For vertical formats, Draw instead rotates the graphics by -90 degrees
 * and draws horizontally. Argument nodes whose symbol matches a table entry are drawn at
 * two-thirds size and raised above the line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

#pragma warning disable 1591

namespace TextLayout
{
	public partial class MarkedText
	{
		/// <summary>
		/// Never null once the setter has run; every node's Start and Length index into this
		/// string.
		/// </summary>
		private string text;
		/// <summary>
		/// Rebuilt on each Text set; measuring and drawing walk only this top-level chain, not the
		/// Children lists.
		/// </summary>
		private NodeList nodes;
		/// <summary>
		/// Stays null when the requested family is not installed; standalone marks then use the
		/// caller's font and the fallback symbol.
		/// </summary>
		private static Font markFont = null;
		private static string markSymbol;
		/// <summary>
		/// ParseRange reads group 1 of markPattern as the symbol; groupPattern is tried on the text
		/// that follows a mark which is not literal.
		/// </summary>
		private static Regex markPattern = null, groupPattern = null;
		static MarkedText()
		{
			Protection.Guard.Check();
			markFont = new Font(Texts.StringTable.Get(86936), 12);
			// GDI+ substitutes another family when the requested one is missing, so the resulting
			// family name shows whether the requested font was found.
			if (markFont.FontFamily.GetName(0).IndexOf(
				Texts.StringTable.Get(86952)
				) < 0) {
				markFont = null;
				markSymbol = Texts.StringTable.Get(86968);
			} else {
				markSymbol = new string('´', 1);
			}
			// Touching Mark.All here runs Mark's static constructor, so the symbol list exists
			// before the regex is built from it.
			BuildPatterns();
		}

		public MarkedText() : this(null) {Protection.Guard.Check();}
		public MarkedText(string text)
		{
			Protection.Guard.Check();
			// Goes through the setter so that null becomes an empty string and the node list is
			// built.
			Text = text;
		}
		/// <summary>
		/// 設定している文字列
		/// </summary>
		public string Text
		{
			get {return string.Copy(text);}
			set
			{
				text = value == null ? "" : string.Copy(value);
				// Parse reads the text field, so it must follow the assignment above.
				nodes = Parse();
			}
		}
		/// <summary>
		/// 記号を含んでいるかどうか取得する
		/// </summary>
		public bool ContainsMarks
		{
			// Drives the extra third of a line height in MeasureText and the baseline drop in
			// DrawNodes.
			get {return text.IndexOf(Texts.StringTable.Get(86974)) >= 0;}
		}
		/// <summary>
		/// 図形に描画する
		/// </summary>
		public void Draw(Graphics graphics, Font font, Brush brush, PointF point, StringFormat stringFormat)
		{
			StringFormat format = stringFormat==null ? new StringFormat() :
					new StringFormat(stringFormat);
			StringFormat horizontalFormat = new StringFormat();
			// Measured with a default horizontal format because the vertical case is drawn as
			// rotated horizontal text.
			SizeF size = MeasureText
					(graphics, font, horizontalFormat);
			if((
				format.FormatFlags &
				StringFormatFlags.DirectionVertical
			)!=0){
				Matrix savedTransform = graphics.Transform.Clone();
				Matrix rotation =
						new Matrix(1,0,0,1,0,0);
				// Starting the run size.Width before point makes it end at point in the rotated
				// frame.
				rotation.RotateAt(-90,point);
				graphics.MultiplyTransform(rotation);
				DrawNodes(graphics,font,brush,new PointF(point.X-size.Width,point.Y),horizontalFormat);
				// Restores the saved transform so the rotation does not leak into the caller's
				// later drawing.
				graphics.Transform = savedTransform;
				rotation.Dispose();
			} else {
				DrawNodes(graphics,font,brush,point,format);
			}
		}

		/// <summary>
		/// Moves the start from the given point to the baseline, then lets each node return the pen
		/// position for the next node.
		/// </summary>
		private void DrawNodes(Graphics graphics, Font font, Brush brush, PointF point, StringFormat stringFormat)
		{
			PointF position = point;
			if((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical)==0)
			{
				RectangleF bounds = Metrics.FontMetrics.MeasureString(graphics,text,font);
				if(ContainsMarks)
				{
					PointF offset = GetMarkOffset(graphics,CreateSmallFont(font),stringFormat);
					float rise = GetMarkRise(graphics,font) + offset.Y;
					// Drops the baseline by the larger of the raised-text clearance and the font's
					// top inset. Example: rise 6 plus offset 2 against inset 3 moves it down 8.
					position.Y += Math.Max(rise,bounds.Y);
				}
				else
				{
					position.Y += bounds.Y;
				}
			}
			else
			{
				// In vertical layout, the mark offset's X is the sideways inset to undo.
				position.X -= GetMarkOffset(graphics,font,stringFormat).X;
			}
			for(Node node=nodes.First;
				node!=null;
				node=node.Next)
			{
				if(node.Mark==null)
				{
					position=DrawPlain(graphics,font,brush,position,stringFormat,node.Start,node.Length);
				} else if(!node.Mark.HasArgument)
				{
					position=DrawMark(graphics,font,brush,position,stringFormat,node.Mark);
				} else if(
					node.Mark.Symbol==
					Texts.StringTable.Get(86982)
				){
					position=DrawSmall(graphics,font,brush,position,stringFormat,node.Start,node.Length);
				}
			}
		}

		/// <summary>
		/// 文字列をそのまま描画する
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="font"></param>
		/// <param name="brush"></param>
		/// <param name="point"></param>
		/// <param name="stringFormat"></param>
		/// <param name="start"></param>
		/// <param name="length"></param>
		private PointF DrawPlain(
			Graphics graphics, Font font, Brush brush, PointF point,
			StringFormat stringFormat, int start, int length)
		{
			string part = text.Substring(start,length);
			// The measured rectangle's X and Y are the ink inset; subtracting them below puts the
			// text at point.
			RectangleF bounds = Metrics.FontMetrics.MeasureString(graphics,part,font);

			PointF drawPoint = new PointF(point.X,point.Y);
			// A zero measured width is replaced by a third of a character width per character.
			// Example: 6 characters at width 9 give 18.
			if(0f==bounds.Width)
			{
				bounds.Width = length *
					Metrics.FontMetrics.GetCharWidth(graphics,font,false) / 3;
			}
			if((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical)==0){
				drawPoint.Y = point.Y - bounds.Y;
				drawPoint.X = point.X - bounds.X;
			} else {
				// The axes are swapped because vertical text advances along Y.
				drawPoint.Y = point.Y - bounds.X;
				drawPoint.X = point.X - bounds.Y;
			}
			graphics.DrawString(part, font, brush, drawPoint, stringFormat);

			//// Return point
			if(start==0){
				if((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical)!=0){
					return new PointF(point.X,point.Y+ bounds.X+bounds.Width);
				}
				return new PointF(point.X + bounds.X+bounds.Width,point.Y);
			}
			if((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical)!=0){
				return new PointF(point.X,point.Y+ bounds.Width);
			}
			return new PointF(point.X+ bounds.Width,point.Y);
		}

		/// <summary>
		/// 記号を描画する
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="font"></param>
		/// <param name="brush"></param>
		/// <param name="point"></param>
		/// <param name="stringFormat"></param>
		/// <param name="mark"></param>
		private PointF DrawMark(
			Graphics graphics, Font font, Brush brush, PointF point,
			StringFormat stringFormat, Mark mark)
		{
			// Uses the mark family at the caller's size and style. The font is disposed only when
			// created here, because otherwise it is the caller's.
			Font font1 = (markFont==null) ? font :
				new Font(markFont.FontFamily,font.SizeInPoints, font.Style);
			RectangleF bounds = Metrics.FontMetrics.MeasureString(graphics,markSymbol,font1);
			PointF drawPoint = (stringFormat.FormatFlags & StringFormatFlags.DirectionVertical)==0
				? new PointF(point.X - bounds.X,point.Y - bounds.Y)
				: new PointF(point.X,point.Y - bounds.X) ;

			graphics.DrawString(markSymbol,font1, brush, drawPoint, stringFormat);
			if(markFont!=null) font1.Dispose();

			//// Return point
			if((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical)!=0){
				return new PointF(
								point.X ,
								point.Y + bounds.Width);
			}
			return new PointF(point.X+bounds.Width, point.Y);
		}

		/// <summary>
		/// 文字列を小さい字で上にずらして描画する
		/// </summary>
		private PointF DrawSmall(
			Graphics graphics, Font font, Brush brush, PointF point,
			StringFormat stringFormat, int start, int length)
		{
			// Two-thirds of the base size, e.g. 12pt becomes 8pt; MeasureSmall uses the same scale
			// so sizes agree.
			Font font1 = new Font(font.FontFamily,font.SizeInPoints *2/3, font.Style);
			// Escapes are removed before both measuring and drawing, matching MeasureSmall.
			String part=RemoveEscapes(start,length);
			RectangleF bounds = Metrics.FontMetrics.MeasureString(graphics,part,font1);
			PointF drawPoint = new PointF(point.X,point.Y);
			if((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical)==0){
				if(start!=0) drawPoint.X -=bounds.X;
				// Raised by a third of the base line height plus the small font's top inset.
				drawPoint.Y -= Metrics.FontMetrics.GetLineHeight(graphics,font) /3+bounds.Y;
			} else {
				if(start!=0) drawPoint.Y -= bounds.Y;
				// Vertically the small text shifts by two-thirds of the base line height less the
				// small font's ascent.
				drawPoint.X += Metrics.FontMetrics.GetLineHeight(graphics,font) *2/3
					- Metrics.FontMetrics.GetAscent(graphics,font1);
			}

			graphics.DrawString(part,font1, brush, drawPoint, stringFormat);
			font1.Dispose();

			//// Return point
			if((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical)!=0){
				// The advance is taken from the adjusted draw point, so it includes the inset
				// subtracted above.
				return new PointF(point.X, drawPoint.Y+bounds.X+bounds.Width);
			}
			return new PointF(drawPoint.X+bounds.X+bounds.Width,point.Y);
		}

		/// <summary>
		/// Measures one fixed table string to get the font's ink inset, used to align marked lines.
		/// </summary>
		private PointF GetMarkOffset(
			Graphics graphics, Font font, StringFormat stringFormat)
		{
			RectangleF bounds = Metrics.FontMetrics.MeasureString(graphics,Texts.StringTable.Get(86988), font);
			if((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical)==0){
				return bounds.Location;
			} else {
				if(graphics.DpiX != graphics.DpiY){
					float ratio =
						Metrics.FontMetrics.GetDpiX(graphics) /
						Metrics.FontMetrics.GetDpiY(graphics);
					// Swaps axes for vertical text and corrects for non-square pixels. Example:
					// DpiX 200, DpiY 100 gives ratio 2, so bounds (3,4) become (8,1.5).
					return new PointF(bounds.Y * ratio,bounds.X / ratio);
				}
				return new PointF(bounds.Y, bounds.X);
			}
		}

		/// <summary>
		/// 記号つき文字列の全体描写サイズを取得する
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="font"></param>
		/// <param name="stringFormat"></param>
		public SizeF MeasureText(Graphics graphics, Font font, StringFormat stringFormat)
		{
			StringFormat sf = (stringFormat==null)
				? new StringFormat() : new StringFormat(stringFormat);
			Node node = nodes.First;
			// Starts with one font height across the line and zero along it; each node's measure
			// adds to the along-line size.
			SizeF sz2 = ((sf.FormatFlags & StringFormatFlags.DirectionVertical)!=0)
					? new SizeF(Metrics.FontMetrics.GetFontHeightPU(graphics, font, sf),0)
					: new SizeF(0, Metrics.FontMetrics.GetFontHeightPU(graphics, font, sf));
			if(ContainsMarks){
				if((sf.FormatFlags & StringFormatFlags.DirectionVertical)!=0){
					sz2.Width+=Metrics.FontMetrics.GetLineHeight(graphics,font,sf)/3;
				} else {
					sz2.Height+=Metrics.FontMetrics.GetLineHeight(graphics,font,sf)/3;
				}
			}
			while(node!=null){
				if(node.Mark==null){
					sz2=MeasurePlain(graphics,font,sf,sz2,
							node.Start,node.Length);
				} else if(!node.Mark.HasArgument){
					sz2=MeasureMark(graphics,font,sf,sz2,
							node.Mark);
				} else if(node.Mark.Symbol==Texts.StringTable.Get(86996))
				{
					sz2=MeasureSmall(graphics,font,sf,sz2,
							node.Start,node.Length);
				}
				node=node.Next;
			} // while(node!=null)
			// A zero along either axis zeroes both, so empty text yields 0×0 instead of a bare
			// line height.
			if(sz2.Width == 0){
				sz2.Height = 0;
			} else if(sz2.Height == 0){
				sz2.Width = 0;
			}
			sf.Dispose();
			return sz2;
		}

		/// <summary>
		/// 文字列を添えた全体のサイズを取得する
		/// </summary>
		private SizeF MeasurePlain(
			Graphics graphics,	Font font, StringFormat stringFormat, SizeF sz1, int start, int length)
		{
			// Horizontally the run width is added to the running width. Example: running (20,14)
			// plus width 30 gives (50,14). Vertically the width is added to the running height.
			SizeF sz2 = Metrics.FontMetrics.MeasureString(graphics,text.Substring(start,length),font,stringFormat);
			if(0f==sz2.Width){
				sz2.Width = length *
					Metrics.FontMetrics.GetCharWidth(graphics,font,false) / 3;
			}
			if((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical)!=0){
				sz2.Height = sz2.Width + sz1.Height;
				sz2.Width = sz1.Width ;
			} else {
				sz2.Width += sz1.Width;
				sz2.Height = sz1.Height;
			}
			return sz2;
		}

		/// <summary>
		/// 記号を添えた全体のサイズを取得する
		/// </summary>
		private SizeF MeasureMark(
			Graphics graphics, Font font, StringFormat stringFormat, SizeF sz1,
			 Mark mark)
		{
			Font font1 = (markFont==null) ? font :
				new Font(markFont.FontFamily,font.SizeInPoints, font.Style);
			// Measured with the same font choice as DrawMark so the measured and drawn advances
			// agree.
			SizeF sz2 = Metrics.FontMetrics.MeasureString(graphics,markSymbol,font1,stringFormat);
			if((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical)!=0){
				sz2.Height = sz2.Width + sz1.Height;
				sz2.Width = sz1.Width ;
			} else {
				sz2.Width += sz1.Width;
				sz2.Height = sz1.Height;
			}
			if(markFont!=null) font1.Dispose();

			return sz2;
		}

		/// <summary>
		/// 小さい字の文字列を添えた全体のサイズを取得する
		/// </summary>
		private SizeF MeasureSmall(
			Graphics graphics, Font font, StringFormat stringFormat, SizeF sz1,
			int start, int length)
		{
			Font font1 = new Font(font.FontFamily,font.SizeInPoints *2/3, font.Style);
			String part=RemoveEscapes(start,length);
			SizeF sz2 = Metrics.FontMetrics.MeasureString(graphics,part,font1,stringFormat);
			if((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical)!=0){
				sz2.Height = sz2.Width + sz1.Height;
				sz2.Width = sz1.Width;
			} else {
				sz2.Width += sz1.Width;
				sz2.Height = sz1.Height;
			}
			font1.Dispose();

			return sz2;
		}

		public float GetMarkRise(Graphics graphics, Font font)
		{
			// A third of the line height, the same fraction MeasureText adds for marked text.
			return Metrics.FontMetrics.GetLineHeight(graphics,font) /3;
		}

		private Font CreateSmallFont(Font baseFont)
		{
			// Same two-thirds scale as DrawSmall; the caller owns the returned font.
			return new Font(baseFont.FontFamily,baseFont.SizeInPoints *2/3, baseFont.Style);
		}

		/// <summary>
		/// The parameter named last is used as a character count from first, not as an end index.
		/// </summary>
		private String RemoveEscapes(int first, int last)
		{
			if(text.IndexOf(
				Texts.StringTable.Get(87002)
			,first,last)<0) {
				// When the range contains no escape string, the plain substring is returned
				// without rebuilding.
				return text.Substring(first,last);
			}
			StringBuilder result = new StringBuilder(last);
			int found = first;
			int copyStart = first;
			int remaining = last;
			while(remaining>0) {
				found=text.IndexOf(
					Texts.StringTable.Get(87008)
				,found,remaining);
				// A match right at copyStart, after the first, directly follows a skipped
				// character. The search moves past it so that this character is kept as text.
				if(found==copyStart
				&&found>first
				){
					found=text.IndexOf(
						Texts.StringTable.Get(87014)
					,found+1,remaining-1);
				}
				if(found<0)
				{
					result.Append(text.Substring(copyStart
					,remaining));
					break;
				}
				result.Append(text.Substring(copyStart
				,found-copyStart));
				// Skips one character at the match and charges the consumed span against
				// remaining.
				found++;
				remaining -=found-copyStart;
				copyStart=found;
			}
			return result.ToString();
		}

		private static void BuildPatterns()
		{
			StringBuilder sb = new StringBuilder();
			IList markList = Mark.All;

			sb.Append(Texts.StringTable.Get(87020));
			for(int i=0;i<markList.Count;i++){
				if(i>0){
					sb.Append(
						Texts.StringTable.Get(87030)
						);
				}
				// Regex.Escape makes each symbol match literally; symbols are joined with a
				// table-supplied separator between them.
				sb.Append(Regex.Escape(((Mark)markList[i]).Symbol));
			}
			sb.Append(Texts.StringTable.Get(87036));
			markPattern = new Regex(sb.ToString());
			groupPattern = new Regex(Texts.StringTable.Get(87042));
		}

		private NodeList Parse()
		{
			NodeList list
					 = ParseRange(0,text.Length);
			// Null means no mark in the whole text, so a single plain node covers it; empty text
			// gives one node of length 0.
			if(list==null)
			{
				list = new NodeList();
				list.Add(new Node((Mark)null,0,text.Length));
			}
			return list;
		}

		private NodeList ParseRange(
			int start, int length)
		{
			Match match = markPattern.Match(text,start,length);
			int position = start;
			int remaining = length;
			// Returning null instead of an empty list tells callers the range has no marks;
			// Children rely on this.
			if(!match.Success) return null;
			NodeList list = new NodeList();
			do {
				// Unmarked text before the match becomes a plain node.
				if(match.Index>position) {
					list.Add(new Node((Mark)null,position,match.Index-position));
					remaining-=match.Index-position;
					position=match.Index;
				}
				Mark mark=Mark.Find(match.Groups[1].Value);
				// An unregistered symbol is kept as a plain node covering the whole match.
				if(mark==null)
				{
					list.Add(new Node((Mark)null,match.Index,match.Length));
					position+=match.Length;
					remaining-=match.Length;
				}
				else
				if(mark.IsLiteral)
				{
					// A literal mark becomes plain text spanning only group 1, while the whole
					// match is consumed.
					list.Add(new Node((Mark)null, match.Groups[1].Index,match.Groups[1].Length));
					position+=match.Length;
					remaining-=match.Length;
				}
				else
				{
					position += match.Length;
					remaining -= match.Length;
					if(remaining > 0){
						// Group indexes are relative to the substring, hence position is added
						// below.
						Match group = groupPattern.Match(
									text.Substring(position));
						if(group.Success){
							list.Add(new Node(mark,group.Groups[1].Index+position,group.Groups[1].Length));
							remaining-=group.Length;
							position+=group.Length;
							// Parses the argument range again so that nested marks become
							// Children, which stays null when there are none.
							list.Last.Children
							= ParseRange(list.Last.Start,list.Last.Length);
						}
						else
						if(text[position] == '\\')
						{
							// A backslash right after the mark leaves the mark with a zero-length
							// node at its last character and consumes nothing.
							list.Add(new Node(mark,position-1,0));
						}
						else
						{
							// Without a group, the mark applies to just the next single character.
							list.Add(new Node(mark,position,1));
							position++;
							remaining--;
						}
					} else {
						// A mark at the very end of the range gets a zero-length node.
						list.Add(new Node(mark,position-1,0));
					}
				}
				if(remaining > 0)
					match = markPattern.Match(text,position,remaining);
			}
			while(remaining > 0 && match.Success);
			// Text after the last mark becomes a trailing plain node.
			if(remaining > 0){
				list.Add(new Node((Mark)null,position,remaining));
			}
			return list;
		}

		public static string Escape(String value)
		{
			StringBuilder result = new StringBuilder();
			int found=-1;
			int position = 0;
			while(position<value.Length
					&&(found=value.IndexOf('\\',position))>=0)
			{
				if(found>position)
				{
					result.Append(value.Substring(position,found-position));
				}
				// Each backslash is replaced by a table string; the text between backslashes is
				// copied unchanged.
				result.Append(
					Texts.StringTable.Get(87084)
				);
				position=found+1;
			}
			if(position<value.Length)
			{
				result.Append(value.Substring(position));
			}
			return result.ToString();
		}

		public static string Unescape(string value)
		{
			StringBuilder result = new StringBuilder();
			int found=-1;
			int i=0;
			while(i<value.Length
					&&(found=value.IndexOf(
					Texts.StringTable.Get(87092)
					,i))>=0)
			{
				if(found>i)
				{
					result.Append(value.Substring(i,found-i));
				}
				result.Append('\\');
				// Each match of the table string becomes one backslash, and the scan resumes two
				// characters past the match start.
				i = found+2;
			}
			if(i<value.Length)
			{
				result.Append(value.Substring(i));
			}
			return result.ToString();
		}

	}

	public partial class MarkedText
	{
		/// <summary>
		/// 記号の種類
		/// </summary>
		private class Mark
		{
			/// <summary>
			/// Fixed at five entries by the static constructor; Find searches this array linearly.
			/// </summary>
			private static Mark[] marks;
			private static IList readOnlyMarks;

			private String symbol;
			private bool isLiteral;
			private bool hasArgument;
			public String Symbol {
				get {return symbol;}
			}
			public bool IsLiteral {
				get {return isLiteral;}
			}
			public bool HasArgument {
				get {return hasArgument;}
			}

			public static IList All
			{
				get {return readOnlyMarks;}
			}

			private Mark(){Protection.Guard.Check();}

			private Mark(string str, bool literal, bool argument)
			{
				Protection.Guard.Check();
				symbol = str;
				isLiteral = literal;
				hasArgument = argument;
			}

			/// <summary>
			/// 文字列に対応する記号を探す
			/// </summary>
			/// <param name="c">探す文字列</param>
			/// <returns>見つかった記号、なければnull</returns>
			public static Mark Find(String c)
			{
				for(int i=0;i<marks.GetLength(0);i++) {
					// String == compares by value, and the first entry with an equal symbol wins.
					if(marks[i].Symbol==c){
						return marks[i];
					}
				}
				return null;
			}

			static Mark()
			{
				Protection.Guard.Check();
				marks = new Mark[5];
				// Entries 0, 3 and 4 are literal and take no argument. Entry 1 is drawn as the
				// shared mark symbol, and entry 2 takes an argument.
				marks[0] = new Mark(Texts.StringTable.Get(108856),true,false);
				marks[1] = new Mark(Texts.StringTable.Get(108862),false,false);
				marks[2] = new Mark(Texts.StringTable.Get(108874),false,true);
				marks[3] = new Mark(Texts.StringTable.Get(108880),true,false);
				marks[4] = new Mark(Texts.StringTable.Get(108886),true,false);
				// Exposed read-only so BuildPatterns can read the list without changing it.
				readOnlyMarks = ArrayList.ReadOnly(marks);
			}
		}

		private class Node
		{
			/// <summary>
			/// Null for plain text. For argument marks, Start and Length cover the argument, with
			/// length 0 when it is missing.
			/// </summary>
			public MarkedText.Mark Mark;
			/// <summary>
			/// Starting position
			/// </summary>
			public int Start;
			/// <summary>
			/// Length
			/// </summary>
			public int Length;
			/// <summary>
			/// Next node.
			/// </summary>
			public Node Next;
			/// <summary>
			/// Nodes inside this node's range
			/// </summary>
			public MarkedText.NodeList Children;
			private Node(){Protection.Guard.Check();}

			/// <summary>
			/// constructor
			/// </summary>
			public Node(
				MarkedText.Mark mark, int start, int length)
			{
				Protection.Guard.Check();
				Mark = mark;
				Start = start;
				Length = length;
			}
		}

		/// <summary>
		/// Singly linked list with append at the tail; nodes are kept in text order.
		/// </summary>
		private class NodeList
		{

			private MarkedText.Node head;
			private MarkedText.Node tail;
			private int count;
			public Node First {
				get {return head;}
			}
			public Node Last {
				get {return tail;}
			}
			public int Count {get {return count;}}
			public NodeList(){Protection.Guard.Check();}
			/// <summary>
			/// Adds the node to the tail
			/// </summary>
			/// <param name="node"></param>
			public void Add(
				MarkedText.Node node)
			{
				if(head==null){
					head = tail = node;
				} else {
					tail.Next = node;
					tail = node;
				}
				// Clears Next so a node appended here cannot carry an older chain with it.
				node.Next=null;
				count++;
			}
		}
	}
}
