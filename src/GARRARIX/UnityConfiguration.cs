using System.Drawing;
using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace GARRARIX
{
    /// <summary>
    /// Registers the windows of this folder that other parts receive through their interfaces.
    /// </summary>
    public static class UnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            // The INF/RSP text window of the log-info commands: a resizable window whose text box
            // starts at 600x400 and whose client area keeps at least 300x150. A new window for
            // every command that asks for one.
            container.RegisterType<IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP, LLLHNFJACAKFFPLGDIJBHOOAHGMNIACAPLGF>(
                new InjectionConstructor(new Size(600, 400), new Size(300, 150), true));
            // One host of the MIP response window for the program: the Tools menu of the viewer
            // window and the MIP response command show the same window, created on first use.
            container.RegisterType<MEMADNJCKOKCFLHOJIOOFLKLGGNOOPLHJIAG, PropertyEditorForm>(new ContainerControlledLifetimeManager());
            // The pre/post response test logs of the display-log document, made on its first use
            // (the document's MipResponse).
            container.RegisterType<NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI, NOJHMBHCJNAHCEMEGEBIGMMPNBJKCOKFLBOG>();
        }
    }
}
