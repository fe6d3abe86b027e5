/*
 * Converts axis values to label text at a given precision and parses text back, reporting label
 * changes through an event.
 */
using System;

namespace MELTALIO
{
    public interface IAxisLabelFormatter
    {
        string FormatLabel(float value, int precision);
        bool TryParseLabel(string text, out float value);
        event EventHandler AxisLabelChanged;
        string GetAxisLabel();
    }
}
