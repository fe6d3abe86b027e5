/*
 * Draws parts of a printed page and pages through text attached to logs. A legend of shear-wave
 * arrival series is stacked up from the bottom-right margin corner, and a two-by-two title block
 * is anchored at a given right edge on the bottom margin; each drawing method returns the
 * rectangle it used. For text, the counting method gives how many texts the current print type
 * will yield. LoadNextText moves a shared index field to the next log that has text, splits that
 * text into lines and resets two counters to 0, or sets index and counters to -1 and clears the
 * lines once nothing remains. FitLine, with ExpandTabs, breaks a line at word boundaries to fit a
 * width.
 */
using System;
using System.Linq;
using System.Text;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Fennoro.Apps.DisplayLog;
using NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB;

namespace GARRARIX
{
	public partial class GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH : System.Drawing.Printing.PrintDocument
	{
		/// <summary>
		/// Stacks one row per arrival series upward from the bottom margin, with the name on the
		/// left and a coloured marker to its right, then boxes the rows. The series collection must
		/// hold at least one entry, because Max over an empty sequence throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.Drawing.RectangleF DrawArrivalLegend(System.Drawing.Printing.PrintPageEventArgs e)
		{
			System.Drawing.Graphics graphics = e.Graphics;
			Fennoro.Log.Data.Seismic.ShearWaveArrivalSeriesCollection arrivalSeriesCollection = (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.SLDataSet as GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP).ArrivalSeriesCollection;
			// Lazily evaluated, so each Max call below measures every name again.
			var sizes = arrivalSeriesCollection.Select((Fennoro.Log.Data.Seismic.ShearWaveArrivalPointCollection x) => graphics.MeasureString(x.Name, HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG));
			float maxWidth = sizes.Max((System.Drawing.SizeF x) => x.Width);
			float rowHeight = sizes.Max((System.Drawing.SizeF x) => x.Height);
			int bottom = e.MarginBounds.Bottom;
			// Example: right margin 800, widest name 60, row height 12 gives left = 800 - 60 - 12
			// - 2 = 726, leaving a row-height column for the marker plus a 2-unit gap.
			float left = (float)e.MarginBounds.Right - maxWidth - rowHeight - 2f;
			int index = 0;
			foreach (Fennoro.Log.Data.Seismic.ShearWaveArrivalPointCollection series in arrivalSeriesCollection)
			{
				// Rows go upward: with bottom margin 1000 and height 12 the first row is drawn at
				// y 988 and the next at 972, after the 4-unit gap below.
				bottom -= (int)rowHeight;
				graphics.DrawString(series.Name, HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, System.Drawing.Brushes.Black, left, bottom);
				// Marker shape cycles through four shape types by series index, sized from half
				// the row height minus 1.
				using (System.Drawing.Drawing2D.GraphicsPath graphicsPath = PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.OOHGJHKMOGPLNKLAPLKFLEMKNFMLPHAHFOFP((Fennoro.Log.Graph.Rendering.Shapes.ShapeType)(index % 4), rowHeight / 2f - 1f))
				{
					using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
					{
						// Centres the marker in the column after the text; for the numbers above,
						// x = 726 + 60 + 6 + 2 = 794 and y = row top + 6.
						matrix.Translate(left + maxWidth + rowHeight / 2f + 2f, (float)bottom + rowHeight / 2f);
						graphicsPath.Transform(matrix);
					}
					// Colours repeat once the series outnumber the palette.
					using (System.Drawing.Pen pen = new System.Drawing.Pen(IBAPPCBIJEDNECNKMMEDPLMLCEKCEDPLKENI.SeriesColors[index % IBAPPCBIJEDNECNKMMEDPLMLCEKCEDPLKENI.SeriesColors.Count]))
					{
						graphics.DrawPath(pen, graphicsPath);
					}
				}
				index++;
				bottom -= 4;
			}
			float legendLeft = left - 25f;
			float legendTop = bottom;
			// For two rows in the example this is x 701, y 968, width 99, height 32; it reaches 25
			// units further left than the box drawn next, which starts at left - 2.
			System.Drawing.RectangleF result = new System.Drawing.RectangleF(legendLeft, legendTop, (float)e.MarginBounds.Right - left + 25f, e.MarginBounds.Bottom - bottom);
			graphics.DrawRectangle(System.Drawing.Pens.Black, left - 2f, result.Y - 2f, (float)e.MarginBounds.Right - left + 4f, result.Height + 4f);
			return result;
		}

