/*
 * Draws two kinds of printed content for this PrintDocument: wrapped text pages and the
 * information block along the bottom of a graph page. PrintTextPage takes lines from the array
 * BEEJKMAGNIOBCCKJEOGJJPNAGDGKNKCKOIIE. It keeps its line index and character offset in fields, so
 * a long line can carry over onto the next page, and it calls LoadNextText once every line is
 * printed. MAHJCAODIMKOAJDNALLDLJPLDNJJPCKNJCBF stores two fonts and their measured sizes in
 * fields. It then picks a header drawer by print type and adds the title block, an optional graph
 * title and the logo. It disposes the fonts at the end and returns the union of the areas it drew.
 * DrawMipResponseInfo reads those font and size fields, so it only works while that method is
 * running.
 */
using System;
using System.Linq;
using System.Drawing.Printing;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.Practices.Unity;
using Fennoro.Apps.DisplayLog;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;

namespace GARRARIX
{
	public partial class GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH : PrintDocument
	{
		/// <summary>
		/// Prints as many lines as fit between the margins, starting from the saved line index
		/// LHOJPLIGAEKDOCPHIBFBHJEDCPLFDHAGNAPM and character offset
		/// JLMPJHPMPFIICCMAHAGHGPIFJNOABGFBLELP. A piece that continues a line (offset above zero)
		/// is moved right by twice the value CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ returns for the
		/// font, and its width is reduced by the same amount.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PrintTextPage(PrintPageEventArgs e)
		{
			RectangleF marginBounds = e.MarginBounds;
			float pageHeight = marginBounds.Height;
			float lineHeight = FGNBLOCGNNGFCCEFCBGABPMGMKICLBAABAID;
			// Rounds down so a partial line is never drawn past the margin: a 720-unit page with
			// 14-unit lines gives floor(51.43) = 51 lines.
			int linesPerPage = (int)Math.Floor((double)(pageHeight / lineHeight));

			marginBounds = e.MarginBounds;
			float left = marginBounds.X;
			marginBounds = e.MarginBounds;
			PointF position = new PointF(left, marginBounds.Y);
			float indent = 2f * PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(e.Graphics, DOHOFPPHDCDHOJJMJCBDHCFILPMBDNMBNLMH);
			marginBounds = e.MarginBounds;
			float indentedWidth = marginBounds.Width - indent;
			for (int i = 0; i < linesPerPage; i++)
			{
				// Ends the page early when there are no more lines to print.
				if (LHOJPLIGAEKDOCPHIBFBHJEDCPLFDHAGNAPM >= BEEJKMAGNIOBCCKJEOGJJPNAGDGKNKCKOIIE.Length)
				{
					break;
				}

				string line = BEEJKMAGNIOBCCKJEOGJJPNAGDGKNKCKOIIE[LHOJPLIGAEKDOCPHIBFBHJEDCPLFDHAGNAPM];
				int start = JLMPJHPMPFIICCMAHAGHGPIFJNOABGFBLELP;
				Graphics graphics = e.Graphics;
				Font font = DOHOFPPHDCDHOJJMJCBDHCFILPMBDNMBNLMH;
				float width;
				if (JLMPJHPMPFIICCMAHAGHGPIFJNOABGFBLELP > 0)
				{
					width = indentedWidth;
				}
				else
				{
					marginBounds = e.MarginBounds;
					width = marginBounds.Width;
				}
				// The count returned is treated as the number of characters used from start, and
				// text is what gets drawn.
				int charsPrinted = FitLine(line, start, graphics, font, width, out string text);
				float x;
				if (JLMPJHPMPFIICCMAHAGHGPIFJNOABGFBLELP > 0)
				{
					marginBounds = e.MarginBounds;
					x = marginBounds.Left + indent;
				}
				else
				{
					marginBounds = e.MarginBounds;
					x = marginBounds.Left;
				}

				position.X = x;
				e.Graphics.DrawString(text, DOHOFPPHDCDHOJJMJCBDHCFILPMBDNMBNLMH, IAJEPKPAMKDPEHOPJFFOGKLJHAKGPGFMLJBG, position);
				position.Y += lineHeight;
				// If the used characters reach the end of the line, the code moves to the next
				// line and resets the offset. Otherwise the offset grows, so the next row or page
				// picks up the rest as an indented piece. Example: a 120-character line that fits
				// 80 sets the offset to 80; if 40 more then fit, 40 + 80 >= 120 and the index
				// advances.
				if (charsPrinted + JLMPJHPMPFIICCMAHAGHGPIFJNOABGFBLELP >= BEEJKMAGNIOBCCKJEOGJJPNAGDGKNKCKOIIE[LHOJPLIGAEKDOCPHIBFBHJEDCPLFDHAGNAPM].Length)
				{
					LHOJPLIGAEKDOCPHIBFBHJEDCPLFDHAGNAPM++;
					JLMPJHPMPFIICCMAHAGHGPIFJNOABGFBLELP = 0;
				}
				else
				{
					JLMPJHPMPFIICCMAHAGHGPIFJNOABGFBLELP += charsPrinted;
				}
			}
			// HasMorePages is only set here, after every line has been printed and LoadNextText
			// has run. It becomes true when BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI is zero or more.
			if (LHOJPLIGAEKDOCPHIBFBHJEDCPLFDHAGNAPM == BEEJKMAGNIOBCCKJEOGJJPNAGDGKNKCKOIIE.GetLength(0))
			{
				LoadNextText();
				e.HasMorePages = (BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI >= 0);
			}
		}

