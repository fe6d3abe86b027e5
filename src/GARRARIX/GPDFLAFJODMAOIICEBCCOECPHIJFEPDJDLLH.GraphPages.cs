/*
 * Lays out the graph and text pages of a PrintDocument, one page per OnPrintPage call. OnPrintPage
 * hands the whole page to PrintNextPage when IBCFJNCDADPGDJIFDBENAFDADMACJOLPEIEN is set.
 * Otherwise it draws the current graph through PrintGraphPage, which may add a description column
 * and pass stacked graphs on to DrawStackedGraph. It then picks what comes next: the post log
 * graph, the next HPT case or depth, more rows of the stacked graph, or the text pages. OnEndPrint
 * disposes the fonts and resets the shared fields.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using DRARENEX;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Fennoro.Apps.DisplayLog;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using Microsoft.Practices.Unity;

namespace GARRARIX
{
	public partial class GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH : PrintDocument
	{
		/// <summary>
		/// Decides the content of the current page and sets HasMorePages. On every path except the
		/// PrintNextPage one, PAMGGDPAMCGNFPGIHLBPHJCNFDPNONDEGGJC is incremented once per page.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPrintPage(PrintPageEventArgs a)
		{
			// In this mode PrintNextPage does all the layout, so the page counter below is not
			// incremented.
			if (IBCFJNCDADPGDJIFDBENAFDADMACJOLPEIEN)
			{
				PrintNextPage(a);
				base.OnPrintPage(a);
				return;
			}
			// The as cast gives null for other document types, but hPT is read only in the two
			// HptDissipation branches.
			DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC hPT = FBDNCPFMAEOOHJBFPJOMNJCCMEADHNDIBLOM as DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC;
			// Printing requires HJCMDPPHODCBBDNLEMFCBNPBHDOHMBLOAJBN to be set first; OnEndPrint
			// clears it again.
			if (!HJCMDPPHODCBBDNLEMFCBNPBHDOHMBLOAJBN)
			{
				throw new InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22430));
			}
			// The default is another page; only the final else branch can set it to false.
			a.HasMorePages = true;
			if (NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD != null)
			{
				PrintGraphPage(a);
				// Moves the start offset on by the per-page count. With 7 stacked graphs and 5 per
				// page, the offset goes 0 → 5 → 10, and printing stops once it is no longer below
				// 7.
				APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM += NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD;
				// Once the pre log graph has been printed and both logs exist, the post log graph
				// becomes the current graph for the next page.
				if (PrintType.MipResponsePrePost == JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI && OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog != null && OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PostLog != null && NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD == OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog.Graph)
				{
					LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ postLog = OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PostLog;
					NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = (MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)postLog.Graph;
					HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE = new StackedLineGraph();
					HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter = null;
					// With no detectors the stacked graph is cleared, and PrintGraphPage then
					// draws the post log graph as a single graph.
					if (PAAMPJJCNPOIOAMFJFCPAAMLMJDNJIBPLOJI.PrePostResponseDetectors.Count() >= 1)
					{
						foreach (int prePostResponseDetector in PAAMPJJCNPOIOAMFJFCPAAMLMJDNJIBPLOJI.PrePostResponseDetectors)
						{
							// Each detector value is used as an index into the log's allowed value
							// types.
							KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType = postLog.GetAllowedValueTypes().ToArray()[prePostResponseDetector];
							ColumnType columnType = (valueType as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ).ColumnType;
							SingleLineGraph singleLineGraph = HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.AddGraph() as SingleLineGraph;
							MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA lineObj = new MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA(singleLineGraph);
							postLog.PopulateGraphLine(lineObj, postLog.GetAllowedValueTypes().ToArray()[prePostResponseDetector]);
							// Baseline and peak annotations are added only for columns that have a
							// user baseline.
							if (postLog.UserBaseLines.ContainsKey(columnType))
							{
								if (converter != null)
								{
									HPGLDJAALPOJKHNIPABOFAGAJPHONMHDAEIK.PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK(converter);
								}
								converter = ((valueType != null) ? valueType.GetConverter() : null);
								if (converter != null)
								{
									HPGLDJAALPOJKHNIPABOFAGAJPHONMHDAEIK.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(converter);
								}
								MELTALIO.OOMCFAAGCJMIIHODJIAPAEGNCFPOLFEADNNM peakLine = null;
								MELTALIO.NDKLKAJKELLHLAJOEFBLGEGJGNIDHPILOAGA baseLine = null;
								peakLine = new MELTALIO.OOMCFAAGCJMIIHODJIAPAEGNCFPOLFEADNNM();
								baseLine = new MELTALIO.NDKLKAJKELLHLAJOEFBLGEGJGNIDHPILOAGA();
								singleLineGraph.AddAnnotation(baseLine);
								singleLineGraph.AddAnnotation(peakLine);
								PointF pointF = postLog.UserPeaks[columnType];
								// The baseline is stored in native units and converted for
								// display. The peak line runs upright at the peak's X, from the
								// baseline up to the converted peak value.
								baseLine.Y = (float)converter.ConvertFromNative(postLog.UserBaseLines[columnType]);
								peakLine.OKKPMCKGENEOOFEPBAFFKEBHCPCKJEDPIHOJ(new PointF(pointF.X, baseLine.Y));
								peakLine.GFLDIPLNHOIIBMALHIKLMECDBHJEIGAPHIBK(new PointF(pointF.X, (float)converter.ConvertFromNative(pointF.Y)));
							}
							singleLineGraph.YAxis.Text = postLog.GetValueTypeTitle(postLog.GetAllowedValueTypes().ToArray()[prePostResponseDetector]);
							singleLineGraph.YAxis.UnitText = UnityContainerExtensions.Resolve<DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH(), Array.Empty<ResolverOverride>()).GetUnit(postLog.GetAllowedValueTypes().ToArray()[prePostResponseDetector]).Symbol;
							singleLineGraph.GraphLines.Add(lineObj);
						}
						if (converter != null)
						{
							HPGLDJAALPOJKHNIPABOFAGAJPHONMHDAEIK.PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK(converter);
						}
					}
					else
					{
						HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE = null;
					}
					if (HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE != null)
					{
						// Scaling is done only after every line has been added, so the scale
						// covers all detectors.
						HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.AutoScale();
					}
					APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM = 0;
				}
				else if (PrintType.HptDissipationSingleCase == JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI && hPT.PrintAllCases && !IsLastSingleCase())
				{
					// Steps to the next case: after the last case of a depth it moves to case 0 of
					// the next depth. With 3 cases at depth 0 and CaseInd 2, it calls SetCase(1,
					// 0).
					if (hPT.SingleCaseGraph.CaseInd == hPT.Cases[hPT.SingleCaseGraph.DepthInd].Count - 1)
					{
						hPT.SingleCaseGraph.SetCase(hPT.SingleCaseGraph.DepthInd + 1, 0);
					}
					else
					{
						hPT.SingleCaseGraph.SetCase(hPT.SingleCaseGraph.DepthInd, hPT.SingleCaseGraph.CaseInd + 1);
					}
				}
				else if (PrintType.HptDissipationMultiCase == JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI && hPT.PrintAllCases && hPT.MultiCaseGraph.DepthInd < hPT.Cases.Count - 1)
				{
					// In multi-case mode each depth gets its own page, up to the last depth.
					hPT.MultiCaseGraph.DepthInd++;
				}
				else if (HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE != null && APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM < HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.Count)
				{
					// Rows of the stacked graph are still left to print.
					a.HasMorePages = true;
				}
				else
				{
					// The graph pages are finished. Text pages follow only if
					// OHGKEFHGFPIGFGMDNHNAMKJPBDCBAMBBELDM is set, and a negative
					// BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI after LoadNextText ends the document.
					NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = null;
					a.HasMorePages = OHGKEFHGFPIGFGMDNHNAMKJPBDCBAMBBELDM;
					if (OHGKEFHGFPIGFGMDNHNAMKJPBDCBAMBBELDM)
					{
						LoadNextText();
						if (BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI < 0)
						{
							a.HasMorePages = false;
						}
						else
						{
							// This font is disposed in OnEndPrint.
							DOHOFPPHDCDHOJJMJCBDHCFILPMBDNMBNLMH = new Font(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22540), 10f);
							FGNBLOCGNNGFCCEFCBGABPMGMKICLBAABAID = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(a.Graphics, DOHOFPPHDCDHOJJMJCBDHCFILPMBDNMBNLMH);
						}
					}
				}
			}
			else
			{
				PrintTextPage(a);
			}
			PAMGGDPAMCGNFPGIHLBPHJCNFDPNONDEGGJC++;
			base.OnPrintPage(a);
		}

		/// <summary>
		/// Clears the per-print state so that another print starts from the beginning.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnEndPrint(PrintEventArgs a)
		{
			HJCMDPPHODCBBDNLEMFCBNPBHDOHMBLOAJBN = false;
			// Both objects are released under this single check.
			if (IAJEPKPAMKDPEHOPJFFOGKLJHAKGPGFMLJBG != null)
			{
				IAJEPKPAMKDPEHOPJFFOGKLJHAKGPGFMLJBG.Dispose();
				IAJEPKPAMKDPEHOPJFFOGKLJHAKGPGFMLJBG = null;
				OCOJDPAGJLJFNIHKJAGHGEOPIDEHLJMCJGEM.Dispose();
				OCOJDPAGJLJFNIHKJAGHGEOPIDEHLJMCJGEM = null;
			}
			if (DOHOFPPHDCDHOJJMJCBDHCFILPMBDNMBNLMH != null)
			{
				DOHOFPPHDCDHOJJMJCBDHCFILPMBDNMBNLMH.Dispose();
				DOHOFPPHDCDHOJJMJCBDHCFILPMBDNMBNLMH = null;
			}
			// When every single case was printed, the graph is set back to the depth and case held
			// in BDHGPOKEEOEGANFDAKCEPJMLBFNMKPIOMDOK and DDDBLEOAMDLGNNNLEAOBMMBMKOBIDHFLDCCF.
			if (PrintType.HptDissipationSingleCase == JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI && (FBDNCPFMAEOOHJBFPJOMNJCCMEADHNDIBLOM as DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC).PrintAllCases)
			{
				(FBDNCPFMAEOOHJBFPJOMNJCCMEADHNDIBLOM as DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC).SingleCaseGraph.SetCase(BDHGPOKEEOEGANFDAKCEPJMLBFNMKPIOMDOK, DDDBLEOAMDLGNNNLEAOBMMBMKOBIDHFLDCCF);
			}
			// -1 makes the negative test in OnPrintPage end the text pages.
			BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI = -1;
			LHOJPLIGAEKDOCPHIBFBHJEDCPLFDHAGNAPM = -1;
			JLMPJHPMPFIICCMAHAGHGPIFJNOABGFBLELP = -1;
			BEEJKMAGNIOBCCKJEOGJJPNAGDGKNKCKOIIE = null;
			NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = null;
			base.OnEndPrint(a);
		}

		/// <summary>
		/// Draws the current graph in the margin area above the lower region that
		/// MAHJCAODIMKOAJDNALLDLJPLDNJJPCKNJCBF returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PrintGraphPage(PrintPageEventArgs a)
		{
			RectangleF lowerBounds = MAHJCAODIMKOAJDNALLDLJPLDNJJPCKNJCBF(a);
			// In HPT single-case printing, the current graph is cast to SingleLineGraph to read
			// its annotation setting; in every other mode annotations are shown.
			bool annotationsVisible = (JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI == PrintType.HptDissipationSingleCase) ? (NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD as SingleLineGraph).AnnotationsVisible : true;
			RectangleF graphBounds = new RectangleF(a.MarginBounds.X, a.MarginBounds.Y, a.MarginBounds.Width, lowerBounds.Y - a.MarginBounds.Y);
			// With no stacked graph, the current graph fills the whole area on its own.
			if (HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE == null)
			{
				NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD.Draw(a.Graphics, graphBounds, annotationsVisible);
				return;
			}
			if (JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI == PrintType.MipResponsePrePost)
			{
				// The description column's width is 15 times GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO.
				// The graph loses three quarters of that width, and the column is drawn from
				// graphBounds.Right.
				SizeF descriptionSize = new SizeF(15f * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO, OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND + DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK);
				graphBounds = new RectangleF(graphBounds.X, graphBounds.Y, graphBounds.Width - descriptionSize.Width * 0.75f, graphBounds.Height);
				HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG = new Font(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22566), 7f);
				FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN = new Font(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22580), 6f);
				float outerMargin = 22f;
				float intraMargin = HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.IntraMargin;
				int count = HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.Count;
				int row = 0;
				float y = 0f;
				string peakText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22594);
				LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log = (OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog != null && NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD == OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog.Graph) ? OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog : OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PostLog;
				// Descriptions are drawn only on the first page of the stacked graph, when the
				// offset is 0.
				if (APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM == 0)
				{
					foreach (int prePostResponseDetector in PAAMPJJCNPOIOAMFJFCPAAMLMJDNJIBPLOJI.PrePostResponseDetectors)
					{
						// Only detectors 0 to 3 get a description block.
						if (prePostResponseDetector >= 4)
						{
							continue;
						}
						string peakLabel = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22604);
						KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType = log.GetAllowedValueTypes().ToArray()[prePostResponseDetector];
						FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ columnValueType = (FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ)valueType;
						PointF pointF = log.UserPeaks[columnValueType.ColumnType];
						float peakValue = pointF.Y;
						float baseLineValue = 0f;
						// With a user baseline, the peak is reported relative to that baseline.
						if (log.UserBaseLines.ContainsKey(columnValueType.ColumnType))
						{
							peakValue -= log.UserBaseLines[columnValueType.ColumnType];
							peakLabel = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22636);
							baseLineValue = log.UserBaseLines[columnValueType.ColumnType];
						}
						EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit = UnityContainerExtensions.Resolve<DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH(), Array.Empty<ResolverOverride>()).GetUnit(valueType);
						EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC defaultUnit = valueType.GetDefaultUnit(log.LogTypeGeneral.ILFJJIHEPPGMOEPINGHFNECPDMAGDCCIKILN());
						// Only the peak is multiplied by the unit factor; the baseline text keeps
						// the log's value.
						if (unit != defaultUnit)
						{
							peakValue *= (float)defaultUnit.PCFCDNCLKIDDMIBMMHMOOMAFBFJANJBMBDBD(unit);
						}
						peakText = string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22672), peakValue, unit.Symbol);
						string baseLineText = string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22690), baseLineValue, unit.Symbol);
						// Rows are spread like the plots: slot = (H − 2·outer − (n−1)·intra)/n
						// with n = min(5, count), and y = row·(slot + intra) + outer + Top. With
						// H=600, intra=10 and count=3, slot ≈ 178.67, so row 1 starts at Top +
						// 210.67.
						y = (float)row * ((graphBounds.Height - 2f * outerMargin - (Math.Min(5, count) - 1) * intraMargin) / (float)Math.Min(5, count) + intraMargin) + outerMargin + graphBounds.Top;
						// Five text lines stack under y, each descriptionSize.Height tall.
						RectangleF layoutRectangle = new RectangleF(graphBounds.Right, y, descriptionSize.Width * 0.75f, descriptionSize.Height);
						BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(a.Graphics, layoutRectangle, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22708), HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, log.GetValueTypeTitle(valueType));
						layoutRectangle = new RectangleF(graphBounds.Right, y + descriptionSize.Height, descriptionSize.Width * 0.75f, descriptionSize.Height);
						BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(a.Graphics, layoutRectangle, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, peakLabel, HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, peakText);
						layoutRectangle = new RectangleF(graphBounds.Right, y + descriptionSize.Height * 2f, descriptionSize.Width * 0.75f, descriptionSize.Height);
						BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(a.Graphics, layoutRectangle, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22732), HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, baseLineText);
						layoutRectangle = new RectangleF(graphBounds.Right, y + descriptionSize.Height * 3f, descriptionSize.Width * 0.75f, descriptionSize.Height);
						BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(a.Graphics, layoutRectangle, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22754), HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, log.CompoundName);
						layoutRectangle = new RectangleF(graphBounds.Right, y + descriptionSize.Height * 4f, descriptionSize.Width * 0.75f, descriptionSize.Height);
						BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(a.Graphics, layoutRectangle, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22776), HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, log.Concentration + EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22808));
						row++;
					}
				}
			}
			DrawStackedGraph(a, graphBounds);
		}

		/// <summary>
		/// Draws the stacked graph starting at the current offset,
		/// NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD graphs per page.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawStackedGraph(PrintPageEventArgs a, RectangleF graphBounds)
		{
			int graphCount = HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.Count - APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM;
			// On later pre/post pages with fewer graphs left than a full page, the area shrinks so
			// each plot keeps its full-page size. With 5 per page and 2 left (scale 0.4), the area
			// loses the axis depth and 4 inner margins, is multiplied by 0.4, then gets back the
			// axis depth and 1 inner margin.
			if (graphCount < NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD && JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI == PrintType.MipResponsePrePost)
			{
				if (APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM > 0)
				{
					float scale = (float)graphCount / (float)NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD;
					float marginPU = HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.GetMarginPU(a.Graphics);
					float intraMarginPU = HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.GetIntraMarginPU(a.Graphics);
					float axisDepth = HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.XAxis.GetDepth(a.Graphics, marginPU);
					axisDepth += HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.AltXAxis.GetDepth(a.Graphics, marginPU);
					if (HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.XAxisVertical)
					{
						graphBounds.Width -= axisDepth + (NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD - 1) * intraMarginPU;
						graphBounds.Width *= scale;
						graphBounds.Width += axisDepth + (graphCount - 1) * intraMarginPU;
					}
					else
					{
						graphBounds.Height -= axisDepth + (NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD - 1) * intraMarginPU;
						graphBounds.Height *= scale;
						graphBounds.Height += axisDepth + (graphCount - 1) * intraMarginPU;
					}
				}
			}
			else
			{
				// In every other case the full per-page count is passed to Draw.
				graphCount = NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD;
			}
			HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.Draw(a.Graphics, graphBounds, APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM, graphCount, true);
		}
	}
}
