using System.Collections.Generic;
using DRARENEX;

namespace ValueTypes
{
    /// <summary>The program's units by symbol (the unit table of DRARENEX).</summary>
    public static class Units
    {
        public static IDictionary<string, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> ByName
        {
            get { return BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.DNEPEPOMGLDAIFLOILDFEJGCCCILDPGECEDP; }
        }
    }
}
