/*
 * Declares a reader that supplies its number format, yields lists of floats for a string and a
 * version, and holds an Action over float lists that callers can read and replace.
 */
using DRARENEX;
using System;
using System.Collections.Generic;
using System.Globalization;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN
    {
        NumberFormatInfo NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP();
        IEnumerable<List<float>> FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD(string p0, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI p1);
        Action<List<float>> GPFKAFAAIDIBDEHNEFCGGIJKAOPILHAKPFBH();
        void FBGDKCJMLELADCKDKLMPAKBKDNECFCFAIIJG(Action<List<float>> p0);
    }
}
