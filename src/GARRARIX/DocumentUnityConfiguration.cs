using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace GARRARIX
{
    /// <summary>
    /// Registers the display-log document the main window, its commands and the viewer windows
    /// share (IIAAOABB…), and the parts it makes on first use.
    /// </summary>
    public static class DocumentUnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            // One document for the program: the main window, File > Properties, Tools > SWL and
            // the print document all work on the same logs and report header.
            container.RegisterType<IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN, Bravitra.IDFOwnerPlugin.PreparatoryOperations.HPT_SWL_Modules.ViewModel.HPT_SWL_DocViewModel>(new ContainerControlledLifetimeManager());
            // Its SWL log collection (HptSwlDoc), its overlay and its cross-section viewer.
            container.RegisterType<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NFMMKEEABNMBDGEKINJNJLJFIDNEIPIKNCIP, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HOOEDDEPEIPPMLACHOHKIHLEKACPPHNPLLHB>();
            container.RegisterType<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.JOHKCONIIAILCDHCGANNNHAJKCDJCNNBJHLF>();
            container.RegisterType<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DLCDHKEPMGBINHDCHPEBBLIAHDKGIGCCDCII, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OMHOEGBFKBGDLMJENFOFFPDAPGGBMFJEGGCL>();
        }
    }
}
