using System;

namespace Bravitra.IDFOwnerPlugin.PreparatoryOperations.HPT_SWL_Modules.ViewModel
{
    /// <summary>
    /// The shear-wave graphs of a data set whose shear-wave window is not open (a document read
    /// back from a file): the data set's shear-wave window, made but not shown, holds the graph.
    /// </summary>
    public class GraphsSWViewModel : IDisposable
    {
        private readonly NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC window;

        public GraphsSWViewModel(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP source, DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB parameters, DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE viewParameters)
        {
            if (source == null)
            {
                throw new ArgumentNullException();
            }
            window = new NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC(null, source, parameters, viewParameters);
        }

        public MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK Graph
        {
            get { return window.Graph as MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK; }
        }

        public void Dispose()
        {
            window.Dispose();
        }
    }
}
