using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace Fennoro.Mvp.Forms
{
    /// <summary>
    /// Each graph window gets its own initializer and so its own print controller.
    /// </summary>
    public static class GraphFormUnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<IGraphFormInitializer, GraphFormInitializer>();
        }
    }
}
