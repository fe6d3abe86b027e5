/*
 * Builds and maintains a WinForms menu strip and a set of toolbar buttons from the commands held
 * in a CommandRegistry, with a CommandBinder wiring each item to its command and shortcut keys.
 * Registering a command records it in the registry and subscribes to its IsVisibleChanged event.
 * Visible commands get an item under the top-level menu picked by the MenuMask bits of their
 * command name, and hidden ones are added or removed later as their visibility changes. A lone
 * command sits directly in its menu, and a second command with the same name moves both into a
 * sub-menu tagged with that name, except for ViewSelect commands, which go straight into the menu;
 * removal collapses the sub-menu once only one item would remain. MenuStripSetup has to run before
 * any visible menu command is registered, since adding and removing items works on the stored
 * strip. GetButtons, RegisterUnitCommands and CreateToolsParameterMerge build on the same registry
 * and on menus that registration has already created.
 */
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using IXDAREN;
using Command = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
using CommandBinder = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA;
using CommandManager = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.KADMKBKFOININAHGMJHAAOIFKLHIJPCMJCMB;
using CommandRegistry = DesktopCommands.CommandRegistry;
using GraphModeCommand = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.NOLKCNHHCIEHHJELKPFJFMGCOLPGAOCGAGMH;
using ICommandRegistrar = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG;

using CommandName = Fennoro.Mvp.Command.CommandName;

namespace CommandMenus
{
    public class MenuCommandRegistrar : ICommandRegistrar, IDisposable
    {
        //  Storage.
        private readonly CommandRegistry commands;
        /// <summary>
        /// Icons keyed by command name, shared by every instance; the same Image objects are given
        /// to menu items in AuxiliaryAddItemToMenu and to toolbar buttons in GetButtons.
        /// </summary>
        private static Dictionary <CommandName, Image> commandNameToImageDictionary;
        /// <summary>
        /// Toolbar icons for the graph mouse modes; GetButtons makes a button only for modes that
        /// also have a matching GraphModeCommand registered.
        /// </summary>
        private static Dictionary <GraphMouseMode, Image> mouseModeToImageDictionary;
        /// <summary>
        /// Links menu items and buttons to commands and holds their shortcut keys; every item this
        /// class creates is bound through it, and RemoveMenu unbinds a command once its item is
        /// gone.
        /// </summary>
        private readonly CommandBinder binder;
        /// <summary>
        /// Used by RegisterUnitCommands to ask for the units of the current log when building the
        /// column-default menu.
        /// </summary>
        private readonly Units.ReportUnitsRequestedHandler reportUnitsRequested;
        private readonly Units.FormUnitsRequestedHandler formUnitsRequested;
        /// <summary>
        /// Set once through MenuStripSetup; AddToMenu, RemoveFromMenu, GetMenu and
        /// Unregister(CommandName) all dereference it.
        /// </summary>
        private MenuStrip menuStrip;
        /// <summary>
        /// Once true, Register, Replace and both Unregister overloads throw
        /// ObjectDisposedException; the other public methods do not check it.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Maps the menu part of a command name to its top-level caption; AddToMenu skips commands
        /// whose menu part is missing here, so only these five menus can appear on the strip.
        /// </summary>
        private static readonly IDictionary <CommandName, string> menuToString;
        /// <summary>
        /// Commands that get a separator inserted directly above their item when they are the first
        /// command of their name in a menu; RemoveMenu relies on that position to delete the
        /// separator again.
        /// </summary>
        private static readonly IList <CommandName> commandsWithSeparators;


