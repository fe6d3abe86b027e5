using LogStitcher.Readers;
using Microsoft.Practices.Unity;

namespace LogStitcher.Composition
{
    /// <summary>
    /// The stitch engine's writer: FeetLogStitcherWindow asks for a new one for each stitch.
    /// </summary>
    public static class UnityConfiguration
    {
        [Fennoro.Misc.Unity.UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<ILogStitcher, StitchingFile>();
        }
    }
}