		/// <summary>
		/// Draws the bottom information area for the current print type and returns one rectangle
		/// that covers the logo strip, the info block and the graph title block.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RectangleF MAHJCAODIMKOAJDNALLDLJPLDNJJPCKNJCBF(PrintPageEventArgs e)
		{
			HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG = new Font(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22820), 7f);
			FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN = new Font(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22834), 6f);
			// Caches the two values from HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG, one per font, plus
			// one value from CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ for the larger font. The title
			// and the MIP info grid are sized from these cached values.
			DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK = PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(e.Graphics, HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG);
			GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO = PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(e.Graphics, HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG);
			OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND = PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(e.Graphics, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN);
			PrintType printType = JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI;
			RectangleF infoBounds;
			int logCount;
			switch (printType)
			{
				case PrintType.SingleLog:
					infoBounds = DrawLogHeader(e, OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.SLDataSet);
					break;
				case PrintType.MultiLog:
					if (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.Overlay.Logs.Count <= 1)
					{
						infoBounds = DrawLogHeader(e, (IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP)OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.Overlay.Logs[0]);
					}
					else
					{
						infoBounds = DrawLogPageHeaders(e);
					}
					break;
				case PrintType.CrossSection:
					// Takes as many logs as remain after the start index
					// APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM, capped at
					// NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD. Example: 10 logs, start 8 and cap 4
					// give 2, so multi-log headers are drawn; a result of 1 draws a single header
					// for the log at the start index.
					if (HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.Count - APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM > NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD)
					{
						logCount = NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD;
					}
					else
					{
						logCount = (HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.Count - APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM);
					}
					if (logCount <= 1)
					{
						infoBounds = DrawLogHeader(e, (IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP)OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.CrossSection.Logs[APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM]);
					}
					else
					{
						infoBounds = DrawLogPageHeaders(e);
					}
					break;
				case PrintType.MipResponsePrePost:
					// Both branches pass PreLog when it exists and its Graph is
					// NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD, and PostLog otherwise. Only the
					// drawing method differs, chosen by whether
					// HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE is null.
					if (HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE == null)
					{
						infoBounds = DrawMipResponseInfo(e, (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog != null && NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD == OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog.Graph) ? OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog : OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PostLog);
					}
					else
					{
						infoBounds = HDJPNMDAJGDFALLCMFDMNBJBLJKDALDOKMLD(e, (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog != null && NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD == OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog.Graph) ? OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog : OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PostLog);
					}
					break;
				case PrintType.MipResponseMultiLog:
					infoBounds = HAGCIFOMACOHJBFIAKINEMLMAMOLNPIAGFIA(e);
					break;
				case PrintType.HptDissipationSingleCase:
					infoBounds = KIAOAGGCBHEJGKLGIPEAPKEAIKIOIFIOAENI(e);
					break;
				case PrintType.HptDissipationMultiCase:
					infoBounds = AAMNEFPIAGGAHNHADFGKDEHIBHMPJHEMLCJA(e);
					break;
				case PrintType.HptDissipationSwl:
					infoBounds = DrawSwlHeaders(e);
					break;
				case PrintType.ShearWavePlot:
					infoBounds = DrawArrivalLegend(e);
					break;
				// Any print type without a case here throws, so each new PrintType value needs a
				// branch.
				default:
					throw new InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22848));
			}
			RectangleF graphBounds = DrawTitleBlock(e, infoBounds.Left);
			// For every type except SingleLog and MultiLog, the graph rectangle grows upward by
			// titleHeight to make room for a title. The font is scaled by titleHeight over the
			// first measured value. Example: measured values 10 and 8 give titleHeight 18, so a 7
			// pt font becomes 12.6 pt.
			if (JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI != PrintType.SingleLog && JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI != PrintType.MultiLog)
			{
				float titleHeight = DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK + OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND;
				Font font = new Font(HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG.FontFamily, titleHeight / DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK * HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG.SizeInPoints);
				graphBounds.Y -= titleHeight;
				graphBounds.Height += titleHeight;
				string title;
				switch (JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI)
				{
					case PrintType.CrossSection:
						if (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.CrossSection.AltValueType == null)
						{
							title = OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.CrossSection.Logs.GetValueTypeTitle(OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.CrossSection.PriValueType);
						}
						else
						{
							title = String.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22888), OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.CrossSection.Logs.GetValueTypeTitle(OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.CrossSection.PriValueType), OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.CrossSection.Logs.GetValueTypeTitle(OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.CrossSection.AltValueType));
						}
						break;
					case PrintType.MipResponsePrePost:
						title = String.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22910), (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog != null && NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD == OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog.Graph) ? EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22958) : EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22946));
						break;
					case PrintType.MipResponseMultiLog:
						title = String.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22968), OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.MultiLog.ValueType.Name.ToUpper(), (!OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.MultiLog.PeaksAligned) ? "" : EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22984));
						break;
					case PrintType.HptDissipationSingleCase:
					case PrintType.HptDissipationMultiCase:
						title = String.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23020), (PrintType.HptDissipationSingleCase == JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI) ? EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23090) : EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23076));
						break;
					case PrintType.HptDissipationSwl:
						title = OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.HptSwlDoc.GraphTypeInfo.Name.ToUpper();
						break;
					default:
						title = "";
						break;
				}
				// Centers the title horizontally on the graph at its new top edge. The scaled font
				// is created per page and disposed right after.
				PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GJCNKJEGCINJNLFGGCBOOGODBBHFCDNLHNJB(e.Graphics, title, IAJEPKPAMKDPEHOPJFFOGKLJHAKGPGFMLJBG, font, graphBounds.Width / 2f + graphBounds.Left, graphBounds.Top);
				font.Dispose();
			}
			bool isCrossSection;
			if (JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI == PrintType.CrossSection)
			{
				// A negative value means the cross-section header height has not been computed
				// yet. It is then computed once, and the out value
				// HCIBIFAHOBDMONPIFCBGMLJHJFHCEMNLEOPP is cached along with it.
				if (KOPNLFMHJIGMHANAPLDLDGBEKNKIMPIJFLCD < 0f)
				{
					KOPNLFMHJIGMHANAPLDLDGBEKNKIMPIJFLCD = GetCrossSectionHeaderHeight(e.Graphics, e.PageSettings.Landscape, out HCIBIFAHOBDMONPIFCBGMLJHJFHCEMNLEOPP);
				}
				// Keeps the bottom edge fixed while changing the height: with Y 500, height 100
				// and a cached height of 160, Y becomes 440 and the bottom stays at 600.
				infoBounds.Y -= KOPNLFMHJIGMHANAPLDLDGBEKNKIMPIJFLCD - infoBounds.Height;
				infoBounds.Height = KOPNLFMHJIGMHANAPLDLDGBEKNKIMPIJFLCD;
				isCrossSection = true;
			}
			else
			{
				isCrossSection = false;
			}

			// The logo strip runs from the left margin to the graph's left edge minus a gap of
			// GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO. Its top is the higher of the graph top and
			// either the info top or, for cross sections, the margin bottom minus the cached
			// offset. It extends down to the margin bottom.
			RectangleF strBnds = new RectangleF(e.MarginBounds.Left, Math.Min(graphBounds.Top, isCrossSection ? (e.MarginBounds.Bottom - HCIBIFAHOBDMONPIFCBGMLJHJFHCEMNLEOPP) : infoBounds.Top), graphBounds.Left - GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO - e.MarginBounds.Left, 0f);
			strBnds.Height = e.MarginBounds.Bottom - strBnds.Top;
			// The logo is centered vertically only when the info block is at most 1.75 times the
			// graph block's height; otherwise it sits on the bottom edge.
			DrawLogo(e.Graphics, strBnds, (infoBounds.Height <= 1.75f * graphBounds.Height));
			// The fonts are disposed and set to null here, so any later draw that reads them fails
			// until this method runs again.
			HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG.Dispose();
			HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG = null;
			FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN.Dispose();
			FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN = null;
			return RectangleF.Union(strBnds, RectangleF.Union(infoBounds, graphBounds));
		}

		/// <summary>
		/// Draws the stored logo, or the fallback image when none is set, scaled to fit bounds
		/// while keeping its aspect ratio.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawLogo(Graphics graphics, RectangleF bounds, bool centerVertically)
		{
			Image image = (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.Logo == null) ? MABJAENPGGJEKKKLHFPDOIHCAHAOOLIMAJON.BDJNLNFCHFIMJOCKBIJDFKHGCJIHOGEMFLEG : OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.Logo;
			float scale = bounds.Width / (float)image.Width;
			RectangleF rectangleF = new RectangleF(0f, 0f, bounds.Width, scale * (float)image.Height);
			// If filling the width would make the image too tall, it is fitted to the height
			// instead. It is then centered when the strip is at most 1.5 times the image width,
			// and right-aligned otherwise. Example: 200x100 bounds and a 400x300 image give height
			// 150, which is too tall; refitting gives width 133.3, and since 200 <= 200 it is
			// centered at X + 33.3.
			if (rectangleF.Height > bounds.Height)
			{
				scale = bounds.Height / (float)image.Height;
				rectangleF = new RectangleF(0f, 0f, scale * (float)image.Width, bounds.Height);
				rectangleF.X = (bounds.Width <= 1.5f * rectangleF.Width) ? ((bounds.Width - rectangleF.Width) / 2f + bounds.X) : (bounds.Right - rectangleF.Width);
			}
			else
			{
				rectangleF.X = bounds.X;
			}
			if (centerVertically)
			{
				rectangleF.Y = (bounds.Height - rectangleF.Height) / 2f + bounds.Y;
			}
			else
			{
				rectangleF.Y = bounds.Bottom - rectangleF.Height;
			}
			graphics.DrawImage(image, rectangleF);
		}

		/// <summary>
		/// Draws a grid of label/value pairs, two columns by three rows, in the bottom-right corner
		/// of the margins, and returns its rectangle. Each cell is 15 times
		/// GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO wide and the sum of the two font measurements tall.
		/// Example: a value of 6 gives 90-unit cells and a block 180 wide.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RectangleF DrawMipResponseInfo(PrintPageEventArgs e, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log)
		{
			Graphics graphics = e.Graphics;
			SizeF size = new SizeF(15f * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO, OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND + DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK);
			Rectangle marginBounds = e.MarginBounds;
			RectangleF rectangleF = new RectangleF(marginBounds.Right - 2f * size.Width, e.MarginBounds.Bottom - 3f * size.Height, 2f * size.Width, 3f * size.Height);
			DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD graphDataType = log.GraphDataType;
			var columnDataType = (DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ)graphDataType;
			// The looked-up value minus one is compared with the detector count. Only when it is
			// in range are the title, compound and concentration filled from the log; otherwise
			// only the data type name is shown.
			int detectorIndex = log.LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA()[columnDataType.ColumnType] - 1;
			string name = "";
			string dateText = "";
			string valueTitle = "";
			string concentrationText = "";
			string compoundName = "";
			string peakText = "";
			string text = null;
			string[,] labels = new string[,]
			{
				{EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23106), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23120)},
				{EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23134), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23156)},
				{EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23188), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23210)}
			};
			name = log.Name;
			// A date with zero ticks is left blank instead of being printed.
			if (log.Date.Ticks != 0L)
			{
				dateText = log.Date.ToShortDateString();
			}
			if (detectorIndex < log.Detectors.Count)
			{
				if (columnDataType != null)
				{
					text = log.GetValueTypeTitle(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>().CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[columnDataType.ColumnType]);
				}
				// Uses the title from the resolved service's table when one was found, and the
				// graph data type name otherwise.
				valueTitle = ((text == null) ? graphDataType.Name : text);
				text = log.CompoundName;
				if (text != null)
				{
					compoundName = text;
				}
				text = log.Concentration;
				if (text != null)
				{
					concentrationText = string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23242), text);
				}
			}
			else
			{
				valueTitle = graphDataType.Name;
			}
			PointF pointF = log.UserPeaks[columnDataType.ColumnType];
			float peakValue = pointF.Y;
			// When a user baseline exists for this column type, the peak is measured from it and
			// the label in row 2, column 1 is replaced. Example: peak 12.5 with baseline 2.0
			// prints 10.5.
			if (log.UserBaseLines.ContainsKey(columnDataType.ColumnType))
			{
				peakValue -= log.UserBaseLines[columnDataType.ColumnType];
				labels[2, 1] = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23260);
			}
			DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>().GetUnit(graphDataType);
			DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC defaultUnit = graphDataType.GetDefaultUnit(log.LogTypeGeneral.ILFJJIHEPPGMOEPINGHFNECPDMAGDCCIKILN());
			// Conversion is skipped only when the configured unit is the same instance as the
			// default unit. Otherwise the peak is multiplied by the factor the default unit's
			// PCFCDNCLKIDDMIBMMHMOOMAFBFJANJBMBDBD returns for the configured unit.
			if (!ReferenceEquals(unit, defaultUnit))
			{
				peakValue *= (float)defaultUnit.PCFCDNCLKIDDMIBMMHMOOMAFBFJANJBMBDBD(unit);
			}
			peakText = String.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(23296), peakValue, unit.Symbol);
			// Laid out to match labels, so labels[row, column] and values[row, column] form each
			// cell's pair.
			string[,] values = new string[,]
			{
				{name, dateText},
				{valueTitle, concentrationText},
				{compoundName, peakText}
			};
			for (int column = 0; column < 2; column++)
			{
				RectangleF cell = new RectangleF(rectangleF.X + (float)column * size.Width, 0f, size.Width, size.Height);
				for (int row = 0; row < 3; row++)
				{
					cell.Y = rectangleF.Y + (float)row * size.Height;
					// Each cell is placed at column times the cell width and row times the cell
					// height from the block's corner. The label goes with the smaller font
					// FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN and the value with
					// HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG.
					PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, cell, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, labels[row, column], HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, values[row, column]);
				}
			}
			return rectangleF;
		}
	}
}
