/*
 * Contract for writing a log as text through a StreamWriter: a header, column names taken from a
 * sequence of converters, and data between float start and end bounds. Some overloads also take a
 * format provider.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRARENEX
{
    public interface ILogDataWriter
    {
        /// <summary>
        /// Column names come from the converters alone, without the log, so they can be written
        /// before any data.
        /// </summary>
        void WriteHeader(System.IO.StreamWriter writer, System.Collections.Generic.IEnumerable<DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converters, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log);
        void WriteColumnNames(System.IO.StreamWriter writer, System.Collections.Generic.IEnumerable<DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converters);
        void WriteData(System.IO.StreamWriter writer, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, float start, float end, System.Collections.Generic.IEnumerable<DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converters);
        /// <summary>
        /// Adds an IFormatProvider, which controls culture-specific number formatting such as the
        /// decimal separator.
        /// </summary>
        void WriteData(System.IO.StreamWriter writer, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, float start, float end, System.Collections.Generic.IEnumerable<DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converters, System.IFormatProvider provider);
        /// <summary>
        /// Combines row output with the format provider and an includeHeader flag, so a single call
        /// covers output both with and without a header.
        /// </summary>
        void WriteRows(System.IO.StreamWriter writer, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, float start, float end, System.Collections.Generic.IEnumerable<DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converters, System.IFormatProvider provider, bool includeHeader);
    }
}
