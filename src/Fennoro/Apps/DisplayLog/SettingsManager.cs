using Microsoft.Practices.Unity;

namespace Fennoro.Apps.DisplayLog
{
    /// <summary>
    /// The program's one settings store (registered as one instance in the container), under the
    /// name the left log panel reads it by.
    /// </summary>
    public sealed class SettingsManager
    {
        public static readonly SettingsManager Default = new SettingsManager();

        public IDLAppSettings GetSettings()
        {
            return Precision.BL.DependencyInjectionContainerFactory.GetDependencyInjectionContainer().Resolve<IDLAppSettings>();
        }
    }
}
