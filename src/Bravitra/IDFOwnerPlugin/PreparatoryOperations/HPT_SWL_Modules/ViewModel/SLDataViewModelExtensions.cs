using System;

namespace Bravitra.IDFOwnerPlugin.PreparatoryOperations.HPT_SWL_Modules.ViewModel
{
    /// <summary>
    /// LogDataMatches of the document's log search: a data set matches a log when it is that log
    /// or was read from the same file.
    /// </summary>
    public static class SLDataViewModelExtensions
    {
        public static bool LogDataMatches(this IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH dataSet, DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log)
        {
            if (log == null)
            {
                return false;
            }
            return ReferenceEquals(dataSet, log) || (dataSet.FilePath != null && string.Equals(dataSet.FilePath, log.FilePath, StringComparison.OrdinalIgnoreCase));
        }
    }
}
