/*
 * Sets up a PrintDocument subclass that prints a data log through a SmartLink2 wrapper. The
 * constructor takes the depth column's converter, fixes its native units to English and has the
 * wrapper seek the log for printing with it. Properties then carry the print setup: document
 * properties, user token, print type, feet per page and page dividers. Each of these setters
 * throws once _printedPrintType is true. Queues of page start and end intervals track which log
 * span each page covers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using Fennoro.Apps.DisplayLog;
using Fennoro.Components.Graphing;
using Fennoro.Log;
using Fennoro.Log.Data;

namespace Fennoro.Apps.SmartLink
{
public partial class PrintDocument2 : PrintDocument
{
/// <summary>
/// While true, the Document, UserToken, PrintType, FeetPerPage and PrintPageDividers setters throw
/// InvalidOperationException. Options has no such guard and can still change.
/// </summary>
private bool _printedPrintType;
private DocumentProperties _documentProperties;
private object _userToken = null;
private Apps.DisplayLog.PrintType _printType = Apps.DisplayLog.PrintType.Invalid;
private bool _printPageDividers = true;
private Components.Printing.PrintTextParser _printTextParser = null;
private IStackedLineGraph _graph = null;
private int _graphAreaWidth;
private int _graphAreaHeight = -1;
private int _tableAreaWidth = -1;
private int _tableAreaHeight = -1;
private string[] _printTextLines;

private Font _printTextFont;
private Font _tableFont;
private float _localViewportWidth;
private float _localViewportHeight;
private float _verticalScale;
private static readonly Brush _GraphLineBrush = new SolidBrush(Color.Black);
private static readonly Pen _GraphDividerPen = new Pen(Color.Black, 0);

private Font _ticFont;
private float _vertTicFontHeight;
private float _vertTicWidth = -1;
private float _horizTicHeight = -1;
/// <summary>
/// Defaults to 5 until FeetPerPage is assigned, and that setter rejects any value below 1.
/// </summary>
private int _feetPerPage = 5;

private int _leftPaddingPx;
private int _rightPaddingPx;
private int _topPaddingPx;

private readonly PrintSettings _settings;
private readonly ValueConverter _depthConverter;
private readonly SmartLink2 _smartLink2;
/// <summary>
/// Static, so it counts constructions across all instances rather than per document.
/// </summary>
private static int _printCount;
private PrintOptions _options;
public Interval CurrentInterval;
private bool _startedPrinting;
private bool _finishedPrinting;

/// <summary>
/// Holds one interval for the start of each page. It is public, while the matching queue of
/// page-end intervals is private.
/// </summary>
public Queue<Interval> PageStartingIntervals = new Queue<Interval>();
private Queue<Interval> _pageEndingIntervals = new Queue<Interval>();

public PrintDocument2(DataLog log, SmartLink2 wrapper, PrintSettings settings)
{
    _settings = settings;
    _smartLink2 = wrapper;

    // The converter's native units are forced to English before SeekLogForPrinting, so the seek
    // receives an already configured converter.
    _depthConverter = log.ColumnSetups[ColumnType.Depth].GetConverter();
    _depthConverter.NativeUnitSystem = UnitSystem.English;

    _smartLink2.SeekLogForPrinting(_depthConverter);
    // The prefix increment makes the first constructed document report a count of 1.
    System.Console.WriteLine(SMARTLINK_DEBUG.decrypt(21284), ++_printCount);
}

public PrintOptions Options
{
    get { return _options; }

    set { _options = value; }
}

public DocumentProperties Document
{
    get { return _documentProperties; }

    set
    {
        if (_printedPrintType)
        {
            throw new InvalidOperationException(SMARTLINK_DEBUG.decrypt(21314));
        }

        _documentProperties = value;
    }
}

public PrintSettings Settings
{
    get { return _settings; }
}

public object UserToken
{
    get { return _userToken; }

    set
    {
        if (_printedPrintType)
        {
            throw new InvalidOperationException(SMARTLINK_DEBUG.decrypt(21484));
        }

        _userToken = value;
    }
}

public Fennoro.Apps.DisplayLog.PrintType PrintType
{
    get { return _printType; }

    set
    {
        if (_printedPrintType)
        {
            throw new InvalidOperationException(SMARTLINK_DEBUG.decrypt(21672));
        }

        // Accepts only integer values -1 through 8 inclusive. A cast value such as 9 raises
        // InvalidEnumArgumentException carrying the rejected number.
        if ((int)value < -1 || (int)value > 8)
        {
            throw new InvalidEnumArgumentException(SMARTLINK_DEBUG.decrypt(21844), (int)value, typeof(Fennoro.Apps.DisplayLog.PrintType));
        }

        _printType = value;
    }
}

public int FeetPerPage
{
    get { return _feetPerPage; }

    set
    {
        if (_printedPrintType)
        {
            throw new InvalidOperationException(SMARTLINK_DEBUG.decrypt(21858));
        }

        // Zero or negative values throw, so 1 is the smallest page span allowed.
        if (value < 1)
        {
            throw new ArgumentOutOfRangeException();
        }

        _feetPerPage = value;
    }
}

public bool PrintPageDividers
{
    get { return _printPageDividers; }

    set
    {
        if (_printedPrintType)
        {
            throw new InvalidOperationException(SMARTLINK_DEBUG.decrypt(22038));
        }

        _printPageDividers = value;
    }
}
}
}
