/*
 * Combines the stacked-graph, log, property-change and disposal contracts into one dynamic log
 * type, and adds default SL graph setup, import and export of default graph settings, and handling
 * for arrow key presses and releases.
 */
using DRARENEX;
using CALLETO;
using Fennoro.Log.Graph;
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /* interface for 'abstracting' a DynamicLog. Examples
     * * include the the HL1603 and HL8610 log types */
    public interface FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH :
        ILogStackedGraph,
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG,
        NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG,
        LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB,
        INotifyPropertyChanged,
        IDisposable,
        JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP
    {
        void SetSLDefaultGraphs();
        void ImportDefaultGraphSettings();
        void ExportDefaultGraphSettings();
        void ArrowPressed(Keys p0);
        void ArrowReleased(Keys p0);
    }
}