		/// <summary>
		/// Lays out four labelled cells in a two-by-two grid whose right edge is the given right
		/// and whose bottom is the bottom margin, then returns the grid's rectangle.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.Drawing.RectangleF DrawTitleBlock(System.Drawing.Printing.PrintPageEventArgs e, float right)
		{
			System.Drawing.Graphics graphics = e.Graphics;
			System.Drawing.SizeF cellSize = new System.Drawing.SizeF(18f * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO, OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND + DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK);
			float x = right - 2f * cellSize.Width;
			// Block is two cells wide and two cells tall, so its top is the bottom margin minus
			// two cell heights.
			System.Drawing.RectangleF block = new System.Drawing.RectangleF(x, (float)e.MarginBounds.Bottom - 2f * cellSize.Height, 2f * cellSize.Width, 2f * cellSize.Height);
			// When the flag is set the header is always built from the document; otherwise another
			// source is tried first, and the document is the fallback when that returns null.
			DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN header = HJEDKOHAHOPLJGBDIMLNILGOJNHNHNMPHFNP.CNIKPIJNADDEHIODICDJNNADFOHCDCOEJLDG(EJJLNOALKAGKCCFDEHFEIJAOLPGPCCIEMCAC ? KFOPPFMBNLNNONBALAIGNLMBHKEENJENBNGL.GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ) : (KDGIFKMMILJFCGBCOJLFGBNOAJNINPMLOPLP() ?? KFOPPFMBNLNNONBALAIGNLMBHKEENJENBNGL.GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ)));
			System.Drawing.RectangleF layoutRectangle = new System.Drawing.RectangleF(block.X, block.Y, cellSize.Width, cellSize.Height);
			// Left column holds company above project id; the right column holds operator above
			// client, each drawn with a looked-up label.
			PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, layoutRectangle, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23714), HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, header.Company);
			layoutRectangle.Y += layoutRectangle.Height;
			PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, layoutRectangle, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23734), HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, header.ProjectId);
			// Moves back to the top row, one cell width to the right.
			layoutRectangle.Location = new System.Drawing.PointF(block.X + layoutRectangle.Width, block.Y);
			PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, layoutRectangle, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23760), HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, header.Operator);
			layoutRectangle.Y += layoutRectangle.Height;
			PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, layoutRectangle, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23782), HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, header.Client);
			return block;
		}

		/// <summary>
		/// Replaces each tab with spaces up to the next multiple of tabSize, with the column
		/// counted in the output built so far. Text without a tab is returned as given.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string ExpandTabs(string text, int tabSize)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			int start = 0;
			int padding = 0;
			int tabIndex = text.IndexOf('\t');
			if (tabIndex < 0)
			{
				return text;
			}
			do
			{
				if (tabIndex > start)
				{
					stringBuilder.Append(text.Substring(start, tabIndex - start));
				}
				// Example with tabSize 8: "ab\tc" appends "ab" (length 2), then 8 - 2 = 6 spaces,
				// then "c". A tab already on a multiple of 8 gets a full 8 spaces.
				padding = tabSize - stringBuilder.Length % tabSize;
				for (int i = 0; i < padding; i++)
				{
					stringBuilder.Append(' ');
				}
				start = tabIndex + 1;
				// A tab at the very end stops the loop, and the tail append below is skipped.
				if (start < text.Length)
				{
					tabIndex = text.IndexOf('\t', start);
				}
				else
				{
					tabIndex = -1;
				}
			}
			while (tabIndex >= 0);
			if (start < text.Length)
			{
				stringBuilder.Append(text.Substring(start));
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Finds how many characters of text from start fit in maxWidth when drawn with font and
		/// returns that count, with line set to the text to draw. It prefers the whole remainder,
		/// then the longest run ending just after a space, tab or newline, and falls back to
		/// cutting characters one at a time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int FitLine(string text, int start, System.Drawing.Graphics graphics, System.Drawing.Font font, float maxWidth, out string line)
		{
			int length = text.Length - start;
			int lastLength = 0;
			char[] separator = new char[3]
			{
				' ',
				'\t',
				'\n'
			};
			// Fast path: the whole remainder fits.
			line = ExpandTabs(text.Substring(start, length), 8);
			System.Drawing.SizeF sizeF = graphics.MeasureString(line, font);
			if (sizeF.Width <= maxWidth)
			{
				return length;
			}
			length = 0;
			do
			{
				lastLength = length;
				// Length runs through the separator it found. When no further separator exists
				// IndexOfAny gives -1, making length -start, which is zero or less and ends the
				// search.
				length = text.IndexOfAny(separator, length + start) - start + 1;
				if (length <= 0)
				{
					break;
				}
				line = ExpandTabs(text.Substring(start, length), 8);
				sizeF = graphics.MeasureString(line, font);
			}
			while (sizeF.Width < maxWidth);
			if (sizeF.Width == maxWidth)
			{
				return length;
			}
			// The last whole-word run that measured narrower is used.
			if (lastLength > 0)
			{
				line = text.Substring(start, lastLength);
				return lastLength;
			}
			// No separator at all: start from the full remainder, because the loop below
			// decrements before measuring.
			if (length <= 0)
			{
				length = text.Length - start + 1;
			}
			// Shrinks one source character at a time until the expanded text is no wider than
			// maxWidth.
			do
			{
				length--;
				line = ExpandTabs(text.Substring(start, length), 8);
				sizeF = graphics.MeasureString(line, font);
			}
			while (sizeF.Width > maxWidth);
			return length;
		}

		/// <summary>
		/// Counts the texts that LoadNextText will yield for the current print type, counting only
		/// logs whose text is not null; returns 0 when there is no document.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int IIJEKAPLMPJNPKOLFCCIPJEEPFJHFBMLMCHJ()
		{
			int count = 0;
			if (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ == null)
			{
				return 0;
			}
			switch (JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI)
			{
				case PrintType.SingleLog:
					if (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.SLDataSet.InfText != null)
					{
						count = 1;
					}
					break;
				case PrintType.MultiLog:
					count += OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.Overlay.Logs.Cast<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP>().Where((EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP x) => x.InfText != null).Count();
					break;
				case PrintType.CrossSection:
					// Every cross-section log is counted, as LoadNextText walks all of them by index.
					count = OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.CrossSection.Logs.Cast<EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP>().Where((EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP x) => x.InfText != null)
						.Count();
					break;
				case PrintType.MipResponsePrePost:
					if (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse != null)
					{
						if (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog != null && OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog.InfText != null)
						{
							count++;
						}
						if (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PostLog != null && OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PostLog.InfText != null)
						{
							count++;
						}
					}
					break;
				case PrintType.MipResponseMultiLog:
					if (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse != null)
					{
						for (int i = 0; i < OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.MultiLog.Logs.Count; i++)
						{
							if (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.MultiLog.Logs[i].InfText != null)
							{
								count++;
							}
						}
					}
					break;
				case PrintType.HptDissipationSingleCase:
				case PrintType.HptDissipationMultiCase:
					// Both dissipation cases read the response text from one log object, giving at
					// most one text.
					if (((DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC)FBDNCPFMAEOOHJBFPJOMNJCCMEADHNDIBLOM).ParentLogGraph.RspText != null)
					{
						count = 1;
					}
					break;
				case PrintType.HptDissipationSwl:
					if (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.HptSwlDoc != null)
					{
						foreach (DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log in OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.HptSwlDoc.Logs)
						{
							// This test has to agree with GetNextSwlText, which instead looks for
							// a case item with a non-negative SWL point index.
							if (log.SwlPointsCount > 0 && log.ParentLogGraph.RspText != null)
							{
								count++;
							}
						}
					}
					break;
			}
			return count;
		}

		/// <summary>
		/// Loads the next text for the current print type into the lines array. Single-text types
		/// load only while no lines are held, so a second call ends them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadNextText()
		{
			char[] separator = new char[1]
			{
				'\n'
			};
			string text = null;
			switch (JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI)
			{
				case PrintType.SingleLog:
					if (BEEJKMAGNIOBCCKJEOGJJPNAGDGKNKCKOIIE == null)
					{
						text = OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.SLDataSet.InfText;
					}
					BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI = ((text != null) ? 0 : (-1));
					break;
				case PrintType.MultiLog:
					// Resumes scanning after the current index, or from 0 when the index is -1,
					// and records the index of the first log that has text.
					for (int j = ((BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI >= 0) ? (BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI + 1) : 0); j < OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.Overlay.Logs.Count; j++)
					{
						text = ((EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP)OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.Overlay.Logs[j]).InfText;
						if (text != null)
						{
							BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI = j;
							break;
						}
					}
					break;
				case PrintType.CrossSection:
				{
					for (int j = ((BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI >= 0) ? (BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI + 1) : 0); j < OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.CrossSection.Logs.Count; j++)
					{
						text = ((EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP)OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.CrossSection.Logs[j]).InfText;
						if (text != null)
						{
							BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI = j;
							break;
						}
					}
					break;
				}
				case PrintType.MipResponsePrePost:
				{
					// Index 0 is the pre log when it has text; the post log takes the next index.
					// With pre text, calls yield pre then post; without it, the first call yields
					// post.
					BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI++;
					if (BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI == 0 && OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog != null && OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog.InfText != null)
					{
						text = OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog.InfText;
						break;
					}
					int postIndex = ((OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog != null && OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog.InfText != null) ? 1 : 0);
					if (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PostLog != null && BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI == postIndex)
					{
						text = OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PostLog.InfText;
					}
					break;
				}
				case PrintType.MipResponseMultiLog:
					for (int j = ((BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI >= 0) ? (BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI + 1) : 0); j < OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.MultiLog.Logs.Count; j++)
					{
						text = OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.MultiLog.Logs[j].InfText;
						if (text != null)
						{
							BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI = j;
							break;
						}
					}
					break;
				case PrintType.HptDissipationSingleCase:
				case PrintType.HptDissipationMultiCase:
					if (BEEJKMAGNIOBCCKJEOGJJPNAGDGKNKCKOIIE == null)
					{
						text = ((DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC)FBDNCPFMAEOOHJBFPJOMNJCCMEADHNDIBLOM).ParentLogGraph.RspText;
					}
					BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI = ((text != null) ? 0 : (-1));
					break;
				case PrintType.HptDissipationSwl:
					text = GetNextSwlText();
					break;
			}
			// End of texts: the index and both counters go to -1 and the lines are cleared.
			if (text == null)
			{
				BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI = -1;
				JLMPJHPMPFIICCMAHAGHGPIFJNOABGFBLELP = -1;
				LHOJPLIGAEKDOCPHIBFBHJEDCPLFDHAGNAPM = -1;
				BEEJKMAGNIOBCCKJEOGJJPNAGDGKNKCKOIIE = null;
			}
			else
			{
				JLMPJHPMPFIICCMAHAGHGPIFJNOABGFBLELP = 0;
				LHOJPLIGAEKDOCPHIBFBHJEDCPLFDHAGNAPM = 0;
				// Splits on '\n' only, and the counters restart at the first line.
				BEEJKMAGNIOBCCKJEOGJJPNAGDGKNKCKOIIE = text.Split(separator);
			}
		}

		/// <summary>
		/// Advances the index and returns the response text of the log at that position among logs
		/// that have text and at least one case item with a non-negative SWL point index; sets the
		/// index to -1 and returns null when there are too few.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string GetNextSwlText()
		{
			int found = -1;
			BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI++;
			int i;
			// Example: with the index now 1 and logs L0 qualifying, L1 not and L2 qualifying,
			// found reaches 1 at L2 and the loop stops with i = 3.
			for (i = 0; found < BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI && i < OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.HptSwlDoc.Logs.Count; i++)
			{
				bool hasSwlPoint = false;
				if (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.HptSwlDoc.Logs[i].ParentLogGraph.RspText != null)
				{
					foreach (System.Collections.Generic.IList<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI> caseItems in OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.HptSwlDoc.Logs[i].Cases)
					{
						foreach (KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI item in (System.Collections.ObjectModel.ReadOnlyCollection<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI>)caseItems)
						{
							if (item.SwlPointIndex >= 0)
							{
								hasSwlPoint = true;
								found++;
								break;
							}
						}
						if (hasSwlPoint)
						{
							break;
						}
					}
				}
			}
			if (found < BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI)
			{
				BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI = -1;
				return null;
			}
			// The loop has already stepped past the matching log, hence i - 1.
			return OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.HptSwlDoc.Logs[i - 1].ParentLogGraph.RspText;
		}
	}
}