        /// <summary>
        /// Runs once per process and fills the read-only tables used by all instances; if any of
        /// these steps throws, every later use of the type fails with a
        /// TypeInitializationException.
        /// </summary>
        static MenuCommandRegistrar ()
        {
            menuToString = DictionaryExtensionMethods.AsReadOnly (new Dictionary <CommandName, string>
                {
                    { CommandName.FileMenu, ResourceReader.GetString("FileMenuMessage") },
                    { CommandName.ViewMenu, ResourceReader.GetString("ViewMenuMessage") },
                    { CommandName.GraphMenu, ResourceReader.GetString("GraphMenuMessage") },
                    { CommandName.ToolsMenu, ResourceReader.GetString("ToolsMenuMessage") },
                    { CommandName.HelpMenu, ResourceReader.GetString("HelpMenuMessage") }
                });

            commandsWithSeparators = new List <CommandName>
                {
                    CommandName.FilePrint,
                    CommandName.FileExit,
                    CommandName.ViewUnits,
                    CommandName.ToolsCptParam,
                    CommandName.ToolsMergeLogs
                }.AsReadOnly ();

            // Each path is a resource string naming an embedded manifest resource in this
            // assembly, not a file on disk.
            var commandImagePaths = new[]
                {
                    new { Name = CommandName.GraphAutoscale, Path = ResourceReader.GetString("GraphAutoscaleImage") },
                    new { Name = CommandName.FileNew, Path = ResourceReader.GetString("FileNewImage") },
                    new { Name = CommandName.FileOpen, Path = ResourceReader.GetString("FileOpenImage") },
                    new { Name = CommandName.FilePrintPreview, Path = ResourceReader.GetString("FilePrintPreviewImage") },
                    new { Name = CommandName.FilePrint, Path = ResourceReader.GetString("FilePrintImage") },
                    new { Name = CommandName.FileProperties, Path = ResourceReader.GetString("FilePropertiesImage") },
                    new { Name = CommandName.FileSave, Path = ResourceReader.GetString("FileSaveImage") }
                };

            var mouseModeImagePaths = new[]
                {
                    new { Mode = GraphMouseMode.Normal, Path = ResourceReader.GetString("NormalModeImage") },
                    new { Mode = GraphMouseMode.Drag, Path = ResourceReader.GetString("DragModeImage") },
                    new { Mode = GraphMouseMode.Zoom, Path = ResourceReader.GetString("ZoomModeImage") }
                };

            Assembly assembly = typeof (MenuCommandRegistrar).Assembly;

            // GetManifestResourceStream returns null when a name is not found, and
            // Image.FromStream cannot load from that, so a missing resource stops the static
            // constructor here.
            commandNameToImageDictionary = commandImagePaths
                .Select (r => new { r.Name, Image = Image.FromStream (assembly.GetManifestResourceStream (r.Path)) })
                .ToDictionary (r => r.Name, r => r.Image);

            mouseModeToImageDictionary = mouseModeImagePaths
                .Select (r => new { r.Mode, Image = Image.FromStream (assembly.GetManifestResourceStream (r.Path)) })
                .ToDictionary (r => r.Mode, r => r.Image);
        }


        // Public.
        public MenuCommandRegistrar (
            CommandBinder binder,
            CommandRegistry commands,
            Units.FormUnitsRequestedHandler formUnitsRequested,
            Units.ReportUnitsRequestedHandler reportUnitsRequested)
        {
            // Only the binder and the registry are required; either units handler may be null.
            if (binder == null || commands == null)
            {
                throw new ArgumentNullException ();
            }

            this.binder = binder;
            this.commands = commands;
            this.formUnitsRequested = formUnitsRequested;
            this.reportUnitsRequested = reportUnitsRequested;
        }

        /// <summary>
        /// May be called only once per instance; a second call throws even when passed the same
        /// strip, and the state check runs before the argument check.
        /// </summary>
        public void MenuStripSetup (MenuStrip menuStrip)
        {
            if (this.menuStrip != null)
            {
                throw new InvalidOperationException ();
            }

            if (menuStrip == null)
            {
                throw new ArgumentNullException ();
            }

            this.menuStrip = menuStrip;
        }


        /// <summary>
        /// Registers cmd under cn, binds its keys and, if it is visible, places it in the menu. A
        /// command already listed under cn is ignored, so its keys are not rebound. The same
        /// command under a different name is not caught by this check.
        /// </summary>
        public void Register (CommandName cn, Command cmd, Keys key)
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(ResourceReader.GetString("DrawingChartsMessage1"));
            }

            if (null == cmd)
            {
                throw new ArgumentNullException ();
            }

            if (commands.GetCommandList (cn).Contains(cmd))
                // This command is already registered with this command name.
            {
                return;
            }

            commands.SetCommandData (cn, cmd);
            // Subscribed before the visibility test so a hidden command is put into the menu later
            // by CommandVisibleChanged when it becomes visible.
            cmd.IsVisibleChanged += CommandVisibleChanged;

            // Keys are bound even for hidden commands, so a hidden command still has its key
            // binding.
            binder.SetKeys (cmd, key);

            if (!cmd.IsVisible)
            {
                // Don't worry about showing a command that isn't visible.
                return;
            }

