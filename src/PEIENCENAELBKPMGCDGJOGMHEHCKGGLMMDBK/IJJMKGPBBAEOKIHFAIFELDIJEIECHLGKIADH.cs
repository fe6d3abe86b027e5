using System;

namespace PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK
{
    /// <summary>
    /// The log file a request of the left file panel is about.
    /// </summary>
    public class IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH : EventArgs
    {
        public IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH(string path)
        {
            DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK = path;
        }

        public string DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK { get; }
    }
}
