using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;
using Fennoro.Apps.DisplayLog.ViewModels;

namespace SwlEditor
{
    /// <summary>
    /// Registers the manual SWL editor's view (the static-pressure dialog) and the formatter it is
    /// given, so the container builds ManualSwlController for the single-log presenter's
    /// static-pressure command.
    /// </summary>
    public static class UnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container
                .RegisterType<IStaticPressureDialogView, Fennoro.Apps.DisplayLog.UI.StaticPressureDialogView>()
                .RegisterType<IFormatter, CellEventFormatter>();
        }
    }

    /// <summary>
    /// The formatter the static-pressure dialog keeps: its numbers are formatted and parsed by
    /// ManualSwlController through the dialog's CellFormatting and CellParsing events.
    /// </summary>
    public sealed class CellEventFormatter : IFormatter
    {
    }
}