            // Needs MenuStripSetup to have run when cn's menu part is one of the menuToString
            // keys, because AddToMenu then uses the stored strip.
            AddToMenu (cn, cmd);
        }



        /// <summary>
        /// Swaps the single command registered under cn for cmd, keeping its menu slot and keys
        /// when both are visible; names with two or more commands throw InvalidOperationException.
        /// </summary>
        public void Replace (CommandName cn, Command cmd)
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(ResourceReader.GetString("DrawingChartsMessage2"));
            }

            if (null == cmd)
            {
                throw new ArgumentNullException ();
            }

            IList <Command> oldCmds = commands.GetCommandList (cn);

            if (1 < oldCmds.Count)
                // This command name already has more than one linked command.  Don't know how to replace it.
            {
                throw new InvalidOperationException ();
            }

            // Nothing to replace, so this falls back to plain registration through the extension
            // helper.
            if (0 == oldCmds.Count)
            {
                CommandRegistrarExtensions.Register (this, cn, cmd);
                return;
            }

            Command oldCmd = oldCmds[0];

            if (oldCmd == cmd)
                // New command is same as old command.  Nothing to change.
            {
                return;
            }

            // The handler moves to the new command so visibility changes of the old one no longer
            // touch the menu.
            oldCmd.IsVisibleChanged -= CommandVisibleChanged;
            cmd.IsVisibleChanged += CommandVisibleChanged;

            CommandDataExtensionMethods.CopyDataToCommand (commands, cn, cmd);

            if (!cmd.IsVisible)
                // The new command is not visible, so we just leave it without updating the GUI.
            {
                // But first, if the old command was showing, we need to remove its item from
                // the menu.
                if (oldCmd.IsVisible)
                {
                    RemoveFromMenu (cn, oldCmd);
                }

                return;
            }

            if (!oldCmd.IsVisible)
            {
                // We just need to add the new command to the menu.
                AddToMenu (cn, cmd);
                return;
            }

            // Both the old and new commands are visible, so we just need to substitute one for the other.
            ToolStripMenuItem oldMenu = GetMenu (cn);
            // The new command inherits the old command's keys only in this both-visible case; the
            // other branches leave its keys as they were.
            binder.SetKeys (cmd, binder.GetKeys (oldCmds[0]));
            if (null != oldMenu)
            {
                // The existing menu item is rebound to the new command instead of being replaced,
                // so its position, icon and any separator above it stay as they are.
                ToolStripMenuItem oldItem = (ToolStripMenuItem) MenuStripExtensionMethods.SearchForMenuItem <Command> (oldMenu.DropDownItems, oldCmd);
                binder.Bind (oldItem, cmd);
            }
        }

        /// <summary>
        /// Removes one command; when it is the last command under its name, the whole name is
        /// unregistered so the registry entry goes too.
        /// </summary>
        public void Unregister (Command cmd)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(ResourceReader.GetString("DrawingChartsMessage3"));
            }

            if (null == cmd)
            {
                throw new ArgumentNullException ();
            }

            CommandName cn = commands.GetCommandName (cmd);

            // The registry reports the enum's default value for a command it does not know.
            if (default (CommandName) == cn)
                // Not registered.
            {
                return;
            }

            IList <Command> cmds = commands.GetCommandList (cn);

            if (1 == cmds.Count)
            {
                this.Unregister(cn);
                return;
            }

            // Unsubscribing first means a visibility change during removal cannot add the item
            // back.
            cmd.IsVisibleChanged -= CommandVisibleChanged;

            commands.RemoveCommandData (cn, cmd);
            RemoveFromMenu (cn, cmd);
        }
        /// <summary>
        /// Removes every command registered under cn, along with their menu items and the registry
        /// entry.
        /// </summary>
        public void Unregister (CommandName cn)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(ResourceReader.GetString("DrawingChartsMessage4"));
            }

            IList <Command> cmds = commands.GetCommandList (cn);

            if (0 == cmds.Count)
            {
                // Not registered.
                return;
            }

            CommandName menuType = cn & CommandName.MenuMask;
            // The unboxing cast expects every top-level strip item to carry a CommandName tag,
            // which holds for the menus AddToMenu creates.
            ToolStripMenuItem menu = (ToolStripMenuItem) MenuStripExtensionMethods.FirstItem (menuStrip.Items, tsmi => menuType == (CommandName) tsmi.Tag);
            if (null != menu)
            {
                RemoveMenu (menu, cn, cmds);
            }

            // Handlers are detached for all commands, including hidden ones that never had a menu
            // item.
            foreach (Command cmd in cmds)
            {
                cmd.IsVisibleChanged -= CommandVisibleChanged;
            }

            // Registry data goes last, because RemoveMenu needs the command list fetched above,
            // and that list comes from the registry.
            commands.RemoveCommandData (cn);
        }


        /// <summary>
        /// Creates fresh toolbar buttons on each call in three groups: icon buttons in command-name
        /// order, mouse-mode buttons in mode order, and text-only ViewSelect buttons. Only the
        /// first command registered under each icon name is used.
        /// </summary>
        public ToolStripItem[] GetButtons ()
        {
            List <ToolStripItem> toolStripItems = new List <ToolStripItem> ();

            //  Basic buttons.
            toolStripItems.AddRange (commandNameToImageDictionary.OrderBy(kvp => kvp.Key)
                  .Select (kvp => new { Icon = kvp.Value, Command = commands.GetCommandList(kvp.Key).FirstOrDefault() })
                  .Where (r => null != r.Command)
                  .Select (r => (ToolStripItem) new ToolStripButton { Image = r.Icon, Tag = r.Command, DisplayStyle = ToolStripItemDisplayStyle.Image }));

            // A separator follows the icon buttons only when at least one was made.
            if (0 < toolStripItems.Count)
            {
                toolStripItems.Add (new ToolStripSeparator ());
            }

            //  Mouse mode buttons.
            var graphModeCommands = commands.GetCommandList (CommandName.GraphMode)
                .Where (mc => mc is GraphModeCommand).Cast <GraphModeCommand> ();

            // For each mode with an icon, the first registered GraphModeCommand whose Mode matches
            // supplies the button; modes without such a command are skipped.
            toolStripItems.AddRange (
                from kvp in mouseModeToImageDictionary.OrderBy (kvp => kvp.Key)
                select new
                    {
                        Icon = kvp.Value
                        ,
                        Command =
                            graphModeCommands
                                .FirstOrDefault (c => c.Mode == kvp.Key)
                    }
                    into r where r.Command != null
                    select new ToolStripButton { Image = r.Icon, Tag = r.Command, DisplayStyle = ToolStripItemDisplayStyle.Image });

            // Add "View As" commands.
            if (0 < toolStripItems.Count && !(toolStripItems [toolStripItems.Count - 1] is ToolStripSeparator))
            {
                // Added only when the list does not already end in a separator. For example, icon
                // buttons with no mouse-mode buttons leave a trailing separator, so no second one
                // is added.
                toolStripItems.Add (new ToolStripSeparator ());
            }

            IList <Command> viewAsCommands = commands.GetCommandList (CommandName.ViewSelect);

            if (0 < viewAsCommands.Count)
            {
                toolStripItems.AddRange (
                    viewAsCommands.Select (cmd => new ToolStripButton { Tag = cmd, DisplayStyle = ToolStripItemDisplayStyle.Text }));
            }

            //  Translate all the buttons.
            foreach (ToolStripButton btn in toolStripItems.Where (tsi => tsi is ToolStripButton))
            {
                // Tag carries the command only from the queries above to this loop; it is cleared
                // before the binder is given the button and command.
                Command cmd = btn.Tag as Command;
                btn.Tag = null;
                this.binder.Bind (btn, cmd);
            }

            return toolStripItems.ToArray ();
        }


        /// <summary>
        /// Shortcut handling is left entirely to the binder, which holds the keys set in Register
        /// and Replace.
        /// </summary>
        public bool ProcessCommandKey (ref Message msg, Keys key)
        {
            return this.binder.ProcessCommandKey (ref msg, key);
        }


        // Events.
        public event EventHandler MenuLayoutNeeded;

        /// <summary>
        /// Raised by AddToMenu after a menu change, once layout has been resumed without forcing an
        /// immediate layout.
        /// </summary>
        protected virtual void OnMenuLayoutNeeded ()
        {
            if (MenuLayoutNeeded != null)
            {
                MenuLayoutNeeded (this, EventArgs.Empty);
            }
        }


        // Units support.
        public CommandManager RegisterUnitCommands (Units.IUnitsHandler unitsHandler)
        {
            // Expects the View menu and its ViewUnits sub-menu to exist already; if either is
            // missing, the item lookups below come back null and the method throws.
            ToolStripMenuItem viewMenu = GetMenu (CommandName.ViewUnits);

            // Find the units menu: the sub-menu AuxiliaryAddItemToMenu made for the ViewUnits
            // commands, tagged with their command name.
            viewMenu = MenuStripExtensionMethods.FindItem (viewMenu.DropDownItems, x => CommandName.ViewUnits.Equals (x.Tag)) as ToolStripMenuItem;

            // Now add the separator.
            viewMenu.DropDownItems.Add (new ToolStripSeparator ());

            ToolStripMenuItem viewByMenu = new ToolStripMenuItem (ResourceReader.GetString("ArrangedByMessage"));
            viewMenu.DropDownItems.Add (viewByMenu);

            Dictionary <Units.ColumnInfo, ToolStripMenuItem> menuDictionary = new Dictionary <Units.ColumnInfo, ToolStripMenuItem> ();


            // This local shadows the registry field, so from here to the end of the method
            // commands means this new manager, whose log drives the column-default menu.
            CommandManager commands = new CommandManager ();

            foreach (UnitType ut in Enum.GetValues (typeof (UnitType)))
            {
                IList <DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> unitInfos = Units.UnitCatalog.UnitsByType [ut];

                // A unit type with zero or one unit offers no choice and gets no menu.
                if (1 >= unitInfos.Count)
                {
                    // There's nothing to choose for this unit type.
                    continue;
                }

                // Each unit type has a menu.
                ToolStripMenuItem menu = new ToolStripMenuItem (ut.GetDescription ());
                viewByMenu.DropDownItems.Add (menu);

                // Add the units to the menu.
                foreach (DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC ui in unitInfos)
                {
                    ToolStripMenuItem unitMenu = new ToolStripMenuItem (ui.Symbol);
                    menu.DropDownItems.Add (unitMenu);
                    unitMenu.CheckOnClick = true;
                    // Each unit item behaves like a radio button within its unit-type menu:
                    // clicking a checked item unchecks it, and checking one unchecks the others.
                    unitMenu.CheckedChanged += delegate(object o, EventArgs e)
                        {
                            if (! ((ToolStripMenuItem)o).Checked)
                            {
                                // Unchecking clears the chosen unit for this type by passing null.
                                unitsHandler.SpecifyUnit (ut, (DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC) null);
                                return;
                            }

                            // Make sure no other unit is checked.
                            foreach (ToolStripMenuItem tsmi in menu.DropDownItems)
                            {
                                if (! tsmi.Equals (o))
                                {
                                    tsmi.Checked = false;
                                }
                            }

                            // Unchecking the other items fires their handlers first, each passing
                            // null, so this call comes last and the chosen unit is what stays set.
                            unitsHandler.SpecifyUnit (ut, ui);
                        };
                }
            }

            ToolStripMenuItem columnDefaultMenu = new ToolStripMenuItem (ResourceReader.GetString("ColumnDefaultMessage"));
            viewMenu.DropDownItems.Add (columnDefaultMenu);

            // Rebuilds the column-default menu for the manager's current log; it runs once now and
            // again on every LogChanged.
            Action setLogColumnTypes = delegate()
                {
                    columnDefaultMenu.DropDownItems.Clear ();

                    if (null == commands.GetLog ())
                    {
                        return;
                    }

                    // Only ColumnInfo results are kept, and each is replaced by its parent info
                    // when it has one, so related columns share one menu.
                    IEnumerable <Units.ColumnInfo> columnInfos =
                        Units.UnitsRequestedExtensions.Request (reportUnitsRequested, new DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI[] { commands.GetLog () })
                            .Where (x => x is Units.ColumnInfo)
                            .Select (x =>
                                {
                                    Units.ColumnInfo info = x as Units.ColumnInfo;
                                    return info.ParentInfo ?? info;
                                });

                    foreach (Units.ColumnInfo colInfo in columnInfos)
                    {
                        // A menu built for an earlier log is re-added as the same object, so its
                        // checked unit is kept across log changes.
                        if (menuDictionary.ContainsKey (colInfo))
                        {
                            columnDefaultMenu.DropDownItems.Add (menuDictionary [colInfo]);
                        }
                        else
                        {
                            UnitType ut = colInfo.UnitType;
                            IList <DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> unitInfos = Units.UnitCatalog.UnitsByType [ut];
                            // For columns whose type is the enum default, only the two units named
                            // by the shear-wave symbol resources are offered.
                            if (default (ColumnType) == colInfo.ColumnType)
                            {
                                unitInfos = unitInfos.Where (ui => ui.Symbol == ResourceReader.GetString("ShearWaveSymbol1") || ui.Symbol == ResourceReader.GetString("ShearWaveSymbol2")).ToList ();
                            }

                            if (1 < unitInfos.Count)
                            {
                                // ShearWave columns are titled with the enum member's name, and
                                // every other column with its own Name.
                                ToolStripMenuItem unitTypeMenu = new ToolStripMenuItem (
                                        colInfo.ColumnType == ColumnType.ShearWave ?
                                            Enum.GetName (typeof (ColumnType), colInfo.ColumnType)
                                            :
                                            colInfo.Name);
                                columnDefaultMenu.DropDownItems.Add (unitTypeMenu);
                                foreach (DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unitInfo in unitInfos)
                                {
                                    ToolStripMenuItem unitMenu = new ToolStripMenuItem (unitInfo.Symbol);
                                    unitTypeMenu.DropDownItems.Add (unitMenu);
                                    unitMenu.CheckOnClick = true;
                                    unitMenu.CheckedChanged += delegate(object o, EventArgs e)
                                        {
                                            if (!((ToolStripMenuItem)o).Checked)
                                            {
                                                unitsHandler.SpecifyUnit (colInfo.ColumnType, (DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC)null);
                                                return;
                                            }

                                            // Make sure no other unit is checked.
                                            foreach (ToolStripMenuItem tsmi in unitTypeMenu.DropDownItems)
                                            {
                                                if (!tsmi.Equals (o))
                                                {
                                                    tsmi.Checked = false;
                                                }
                                            }

                                            unitsHandler.SpecifyUnit (colInfo.ColumnType, unitInfo);
                                        };
                                }

                                // Only menus that offered a choice are cached; a column with one
                                // unit or fewer is evaluated again on every rebuild.
                                menuDictionary.Add (colInfo, unitTypeMenu);
                            }
                        }
                    }
                };

            setLogColumnTypes ();
            commands.LogChanged += delegate { setLogColumnTypes (); };

            return commands;
        }

        /// <summary>
        /// Adds a separator and a merge item to the Tools menu, which must already exist. The item
        /// converts every .slog file directly inside a chosen folder into a Converted subfolder.
        /// </summary>
        public void CreateToolsParameterMerge ()
        {
            ToolStripMenuItem menu = GetMenu(CommandName.ToolsMenu);
            menu.DropDownItems.Add (new ToolStripSeparator ());

            ToolStripMenuItem mergeLogsMenu = new ToolStripMenuItem (ResourceReader.GetString("MergeLogFilesMessage"));
            mergeLogsMenu.Click += delegate
            {
                using (FolderBrowserDialog fd = new FolderBrowserDialog ())
                {
                    if (fd.ShowDialog () == DialogResult.Cancel)
                    {
                        return;
                    }

                    // Iron out the directory for extraction.
                    var parent = fd.SelectedPath;
                    // Directory.GetFiles lists only the folder's top level, so files already in
                    // Converted or in other subfolders are not picked up.
                    var files = Directory.GetFiles(parent);
                    var converted = Path.Combine (parent, "Converted");
                    if (!Directory.Exists (converted))
                    {
                        Directory.CreateDirectory (converted);
                    }

                    Int32 counter = 0;

                    // Export.
                    foreach (var file in files)
                    {
                        // The comparison is ordinal and case-sensitive, so only files ending
                        // exactly in ".slog" are processed.
                        if (Path.GetExtension(file) != ".slog")
                        {
                            continue;
                        }

                        try
                        {
                            // Any failure while reading or exporting shows a message naming the
                            // file, and the loop moves on; the counter only counts files that
                            // exported without throwing.
                            LogLibrary.ReadFromFile(file).ExportToGeoFileFormat (converted, true);
                            ++counter;
                        }
                        catch
                        {
                            MessageBox.Show (ResourceReader.GetString("NotAValidSafeLog1") + file + ResourceReader.GetString("NotAValidSafeLog2"));
                            continue;
                        }
                    }

                    // The final message reports the success count, for example 3 when four .slog
                    // files were found and one failed.
                    MessageBox.Show (string.Format (ResourceReader.GetString("ProcessedLogs"), counter));
                }
            };
            menu.DropDownItems.Add (mergeLogsMenu);
        }


        /// <summary>
        /// Dispose only sets the disposed flag; it does not detach command handlers or remove menu
        /// items, and the shared static images stay loaded.
        /// </summary>
        public void Dispose ()
        {
            Dispose (true);
        }

        /// <summary>
        /// The finalizer path does nothing beyond setting the flag, because no unmanaged resources
        /// are held here.
        /// </summary>
        ~MenuCommandRegistrar ()
        {
            Dispose (false);
        }

        /// <summary>
        /// Repeated calls return early, and SuppressFinalize runs only on the explicit Dispose
        /// path.
        /// </summary>
        protected virtual void Dispose (bool disposing)
        {
            if (disposed)
            {
                return;
            }

            disposed = true;

            if (disposing)
            {
                GC.SuppressFinalize (this);
            }
        }



        // Privates.
        private ToolStripMenuItem GetMenu (CommandName cn)
        {
            // Masking keeps only the top-level menu bits, so every command name maps to the menu
            // item tagged with its menu part.
            CommandName menuPathCommand = cn & CommandName.MenuMask;
            ToolStripMenuItem menu = (ToolStripMenuItem) MenuStripExtensionMethods.SearchForMenuItem <CommandName> (menuStrip.Items, menuPathCommand);
            return menu;
        }


        /// <summary>
        /// Keeps the menu in step with visibility for registered commands; AddToMenu skips commands
        /// that already have an item, so repeated visible events add nothing.
        /// </summary>
        private void CommandVisibleChanged (object sender, EventArgs e)
        {
            Command cmd = sender as Command;

            if (cmd == null)
            {
                return;
            }

            // Let's see if the command is registered.
            CommandName cn = commands.GetCommandName (cmd);
            // Commands that have been unregistered may still raise this event if something else
            // holds them, and they are ignored here.
            if (default (CommandName) == cn)
            {
                // Not registered.  We don't want to care about it.
                return;
            }

            if (cmd.IsVisible)
            {
                AddToMenu (cn, cmd);
            }
            else
            {
                RemoveFromMenu (cn, cmd);
            }
        }


        private void AddToMenu (CommandName cn, Command cmd)
        {
            // Command names whose menu part has no caption never get a menu item, though they stay
            // registered and bound.
            CommandName menuPathCommand = cn & CommandName.MenuMask;
            if (!menuToString.ContainsKey (menuPathCommand))
            {
                return;
            }

            // Every path after this point resumes layout before returning, including the early
            // exit for an existing item.
            menuStrip.SuspendLayout ();
            ToolStripMenuItem menu = GetMenu (cn);
            if (menu == null)
            {
                // We're creating a new sub-menu here.
                int insertionPoint = MenuStripExtensionMethods.WhereItems (menuStrip.Items, tsi => menuPathCommand > (CommandName) tsi.Tag).Count ();
                // Top-level menus are kept in ascending tag order. For example, if only the File
                // menu's tag is below the new View tag, one item matches, so View is inserted at
                // index 1, after File and before the rest.
                menu = new ToolStripMenuItem
                    {
                        Text = menuToString[menuPathCommand],
                        Tag = menuPathCommand,
                        Visible = true
                    };
                menuStrip.Items.Insert(insertionPoint, menu);
            }
            else if (MenuCommandExtensions.CommandExists (menu, cmd))
            {
                menuStrip.ResumeLayout (false);
                return;
            }

            AuxiliaryAddItemToMenu (menu, cn, cmd);
            menuStrip.ResumeLayout (false);
            // Raised even when AuxiliaryAddItemToMenu found the command already present and added
            // nothing.
            OnMenuLayoutNeeded ();
        }


        /// <summary>
        /// Reads back which commands named cn are already in menu, following the layout
        /// AuxiliaryAddItemToMenu builds. A sub-menu tagged cn yields all the commands inside it;
        /// otherwise the first item bound directly to a command of that name yields just that one.
        /// The scan stops at the first match.
        /// </summary>
        private IEnumerable <Command> ExistingCommands (ToolStripMenuItem menu, CommandName cn)
        {
            IEnumerable <ToolStripMenuItem> taggedItems =
                MenuStripExtensionMethods.SelectItems (menu.DropDownItems, tsi => tsi as ToolStripMenuItem)
                    .Where (tsmi => tsmi != null && tsmi.Tag != null && (tsmi.Tag is CommandName || tsmi.Tag is Command));

            foreach (ToolStripMenuItem item in taggedItems)
            {
                if (item.Tag is CommandName && cn == (CommandName) item.Tag)
                    // The commands already have their own sub-menu.
                {
                    return
                        MenuStripExtensionMethods.SelectItems (item.DropDownItems, tsi => tsi.Tag as Command)
                            .Where (c => c != null);
                }

                Command command = item.Tag as Command;
                if (command != null && cn == commands.GetCommandName (command))
                    // A single command sits directly in the menu.
                {
                    return Enumerable.Repeat (command, 1);
                }
            }

            return Enumerable.Empty <Command> ();
        }


        /// <summary>
        /// Maps each drop-down item to a command name through its tag; separators and untagged
        /// items become CommandName.None.
        /// </summary>
        private IEnumerable <CommandName> ToBeCommands (ToolStripMenuItem menu)
        {
            return MenuStripExtensionMethods.SelectItems <object> (menu.DropDownItems, tsi => tsi.Tag).Select (DeriveCommandName);
        }


        /// <summary>
        /// Inserts cmd into menu. The first command of a name goes in sorted position with an
        /// optional separator, a second command builds a sub-menu, and later ones are inserted into
        /// that sub-menu in registry order.
        /// </summary>
        private void AuxiliaryAddItemToMenu (ToolStripMenuItem menu, CommandName cn, Command cmd)
        {
            IList <Command> cmds = ExistingCommands (menu, cn).ToList ();

            if (cmds.Contains(cmd))
            {
                // Command is already in menu.
                return;
            }

            // Let's see how many today would be in this menu.
            if (0 == cmds.Count)
            {
                // We're adding the first item to this menu.
                int preSeps = ToBeCommands (menu).TakeWhile (c => c < cn).Count ();
                // A separator right before the insertion point belongs to the following command,
                // since separators are inserted above their item, so the new item steps back above
                // it. For example, a count of 3 with a separator at index 2 becomes 2.
                for (; preSeps > 0 && menu.DropDownItems[preSeps - 1] is ToolStripSeparator; --preSeps)
                {
                    // Empty body.
                }

                ToolStripMenuItem tsmi = new ToolStripMenuItem();
                if (commandNameToImageDictionary.ContainsKey (cn))
                {
                    tsmi.Image = commandNameToImageDictionary[cn];
                }

                menu.DropDownItems.Insert (preSeps, MenuCommandExtensions.AssignCommand(tsmi, this.binder, cmd));

                if (commandsWithSeparators.Contains (cn))
                {
                    // Inserting at the same index pushes the new item down one place, leaving the
                    // separator directly above it.
                    menu.DropDownItems.Insert (preSeps, new ToolStripSeparator ());
                    return;
                }
            }
            else if (CommandName.ViewSelect == cn)
            {
                // Append to the "ViewAs" list.
                int insertionPoint = EnumerableExtensionMethods.IndexOf (commands.GetCommandList (cn).Where (c => cmds.Contains (c) || ReferenceEquals (c, cmd)), cmd);
                // ViewSelect commands go straight into the menu; the index is the command's
                // position among the registry's ViewSelect commands that are in the menu, plus
                // this one.
                menu.DropDownItems.Insert (insertionPoint, MenuCommandExtensions.AssignCommand(new ToolStripMenuItem(), this.binder, cmd));
            }
            else
            {
                ToolStripMenuItem cmdMenu = null;

                // One existing command means this is the second one, so the existing item moves
                // into a new sub-menu at its old position, and the sub-menu is captioned from the
                // command name.
                if (1 == cmds.Count)
                {
                    // This item will become a sub-item.
                    int index = MenuStripExtensionMethods.IndexOfItem (menu.DropDownItems, cmds[0]);
                    ToolStripMenuItem moved = (ToolStripMenuItem) menu.DropDownItems[index];
                    menu.DropDownItems.RemoveAt (index);
                    cmdMenu = new ToolStripMenuItem
                        {
                            Text = UnMungeEnum (cn.ToString ()),
                            Tag = cn
                        };
                    cmdMenu.DropDownItems.Add (moved);
                    menu.DropDownItems.Insert (index, cmdMenu);
                }
                else
                {
                    // Two or more existing commands means ExistingCommands found them in a
                    // sub-menu tagged cn, so that sub-menu is reused.
                    cmdMenu = (ToolStripMenuItem) MenuStripExtensionMethods.SearchForMenuItem <CommandName> (menu.DropDownItems, cn);
                }

                // The position follows registry order: with registry order A, B, C and a sub-menu
                // holding A and C, adding B filters to A, B, C and gives index 1, between A and C.
                int insertionPoint = EnumerableExtensionMethods.IndexOf (commands.GetCommandList (cn).Where (c => cmds.Contains (c) || ReferenceEquals (c, cmd)), cmd);
                cmdMenu.DropDownItems.Insert (insertionPoint, MenuCommandExtensions.AssignCommand(new ToolStripMenuItem(), this.binder, cmd));
            }
        }

        /// <summary>
        /// Builds a caption from an enum name by dropping its first word and spacing the rest at
        /// capitals. "ViewUnits" becomes "Units" and "ToolsCptParam" becomes "Cpt Param"; a
        /// single-word name gives an empty string.
        /// </summary>
        private string UnMungeEnum (string str)
        {
            str = str.Trim ();

            StringBuilder sb = new StringBuilder ();

            int i;
            int len = str.Length;

            // Skip the leading upper case letters.
            for (i = 0; i<len && char.IsUpper(str[i]); ++i)
            {
                // Empty body.
            }

            // Skip the rest of the first word.
            for ( ;(i<len && !char.IsUpper(str[i]));++i)
            {
                // Empty body.
            }

            if (i<len)
            {
                sb.Append (str[i++]);
            }

            // Invariant: i is at a word boundary.  str[i] is either uppercase or the
            // last character in the string.

            while (i<len)
            {
                if (char.IsUpper (str[i]))
                {
                    sb.Append (' ');
                }

                sb.Append (str[i]);
                ++i;
            }

            return sb.ToString ();
        }

        /// <summary>
        /// Finds the top-level menu for cn's menu part and removes cmd's item from it; nothing
        /// happens when that menu does not exist.
        /// </summary>
        private void RemoveFromMenu (CommandName cn, Command cmd)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem) MenuStripExtensionMethods.SearchForMenuItem <CommandName> (menuStrip.Items, cn & CommandName.MenuMask);
            if (null != menu)
            {
                RemoveMenu (menu, cn, cmd);
            }
        }

        /// <summary>
        /// Removes cmd's item either directly from menu or from the sub-menu tagged cn. A sub-menu
        /// left with one item is dissolved, and that item moves up to the sub-menu's slot.
        /// </summary>
        private void RemoveMenu (ToolStripMenuItem menu, CommandName cn, Command cmd)
        {
            ToolStripItemCollection denizens = menu.DropDownItems;
            int index = MenuStripExtensionMethods.IndexOfItem <Command> (denizens, cmd);

            if (0 <= index)
                // Found it in the toplevel.
            {
                ToolStripItem tsi = denizens[index];
                denizens.RemoveAt (index);
                tsi.Dispose ();

                if (commandsWithSeparators.Contains(cn))
                {
                    // The item removed above sat just below its separator, so after its removal
                    // the separator is at index - 1.
                    denizens.RemoveAt (index - 1);
                }
            }
            else
            {
                index = MenuStripExtensionMethods.IndexOfItem <CommandName> (denizens, cn);
                if (0 > index)
                {
                    return;
                }

                // It's somewhere in here.
                ToolStripMenuItem inner = (ToolStripMenuItem) denizens [index];
                ToolStripItemCollection items = inner.DropDownItems;

                int cmdIndex = MenuStripExtensionMethods.IndexOfItem <Command> (items, cmd);
                if (0 > cmdIndex)
                {
                    return;
                }

                if (2 < inner.DropDownItems.Count)
                {
                    // Rest easy.
                    ToolStripItem cmdItem = items [cmdIndex];
                    items.RemoveAt (cmdIndex);
                    cmdItem.Dispose ();
                }
                else
                    // It only has two items, so the remaining one replaces the sub-menu.
                {
                    // Sub-menus only ever hold at least two items here. With two, removing index 0
                    // keeps index 1 and the reverse: removing X from [X, Y] puts Y in the parent
                    // menu where the sub-menu was.
                    int otherItemIndex = 0 == cmdIndex ? 1 : 0;
                    // 'otherItem' is the only one left -- it will be the new occupant of 'index'.
                    ToolStripMenuItem otherItem = (ToolStripMenuItem) items[otherItemIndex];
                    items.RemoveAt (otherItemIndex);
                    denizens.RemoveAt (index);
                    denizens.Insert (index, otherItem);
                    inner.Dispose ();                   // Delete the sub-menu item.
                }
            }

            // Reached only when an item for cmd was found and removed; both early returns above
            // skip unbinding.
            binder.Unbind (cmd);
        }

        /// <summary>
        /// Removes each command's item in turn, so a sub-menu shrinks and is dissolved as its items
        /// go.
        /// </summary>
        private void RemoveMenu (ToolStripMenuItem menu, CommandName cn, IList <Command> cmds)
        {
            foreach (Command cmd in cmds)
            {
                this.RemoveMenu(menu, cn, cmd);
            }
        }

        /// <summary>
        /// Turns a menu item's tag into a command name for ordering: a CommandName tag is used as
        /// is, a Command tag is looked up in the registry, and anything else gives
        /// CommandName.None.
        /// </summary>
        private CommandName DeriveCommandName (object tag)
        {
            if (tag is CommandName)
            {
                return (CommandName) tag;
            }

            if (tag is Command)
            {
                return commands.GetCommandName ((Command) tag);
            }

            return CommandName.None;
        }
    }
}
