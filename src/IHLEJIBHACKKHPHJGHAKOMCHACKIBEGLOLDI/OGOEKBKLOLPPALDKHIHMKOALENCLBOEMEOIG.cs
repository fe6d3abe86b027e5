using DRARENEX;
using Fennoro.Log.Data;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Opens log files: a log whose type the loader finds itself (null when it can't tell), a log
    /// of a given type, a file-marker log, and a picture log for the files it recognises as images.
    /// </summary>
    public interface OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG
    {
        NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG NPHELJPBDNDDGABCGHNOLJAPABBPAMOONHKG(string path);
        bool EKDALNFENNNGIMIOJPIIMNDAENBCAGNINHGN(string path);
        /// <summary>Whether the file is a log of the reader's own text format.</summary>
        bool IsPelraroLog(string path);
        NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG HLMBLAPLEEEKHEDAMEHANJEEKDGBJEMEJCHC(string path);
        NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(string path);
        NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(string path, LogType logType);
    }
}
