using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The print controller (print, preview, batch print, page setup) the print registrar
    /// JLFLPIEK… drives; one per container (it keeps the print document, its dialogs and margins).
    /// </summary>
    public static class PrintControllerUnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<CDAACMFMNKCEOKMOFLAFDLLBLOAAPCKCOCIN, FBADKIOEPIHAFLEPEHNGBDLNNAMKIKIGKDEA>(new ContainerControlledLifetimeManager());
        }
    }
}
