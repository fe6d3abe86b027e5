using DRARENEX;
using System;
using System.Collections.Generic;
using System.Globalization;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface ILogDataReader
    {
        NumberFormatInfo NumberFormat
        {
            get;
        }
        /// <summary>
        /// Returns rows as lists of floats; RowRead, if set, is called for each row as it is read.
        /// </summary>
        IEnumerable<List<float>> ReadRows(string p0, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI p1);
        Action<List<float>> RowRead
        {
            get;
            set;
        }
    }
}
