using System;
using Fennoro.Apps.DisplayLog;
using Microsoft.Practices.Unity;

namespace GARRARIX
{
    /// <summary>
    /// Program's public API under the name its callers use: the container, the settings, the
    /// application notification and the version texts all come from Program.
    /// </summary>
    public static class NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN
    {
        public static IUnityContainer PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH() => Program.GetContainer();

        public static IDLAppSettings FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC() => Program.GetAppSettings();

        public static event EventHandler IPOJNEBIAAECKMJNDJALHEEKNFIEJGBOMGFL
        {
            add { Program.ApplicationNotification += value; }
            remove { Program.ApplicationNotification -= value; }
        }

        public static void NLAEENJCBNGCJKGPMHKCOJGFGPLLNOOONLHH(object sender, EventArgs e) => Program.RaiseApplicationNotification(sender, e);

        public static string OIKBHHCJIHPJBAEAJPMEJAPPOLBIJEGJABPD() => Program.GetApplicationVersion();

        public static string LDNFFPHBFLDIJIGFJBJJMECENDCDEAIHNOIG() => Program.GetBuildVersion();
    }
}
