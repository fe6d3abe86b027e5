/*
 * Prints a shear-wave seismic result in up to three sections, in a fixed order: a
 * velocity-versus-depth graph, a velocity table that may run over several pages, and then the
 * shear-wave arrivals. OnBeginPrint shows a settings dialog once and copies the three public print
 * flags into working flags. Each OnPrintPage call draws the first section still flagged, clears
 * that flag and sets HasMorePages from the flags that remain. Every section page has a centred
 * title and a footer with a logo and a grid of job details, and its content fills the band between
 * them. The depth and shear-wave column converters are passed to the registry's
 * DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP when the object is built and to
 * PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK on dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using Fennoro.Log.Data.Seismic;
using System.Collections;
using System.Collections.Generic;
using Fennoro.Log.Data;
using Fennoro.Components.Graphing;
using System.Windows.Forms;
// The print document's contracts are the log model's: the options it keeps, the shear-wave log
// whose document fields and vertical offset the pages show, the converter registry and the unit
// converters.
using SeismicResultsPrintOptions = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP;
using ISeismicPrintDocument = Fennoro.Apps.DisplayLog.Seismic.SeismicLog.Preferences;
using ConverterRegistry = DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE;
using MeasurementConverter = DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ;

namespace Fennoro.Apps.DisplayLog.Seismic
{
    public class SeismicPrintDoc : PrintDocument, ISeismicPrintDocument
    {

        private SeismicResultsPrintOptions printOptions;
        private SeismicLog seismicLog;
        private ConverterRegistry converterRegistry;
        /// <summary>
        /// Read on every page: OnPrintPage takes its velocities from it, and the footer prints its
        /// Name, so it must be set before printing starts.
        /// </summary>
        private ShearWaveArrivalPointCollection selectedPointCollection;
        /// <summary>
        /// Public section choices. They keep their values across print runs, because the page loop
        /// only changes the underscore copies below.
        /// </summary>
        private bool printVelocityTable;
        private bool printVelocityGraph;
        private bool printShearWaves;
        private MeasurementConverter depthConverter;
        private MeasurementConverter velocityConverter;

        /// <summary>
        /// Per-run working copies of the section flags. Each is cleared once its section is
        /// finished. _propertiesShown records that the settings dialog was accepted once.
        /// </summary>
        private bool _propertiesShown , _printVelocityGraph , _printVelocityTable , _printWaveArrections;

        /// <summary>
        /// Count of table rows already printed on earlier pages of this run. DrawVelocityTable
        /// skips that many velocities before drawing.
        /// </summary>
        private int rowsWritten;

        /// <summary>
        /// Takes the converters from the log's Depth and ShearWave columns, so graph axes, table
        /// cells and unit symbols follow those columns' current units.
        /// </summary>
        public SeismicPrintDoc( SeismicResultsPrintOptions options , SeismicLog log , ConverterRegistry registry )
            : base()
        {
            this.printOptions = options;
            this.seismicLog = log;
            this.converterRegistry = registry;
            this.depthConverter = log.GetColumns()[ColumnType.Depth].GetConverter();
            this.velocityConverter = log.GetColumns()[ColumnType.ShearWave].GetConverter();
            // The same two converters are passed to PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK in
            // Dispose.
            converterRegistry.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP( depthConverter );
            converterRegistry.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP( velocityConverter );

        }

        protected override void OnBeginPrint( PrintEventArgs e )
        {
            // The dialog appears only until it is accepted once. After that, later prints of this
            // document reuse the current flags without asking again.
            if ( !_propertiesShown )
            {
                using ( SeismicPrintDocPropertiesEditor editor = new SeismicPrintDocPropertiesEditor( seismicLog , this ) )
                {
                    using ( SeismicResultsSettingsDialog dialog = new SeismicResultsSettingsDialog( editor ) )
                    {
                        // Cancelling sets e.Cancel, which stops the print job. _propertiesShown
                        // stays false, so the next attempt shows the dialog again.
                        if ( dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel )
                        {
                            e.Cancel = true;
                        }
                    }
                }
                _propertiesShown = !e.Cancel;
            }

            // Copies are taken after the dialog so that any choices changed there apply. The row
            // counter is reset, so each run starts the table at its first velocity.
            _printWaveArrections = PrintShearWaves;
            _printVelocityGraph = PrintVelocityGraph;
            _printVelocityTable = PrintVelocityTable;
            rowsWritten = 0;

            base.OnBeginPrint( e );
        }

        protected override void OnQueryPageSettings( QueryPageSettingsEventArgs e )
        {
            // On a real printer the Graphics origin sits at the hard-margin corner of the
            // printable area, while in preview it is the page corner. Moving the left and top
            // margins in by the hard margin keeps content in the same physical place. Moving the
            // right and bottom margins out by the same amount keeps the size of MarginBounds.
            // Example: left margin 100, HardMarginX 25.4, so the left margin becomes 100 - 26 = 74
            // and the right margin becomes 126.
            if ( !PrintController.IsPreview )
            {
                e.PageSettings.Margins.Left = DefaultPageSettings.Margins.Left - (int)Math.Ceiling( e.PageSettings.HardMarginX );
                e.PageSettings.Margins.Top = DefaultPageSettings.Margins.Top - (int)Math.Ceiling( e.PageSettings.HardMarginY );
                e.PageSettings.Margins.Right = DefaultPageSettings.Margins.Right + (int)Math.Ceiling( e.PageSettings.HardMarginX );
                e.PageSettings.Margins.Bottom = DefaultPageSettings.Margins.Bottom + (int)Math.Ceiling( e.PageSettings.HardMarginY );
            }

            base.OnQueryPageSettings( e );
        }

        protected override void OnPrintPage( PrintPageEventArgs e )
        {
            // Velocities are fetched again on each page; the table page picks its starting row
            // with rowsWritten.
            IEnumerable<ShearWaveVelocityObject> velocityObjects = SelectedPointCollection.GetVelocities();

            if ( _printVelocityGraph )
            {
                DrawVelocityGraph( e.Graphics , e.MarginBounds , velocityObjects );
                _printVelocityGraph = false;

                // The graph always fits on one page, so the result depends only on whether later
                // sections are still flagged.
                e.HasMorePages = _printVelocityTable || _printWaveArrections;

            }
            else if ( _printVelocityTable )
            {
                // False means the table ran into the footer. The flag stays set and another page
                // is requested, so the next call continues the table from rowsWritten.
                if ( DrawVelocityTable( e.Graphics , e.MarginBounds , velocityObjects ) )
                {
                    _printVelocityTable = false;
                    e.HasMorePages = _printWaveArrections;
                }
                else
                {
                    e.HasMorePages = true;
                }
            }
            else if ( _printWaveArrections )
            {
                // The arrivals are the last section. HasMorePages keeps its default of false, so
                // the job ends here. If no flag was set, the page is left blank.
                DrawShearWaves( e.Graphics , e.MarginBounds );
                _printWaveArrections = false;
            }

            base.OnPrintPage( e );
        }

        /// <summary>
        /// Draws a square-stepped line with depth along the vertical axis and velocity along the
        /// horizontal axis. Each point sits at a velocity's end depth, in the converters' current
        /// units.
        /// </summary>
        private bool DrawVelocityGraph( Graphics g , RectangleF bounds , IEnumerable<ShearWaveVelocityObject> velocityObjects )
        {
            RectangleF headerBounds = CreateHeader( g , bounds , Language.Strings.Get( 47556 ) );
            RectangleF footerBounds = CreateFooter( g , bounds );

            // Narrows the drawing area to the band between the bottom of the title and the top of
            // the footer. The other two section methods do the same.
            bounds = new RectangleF( bounds.X , headerBounds.Bottom , bounds.Width , footerBounds.Y - headerBounds.Bottom );

            using ( SingleLineGraph graph = new SingleLineGraph() )
            {

                graph.XAxis.ExponentIsAuto = false;
                graph.XAxis.Text = Language.Strings.Get( 47608 );
                graph.XAxis.UnitText = depthConverter.CurrentUnit.Symbol;

                graph.YAxis.ExponentIsAuto = false;
                graph.YAxis.Text = Language.Strings.Get( 47622 );
                graph.YAxis.UnitText = velocityConverter.CurrentUnit.Symbol;

                graph.XAxisVertical = true;

                GraphLine line = (GraphLine)graph.GraphLines.Add();
                line.SquareLines = true;

                // Anchor points with no velocity at depth 0 and at one whole unit past the deepest
                // end depth. They stretch the depth range that AutoScale sees. Example: a deepest
                // end depth of 37.6 gives a final depth of floor(37.6) + 1 = 38.
                line.Add( 0f , Single.NaN );

                foreach ( ShearWaveVelocityObject velocity in velocityObjects )
                {
                    line.Add( (float)depthConverter.ConvertFromNative( velocity.EndDepth ) , (float)velocityConverter.ConvertFromNative( velocity.Velocity ) );
                }

                line.Add( (float)Math.Floor( depthConverter.ConvertFromNative( velocityObjects.Max( x => x.EndDepth ) ) + 1 ) , Single.NaN );

                graph.AutoScale();

                graph.Draw( g , bounds );
            }

            return true;
        }

        /// <summary>
        /// Draws a seven-column table with a two-line header on every page, then one row per
        /// velocity starting after rowsWritten. Returns false when the next row would overlap the
        /// footer, and true once all rows are printed.
        /// </summary>
        private bool DrawVelocityTable( Graphics g , RectangleF bounds , IEnumerable<ShearWaveVelocityObject> velocityObjects )
        {
            RectangleF headerBounds = CreateHeader( g , bounds , Language.Strings.Get( 47642 ) );
            RectangleF footerBounds = CreateFooter( g , bounds );

            bounds = new RectangleF( bounds.X , headerBounds.Bottom , bounds.Width , footerBounds.Y - headerBounds.Bottom );

            using ( Font font = new Font( FontFamily.GenericSansSerif , 10f ) )
            {

                // rowHeight is one text line plus 16 of padding, 8 above and 8 below. rowHeight -
                // 16 is therefore the bare text height, used to step between header lines.
                float rowHeight = g.MeasureString( Language.Strings.Get( 47692 ) , font ).Height + 16f;
                float colWidth = bounds.Width / 7f;

                Action<string[] , int> doHeader = ( text , colIndex ) =>
                {
                    float left = bounds.Left + colWidth * colIndex;
                    float right = left + colWidth;
                    float top = bounds.Top;

                    // The header box is two text lines plus 16 tall, or 2 * rowHeight - 16.
                    // Example: text height 14 gives rowHeight 30 and a header box 44 tall.
                    g.DrawRectangle( Pens.Black , left , top , colWidth , 2f * rowHeight - 16f );

                    top += 8f;

                    foreach ( string str in text )
                    {
                        g.DrawString( str , font , Brushes.Black , left + ( right - left ) / 2f - g.MeasureString( str , font ).Width / 2f , top );

                        top += rowHeight - 16f;
                    }
                };

                Action<string , int , int> doRow = ( text , colIndex , rowIndex ) =>
                {
                    float left = bounds.Left + colWidth * colIndex;
                    float right = left + colWidth;
                    // Row indexes start at 1, so row 1 begins at Top + rowHeight + (rowHeight -
                    // 16), which is the bottom of the header box. With rowHeight 30 that is Top +
                    // 44.
                    float top = bounds.Top + rowHeight * rowIndex + ( rowHeight - 16f );

                    g.DrawRectangle( Pens.Black , left , top , colWidth , rowHeight );
                    // Cell text is right-aligned with 8 of padding. Header text is centred
                    // instead.
                    g.DrawString( text , font , Brushes.Black , right - 8f - g.MeasureString( text , font ).Width , top + 8f );
                };

                Func<int , bool> canDraw = ( index ) =>
                {
                    // Tests the bottom edge of row index, which is that row's top plus rowHeight,
                    // against the top of the footer.
                    return bounds.Top + rowHeight * ( index + 1 ) + ( rowHeight - 16f ) < footerBounds.Top;
                };

                doHeader( new[] { Language.Strings.Get( 47704 ) , Language.Strings.Get( 47716 ) + depthConverter.CurrentUnit.Symbol + Language.Strings.Get( 47734 ) } , 0 );
                doHeader( new[] { Language.Strings.Get( 47740 ) , Language.Strings.Get( 47760 ) + depthConverter.CurrentUnit.Symbol + Language.Strings.Get( 47778 ) } , 1 );
                doHeader( new[] { Language.Strings.Get( 47784 ) , Language.Strings.Get( 47804 ) + depthConverter.CurrentUnit.Symbol + Language.Strings.Get( 47828 ) } , 2 );
                doHeader( new[] { Language.Strings.Get( 47834 ) , Language.Strings.Get( 47856 ) + depthConverter.CurrentUnit.Symbol + Language.Strings.Get( 47880 ) } , 3 );
                doHeader( new[] { Language.Strings.Get( 47886 ) , Language.Strings.Get( 47904 ) } , 4 );
                doHeader( new[] { Language.Strings.Get( 47926 ) , Language.Strings.Get( 47948 ) } , 5 );
                doHeader( new[] { Language.Strings.Get( 47976 ) , Language.Strings.Get( 47996 ) + velocityConverter.CurrentUnit.Symbol + Language.Strings.Get( 48002 ) } , 6 );

                int rowIndex = 0;

                foreach ( ShearWaveVelocityObject velocity in velocityObjects.Skip( rowsWritten ) )
                {
                    rowIndex++;

                    // The first row that does not fit ends the page. Only the rowIndex - 1 rows
                    // already drawn are added to rowsWritten. Example: 50 velocities with room for
                    // 20 rows gives pages that start at 0, 20 and 40, and the third page returns
                    // true after 10 rows.
                    if ( !canDraw( rowIndex ) )
                    {
                        rowsWritten += rowIndex - 1;

                        return false;
                    }

                    double doubleEndDepth = depthConverter.ConvertFromNative( velocity.EndDepth );
                    double doubleEndDistance = depthConverter.ConvertFromNative( velocity.EndDistance );
                    double doubleStartDistance = depthConverter.ConvertFromNative( velocity.StartDistance );
                    double doubleVelocity = velocityConverter.ConvertFromNative( velocity.Velocity );

                    // The first column adds the print options' vertical offset to the converted
                    // end depth. The second column shows the depth without the offset.
                    doRow( String.Format( Language.Strings.Get( 48008 ) , Math.Round( doubleEndDepth + printOptions.GetConvertedVerticalOffset() , 2 ) ) , 0 , rowIndex );
                    doRow( String.Format( Language.Strings.Get( 48024 ) , Math.Round( doubleEndDepth , 2 ) ) , 1 , rowIndex );
                    doRow( String.Format( Language.Strings.Get( 48040 ) , Math.Round( doubleEndDistance , 2 ) ) , 2 , rowIndex );
                    // When the velocity is NaN, the interval-distance, interval-time and velocity
                    // cells are left empty. The end depth, end distance and end time are still
                    // printed.
                    doRow( Single.IsNaN( velocity.Velocity ) ? "" : String.Format( Language.Strings.Get( 48056 ) , Math.Round( doubleEndDistance - doubleStartDistance , 2 ) ) , 3 , rowIndex );
                    // Times are rounded but not converted; only depths, distances and velocity go
                    // through a converter.
                    doRow( String.Format( Language.Strings.Get( 48072 ) , Math.Round( velocity.EndTime , 2 ) ) , 4 , rowIndex );
                    doRow( Single.IsNaN( velocity.Velocity ) ? "" : String.Format( Language.Strings.Get( 48088 ) , Math.Round( velocity.EndTime - velocity.StartTime , 2 ) ) , 5 , rowIndex );

                    doRow( Single.IsNaN( velocity.Velocity ) ? "" : String.Format( Language.Strings.Get( 48104 ) , Math.Round( doubleVelocity , 2 ) ) , 6 , rowIndex );
                }
            }

            return true;
        }

        private bool DrawShearWaves( Graphics g , RectangleF bounds )
        {
            RectangleF headerBounds = CreateHeader( g , bounds , Language.Strings.Get( 48120 ) );
            RectangleF footerBounds = CreateFooter( g , bounds );

            bounds = new RectangleF( bounds.X , headerBounds.Bottom , bounds.Width , footerBounds.Y - headerBounds.Bottom );

            // The arrival drawing is handed to SeismicArrivalPrinter, together with the same
            // options, log and registry. It gets the area between the header and the footer.
            using ( SeismicArrivalPrinter printer = new SeismicArrivalPrinter( printOptions , seismicLog , converterRegistry ) )
            {
                printer.PrintShearWaveArrivals( g , bounds , SelectedPointCollection );
            }

            return true;
        }

        /// <summary>
        /// Draws the title centred across the bounds. It returns a band 1.5 line heights tall at
        /// the top of the bounds, which callers use as the top limit of their content.
        /// </summary>
        private RectangleF CreateHeader( Graphics g , RectangleF bounds , string text )
        {
            using ( Font font = new Font( Language.Strings.Get( 48166 ) , 14 , FontStyle.Bold ) )
            {
                float lineHeight = g.MeasureLineHeight( font );
                SizeF measure = g.MeasureString( text , font );
                float width = measure.Width;

                RectangleF rret = new RectangleF( bounds.X , bounds.Y , bounds.Width , lineHeight * 1.5f );

                g.DrawString( text , font , Brushes.Black , bounds.X + bounds.Width / 2f - width / 2f , rret.Y );

                return rret;
            }
        }

        /// <summary>
        /// The logo fills the space to the left of the info grid, with a 12-unit gap, and shares
        /// the grid's top and the bottom of the bounds. The union is returned so that its Top marks
        /// the bottom limit of the content.
        /// </summary>
        private RectangleF CreateFooter( Graphics g , RectangleF bounds )
        {
            RectangleF project = CreateInfo( g , bounds );
            RectangleF image = new RectangleF( bounds.Left , project.Top , project.Left - 12f - bounds.Left , bounds.Bottom - project.Top );

            PrintFooterImage( g , image , true );

            return RectangleF.Union( image , project );
        }

        /// <summary>
        /// Lays out a grid three cells wide and three cells tall at the bottom-right corner. Each
        /// cell is 18 characters wide and one label line plus one value line tall.
        /// </summary>
        private RectangleF CreateInfo( Graphics g , RectangleF bounds )
        {
            using ( Font valueFont = new Font( Language.Strings.Get( 48188 ) , 7f ) )
            {
                using ( Font labelFont = new Font( Language.Strings.Get( 48202 ) , 6f ) )
                {
                    float valueHeight = g.MeasureLineHeight( valueFont );
                    float charWidth = g.MeasureCharWidth( valueFont );
                    float lineHeight = g.MeasureLineHeight( labelFont );

                    SizeF lineSize = new SizeF( 18f * charWidth , lineHeight + valueHeight );

                    RectangleF rret = new RectangleF( bounds.Right - 3f * lineSize.Width , bounds.Bottom - 3f * lineSize.Height , 3f * lineSize.Width , 3f * lineSize.Height );

                    // The first column starts one cell down, so it holds only two entries. The
                    // second and third columns each fill all three rows from the top of the grid.
                    RectangleF line = new RectangleF( rret.X , rret.Y + lineSize.Height , lineSize.Width , lineSize.Height );

                    g.PrintLabelAndValue( line , labelFont , Language.Strings.Get( 48216 ) , valueFont , printOptions.Company );
                    line.Y += line.Height;
                    g.PrintLabelAndValue( line , labelFont , Language.Strings.Get( 48236 ) , valueFont , printOptions.ProjectID );
                    // Moves to the top of the next column.
                    line.Location = new PointF( line.X + line.Width , rret.Y );

                    g.PrintLabelAndValue( line , labelFont , Language.Strings.Get( 48262 ) , valueFont , Path.GetFileNameWithoutExtension( printOptions.FilePath ) );
                    line.Y += line.Height;
                    g.PrintLabelAndValue( line , labelFont , Language.Strings.Get( 48276 ) , valueFont , printOptions.Operator );
                    line.Y += line.Height;
                    g.PrintLabelAndValue( line , labelFont , Language.Strings.Get( 48298 ) , valueFont , printOptions.Client );
                    line.Location = new PointF( line.X + line.Width , rret.Y );

                    g.PrintLabelAndValue( line , labelFont , Language.Strings.Get( 48316 ) , valueFont , SelectedPointCollection.Name );
                    line.Y += line.Height;
                    g.PrintLabelAndValue( line , labelFont , Language.Strings.Get( 48334 ) , valueFont , printOptions.Date.ToShortDateString() );
                    line.Y += line.Height;
                    g.PrintLabelAndValue( line , labelFont , Language.Strings.Get( 48348 ) , valueFont , printOptions.Location );

                    return rret;
                }
            }
        }

        /// <summary>
        /// Scales the logo to the full width of the bounds. If that makes it too tall, it scales to
        /// the height instead and either right-aligns the logo, when the bounds are more than 1.5
        /// times its width, or centres it. Example: bounds 400 x 60 and a 200 x 50 logo give a 2x
        /// scale, which is 100 tall and too tall. Rescaling gives 240 x 60, and since 400 &gt; 360
        /// the logo is right-aligned.
        /// </summary>
        private void PrintFooterImage( Graphics g , RectangleF bounds , bool centered )
        {
            Image logo = Properties.Resources.FooterLogo;

            float width = bounds.Width / logo.Width;

            RectangleF rret = new RectangleF( bounds.X , 0f , bounds.Width , width * logo.Height );

            if ( rret.Height > bounds.Height )
            {
                width = bounds.Height / logo.Height;
                rret = new RectangleF( 0f , 0f , width * logo.Width , bounds.Height );
                rret.X = bounds.Width > 1.5f * rret.Width ? bounds.Right - rret.Width : ( bounds.Width - rret.Width ) / 2f + bounds.X;
            }

            // The centred argument chooses the vertical placement only: centred in the bounds, or
            // resting on their bottom edge.
            if ( centered )
            {
                rret.Y = ( bounds.Height - rret.Height ) / 2f + bounds.Y;
            }
            else
            {
                rret.Y = bounds.Bottom - rret.Height;
            }

            g.DrawImage( logo , rret );
        }

        public ShearWaveArrivalPointCollection SelectedPointCollection
        {
            get
            {
                return selectedPointCollection;
            }
            set
            {
                selectedPointCollection = value;
            }
        }

        public bool PrintVelocityTable
        {
            get
            {
                return printVelocityTable;
            }
            set
            {
                printVelocityTable = value;
            }
        }

        public bool PrintVelocityGraph
        {
            get
            {
                return printVelocityGraph;
            }
            set
            {
                printVelocityGraph = value;
            }
        }

        public bool PrintShearWaves
        {
            get
            {
                return printShearWaves;
            }
            set
            {
                printShearWaves = value;
            }
        }
        /// <summary>
        /// Passes both converters to the registry before calling the base dispose. This happens
        /// whatever the disposing flag is.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            converterRegistry.PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK( depthConverter );
            converterRegistry.PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK( velocityConverter );

            base.Dispose( disposing );
        }
    }
}
