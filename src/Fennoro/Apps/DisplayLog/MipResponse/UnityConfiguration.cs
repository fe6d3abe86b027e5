using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace Fennoro.Apps.DisplayLog.MipResponse
{
    /// <summary>
    /// The MIP response window's controller, made by the Tools > MIP Response host
    /// (GARRARIX.PropertyEditorForm), which keeps the one it makes.
    /// </summary>
    public static class MipResponseUnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<GARRARIX.BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH, MipResponseController>();
        }
    }
}
