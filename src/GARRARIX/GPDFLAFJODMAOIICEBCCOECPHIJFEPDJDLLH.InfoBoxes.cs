/*
 * Draws the small information boxes that sit in the bottom-right corner of the page's margin
 * bounds while a graph is printed. Each method builds its box from the margins and cell sizes
 * scaled from class-level unit fields, draws labelled text through a shared cell helper, and
 * returns the box rectangle to its caller. Three variants fill fixed grids for a single log, a
 * single-case graph and a multi-case graph; the fourth sizes a legend for a multi-log plot from
 * measured text widths and draws a line sample beside each attached log.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using DRARENEX;
using Microsoft.Practices.Unity;
using Fennoro.Log.Data;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;

namespace GARRARIX
{
	public partial class GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH : PrintDocument
	{
        /// <summary>
        /// Draws a one-column, two-row box with the log's name and date. The box is one cell wide
        /// but starts 1.75 cell widths left of the right margin, so its right edge sits 0.75 cell
        /// widths inside it: with Right 800 and cell width 150, X is 537.5 and the right edge
        /// 687.5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RectangleF HDJPNMDAJGDFALLCMFDMNBJBLJKDALDOKMLD(PrintPageEventArgs args, LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log)
        {
            Graphics graphics = args.Graphics;
            var cellSize = new SizeF(15 * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO, OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND + DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK);

            RectangleF box = new RectangleF(args.MarginBounds.Right - 1.75F * cellSize.Width, args.MarginBounds.Bottom - 2 * cellSize.Height, cellSize.Width, 2 * cellSize.Height);

            KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD dataType = log.GraphDataType;
            FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ valueType = (FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ)dataType;
            _ = log.LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA()[valueType.ColumnType];


            string logName = "";
            string logDate = "";
            string[,] labels = new string[,] { { "Log" }, { "Date" } };


            logName = log.Name;

            // Zero ticks is the default date, treated as unset, so the date cell stays blank
            // instead of showing 01/01/0001.
            if (log.Date.Ticks != 0L)
            {
                logDate = log.Date.ToShortDateString();
            }

            NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>().GetUnit(dataType);
            _ = dataType.GetDefaultUnit(log.LogTypeGeneral.ILFJJIHEPPGMOEPINGHFNECPDMAGDCCIKILN());
            string[,] values = new string[,] { { logName }, { logDate } };

            // Labels and values are indexed [row, col]; only column 0 exists, so this walks the
            // two rows: Log, then Date.
            for (int col = 0; col < 1; col++)
            {
                RectangleF cell = new RectangleF(box.X + col * cellSize.Width, 0, cellSize.Width, cellSize.Height);

                for (int row = 0; row < 2; row++)
                {
                    // Only Y changes per row; X and size stay as set for the column.
                    cell.Y = (box.Y + (row * cellSize.Height));
                    PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, cell, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, labels[row, col], HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, values[row, col]);

                }
            }
            return box;
        }


        /// <summary>
        /// Draws a 2-by-3 grid for a single-case graph, anchored at the bottom-right margin corner,
        /// with cells 20 units wide. Row 0 holds well name and date, row 1 latitude/longitude and
        /// the sample value type, row 2 the depth and the one-based case number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RectangleF KIAOAGGCBHEJGKLGIPEAPKEAIKIOIFIOAENI(PrintPageEventArgs args)
        {
            // The graph object lives in a class field; the cast throws InvalidCastException if
            // that field holds another type.
            DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC graph = (DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC)FBDNCPFMAEOOHJBFPJOMNJCCMEADHNDIBLOM;

            Graphics graphics = args.Graphics;
            var cellSize = new SizeF(20 * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO, OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND + DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK);

            RectangleF box = new RectangleF(args.MarginBounds.Right - 2 * cellSize.Width, args.MarginBounds.Bottom - 3 * cellSize.Height, 2 * cellSize.Width, 3 * cellSize.Height);

            RectangleF cell = new RectangleF(box.Location, cellSize);

            ColumnType ColumnType = ColumnType.Depth;
            
            DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB DepthUnits = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>();
            var CurDepthUnitDictionary = DepthUnits.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG();
            _ = CurDepthUnitDictionary[ColumnType];


            ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC parent = graph.ParentLogGraph;


            string text = null;

            PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, cell, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, "Well", HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, graph.Name);
            // Steps right one cell; the next row resets X to the box's left edge.
            cell.X += cellSize.Width;



            PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, cell, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, "Date", HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG,
                parent.Date.Ticks == 0L ? "" : parent.Date.ToShortDateString());

            cell.Location = new PointF(box.Left, box.Top + cellSize.Height);

            // A position of exactly 0,0 is treated as unset and printed blank, so a real point at
            // 0,0 would also be blank.
            text = parent.Latitude == 0 && parent.Longitude == 0 ? "" : parent.GetFormattedLatLong();

            PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, cell, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, "Lat/Long", HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, text);
            cell.X += cellSize.Width;


            PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, cell,
                FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, "Samples", HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG,
                graph.SingleCaseGraph.ValueType.Name);

            cell.Location = new PointF(box.Left, box.Top + 2 * cellSize.Height);

            // DepthInd picks which entry of the graph's depth array this case is shown at.
            float depth = graph.Depths[graph.SingleCaseGraph.DepthInd];
            // The depth goes through the conversion helper with the current culture, is formatted
            // with the general specifier and is followed by the current unit's symbol.
            text = string.Format("Depth = {0:g} {1}", FNCLHFBKNMMIIOOHOADAOKAEIFLOOGGGLPDL.MDHEAMFBKOHHKBNIONMFDOILNDAJDDFJHBGF(NCFPKABNCOHNLOKCBHENFAHDHELDJMDMMKGM, depth, System.Globalization.CultureInfo.CurrentCulture), NCFPKABNCOHNLOKCBHENFAHDHELDJMDMMKGM.CurrentUnit.Symbol);
            // An empty label leaves the depth cell showing only its value text.
            PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, cell, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, "", HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, text);
            cell.X += cellSize.Width;


            // CaseInd is zero-based and shown one-based: case index 0 prints as "1".
            PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, cell, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, "Sensors", HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, string.Format("{0:D}", graph.SingleCaseGraph.CaseInd + 1));
            return box;
        }


        /// <summary>
        /// Multi-case variant of the grid above, with 15-unit cells and no case-number cell.
        /// Latitude/longitude spans the whole middle row; the bottom row holds the sample value
        /// type and the depth at the multi-case graph's depth index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RectangleF AAMNEFPIAGGAHNHADFGKDEHIBHMPJHEMLCJA(PrintPageEventArgs args)
        {

            DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC graph = (DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC)FBDNCPFMAEOOHJBFPJOMNJCCMEADHNDIBLOM;


            Graphics graphics = args.Graphics;


            var cellSize = new SizeF(15 * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO, OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND + DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK);

            RectangleF box = new RectangleF(args.MarginBounds.Right - 2 * cellSize.Width, args.MarginBounds.Bottom - 3 * cellSize.Height, 2 * cellSize.Width, 3 * cellSize.Height);

            RectangleF cell = new RectangleF(box.Location, cellSize);

            ColumnType ColumnType = ColumnType.Depth;
            
            DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB DepthUnits = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>();
            var CurDepthUnitDictionary = DepthUnits.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG();
            _ = CurDepthUnitDictionary[ColumnType];


            ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC parent = graph.ParentLogGraph;


            string text = null;

            PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, cell, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, "Well", HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, graph.Name);
            cell.X += cellSize.Width;


            PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, cell, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, "Date", HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG,
                parent.Date.Ticks == 0L ? "" : parent.Date.ToShortDateString());
            // The middle-row cell is widened to two cell widths so the latitude/longitude text can
            // use the full box width.
            cell = new RectangleF(box.Left, box.Top + cellSize.Height, 2 * cellSize.Width, cellSize.Height);

            text = parent.Latitude == 0 && parent.Longitude == 0 ? "" : parent.GetFormattedLatLong();
            PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, cell, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, "Lat/Long", HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, text);
            // Moves down to the bottom row and restores single-cell width before the next two
            // cells.
            cell.Y += cellSize.Height; cell.Width = cellSize.Width;

            PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, cell,
                FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN,
                    "Samples", HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG,
                        graph.MultiCaseGraph.ValueType.Name);
            cell.X += cellSize.Width;

            float depth = graph.Depths[graph.MultiCaseGraph.DepthInd];
            text = string.Format("Depth = {0:g} {1}", FNCLHFBKNMMIIOOHOADAOKAEIFLOOGGGLPDL.MDHEAMFBKOHHKBNIONMFDOILNDAJDDFJHBGF(NCFPKABNCOHNLOKCBHENFAHDHELDJMDMMKGM, depth, System.Globalization.CultureInfo.CurrentCulture), NCFPKABNCOHNLOKCBHENFAHDHELDJMDMMKGM.CurrentUnit.Symbol);
            PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GFNNLMIFDKIBMICPFFGBKIFCDEBFJIFIAEGA(graphics, cell, FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, "", HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, text);
            return box;
        }

        /// <summary>
        /// Builds the legend for a multi-log plot: a Plot column of log names with line samples and
        /// a Date column, sized from measured text, capped at 40 units wide and anchored at the
        /// bottom-right margin corner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RectangleF HAGCIFOMACOHJBFIAKINEMLMAMOLNPIAGFIA(PrintPageEventArgs args)
        {
            Graphics graphics = args.Graphics;

            System.Collections.Generic.IList<LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> logs = OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.MultiLog.Logs;

            RectangleF size = new RectangleF(0, 0, 0, 0);
            // Dates are formatted once here and reused when drawing, indexed in step with the logs
            // list.
            string[] dates = new string[logs.Count];
            float rowGap = 0.5F * DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK;

            FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ valueType = (FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ)OJGMPCNDGNCOGPGJILOAAPECPBLINAFBGEKJ.MipResponse.MultiLog.ValueType;
            _ = logs[0].LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA()[valueType.ColumnType];

            _ = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI>().GetUnit(valueType).Symbol;

            bool truncate = false;
            int index = 0;
            // Header-font measurements of "Plot" and "Copy" set the starting column widths, so a
            // column is never narrower than them.
            size = PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.BEKPDMEDMOKGGBDDMOKINAFGFMFBKFMBHJCI(graphics, "Plot", FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN);
            float plotWidth = size.Width;
            size = PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.BEKPDMEDMOKGGBDDMOKINAFGFMFBKFMBHJCI(graphics, "Copy", FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN);
            float dateWidth = size.Width;
            foreach (LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log in logs)
            {
                size = PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.BEKPDMEDMOKGGBDDMOKINAFGFMFBKFMBHJCI(graphics, log.Name, HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG);
                // The measured X offset is added on both sides as padding around the text.
                float width = size.Width + 2 * size.X;
                plotWidth = Math.Max(plotWidth, width);

                dates[index] = (log.Date.Ticks == 0L ? "" : log.Date.ToShortDateString());
                size = PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.BEKPDMEDMOKGGBDDMOKINAFGFMFBKFMBHJCI(graphics, dates[index], HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG);
                width = size.Width + 2 * size.X;
                dateWidth = Math.Max(dateWidth, width);

                index++;
            }

            // Offset comes from whatever was measured last: the last log's date, or the "Copy"
            // header if the loop did not run.
            float textOffset = size.Y;
            float rowHeight = DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK;

            // Width is both columns plus 6.5 units of margins and gaps. Height is one header plus
            // half a header, half a row, and 1.5 rows per log: with 3 logs that is 1.5 headers
            // plus 5 rows.
            var box = new RectangleF(0, 0, plotWidth + dateWidth + 6.5F * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO,
                    OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND +
                    0.5F * OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND +
                    0.5F * DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK +
                    logs.Count * (1.5F * DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK));
            // Overflow past 40 units comes only out of the Plot column and turns on name
            // truncation. With unit 10, plot 250 and date 100, width 415 exceeds 400, so plotWidth
            // drops by 15 to 235.
            if (box.Width > 40 * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO)
            {
                truncate = true;
                float overflow = box.Width - 40 * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO;
                plotWidth -= overflow;
                box.Width = 40 * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO;
            }

            // Positioned only after any truncation so the capped box still ends exactly at the
            // right and bottom margins.
            box.X = args.MarginBounds.Right - box.Width;
            box.Y = args.MarginBounds.Bottom - box.Height;

            graphics.DrawRectangle(OCOJDPAGJLJFNIHKJAGHGEOPIDEHLJMCJGEM, box.X, box.Y, box.Width, box.Height);

            // The Plot column starts 5 units in, leaving room for the 3-unit sample at 1 unit; the
            // Date column starts 1 unit after it, so dateCenter is box.X + 6 units + plotWidth +
            // dateWidth / 2.
            float plotCenter = plotWidth / 2 + box.X + 5 * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO;
            float dateCenter = dateWidth / 2 + box.X + 6 * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO + plotWidth;

            PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GJCNKJEGCINJNLFGGCBOOGODBBHFCDNLHNJB(graphics, "Plot", IAJEPKPAMKDPEHOPJFFOGKLJHAKGPGFMLJBG,
                FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, plotCenter, box.Y + (0.5F * OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND));
            PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GJCNKJEGCINJNLFGGCBOOGODBBHFCDNLHNJB(graphics, "Date", IAJEPKPAMKDPEHOPJFFOGKLJHAKGPGFMLJBG,
                FFMHHBJPDIMHAKOAPDDBDOLKOHFFPAJCNIFN, dateCenter, box.Y + (0.5F * OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND));


            // First row text position lies below the header and spacing; the line sample is drawn
            // half a row lower than this.
            float textY = box.Y + OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND + 0.5F * DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK + 0.5F * OHMGJPNLKIHLILKFKDLMIMBNDGOMEOCDGBND + textOffset,
                sampleY = textY + 0.5F * rowHeight;

            // Index starts at -1 and is bumped at the top of the loop, so it stays aligned with
            // dates even when a log is skipped.
            index = -1;
            foreach (LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log in logs)
            {
                index++;

                // Only attached logs get a row and advance the Y positions; others leave the next
                // row at the same height.
                if (log.MLPlotProperties.IsAttached)
                {
                    float textTop = textY - textOffset;
                    // Graph lines are matched to logs by name; every line with an equal name draws
                    // its sample into the same small rectangle.
                    foreach (MELTALIO.IGraphLine line in ((MELTALIO.IGraphSurface)NGBOJCKDPGDFMLOKCLOHHGOJBCFHMFPGDAFD).GraphLines)
                    {
                        if (line.Name == log.Name)
                        {
                            line.DrawLegendSample(graphics, new RectangleF(
                                box.X + GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO, sampleY,
                                3 * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO, 0.5F * DHIKKFNAJNBCOHMIOHBCCNHDMJBKNNGDCMPK));
                        }
                    }

                    // Names are cut to the reduced plot width plus a tenth of a unit, only when
                    // the box was truncated.
                    string name = truncate ? PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.ANBGAGJIKDJMADDHJLDOJGOEDKIKOHLDMMMF(log.Name, graphics, HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG, plotWidth + (0.1F * GBNNPGEAALBBPIEPBLHAJPACELBDGBNFAFJO)) : log.Name;
                    PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GJCNKJEGCINJNLFGGCBOOGODBBHFCDNLHNJB(graphics, name,
                        IAJEPKPAMKDPEHOPJFFOGKLJHAKGPGFMLJBG, HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG,
                        plotCenter, textTop);

                    PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GJCNKJEGCINJNLFGGCBOOGODBBHFCDNLHNJB(graphics, dates[index],
                        IAJEPKPAMKDPEHOPJFFOGKLJHAKGPGFMLJBG, HDJNBNJGGENHABCAOIJFOJIOMMNMELKPBNMG,
                        dateCenter, textTop);

                    // Each row advances by a row height plus a half-row gap, matching the 1.5 rows
                    // per log reserved in the box height.
                    textY += (rowGap + rowHeight); sampleY += (rowGap + rowHeight);
                }
            }

            return box;

        }
    }
}
