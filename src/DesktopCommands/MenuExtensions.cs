/*
 * Chainable setup helpers that run one or two setup calls on a menu or wrapper object and return
 * that same instance.
 */
using System;
using Fennoro;
using Fennoro.Mvp.Command;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using ContextMenuStrip = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.EMPJEOJEAMJCMONGCDPAJGLFEOLKBCHKBDPH;
using IJiffyDesktop = IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH;

namespace DesktopCommands
{
    public static class MenuExtensions
    {
        /// <summary>
        /// Initialize with the desktop runs before SetCaption.
        /// </summary>
        public static ContextMenuStrip Configure(this ContextMenuStrip menu, IJiffyDesktop desktop, string caption)
        {
            menu.Initialize(desktop);
            menu.SetCaption(caption);
            return menu;
        }

        public static JOIOHLAFENCPIBHIGJFHLIGCNFNPHPOMAIFC<T> Configure<T>(this JOIOHLAFENCPIBHIGJFHLIGCNFNPHPOMAIFC<T> mcw, string caption) where T : class
        {
            mcw.SetCaption(caption);
            return mcw;
        }

        public static JOIOHLAFENCPIBHIGJFHLIGCNFNPHPOMAIFC<T> Configure<T>(this JOIOHLAFENCPIBHIGJFHLIGCNFNPHPOMAIFC<T> mcw, Action<T> initAction, string caption) where T : class
        {
            // initAction receives the Command before the caption is set, so any changes it makes
            // are already in place when SetCaption runs.
            initAction(mcw.Command);
            mcw.SetCaption(caption);
            return mcw;
        }
    }
}
