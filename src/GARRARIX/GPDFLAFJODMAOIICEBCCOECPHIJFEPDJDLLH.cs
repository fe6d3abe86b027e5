/*
 * Prints display-log graphs through the PrintDocument page cycle. OnBeginPrint validates the print
 * type and picks the graph to print from the shared source object. It then resets the paging
 * fields and, in batch mode, dequeues the first queued log into SLDataSet. OnQueryPageSettings
 * sets page orientation and margins for each page. PrintNextPage prints graph slices until the
 * stacked graph is used up, then any text pages, then either loads the next queued log or ends the
 * job, so OnBeginPrint must run before it.
 */
using MELTALIO;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using DRARENEX;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Fennoro;
using Fennoro.Apps.DisplayLog;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using Microsoft.Practices.Unity;
using NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GARRARIX
{
	public partial class GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH : PrintDocument
	{
		public bool BatchPrint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return EJJLNOALKAGKCCFDEHFEIJAOLPGPCCIEMCAC;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// When this lookup returns null the assignment is dropped, and the getter keeps
				// returning the old value.
				if (CGINDNHEABLJGGBFJFDNKNEJJBBJPILLEEKC() != null)
				{
					EJJLNOALKAGKCCFDEHFEIJAOLPGPCCIEMCAC = value;
					CGINDNHEABLJGGBFJFDNKNEJJBBJPILLEEKC().BatchPrint = value;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnBeginPrint(PrintEventArgs a)
		{
			// The `as` cast yields null when the source is not a dissipation document; only the
			// HptDissipation cases below dereference it.
			DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC dissipationDoc = FBDNCPFMAEOOHJBFPJOMNJCCMEADHNDIBLOM as DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC;
			if (Fennoro.Apps.DisplayLog.PrintType.Invalid == JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI)
			{
				throw new InvalidOperationException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22208));
			}
			// A single-log print needs a current data set, and a multi-log print needs at least
			// one overlay log; anything else is rejected before state is reset.
			if ((JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI == Fennoro.Apps.DisplayLog.PrintType.SingleLog && OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.SLDataSet == null) || (Fennoro.Apps.DisplayLog.PrintType.MultiLog == JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI && OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.Overlay.Logs.Count == 0))
			{
				throw new InvalidOperationException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22276));
			}
			NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = (CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)((JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI != Fennoro.Apps.DisplayLog.PrintType.SingleLog) ? OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.Overlay.Graph : OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.SLDataSet.Graph);
			PAMGGDPAMCGNFPGIHLBPHJCNFDPNONDEGGJC = 0;
			HJCMDPPHODCBBDNLEMFCBNPBHDOHMBLOAJBN = true;
			HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE = null;
			KOPNLFMHJIGMHANAPLDLDGBEKNKIMPIJFLCD = -1f;
			// The Queue constructor copies the source items in order, so dequeuing here and in
			// PrintNextPage leaves the source collection untouched.
			AALHIJJAACIFHHIGEANPNKMADPDCILOKLFJL = new Queue<FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>(CDPFHGFGGKEELMHECEDMOFNOMDNPFDNLOHDO);
			// The batch flag is fixed for the whole job and is cleared in PrintNextPage once the
			// last page is printed.
			IBCFJNCDADPGDJIFDBENAFDADMACJOLPEIEN = BatchPrint;
			if (IBCFJNCDADPGDJIFDBENAFDADMACJOLPEIEN)
			{
				// In batch mode the first queued log replaces SLDataSet before the switch reads
				// it; Dequeue throws InvalidOperationException on an empty queue.
				OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.SLDataSet = AALHIJJAACIFHHIGEANPNKMADPDCILOKLFJL.Dequeue();
				KFOPPFMBNLNNONBALAIGNLMBHKEENJENBNGL.KBGGLMCHJLNMGFNOHFJLPHOELFJFGHCPACDP(OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ, PMLIGBADFMKBFKDMGONFHGJBOCALEILNOGMJ.GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.SLDataSet));
			}
			Fennoro.Apps.DisplayLog.PrintType printType = JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI;
			// Stacked cases store the graph twice, once as the printed object and once as
			// IStackedLineGraph, and restart the item index at 0; cases that leave the stacked
			// field null (reset above) print their graph as a single page.
			switch (printType)
			{
			case Fennoro.Apps.DisplayLog.PrintType.SingleLog:
				NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = (CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.SLDataSet.Graph;
				HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE = (IStackedLineGraph)NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD;
				APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM = 0;
				break;
			case Fennoro.Apps.DisplayLog.PrintType.MultiLog:
				NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = (CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.Overlay.Graph;
				HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE = (IStackedLineGraph)NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD;
				APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM = 0;
				break;
			case Fennoro.Apps.DisplayLog.PrintType.CrossSection:
				NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = (CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.CrossSection.Graph;
				HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE = (IStackedLineGraph)NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD;
				APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM = 0;
				break;
			case Fennoro.Apps.DisplayLog.PrintType.ShearWavePlot:
				NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.ShearWaveGraph;
				break;
			case Fennoro.Apps.DisplayLog.PrintType.MipResponsePrePost:
			{
				// The pre-response log is preferred, and the post-response log is used only when
				// no pre log exists.
				LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ responseLog = ((OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog != null) ? OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PreLog : OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.PostLog);
				NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = (CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)responseLog.Graph;
				StackedLineGraph stackedLineGraph = new StackedLineGraph();
				HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter = null;
				// A stacked graph is built only when at least one detector is configured;
				// otherwise the stacked field ends up null and the log graph prints as one page.
				if (PAAMPJJCNPOIOAMFJFCPAAMLMJDNJIBPLOJI.PrePostResponseDetectors.Count() >= 1)
				{
					foreach (int prePostResponseDetector in PAAMPJJCNPOIOAMFJFCPAAMLMJDNJIBPLOJI.PrePostResponseDetectors)
					{
						// Each detector value is an index into the log's allowed value types, so
						// an out-of-range value throws IndexOutOfRangeException.
						KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD key = responseLog.GetAllowedValueTypes().ToArray()[prePostResponseDetector];
						ColumnType columnType = (key as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ).ColumnType;
						SingleLineGraph singleLineGraph = stackedLineGraph.AddGraph() as SingleLineGraph;
						singleLineGraph.AnnotationsVisible = true;
						CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA graphLine = new CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA(singleLineGraph);
						responseLog.PopulateGraphLine(graphLine, key);
						// Annotations are added only for columns with a user baseline, and
						// UserPeaks must then hold the same column type or the lookup throws
						// KeyNotFoundException.
						if (responseLog.UserBaseLines.ContainsKey(columnType))
						{
							// Each non-null converter passed to the second call is later passed
							// once to the first, either here when the next baselined detector
							// arrives or after the loop.
							if (converter != null)
							{
								HPGLDJAALPOJKHNIPABOFAGAJPHONMHDAEIK.PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK(converter);
							}
							converter = ((key == null) ? null : key.GetConverter());
							if (converter != null)
							{
								HPGLDJAALPOJKHNIPABOFAGAJPHONMHDAEIK.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(converter);
							}
							OOMCFAAGCJMIIHODJIAPAEGNCFPOLFEADNNM peakAnnotation = null;
							NDKLKAJKELLHLAJOEFBLGEGJGNIDHPILOAGA baseLineAnnotation = null;
							peakAnnotation = new OOMCFAAGCJMIIHODJIAPAEGNCFPOLFEADNNM();
							baseLineAnnotation = new NDKLKAJKELLHLAJOEFBLGEGJGNIDHPILOAGA();
							singleLineGraph.AddAnnotation(baseLineAnnotation);
							singleLineGraph.AddAnnotation(peakAnnotation);
							PointF pointF = responseLog.UserPeaks[columnType];
							// The baseline is stored in native units and is converted for display
							// when the value type has a converter.
							baseLineAnnotation.Y = (float)((converter != null) ? converter.ConvertFromNative(responseLog.UserBaseLines[columnType]) : responseLog.UserBaseLines[columnType]);
							// Both peak points share the peak's X, so the annotation spans from
							// the baseline up to the converted peak value.
							peakAnnotation.OKKPMCKGENEOOFEPBAFFKEBHCPCKJEDPIHOJ(new PointF(pointF.X, baseLineAnnotation.Y));
							peakAnnotation.GFLDIPLNHOIIBMALHIKLMECDBHJEIGAPHIBK(new PointF(pointF.X, (float)((converter != null) ? converter.ConvertFromNative(pointF.Y) : pointF.Y)));
						}
						singleLineGraph.YAxis.Text = responseLog.GetValueTypeTitle(responseLog.GetAllowedValueTypes().ToArray()[prePostResponseDetector]);
						EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH service = UnityContainerExtensions.Resolve<EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH(), Array.Empty<ResolverOverride>());
						singleLineGraph.YAxis.UnitText = service.GetUnit(responseLog.GetAllowedValueTypes().ToArray()[prePostResponseDetector]).Symbol;
						singleLineGraph.GraphLines.Add(graphLine);
					}
					if (converter != null)
					{
						HPGLDJAALPOJKHNIPABOFAGAJPHONMHDAEIK.PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK(converter);
					}
				}
				else
				{
					stackedLineGraph = null;
				}
				if (stackedLineGraph != null)
				{
					// Scaling runs once, after every detector line has been added.
					stackedLineGraph.AutoScale();
				}
				// The graph handed to the printer stays the response log's own graph, while the
				// built stacked graph drives the paging count.
				HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE = stackedLineGraph;
				APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM = 0;
				break;
			}
			case Fennoro.Apps.DisplayLog.PrintType.MipResponseMultiLog:
				NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = (CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.MultiLog.Graph;
				break;
			case Fennoro.Apps.DisplayLog.PrintType.HptDissipationSingleCase:
				NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = (CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)dissipationDoc.SingleCaseGraph.Graph;
				// For print-all, the current depth and case are saved and printing starts from the
				// first case of the first depth.
				if (dissipationDoc.PrintAllCases)
				{
					BDHGPOKEEOEGANFDAKCEPJMLBFNMKPIOMDOK = dissipationDoc.SingleCaseGraph.DepthInd;
					DDDBLEOAMDLGNNNLEAOBMMBMKOBIDHFLDCCF = dissipationDoc.SingleCaseGraph.CaseInd;
					dissipationDoc.SingleCaseGraph.SetCase(0, 0);
				}
				break;
			case Fennoro.Apps.DisplayLog.PrintType.HptDissipationMultiCase:
				NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = (CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)dissipationDoc.MultiCaseGraph.Graph;
				if (dissipationDoc.PrintAllCases)
				{
					BDHGPOKEEOEGANFDAKCEPJMLBFNMKPIOMDOK = dissipationDoc.MultiCaseGraph.DepthInd;
					// Multi-case print-all saves the current depth and starts at depth 0.
					dissipationDoc.MultiCaseGraph.DepthInd = 0;
				}
				break;
			case Fennoro.Apps.DisplayLog.PrintType.HptDissipationSwl:
				NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = (CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.HptSwlDoc.Graph;
				break;
			default:
				throw new InvalidOperationException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22364));
			}
			// The -1 values mark "nothing loaded yet"; PrintNextPage treats a negative first field
			// after LoadNextText as no more text.
			BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI = -1;
			LHOJPLIGAEKDOCPHIBFBHJEDCPLFDHAGNAPM = -1;
			JLMPJHPMPFIICCMAHAGHGPIFJNOABGFBLELP = -1;
			BEEJKMAGNIOBCCKJEOGJJPNAGDGKNKCKOIIE = null;
			IAJEPKPAMKDPEHOPJFFOGKLJHAKGPGFMLJBG = new SolidBrush(Color.Black);
			// A zero-width GDI+ pen always draws lines one device pixel wide, whatever the page
			// scaling.
			OCOJDPAGJLJFNIHKJAGHGEOPIDEHLJMCJGEM = new Pen(Color.Black, 0f);
			base.OnBeginPrint(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnQueryPageSettings(QueryPageSettingsEventArgs a)
		{
			// Landscape is forced only while a graph remains and the type is not one of the four
			// listed, so text pages and those types fall to the default settings.
			if ((JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI != Fennoro.Apps.DisplayLog.PrintType.SingleLog) && JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI != Fennoro.Apps.DisplayLog.PrintType.MultiLog && JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI != Fennoro.Apps.DisplayLog.PrintType.CrossSection && JNBNJPGKHBDMBMMGHCFDAMPDAGKIPOJAKDMI != Fennoro.Apps.DisplayLog.PrintType.MipResponsePrePost && NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD != null)
			{
				if (!a.PageSettings.Landscape)
				{
					a.PageSettings.Landscape = true;
					RectangleF printableArea = a.PageSettings.PrintableArea;
					RectangleF rectangleF = a.PageSettings.Bounds;
					Margins margins = a.PageSettings.Margins;
					// The printable area is rotated by swapping its position and size to match the
					// landscape page, e.g. X=12,Y=15,W=826,H=1070 becomes X=15,Y=12,W=1070,H=826.
					printableArea = new RectangleF(printableArea.Top, printableArea.Left, printableArea.Height, printableArea.Width);
					// Each margin is raised to at least the unprintable edge, e.g. on a 1100-wide
					// page the right margin is at least ceil(1100 - (15 + 1070)) = 15.
					margins.Left = Math.Max(margins.Left, (int)Math.Ceiling(printableArea.X));
					margins.Right = Math.Max(margins.Right, (int)Math.Ceiling(rectangleF.Right - printableArea.Right));
					margins.Top = Math.Max(margins.Top, (int)Math.Ceiling(printableArea.Y));
					margins.Bottom = Math.Max(margins.Bottom, (int)Math.Ceiling(rectangleF.Bottom - printableArea.Bottom));
					a.PageSettings.Margins = margins;
				}
			}
			else
			{
				a.PageSettings = DefaultPageSettings;
			}
			// The pre/post response orientation comes from configuration and overrides whatever
			// was set above.
			if (PrintType == Fennoro.Apps.DisplayLog.PrintType.MipResponsePrePost)
			{
				a.PageSettings.Landscape = PAAMPJJCNPOIOAMFJFCPAAMLMJDNJIBPLOJI.PrePostResponseLandscape;
			}
			base.OnQueryPageSettings(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsLastSingleCase()
		{
			DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC dissipationDoc = (DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC)FBDNCPFMAEOOHJBFPJOMNJCCMEADHNDIBLOM;
			// True only at the last case of the last depth; for example with case counts [3, 2]
			// this needs DepthInd 1 and CaseInd 1.
			return dissipationDoc.SingleCaseGraph.DepthInd == dissipationDoc.Cases.Count - 1 && dissipationDoc.SingleCaseGraph.CaseInd == dissipationDoc.Cases[dissipationDoc.SingleCaseGraph.DepthInd].Count - 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsLastMultiCaseDepth()
		{
			DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC dissipationDoc = (DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC)FBDNCPFMAEOOHJBFPJOMNJCCMEADHNDIBLOM;
			// True when the multi-case graph shows the last depth in Cases.
			return dissipationDoc.MultiCaseGraph.DepthInd == dissipationDoc.Cases.Count - 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PrintNextPage(PrintPageEventArgs a)
		{
			// More pages are assumed until both graph and text are finished and the queue is
			// empty.
			a.HasMorePages = true;
			// The queue state is read before printing, so a log dequeued on this page is not
			// counted again.
			bool hasQueuedLogs = AALHIJJAACIFHHIGEANPNKMADPDCILOKLFJL.Count > 0;
			bool graphDone = false;
			if (NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD != null)
			{
				PrintGraphPage(a);
				// The index advances by one page's worth of stacked items; with 7 items and 3 per
				// page, pages start at 0, 3 and 6, and after the third the index is 9, which is at
				// least 7, so the graph is finished.
				APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM += NBGIPFFEOJOONPBJHPNDAMJEKNGCGCFAODGD;
				if (HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE == null || APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM >= HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE.Count)
				{
					NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = null;
					// When this flag is set, text pages follow the graph; otherwise the graph is
					// the last content for the current log.
					if (OHGKEFHGFPIGFGMDNHNAMKJPBDCBAMBBELDM)
					{
						BEEJKMAGNIOBCCKJEOGJJPNAGDGKNKCKOIIE = null;
						LoadNextText();
						if (BOMOEEAKOOOBMEFKKCJJALCFLILEEEKLIFKI < 0)
						{
							graphDone = true;
						}
						else
						{
							// The font and the value derived from this page's Graphics are
							// prepared here for the PrintTextPage calls that follow.
							DOHOFPPHDCDHOJJMJCBDHCFILPMBDNMBNLMH = new Font(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(22404), 10f);
							FGNBLOCGNNGFCCEFCBGABPMGMKICLBAABAID = PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(a.Graphics, DOHOFPPHDCDHOJJMJCBDHCFILPMBDNMBNLMH);
						}
					}
					else
					{
						graphDone = true;
					}
				}
			}
			else
			{
				PrintTextPage(a);
				// PrintTextPage signals the end of the text by clearing HasMorePages; the flag is
				// set again so the queue check below decides whether the job ends.
				if (!a.HasMorePages)
				{
					a.HasMorePages = true;
					graphDone = true;
				}
			}
			if (graphDone)
			{
				if (hasQueuedLogs)
				{
					// The next queued log is loaded the same way OnBeginPrint does, and printing
					// restarts at its first stacked item.
					OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.SLDataSet = AALHIJJAACIFHHIGEANPNKMADPDCILOKLFJL.Dequeue();
					KFOPPFMBNLNNONBALAIGNLMBHKEENJENBNGL.KBGGLMCHJLNMGFNOHFJLPHOELFJFGHCPACDP(OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ, PMLIGBADFMKBFKDMGONFHGJBOCALEILNOGMJ.GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.SLDataSet));
					NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = (CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.SLDataSet.Graph;
					HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE = (IStackedLineGraph)NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD;
					APBDNDHIHAOACHJPPPHNBJEKENKJAKNOAOKM = 0;
				}
				else
				{
					// The job ends only when the graph and text for the current log are done and
					// no logs remain queued.
					a.HasMorePages = false;
					NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD = null;
					HBKMNHMJIPFIPIEGDLIHLNNKMFCMOCCKNNKE = null;
				}
			}
			// The page counter is reset to 0 in OnBeginPrint and increases once for every page
			// printed.
			PAMGGDPAMCGNFPGIHLBPHJCNFDPNONDEGGJC++;
			if (!a.HasMorePages)
			{
				IBCFJNCDADPGDJIFDBENAFDADMACJOLPEIEN = false;
			}
		}
	}
}
