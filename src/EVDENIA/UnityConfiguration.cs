using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace EVDENIA
{
    /// <summary>
    /// Maps the services the main window's commands take to their classes.
    /// </summary>
    public static class UnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<EMMHDDFLMKAOPIELKNGNEMCDEKNMNBKIEIFN, GraphImageExportDialog>();
        }
    }
}
