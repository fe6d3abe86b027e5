using System;
using System.Windows.Forms;
using Fennoro.Log.Data;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// The command registry of the main window: <see cref="CommandMenus.MenuCommandRegistrar"/>
    /// over a DesktopCommands registry and a command binder, under the names its callers use.
    /// </summary>
    public class EEGHHKOANINFFECIGKBGCLKKNCNLECBAODFI : CommandMenus.MenuCommandRegistrar, IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG
    {
        public EEGHHKOANINFFECIGKBGCLKKNCNLECBAODFI(ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA binder, DesktopCommands.CommandRegistry commands)
            : base(binder, commands, null, null)
        {
        }

        /// <summary>
        /// Builds the menus on this menu strip from now on.
        /// </summary>
        public void HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(MenuStrip menuStrip)
        {
            MenuStripSetup(menuStrip);
        }

        /// <summary>
        /// Raised when the menus changed and their window should lay out again.
        /// </summary>
        public event EventHandler ELBFIOCEAPBBFIGODIOPBDMPOKPKMKMEHCJH
        {
            add { MenuLayoutNeeded += value; }
            remove { MenuLayoutNeeded -= value; }
        }

        /// <summary>
        /// The toolbar buttons of the registered commands.
        /// </summary>
        public ToolStripItem[] KMCGMBGNMBOOLMMDFKCENJEEFFIEKKGMLCNG()
        {
            return GetButtons();
        }

        /// <summary>
        /// Runs the command whose shortcut the key is; true when one ran.
        /// </summary>
        public bool LGLECABLGKJDNLPJDJHHEKGLHNECFIMJOLDF(ref Message msg, Keys keyData)
        {
            return ProcessCommandKey(ref msg, keyData);
        }

        /// <summary>
        /// The debug-only Tools entry that converts a folder of logs.
        /// </summary>
        public void BICCGDDMAODFNEDIIMGBNFEBCBEFCDBLILCD()
        {
            CreateToolsParameterMerge();
        }

        /// <summary>
        /// Adds the View > Units choices of display units, applied to the unit preferences.
        /// </summary>
        public KADMKBKFOININAHGMJHAAOIFKLHIJPCMJCMB RegisterUnitCommands(DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH units)
        {
            return RegisterUnitCommands(new UnitPreferences((DRARENEX.HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI)units));
        }

        /// <summary>
        /// Applies the units picked in the menu to the unit preferences. A unit picked for one
        /// column is taken for its whole kind of unit, the finest choice the preferences keep.
        /// </summary>
        private sealed class UnitPreferences : CommandMenus.Units.IUnitsHandler
        {
            private readonly DRARENEX.HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI preferences;

            public UnitPreferences(DRARENEX.HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI preferences)
            {
                this.preferences = preferences;
            }

            public void SpecifyUnit(UnitType unitType, DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit)
            {
                preferences.SpecifyUnit(unitType, unit);
            }

            public void SpecifyUnit(ColumnType columnType, DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit)
            {
                if (unit != null)
                {
                    preferences.SpecifyUnit(unit.UnitType, unit);
                }
            }
        }
    }
}
