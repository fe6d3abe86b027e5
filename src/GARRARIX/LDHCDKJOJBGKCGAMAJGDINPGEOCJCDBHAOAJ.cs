/*
 * Provides an abstract main window that hosts a list of plot views, shows one of them at a time,
 * and builds its menu bar and tool strip in code. Adding or removing a view rebuilds the view
 * entries in the menu and on the tool strip. Setting CurrentView shows the chosen view's control,
 * hides the previous one, refreshes check marks and enabled states, and lays the view out below
 * the tool strip at no less than its desired minimum size. Events from each added view's graph
 * update the mouse-mode buttons, orientation items and graph commands, but only when they come
 * from the current view's graph. Printing, page setup and preview share one lazily resolved print
 * document and the margins kept in printMargins. Image export renders through a caller-supplied
 * drawing delegate into a bitmap that is saved to a file the user picks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DRARENEX;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using GARRARIX;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;
using IXDAREN;
using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;

namespace GARRARIX {
  /// <summary>
  /// Subclasses implement the abstract click handlers that CreateMenu and CreateToolStrip wire to
  /// several menu items and buttons. They also call the protected view, document and export
  /// helpers.
  /// </summary>
  public abstract class LDHCDKJOJBGKCGAMAJGDINPGEOCJCDBHAOAJ : Form {
    public const int BNAOOMPIBMFLHHFOOIOENJJOEMNKOFECHLOM = 10;
    /// <summary>
    /// Runs once, before the first instance is built. It sets the images and shortcut keys that
    /// every window shares, and picks screenSizeLevel from the primary monitor height.
    /// </summary>
    static LDHCDKJOJBGKCGAMAJGDINPGEOCJCDBHAOAJ() {
      HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
      autoScaleImage = null; dragImage = null;
      newImage = null; openImage = null; normalModeImage = null;
      printPreviewImage = null; printImage = null; propertiesImage = null;
      saveImage = null; zoomImage = null; formIcon = null;
      // Level 4 is kept when the primary monitor is at least 768 pixels high. The checks at the
      // end of this constructor lower it for smaller screens.
      screenSizeLevel = 4;
      // RebuildViewItems gives these keys to the first four views in list order. A fifth or later
      // view gets no shortcut and an empty tooltip.
      viewShortcutKeys = new Keys[] { Keys.F9, Keys.F10, Keys.F11, Keys.F12 };
      // Images and the icon are static, so they are loaded once from embedded resources and shared
      // by every instance. They are not disposed with a form. An image keeps reading from its
      // source stream, so the image streams stay open.
      Assembly assembly = typeof(LDHCDKJOJBGKCGAMAJGDINPGEOCJCDBHAOAJ).Assembly;
      Stream autoScaleStream = assembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18098));
      autoScaleImage = Image.FromStream(autoScaleStream);
      Stream dragStream = assembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18190));
      dragImage = Image.FromStream(dragStream);
      Stream newStream = assembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18272));
      newImage = Image.FromStream(newStream);
      Stream openStream = assembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18352));
      openImage = Image.FromStream(openStream);
      Stream normalModeStream = assembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18434));
      normalModeImage = Image.FromStream(normalModeStream);
      Stream printPreviewStream = assembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18522));
      printPreviewImage = Image.FromStream(printPreviewStream);
      Stream printStream = assembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18610));
      printImage = Image.FromStream(printStream);
      Stream propertiesStream = assembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18694));
      propertiesImage = Image.FromStream(propertiesStream);
      Stream saveStream = assembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18776));
      saveImage = Image.FromStream(saveStream);
      Stream zoomStream = assembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18858));
      zoomImage = Image.FromStream(zoomStream);
      Stream iconStream = assembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18940));
      formIcon = new Icon(iconStream);
      iconStream.Close(); iconStream.Dispose();
      // Worked cases: a height of 540 gives level 2, and the return skips the next test. A height
      // of 720 gives level 3. A height of 1080 leaves level 4.
      if (SystemInformation.PrimaryMonitorSize.Height < 600) { screenSizeLevel = 2; return; }
      if (SystemInformation.PrimaryMonitorSize.Height < 768) { screenSizeLevel = 3; }
    }

    /// <summary>
    /// The order of these steps matters. keyActions must exist before CreateToolStrip, because
    /// CreateToolStrip registers F2 to F4 in it. mouseModeButtons can only be filled after the
    /// buttons exist. Layout is suspended on the menu strip, the tool strip and the form while the
    /// view items are rebuilt and the controls are added, then each one is resumed and laid out
    /// once.
    /// </summary>
    protected LDHCDKJOJBGKCGAMAJGDINPGEOCJCDBHAOAJ() {
      HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
      // Resolved once from the container and never replaced, because the field is readonly.
      // CreateMenu subscribes to its DefaultUnitTypeChanged event and reads DefaultUnitType, so
      // this must run before CreateMenu.
      JOCEIAONJEIIOFPHMLHECKIGKAIIMKDCJMHJ = UnityContainerExtensions.Resolve<EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH());
      keyActions = new Dictionary<Keys, Action>();
      helper = new BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN();
      views = new List<GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO>();
      CreateMenu();
      CreateToolStrip();
      // The order here is Normal, Zoom, Drag. Each button's Tag carries its GraphMouseMode, which
      // CGJJOJDCCPLMBINIJAIPOIBODDJIDPDLNDML compares when checking the buttons and
      // EnableGraphCommands uses when enabling them.
      mouseModeButtons = new ToolStripButton[] { OBAIBFNLPGJHCAOCOAJKPIHMLLDBMIKEOHCO, PNIJCLEKIEMLNPAGAMAEHGIFHLMGNPKKDMAB, HLMMKMBAKJJMHPOADKKAFNNLMEMNBNMGLHHB };
      InitializeMargins();
      CCGEJLMNLHKDLFIBIFKCAIBHJLEGAOPLBHHL.SuspendLayout();
      IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.SuspendLayout();
      this.SuspendLayout();
      // The view list is still empty at this point. The rebuild removes nothing beyond the
      // separators, adds no items, and hides both separators because the view count is not above
      // 1.
      RebuildViewItems();
      CreateMenu();
      // Setting MainMenuStrip makes this strip the form's main menu, which merging and keyboard
      // menu handling use.
      MainMenuStrip = CCGEJLMNLHKDLFIBIFKCAIBHJLEGAOPLBHHL;
      this.Controls.Add(IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD);
      // Docking is laid out starting from the last-added control, so adding the menu strip second
      // puts it above the tool strip at the top of the client area.
      this.Controls.Add(CCGEJLMNLHKDLFIBIFKCAIBHJLEGAOPLBHHL);
      Icon = formIcon;
      // Manual start position means the form opens at its Location value and Windows does not pick
      // a default position.
      StartPosition = FormStartPosition.Manual;
      CCGEJLMNLHKDLFIBIFKCAIBHJLEGAOPLBHHL.ResumeLayout(false);
      CCGEJLMNLHKDLFIBIFKCAIBHJLEGAOPLBHHL.PerformLayout();
      IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.ResumeLayout(false);
      IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Builds the menu bar as a new MenuStrip and stores each item in a protected field. It ends by
    /// checking the unit-system item that matches the current DefaultUnitType.
    /// </summary>
    void CreateMenu() {
      CCGEJLMNLHKDLFIBIFKCAIBHJLEGAOPLBHHL = new MenuStrip();
      // This subscription keeps the English and Metric check marks in step with DefaultUnitType
      // however it changes, including changes made through FMGHBNJJFHICLOLALILIJLPGJBHPIMAOAIEA.
      JOCEIAONJEIIOFPHMLHECKIGKAIIMKDCJMHJ.DefaultUnitTypeChanged += MJFENGJHJGKIJKFJBKCGGCEHLMEKHMLOHFAM;
      LDPBJKBADLEBGOEBJGAONGGCOJCKNGGMJBJM = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19018));
      IEINPNIBMJBPEFBDEOBKKNDFGAEKIFFKJMDN = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19032), newImage, FileNew_Click) { ShortcutKeys = Keys.Control | Keys.N };
      LKLACHANIHGLNJCHIDMPAHEHELGHDCNNJHDE = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19044), openImage, FileOpen_Click) { ShortcutKeys = Keys.Control | Keys.O };
      IEONBOFEMMKEGBHEPPMHNKAABLPKAOMCMBLN = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19064), null, FileOpenDat_Click);
      BMAKJGNHGLFGBFKKMNDPPKJCEMPGJKPHBHPC = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19102), saveImage, FileSave_Click) { ShortcutKeys = Keys.Control | Keys.S };
      NFABCKDIOEAIAHPALMEPAHAOFBONBGJKDOOA = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19136), null, FileSaveAs_Click);
      PHICPGDKHCBDDDCLONJKCAMBIPEJLDBBOBFI = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19182), null, FileExport_Click);
      MLBGAGDHLILIKHAOOFICEFDPHFEKJDBDMFLK = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19218), propertiesImage, FBGABENGGMPIAAEAAHCIJOCOCOJIGPJNGKKE);
      DLPMKELIBLJMECCLLLOPMIDMIHBBOGGPHMED = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19248), printImage, PENEBHLBNDFFGHMHGFCIPKDGACHDHPIPDOKI) { ShortcutKeys = Keys.Control | Keys.P };
      ECLJEBLDOFFEGGICHJPMFFAACLCKJDLPEIPC = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19270), printPreviewImage, KPKLMFMPGGCJJNCDMBDAAIAKEFAAABGFDODG);
      CALICKFPNADICKPGMHIDPMIFJAOBNDEGFEIE = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19306), null, JFCNDLPIKHMOFPDPAJOAAFNHBJFMNCHANAGF);
      AHHCFLGGIIKLCJLMGPDACCOBCFPHKPMIDLJI = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19336), null, GCMFIGMMFDODAEHJLANAODNHEBLLIHKGBPIG);
      // Two separators split the file menu into three groups. Only the items built with a Keys
      // value get keyboard shortcuts (Control+N, O, S and P).
      LDPBJKBADLEBGOEBJGAONGGCOJCKNGGMJBJM.DropDownItems.AddRange(new ToolStripItem[] {
        IEINPNIBMJBPEFBDEOBKKNDFGAEKIFFKJMDN, LKLACHANIHGLNJCHIDMPAHEHELGHDCNNJHDE, IEONBOFEMMKEGBHEPPMHNKAABLPKAOMCMBLN,
        BMAKJGNHGLFGBFKKMNDPPKJCEMPGJKPHBHPC, NFABCKDIOEAIAHPALMEPAHAOFBONBGJKDOOA, PHICPGDKHCBDDDCLONJKCAMBIPEJLDBBOBFI,
        MLBGAGDHLILIKHAOOFICEFDPHFEKJDBDMFLK,
        new ToolStripSeparator(),
        DLPMKELIBLJMECCLLLOPMIDMIHBBOGGPHMED, ECLJEBLDOFFEGGICHJPMFFAACLCKJDLPEIPC, CALICKFPNADICKPGMHIDPMIFJAOBNDEGFEIE,
        new ToolStripSeparator(),
        AHHCFLGGIIKLCJLMGPDACCOBCFPHKPMIDLJI, });
      CKCOBLBEFDBBOMANHFMNICCPGMHFACMCFKON = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19350));
      MALHIBKBFKFLCAFKAIFHOPIBNDAEIKOJELJD = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19364));
      ToolStripMenuItem englishItem = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19378), null, FMGHBNJJFHICLOLALILIJLPGJBHPIMAOAIEA);
      // The Tag holds the UnitSystem that the click handler assigns and that CheckUnitSystemItems
      // compares. Both skip items whose Tag is not a UnitSystem.
      englishItem.Tag = Fennoro.Log.Data.UnitSystem.English;
      MALHIBKBFKFLCAFKAIFHOPIBNDAEIKOJELJD.DropDownItems.Add(englishItem);
      ToolStripMenuItem metricItem = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19396), null, FMGHBNJJFHICLOLALILIJLPGJBHPIMAOAIEA);
      metricItem.Tag = Fennoro.Log.Data.UnitSystem.Metric;
      MALHIBKBFKFLCAFKAIFHOPIBNDAEIKOJELJD.DropDownItems.Add(metricItem);
      // The view menu starts as a separator followed by the unit menu. RebuildViewItems inserts
      // view entries in front of the separator and deletes everything before it, so the separator
      // must stay in place.
      CKCOBLBEFDBBOMANHFMNICCPGMHFACMCFKON.DropDownItems.AddRange(new ToolStripItem[] {
        new ToolStripSeparator(),
        MALHIBKBFKFLCAFKAIFHOPIBNDAEIKOJELJD });
      // The separator stays hidden while at most one view exists. RebuildViewItems shows it once
      // there are two or more views.
      CKCOBLBEFDBBOMANHFMNICCPGMHFACMCFKON.DropDownItems[0].Visible = false;
      MALHIBKBFKFLCAFKAIFHOPIBNDAEIKOJELJD.DropDownItems.Add(new ToolStripSeparator());
      ToolStripMenuItem unitsItem = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19412));
      MALHIBKBFKFLCAFKAIFHOPIBNDAEIKOJELJD.DropDownItems.Add(unitsItem);
      // Only unit types that have more than one unit get a submenu, since a single unit leaves
      // nothing to choose. If no type qualifies, the units item is left with no children.
      foreach(Fennoro.Log.Data.UnitType unitType in Enum.GetValues(typeof(Fennoro.Log.Data.UnitType))) {
        IList<DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> units
                                                                                         = DRARENEX.BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.PEFBELNAIGGBIEKDMNJOOGIEJLCICAFLMPJD[unitType];
        if(units.Count > 1) {
          ToolStripMenuItem unitTypeMenu = new ToolStripMenuItem(Enum.GetName(typeof(Fennoro.Log.Data.UnitType), unitType));
          unitsItem.DropDownItems.Add(unitTypeMenu);
          foreach(DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unitInfo in units) {
            ToolStripMenuItem unitItem = new ToolStripMenuItem(unitInfo.Symbol);
            unitTypeMenu.DropDownItems.Add(unitItem);
            unitItem.CheckOnClick = true;
            // Each unit item checks itself on click. Clicking the checked item again unchecks it,
            // and this handler then passes null to SpecifyUnit for that unit type.
            unitItem.CheckedChanged += (o, e) => {
              if(!((ToolStripMenuItem)o).Checked) {
                ((DRARENEX.HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI)JOCEIAONJEIIOFPHMLHECKIGKAIIMKDCJMHJ).SpecifyUnit(unitType, null);
                return;
              }
              foreach(ToolStripMenuItem menuItem in unitTypeMenu.DropDownItems) {
                // Unchecking the other items fires their own handlers, each of which calls
                // SpecifyUnit with null. The call below must therefore come after this loop so
                // that the clicked unit is the value left in place.
                if(!menuItem.Equals(o))
                  menuItem.Checked = false;
              }
              ((DRARENEX.HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI)JOCEIAONJEIIOFPHMLHECKIGKAIIMKDCJMHJ).SpecifyUnit(unitType, unitInfo);
            };
          }
        }
      }
      EECMCLAJNBFLGDGJHDDDPHFMNOKMNKCDMKBP = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19458));
      // Shares its handler and image with the auto-scale tool strip button, and adds the Control+A
      // shortcut.
      GOONFBENKPFDALHFNGDENPEIPKLFMPNKKDDF = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19474), autoScaleImage, MKLLEPMBKMIGNCOFOKBODECDIEKECLFLHHIE) { ShortcutKeys = Keys.Control | Keys.A };
      FFONHHKOFMHMMACKACAMCBBIMCGOELPFFNIC = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19496));
      FFONHHKOFMHMMACKACAMCBBIMCGOELPFFNIC.DropDownItems.Clear();
      ToolStripMenuItem verticalItem = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19522), null, DDCNMCPHOGGLJJGKFBKCCJJAJBIKECPJNINM);
      // The Tag values true and false are what DDCNMCPHOGGLJJGKFBKCCJJAJBIKECPJNINM casts to bool
      // and assigns to XAxisVertical. CheckOrientationItems compares the same values when checking
      // the items.
      verticalItem.Tag = true;
      FFONHHKOFMHMMACKACAMCBBIMCGOELPFFNIC.DropDownItems.Add(verticalItem);
      ToolStripMenuItem horizontalItem = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19542), null, DDCNMCPHOGGLJJGKFBKCCJJAJBIKECPJNINM);
      horizontalItem.Tag = false;
      FFONHHKOFMHMMACKACAMCBBIMCGOELPFFNIC.DropDownItems.Add(horizontalItem);
      EKCMKMJGECNEINNODAFONJHKGGAABLHKNAGD = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19566), null, GraphAdd_Click);
      // Starts hidden. IKOGAFOFANNLPMAFIEPHMGJAAKAHDPBHAGLO shows it only when the current view's
      // graph is a StackedLineGraph.
      MKECPHCPPJIFDNCEHHBDPGFMBMHNEOBDFAIP = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19582), null, CHHIGEBMPODHBHFEHDOCGCMFBEHIGLJEAPKH) { Visible = false };
      COMNGJBEPFMOBBNINJACPOIKMCCLEJGNPMJN = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19608), null, GraphProperties_Click);
      // All items in this drop-down are enabled or disabled together by EnableGraphCommands and
      // MCAGOGFEEACDHFDKHEIFDMCKCCJOHKJHKNPN, based on whether the current view's content is
      // visible.
      EECMCLAJNBFLGDGJHDDDPHFMNOKMNKCDMKBP.DropDownItems.AddRange(new ToolStripItem[] {
        GOONFBENKPFDALHFNGDENPEIPKLFMPNKKDDF, FFONHHKOFMHMMACKACAMCBBIMCGOELPFFNIC, EKCMKMJGECNEINNODAFONJHKGGAABLHKNAGD, MKECPHCPPJIFDNCEHHBDPGFMBMHNEOBDFAIP, COMNGJBEPFMOBBNINJACPOIKMCCLEJGNPMJN });
      BBGKJIGMOCGMIFPOKJKBPDDGIKNMJHHAAMFJ = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19638));
      // Starts disabled. It becomes enabled only through AttachHptSwlDoc or the data-points-count
      // handler, when the document reports more than zero data points.
      EAMLAJOHBDHOADCBFAEADOBIOLFCIEEAKNDC = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19654), null, FNFFHJDBDAIBKHILJAGADMILCNPAKICJFLMO) { Enabled = false };
      BBGKJIGMOCGMIFPOKJKBPDDGIKNMJHHAAMFJ.DropDownItems.Add(EAMLAJOHBDHOADCBFAEADOBIOLFCIEEAKNDC);
      ONNMKKGJFOKLPKHOAKNJNOBPNBKDOLLOIPKP = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19712), null, HHMPELEPIBKDMPKNPLBDOBFGKLABEJLPOENJ);
      BBGKJIGMOCGMIFPOKJKBPDDGIKNMJHHAAMFJ.DropDownItems.Add(ONNMKKGJFOKLPKHOAKNJNOBPNBKDOLLOIPKP);
      CLKNPCHEMMOLDIIONCGIJAGKPKPFKMGFIHAN = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19746));
      FPLDIHOKDENFNCOJCEGKCOAJBOOIMBIHCJFG = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19760), null, PPLDPBHJJDNLIOBHJKKDDJJMPIPBFPGDOCLK);
      IGJCNGDMLACDBINPCFAEACOBCIEGALPNMMOJ = new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19780), null, IPPMFMDBOGNGANNIMFCKJPFAOMENJJBEKEJO);
      CLKNPCHEMMOLDIIONCGIJAGKPKPFKMGFIHAN.DropDownItems.Add(FPLDIHOKDENFNCOJCEGKCOAJBOOIMBIHCJFG);
      CLKNPCHEMMOLDIIONCGIJAGKPKPFKMGFIHAN.DropDownItems.Add(IGJCNGDMLACDBINPCFAEACOBCIEGALPNMMOJ);
      CCGEJLMNLHKDLFIBIFKCAIBHJLEGAOPLBHHL.Items.AddRange(new ToolStripItem[] {
        LDPBJKBADLEBGOEBJGAONGGCOJCKNGGMJBJM, CKCOBLBEFDBBOMANHFMNICCPGMHFACMCFKON, EECMCLAJNBFLGDGJHDDDPHFMNOKMNKCDMKBP, BBGKJIGMOCGMIFPOKJKBPDDGIKNMJHHAAMFJ, CLKNPCHEMMOLDIIONCGIJAGKPKPFKMGFIHAN });
      CCGEJLMNLHKDLFIBIFKCAIBHJLEGAOPLBHHL.Dock = DockStyle.Top;
      // Syncs the check marks with the initial DefaultUnitType, because the change event fires
      // only on later changes.
      CheckUnitSystemItems(JOCEIAONJEIIOFPHMLHECKIGKAIIMKDCJMHJ.DefaultUnitType);
    }

    /// <summary>
    /// Builds the tool strip. The buttons are shown as images and share their click handlers with
    /// the matching menu items. The three mouse-mode buttons carry a GraphMouseMode Tag and are
    /// bound to F2, F3 and F4 through keyActions.
    /// </summary>
    void CreateToolStrip() {
      IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD = new ToolStrip();
      GOFADFJGFPIDMOMJNNMMKMJOAFHIFMHEDDND = new ToolStripButton(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19810), newImage, FileNew_Click);
      GOFADFJGFPIDMOMJNNMMKMJOAFHIFMHEDDND.ToolTipText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19838);
      GOFADFJGFPIDMOMJNNMMKMJOAFHIFMHEDDND.DisplayStyle = ToolStripItemDisplayStyle.Image;
      IKEKPOILABCPCONJKOCEJFGPJCPPCJAOLFNA = new ToolStripButton(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19866), openImage, FileOpen_Click);
      IKEKPOILABCPCONJKOCEJFGPJCPPCJAOLFNA.ToolTipText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19896);
      IKEKPOILABCPCONJKOCEJFGPJCPPCJAOLFNA.DisplayStyle = ToolStripItemDisplayStyle.Image;
      MHBPNGHILIJCFIBEEOJDBNHMGPFHIHGPNCHP = new ToolStripButton(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19926), saveImage, FileSave_Click);
      MHBPNGHILIJCFIBEEOJDBNHMGPFHIHGPNCHP.ToolTipText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(19956);
      MHBPNGHILIJCFIBEEOJDBNHMGPFHIHGPNCHP.DisplayStyle = ToolStripItemDisplayStyle.Image;
      FJDMKNEOPPIBKIDMFLGFPANFIHMDGIJFCNJD = new ToolStripButton(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20006), printImage, PENEBHLBNDFFGHMHGFCIPKDGACHDHPIPDOKI);
      FJDMKNEOPPIBKIDMFLGFPANFIHMDGIJFCNJD.ToolTipText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20038);
      FJDMKNEOPPIBKIDMFLGFPANFIHMDGIJFCNJD.DisplayStyle = ToolStripItemDisplayStyle.Image;
      INOLDMPCGPBKKEFBOFPPFEFEOKHPFAJOCNAN = new ToolStripButton(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20070), printPreviewImage, KPKLMFMPGGCJJNCDMBDAAIAKEFAAABGFDODG);
      INOLDMPCGPBKKEFBOFPPFEFEOKHPFAJOCNAN.DisplayStyle = ToolStripItemDisplayStyle.Image;
      INOLDMPCGPBKKEFBOFPPFEFEOKHPFAJOCNAN.ToolTipText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20100);
      DAHPNMNAILJJFGJAJIOLHGNMPHMKFJBOHJJP = new ToolStripButton(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20130), propertiesImage, FBGABENGGMPIAAEAAHCIJOCOCOJIGPJNGKKE);
      DAHPNMNAILJJFGJAJIOLHGNMPHMKFJBOHJJP.ToolTipText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20154);
      DAHPNMNAILJJFGJAJIOLHGNMPHMKFJBOHJJP.DisplayStyle = ToolStripItemDisplayStyle.Image;
      BMNFDCFMLAJFBCMCAKCFPPFJCJPLBAFIGELP = new ToolStripButton(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20178), autoScaleImage, MKLLEPMBKMIGNCOFOKBODECDIEKECLFLHHIE);
      BMNFDCFMLAJFBCMCAKCFPPFJCJPLBAFIGELP.ToolTipText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20218);
      BMNFDCFMLAJFBCMCAKCFPPFJCJPLBAFIGELP.DisplayStyle = ToolStripItemDisplayStyle.Image;
      OBAIBFNLPGJHCAOCOAJKPIHMLLDBMIKEOHCO = new ToolStripButton(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20258), normalModeImage, KKCLGDGCKOENGFGNPELPGCKABCAIEDKBMLNJ);
      OBAIBFNLPGJHCAOCOAJKPIHMLLDBMIKEOHCO.ToolTipText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20276);
      OBAIBFNLPGJHCAOCOAJKPIHMLLDBMIKEOHCO.DisplayStyle = ToolStripItemDisplayStyle.Image;
      // KKCLGDGCKOENGFGNPELPGCKABCAIEDKBMLNJ reads this Tag to find which mode to apply to the
      // current graph.
      OBAIBFNLPGJHCAOCOAJKPIHMLLDBMIKEOHCO.Tag = Fennoro.Components.Graphing.GraphMouseMode.Normal;
      // ProcessCmdKey looks up F2 in keyActions and runs SelectNormalMode, which behaves like a
      // click on this button.
      OOIJCACLIICOEKMFMHBPIIMDMLMNBLOGPDGJ().Add(Keys.F2, SelectNormalMode);
      PNIJCLEKIEMLNPAGAMAEHGIFHLMGNPKKDMAB = new ToolStripButton(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20304), zoomImage, KKCLGDGCKOENGFGNPELPGCKABCAIEDKBMLNJ);
      PNIJCLEKIEMLNPAGAMAEHGIFHLMGNPKKDMAB.ToolTipText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20316);
      PNIJCLEKIEMLNPAGAMAEHGIFHLMGNPKKDMAB.DisplayStyle = ToolStripItemDisplayStyle.Image;
      PNIJCLEKIEMLNPAGAMAEHGIFHLMGNPKKDMAB.Tag = Fennoro.Components.Graphing.GraphMouseMode.Zoom;
      OOIJCACLIICOEKMFMHBPIIMDMLMNBLOGPDGJ().Add(Keys.F3, SelectZoomMode);
      HLMMKMBAKJJMHPOADKKAFNNLMEMNBNMGLHHB = new ToolStripButton(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20338), dragImage, KKCLGDGCKOENGFGNPELPGCKABCAIEDKBMLNJ);
      HLMMKMBAKJJMHPOADKKAFNNLMEMNBNMGLHHB.ToolTipText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20350);
      HLMMKMBAKJJMHPOADKKAFNNLMEMNBNMGLHHB.DisplayStyle = ToolStripItemDisplayStyle.Image;
      HLMMKMBAKJJMHPOADKKAFNNLMEMNBNMGLHHB.Tag = Fennoro.Components.Graphing.GraphMouseMode.Drag;
      OOIJCACLIICOEKMFMHBPIIMDMLMNBLOGPDGJ().Add(Keys.F4, SelectDragMode);
      IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.GripStyle = ToolStripGripStyle.Hidden;
      IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.Items.AddRange(new ToolStripItem[] { GOFADFJGFPIDMOMJNNMMKMJOAFHIFMHEDDND, IKEKPOILABCPCONJKOCEJFGPJCPPCJAOLFNA,
        MHBPNGHILIJCFIBEEOJDBNHMGPFHIHGPNCHP, FJDMKNEOPPIBKIDMFLGFPANFIHMDGIJFCNJD, INOLDMPCGPBKKEFBOFPPFEFEOKHPFAJOCNAN, DAHPNMNAILJJFGJAJIOLHGNMPHMKFJBOHJJP,
        BMNFDCFMLAJFBCMCAKCFPPFJCJPLBAFIGELP, new ToolStripSeparator(), OBAIBFNLPGJHCAOCOAJKPIHMLLDBMIKEOHCO, PNIJCLEKIEMLNPAGAMAEHGIFHLMGNPKKDMAB,
        HLMMKMBAKJJMHPOADKKAFNNLMEMNBNMGLHHB, new ToolStripSeparator() });
      // This trailing separator divides the fixed buttons from the view buttons that
      // RebuildViewItems appends after it. It stays hidden until there are two or more views.
      IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.Items[IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.Items.Count - 1].Visible = false;
      IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.Dock = DockStyle.Top;
    }

    void InitializeMargins() {
      // Margins are measured in hundredths of an inch, so 50 on each side is half an inch.
      // UpdatePrintDoc can only raise these values, while a successful page setup replaces them.
      printMargins = new Margins(50, 50, 50, 50);
    }

    /// <summary>
    /// Created on first use and then reused for every print. Dispose releases it.
    /// </summary>
    void EnsurePrintDialog() {
      if(printDialog != null) return;
      printDialog = new PrintDialog();
      printDialog.AllowPrintToFile = true;
      // Print to file is allowed, but choosing a page range or a selection is not, so the whole
      // document always prints.
      printDialog.AllowSomePages = false; printDialog.AllowSelection = false;
    }

    void EnsurePageSetupDialog() {
      if(pageSetupDialog != null) return;
      pageSetupDialog = new PageSetupDialog();
    }

    /// <summary>
    /// The preview dialog is created once. Its location, size and window state are restored from
    /// stored settings, and the two handlers below write location and size back as the user moves
    /// or resizes it.
    /// </summary>
    void EnsurePrintPreviewDialog() {
      if(printPreviewDialog != null) return;
      printPreviewDialog = new PrintPreviewDialog();
      printPreviewDialog.StartPosition = FormStartPosition.Manual;
      printPreviewDialog.Location = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PrintPreviewLocation;
      printPreviewDialog.Size     = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PrintPreviewSize;
      printPreviewDialog.WindowState = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PrintPreviewWindowState;
      printPreviewDialog.SizeChanged += PrintPreview_SizeChanged;
      printPreviewDialog.LocationChanged += PrintPreview_LocationChanged;
      printPreviewDialog.UseAntiAlias = true;
    }

    void PrintPreview_LocationChanged(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20396));
      // Only the normal-state location is saved, so a maximized or minimized preview does not
      // overwrite the remembered placement.
      if(printPreviewDialog.WindowState == FormWindowState.Normal)
        NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PrintPreviewLocation = printPreviewDialog.Location;
    }

    void PrintPreview_SizeChanged(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20420));
      if(printPreviewDialog.WindowState == FormWindowState.Normal)
        NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PrintPreviewSize = printPreviewDialog.Size;
    }

    /// <summary>
    /// Pushes the current document and the current view's print type into the shared print
    /// document, then fits the margins to the printer. The print type is Invalid when there is no
    /// current view. Nothing happens if the print document could not be resolved.
    /// </summary>
    protected virtual void UpdatePrintDoc() {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20372));
      if(DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA() == null) return;
      DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().OriginAtMargins             = false;
      DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().Document                    = doc;
      DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().PrintType                   = currentView == null ? Fennoro.Apps.DisplayLog.PrintType.Invalid : currentView.PrintType;
      System.Drawing.Printing.PageSettings pageSettings = DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().DefaultPageSettings;
      RectangleF printableArea                                               = pageSettings.PrintableArea;
      // PrintableArea is reported for portrait orientation, so in landscape the code swaps X with
      // Y and Width with Height to match the rotated page bounds.
      if(pageSettings.Landscape)
        printableArea = new RectangleF(printableArea.Top,  printableArea.Left,   printableArea.Height,
                                                            printableArea.Width);
      RectangleF pageBounds = (RectangleF)pageSettings.Bounds;
      // Each margin is raised to at least the area the printer cannot reach. For example, a
      // printable X of 18.3 rounds up to 19 and leaves a margin of 50 unchanged. A printable X of
      // 60.2 raises the margin to 61.
      printMargins.Left   = Math.Max(printMargins.Left,
                                                             (int)Math.Ceiling(printableArea.X));
      printMargins.Right  = Math.Max(printMargins.Right,
                                                             (int)Math.Ceiling(
                                                                pageBounds.Right  - printableArea.Right));
      printMargins.Top    = Math.Max(printMargins.Top,
                                                             (int)Math.Ceiling(printableArea.Y));
      printMargins.Bottom = Math.Max(printMargins.Bottom,
                                                             (int)Math.Ceiling(
                                                                pageBounds.Bottom - printableArea.Bottom));
      // printMargins keeps the raised values, so they carry over to the next print, preview or
      // page setup.
      pageSettings.Margins = printMargins;
    }

    /// <summary>
    /// Print command. It refreshes the print document, shows the print dialog, and prints only if
    /// the user confirms and PrePrintPrompt also returns true.
    /// </summary>
    protected virtual void PENEBHLBNDFFGHMHGFCIPKDGACHDHPIPDOKI(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20864));
      UpdatePrintDoc();
      if(DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA() == null) return;
      EnsurePrintDialog();
      printDialog.Document = DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA();
      if(DialogResult.OK == printDialog.ShowDialog()) {
        // The prompt runs only after the dialog returns OK, so cancelling the dialog never shows
        // the prompt. A false result stops the print.
        if(!PrePrintPrompt()) return;
        DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().Print();
      }
    }

    /// <summary>
    /// Subclasses can override this to ask the user or veto output. The base version always allows
    /// it.
    /// </summary>
    protected virtual bool PrePrintPrompt() { return true; }

    /// <summary>
    /// Unlike printing, the prompt here runs before the preview opens, and a false result means the
    /// preview is never shown.
    /// </summary>
    protected virtual void KPKLMFMPGGCJJNCDMBDAAIAKEFAAABGFDODG(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20888));
      UpdatePrintDoc();
      if(DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA() == null) return;
      if(!PrePrintPrompt()) return;
      EnsurePrintPreviewDialog();
      printPreviewDialog.Document = DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA();
      printPreviewDialog.ShowDialog();
    }

    /// <summary>
    /// Page setup works on the print document's own DefaultPageSettings and PrinterSettings, so
    /// changes made in the dialog land directly in those objects.
    /// </summary>
    protected virtual void JFCNDLPIKHMOFPDPAJOAAFNHBJFMNCHANAGF(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20912));
      UpdatePrintDoc();
      if(DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA() == null) return;
      EnsurePageSetupDialog();
      pageSetupDialog.Document       = DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA();
      pageSetupDialog.PageSettings   = DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().DefaultPageSettings;
      pageSetupDialog.PrinterSettings = DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().PrinterSettings;
      if(DialogResult.OK == pageSetupDialog.ShowDialog()) {
        // A measurement graphics from the printer settings lets the minimum size below be computed
        // for this printer and the form's font.
        Graphics measureGraphics = DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().PrinterSettings.CreateMeasurementGraphics();
        System.Drawing.Printing.PageSettings pageSettings              = DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().DefaultPageSettings;
        measureGraphics.PageUnit = GraphicsUnit.Display;
        // The minimum printable width and height is 20 times the value the helper returns for this
        // graphics and font, truncated to an int.
        int minPrintableSize
           = (int)(20.0f * BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(measureGraphics, this.Font));
        measureGraphics.Dispose();
        // Worked case: a paper width of 850 with left and right margins of 400 each leaves 50. If
        // 50 is below the minimum, the settings are rejected.
        if(pageSettings.PaperSize.Width - (pageSettings.Margins.Left + pageSettings.Margins.Right)
           < minPrintableSize
           || pageSettings.PaperSize.Height - (pageSettings.Margins.Top + pageSettings.Margins.Bottom)
           < minPrintableSize) {
          // Rejected settings are replaced with fresh defaults from the printer, and printMargins
          // is left unchanged, so the next print uses the earlier margins.
          DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().DefaultPageSettings = new System.Drawing.Printing.PageSettings(DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA().PrinterSettings);
          return;
        }
        // A clone is stored so that later edits to the page settings do not change printMargins
        // through a shared object.
        printMargins = (Margins)pageSettings.Margins.Clone();
      }
    }

    protected virtual void GCMFIGMMFDODAEHJLANAODNHEBLLIHKGBPIG(object sender, EventArgs e) { Application.Exit(); }

    /// <summary>
    /// Ignored while no document is loaded or when the sender is not a menu item carrying a
    /// UnitSystem. Assigning DefaultUnitType raises its change event, which re-checks the menu
    /// items.
    /// </summary>
    protected virtual void FMGHBNJJFHICLOLALILIJLPGJBHPIMAOAIEA(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20936));
      ToolStripMenuItem item = sender as ToolStripMenuItem;
      if(doc == null || item == null ||
         !(item.Tag is Fennoro.Log.Data.UnitSystem)) return;
      JOCEIAONJEIIOFPHMLHECKIGKAIIMKDCJMHJ.DefaultUnitType = (Fennoro.Log.Data.UnitSystem)((ToolStripMenuItem)sender).Tag;
    }

    /// <summary>
    /// Switches to the view stored in the clicked menu item's or button's Tag.
    /// </summary>
    protected virtual void AMPODKKKLEHIPBNFGJLPKHNLOMFAJEKCDIKG(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20960));
      ToolStripItem item = sender as ToolStripItem;
      if(item == null        ||
         !(item.Tag is IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK))
        return;
      GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO
      view = item.Tag as GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO;
      // A view that is no longer in the list is ignored here rather than passed to the setter,
      // which would throw ArgumentException for it.
      if(view != null && !views.Contains(view)) return;
      CurrentView = view;
    }

    /// <summary>
    /// Auto-scales the current graph only when the current view's content is visible. Otherwise it
    /// does nothing.
    /// </summary>
    protected virtual void MKLLEPMBKMIGNCOFOKBODECDIEKECLFLHHIE(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20984));
      if(currentView != null && currentView.ContentVisible) currentView.Graph.AutoScale();
    }

    /// <summary>
    /// Assumes the sender's Tag is a bool. Only the two orientation items are wired to this
    /// handler.
    /// </summary>
    protected virtual void DDCNMCPHOGGLJJGKFBKCCJJAJBIKECPJNINM(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(21008));
      if(!(sender is ToolStripItem)) return;
      if(currentView != null && currentView.ContentVisible)
        currentView.Graph.XAxisVertical = (bool) ((ToolStripItem)sender).Tag;
    }

    /// <summary>
    /// Applies the mode stored in the button's Tag to the current graph and checks the matching
    /// button. Nothing happens when no content is visible.
    /// </summary>
    protected virtual void KKCLGDGCKOENGFGNPELPGCKABCAIEDKBMLNJ(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(21032));
      if(!(sender is ToolStripItem)) return;
      if(currentView != null && currentView.ContentVisible) {
        // The flag stops CDKAFDHDLIILPNELBMOHMDDJOOCDJMDOJFCC from reacting to the
        // MouseModeChanged event that this assignment raises. The previous value is restored
        // rather than cleared, so a nested call does not switch the guard off early.
        bool wasSettingMouseMode = settingMouseMode;
        Fennoro.Components.Graphing.GraphMouseMode mouseMode = (Fennoro.Components.Graphing.GraphMouseMode)((ToolStripItem)sender).Tag;
        settingMouseMode = true;
        currentView.Graph.MouseMode = mouseMode;
        CGJJOJDCCPLMBINIJAIPOIBODDJIDPDLNDML(mouseMode);
        settingMouseMode = wasSettingMouseMode;
      }
    }

    /// <summary>
    /// For a stacked line graph, passes float.NaN as the proportion for every index from 0 to Count
    /// minus 1. For any other graph, or with no current view, it does nothing.
    /// </summary>
    protected virtual void CHHIGEBMPODHBHFEHDOCGCMFBEHIGLJEAPKH(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(21056));
      if(!(sender is ToolStripItem)) return;
      if(currentView == null || !((object)currentView.Graph is Fennoro.Components.Graphing.StackedLineGraph)) return;
      Fennoro.Components.Graphing.StackedLineGraph stackedGraph = (object)currentView.Graph as Fennoro.Components.Graphing.StackedLineGraph;
      for(int index = 0; index < stackedGraph.Count; index++)
        stackedGraph.SetProportion(index, float.NaN);
    }

    /// <summary>
    /// Resolves an object from the container on each click and shows its Form without blocking.
    /// </summary>
    protected virtual void HHMPELEPIBKDMPKNPLBDOBFGKLABEJLPOENJ(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(21080));
      UnityContainerExtensions.Resolve<MEMADNJCKOKCFLHOJIOOFLKLGGNOOPLHJIAG>(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH()).Form.Show();
    }

    /// <summary>
    /// Does nothing until the document reports that its HptSwl document exists. Then it shows that
    /// document's form and gives it focus.
    /// </summary>
    protected virtual void FNFFHJDBDAIBKHILJAGADMILCNPAKICJFLMO(object sender, EventArgs e) {
      if(doc == null || !doc.HptSwlDocCreated) return;
      OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN hptSwlForm = Doc.HptSwlDoc.GetForm();
      hptSwlForm.Show(); hptSwlForm.Focus();
    }

    /// <summary>
    /// Shows the dialog modally and disposes it once it closes, so each click builds a new
    /// instance.
    /// </summary>
    protected virtual void PPLDPBHJJDNLIOBHJKKDDJJMPIPBFPGDOCLK(object sender, EventArgs e) {
      OKKFLJLPMHFHIOJDAKEEKOKFODGMOKEGBPFL dialog = new OKKFLJLPMHFHIOJDAKEEKOKFODGMOKEGBPFL();
      dialog.ShowDialog(); dialog.Dispose();
    }

    /// <summary>
    /// Starts a process for a file in the current working directory, not the executable's folder,
    /// so the result depends on where the program was launched from.
    /// </summary>
    protected virtual void IPPMFMDBOGNGANNIMFCKJPFAOMENJJBEKEJO(object sender, EventArgs e) {
      System.Diagnostics.Process.Start(Path.Combine(Directory.GetCurrentDirectory(), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(21104)));
    }

    /// <summary>
    /// Requires a current view. The view gets at least the client width and the client height below
    /// the tool strip, or its desired minimum if larger. Example: a client area of 800×600, a tool
    /// strip bottom of 50 and a minimum of 900×400 give a 900×550 view.
    /// </summary>
    void ResizeCurrentView() {
      UserControl viewControl = (UserControl)currentView.View;
      Size    minSize  = currentView.View.DesiredMinSize;
      viewControl.Size = new Size(Math.Max(this.ClientRectangle.Width,  minSize.Width),
                                                           Math.Max(this.ClientRectangle.Height - IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.Bottom,
                                                                    minSize.Height));
      // When the view sticks out, the client area grows to the view's right and bottom edges. In
      // the example above that is 900×600.
      if(viewControl.Right > this.ClientRectangle.Right || viewControl.Bottom > this.ClientRectangle.Bottom) {
        this.SuspendLayout();
        this.ClientSize = new Size(viewControl.Right, viewControl.Bottom);
        // The window is never grown beyond the maximized window size of the primary monitor, so on
        // small screens the view can remain larger than the client area.
        if(this.Width  > SystemInformation.PrimaryMonitorMaximizedWindowSize.Width) this.Width  = SystemInformation.PrimaryMonitorMaximizedWindowSize.Width;
        if(this.Height > SystemInformation.PrimaryMonitorMaximizedWindowSize.Height) this.Height = SystemInformation.PrimaryMonitorMaximizedWindowSize.Height;
        this.ResumeLayout(false);
      }
    }

    /// <summary>
    /// Keys must match exactly, modifiers included, so Shift+F2 does not trigger the F2 action. A
    /// matched key runs its action and returns true, which stops further processing of that key.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
      Action action;
      if(keyActions.TryGetValue(keyData, out action)) {
        action.Invoke();
        return true;
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Places the current view right below the tool strip, sizes it, then sets the window's minimum
    /// size. Layout is skipped entirely after disposal and handled only by the base class when
    /// there is no view or the window is minimized.
    /// </summary>
    protected override void OnLayout(LayoutEventArgs e) {
      if(disposed) return;
      if(currentView == null || this.WindowState == FormWindowState.Minimized) { base.OnLayout(e); return; }
      Size minSize = currentView.View.DesiredMinSize;
      UserControl viewControl = (UserControl)currentView.View;
      viewControl.Location = new Point(0, IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.Bottom);
      ResizeCurrentView();
      // If the view still overflows after capping, the current size becomes the minimum. Otherwise
      // the minimum is the view's minimum plus the border and the tool strip. Example: a minimum
      // of 600×400, a width chrome of 16, a height chrome of 39 and a tool strip bottom of 50 give
      // 616×489.
      if(viewControl.Right > this.ClientRectangle.Right || viewControl.Bottom > this.ClientRectangle.Bottom)
        MinimumSize = Size;
      else
        this.MinimumSize = new Size(minSize.Width  + (this.Width - this.ClientSize.Width),
                                    IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.Bottom + minSize.Height + (this.Height - this.ClientSize.Height));
      base.OnLayout(e);
    }

    /// <summary>
    /// Checks the button whose Tag equals the given mode and unchecks the others, including any
    /// button without a mode Tag.
    /// </summary>
    protected void CGJJOJDCCPLMBINIJAIPOIBODDJIDPDLNDML(Fennoro.Components.Graphing.GraphMouseMode mouseMode) {
      foreach(ToolStripButton button in mouseModeButtons) {
        if(!(button.Tag is Fennoro.Components.Graphing.GraphMouseMode))
          button.Checked = false;
        else
          button.Checked = (Fennoro.Components.Graphing.GraphMouseMode)button.Tag == mouseMode;
      }
    }

    /// <summary>
    /// Reflects the current graph's mouse mode on the buttons. It falls back to Normal when there
    /// is no view, the content is hidden or the graph is null.
    /// </summary>
    protected virtual void CGJJOJDCCPLMBINIJAIPOIBODDJIDPDLNDML() {
      if(currentView == null || !currentView.ContentVisible) {
        CGJJOJDCCPLMBINIJAIPOIBODDJIDPDLNDML(Fennoro.Components.Graphing.GraphMouseMode.Normal);
        return;
      }
      MELTALIO.JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF graph = currentView.Graph;
      if(graph == null) {
        CGJJOJDCCPLMBINIJAIPOIBODDJIDPDLNDML(Fennoro.Components.Graphing.GraphMouseMode.Normal);
        return;
      }
      CGJJOJDCCPLMBINIJAIPOIBODDJIDPDLNDML(graph.MouseMode);
    }

    /// <summary>
    /// Refreshes every view-dependent control after the current view changes: view check marks,
    /// graph command states, the stacked-graph item, mouse-mode buttons and orientation checks.
    /// </summary>
    protected virtual void IKOGAFOFANNLPMAFIEPHMGJAAKAHDPBHAGLO() {
      ToolStripItemCollection items = CKCOBLBEFDBBOMANHFMNICCPGMHFACMCFKON.DropDownItems;
      int index = 0;
      // View entries sit before the first separator in the menu, so the loop stops there. Tags are
      // compared by reference with the current view.
      for(; index < items.Count && !(items[index] is ToolStripSeparator); index++)
        ((ToolStripMenuItem)items[index]).Checked = items[index].Tag == (object)currentView;
      items = IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.Items;
      index = items.Count - 1;
      // View buttons sit after the last separator on the tool strip, so this loop walks backwards
      // from the end until it reaches that separator.
      for(; index >= 0 && !(items[index] is ToolStripSeparator); index--)
        ((ToolStripButton)items[index]).Checked = items[index].Tag == (object)currentView;
      EnableGraphCommands(currentView != null && currentView.ContentVisible);
      bool isStackedGraph = currentView != null && currentView.Graph != null && (object)currentView.Graph is Fennoro.Components.Graphing.StackedLineGraph;
      MKECPHCPPJIFDNCEHHBDPGFMBMHNEOBDFAIP.Visible = isStackedGraph;
      if(isStackedGraph) {
        Fennoro.Components.Graphing.StackedLineGraph stackedGraph = (object)currentView.Graph as Fennoro.Components.Graphing.StackedLineGraph;
        // The item stays visible for a stacked graph but is enabled only while that graph is
        // visible and has at least one entry.
        MKECPHCPPJIFDNCEHHBDPGFMBMHNEOBDFAIP.Enabled = stackedGraph.Visible && stackedGraph.Count > 0;
      }
      CGJJOJDCCPLMBINIJAIPOIBODDJIDPDLNDML();
      if(currentView != null && currentView.ContentVisible)
        CheckOrientationItems(currentView.Graph.XAxisVertical);
    }

    /// <summary>
    /// Deletes the old view entries and creates one menu item and one button per view, in list
    /// order. Entries and separators are shown only when there are two or more views, since a
    /// single view needs no switching.
    /// </summary>
    void RebuildViewItems() {
      ToolStripItemCollection items = CKCOBLBEFDBBOMANHFMNICCPGMHFACMCFKON.DropDownItems;
      int index = 0;
      while(!(items[0] is ToolStripSeparator)) items.RemoveAt(0);
      items = IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.Items;
      while(!(items[items.Count - 1] is ToolStripSeparator)) items.RemoveAt(items.Count - 1);
      int separatorIndex = IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.Items.Count - 1;
      foreach(IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK view in views) {
        ToolStripMenuItem menuItem = new ToolStripMenuItem(view.Name, null, AMPODKKKLEHIPBNFGJLPKHNLOMFAJEKCDIKG);
        ToolStripButton button = new ToolStripButton(view.Name, null, AMPODKKKLEHIPBNFGJLPKHNLOMFAJEKCDIKG);
        // Only the current view starts checked. The menu item and the button share the same Tag,
        // so both click paths reach the same view.
        menuItem.Checked = button.Checked = (object)currentView == (object)view;
        menuItem.Visible = views.Count > 1;
        button.Visible = views.Count > 1;
        button.DisplayStyle = ToolStripItemDisplayStyle.Text;
        button.Tag = view;
        menuItem.Tag = view;
        // With five views, the first four get F9 to F12 as menu shortcuts, and the key name as the
        // button tooltip. The fifth gets neither.
        if(index < viewShortcutKeys.Length) {
          menuItem.ShortcutKeys = viewShortcutKeys[index];
          button.ToolTipText = Enum.GetName(typeof(Keys), viewShortcutKeys[index]);
        } else {
          button.ToolTipText = "";
        }
        CKCOBLBEFDBBOMANHFMNICCPGMHFACMCFKON.DropDownItems.Insert(index++, menuItem);
        IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.Items.Add(button);
      }
      // After the loop, index equals the number of views, which is where the menu separator now
      // sits.
      CKCOBLBEFDBBOMANHFMNICCPGMHFACMCFKON.DropDownItems[index].Visible = views.Count > 1;
      IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD.Items[separatorIndex].Visible = views.Count > 1;
    }

    /// <summary>
    /// Stores the preview's window state unless it is minimized, so the next preview opens normal
    /// or maximized as it was left.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e) {
      if(printPreviewDialog != null && printPreviewDialog.WindowState != FormWindowState.Minimized)
        NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PrintPreviewWindowState = printPreviewDialog.WindowState;
      base.OnClosing(e);
    }

    /// <summary>
    /// Registers a view without making it current. Its control starts hidden and is added to the
    /// form, and its size and graph events are subscribed. MGPKLKEPOFNAMMCIEHNALLIJAFOFFHCNIBLF
    /// undoes each of these subscriptions.
    /// </summary>
    protected virtual void AELILLNGJJCGLADKKHDCNNEBKAFOFMPEKOIJ(GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO view) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(21140));
      views.Add(view);
      Control viewControl = (Control)view.View;
      viewControl.Visible = false;
      // A view may already have its window (the plot views measure with CreateGraphics). Mono
      // moves it into this window only if this window's handle exists as the view joins, not when
      // the handle is made later, so a hidden view would show nothing when it becomes current.
      if(!IsHandleCreated) CreateHandle();
      this.Controls.Add(viewControl);
      view.View.DesiredMinSizeChanged += View_DesiredMinSizeChanged;
      if(view.Graph != null) {
        view.Graph.MouseModeChanged += CDKAFDHDLIILPNELBMOHMDDJOOCDJMDOJFCC;
        view.Graph.VisibleChanged += ICBNDEIBGJKKKGGBCJDMMFMKMKKHLPMPDLNE;
        view.Graph.OrientationChanged += ELJBBAHJAFMAPJIINJPCPFLNAKOKOEHOHOGH;
      }
      // The rebuild also reveals the view entries and separators once this addition brings the
      // count to two.
      RebuildViewItems();
    }

    /// <summary>
    /// Orientation changes are mirrored on the menu only for the current view's graph, and only
    /// while that graph is visible.
    /// </summary>
    protected virtual void ELJBBAHJAFMAPJIINJPCPFLNAKOKOEHOHOGH(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(21164));
      Fennoro.Components.Graphing.Graph graph = sender as Fennoro.Components.Graphing.Graph;
      if(graph == null || currentView == null || !graph.Visible || (object)graph != (object)currentView.Graph) return;
      CheckOrientationItems(graph.XAxisVertical);
    }

    /// <summary>
    /// Checks the orientation item whose bool Tag equals the graph's XAxisVertical and unchecks the
    /// other.
    /// </summary>
    void CheckOrientationItems(bool xAxisVertical) {
      foreach(ToolStripMenuItem item in FFONHHKOFMHMMACKACAMCBBIMCGOELPFFNIC.DropDownItems) {
        if(item.Tag is bool)
          item.Checked = xAxisVertical == (bool)item.Tag;
      }
    }

    /// <summary>
    /// Only menu items with a UnitSystem Tag are touched. The separator is filtered out and the
    /// units submenu has no such Tag.
    /// </summary>
    void CheckUnitSystemItems(Fennoro.Log.Data.UnitSystem unitSystem) {
      foreach(ToolStripMenuItem item in IXDAREN.DKLFFPCMOHNPBNECFEOHGJDGKAHNKPJEDGNH.AEMCBGHANNMHHFKIMPMLPKJCJAAEHDHJPGMP(MALHIBKBFKFLCAFKAIFHOPIBNDAEIKOJELJD.DropDownItems, x => x is ToolStripMenuItem)) {
        if(item.Tag is Fennoro.Log.Data.UnitSystem)
          item.Checked = unitSystem == (Fennoro.Log.Data.UnitSystem)item.Tag;
      }
    }

    /// <summary>
    /// Turns the graph menu items, the three mouse-mode buttons and the auto-scale button on or off
    /// together. The auto-scale menu item is part of the graph menu, so it is covered by the first
    /// loop.
    /// </summary>
    void EnableGraphCommands(bool enabled) {
      foreach(object item in EECMCLAJNBFLGDGJHDDDPHFMNOKMNKCDMKBP.DropDownItems)
        ((ToolStripItem)item).Enabled = enabled;
      foreach(ToolStripButton button in mouseModeButtons)
        button.Enabled = enabled;
      BMNFDCFMLAJFBCMCAKCFPPFJCJPLBAFIGELP.Enabled = enabled;
    }

    /// <summary>
    /// When the current graph's visibility changes, the graph commands are enabled or disabled.
    /// Mode and orientation checks are refreshed only when the content has become visible.
    /// </summary>
    protected virtual void ICBNDEIBGJKKKGGBCJDMMFMKMKKHLPMPDLNE(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(21188));
      Fennoro.Components.Graphing.Graph graph = sender as Fennoro.Components.Graphing.Graph;
      if(graph == null || currentView == null || (object)graph != (object)currentView.Graph) return;
      bool contentVisible = currentView.ContentVisible;
      EnableGraphCommands(contentVisible);
      if(contentVisible) {
        CGJJOJDCCPLMBINIJAIPOIBODDJIDPDLNDML();
        CheckOrientationItems(graph.XAxisVertical);
      }
    }

    /// <summary>
    /// Keeps the buttons in step when the graph changes its own mouse mode. It returns at once
    /// while settingMouseMode is set, because that change was started from this form.
    /// </summary>
    protected virtual void CDKAFDHDLIILPNELBMOHMDDJOOCDJMDOJFCC(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(21212));
      if(settingMouseMode) return;
      Fennoro.Components.Graphing.Graph graph = sender as Fennoro.Components.Graphing.Graph;
      if(graph == null || currentView == null || !currentView.ContentVisible || (object)graph != (object)currentView.Graph) return;
      CGJJOJDCCPLMBINIJAIPOIBODDJIDPDLNDML(graph.MouseMode);
    }

    /// <summary>
    /// Resizes only when the sender is the current view object itself. Changes from other views
    /// wait until they become current and are laid out.
    /// </summary>
    void View_DesiredMinSizeChanged(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(21236));
      if(currentView != null && sender == (object)currentView)
        ResizeCurrentView();
    }

    /// <summary>
    /// Undoes the subscriptions made when the view was added, picks a new current view if this one
    /// was current, then removes the control and rebuilds the view items. The index must be valid.
    /// </summary>
    protected virtual void MGPKLKEPOFNAMMCIEHNALLIJAFOFFHCNIBLF(int index) {
      IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK view = views[index];
      view.View.DesiredMinSizeChanged -= View_DesiredMinSizeChanged;
      if(view.Graph != null) {
        view.Graph.MouseModeChanged -= CDKAFDHDLIILPNELBMOHMDDJOOCDJMDOJFCC;
        view.Graph.VisibleChanged -= ICBNDEIBGJKKKGGBCJDMMFMKMKKHLPMPDLNE;
        view.Graph.OrientationChanged -= ELJBBAHJAFMAPJIINJPCPFLNAKOKOEHOHOGH;
      }
      if((object)currentView == (object)view)
        CurrentView = 1 >= views.Count ? null : views.Count - 1 == index ? views[index - 1] : views[index + 1];
      this.Controls.Remove((Control)views[index].View);
      views.RemoveAt(index);
      RebuildViewItems();
    }

    /// <summary>
    /// Enables the graph menu items only when a current view exists and its content is visible.
    /// Unlike EnableGraphCommands, it leaves the buttons alone.
    /// </summary>
    protected virtual void MCAGOGFEEACDHFDKHEIFDMCKCCJOHKJHKNPN() {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(21260));
      bool enabled = currentView != null && currentView.ContentVisible;
      foreach(object item in EECMCLAJNBFLGDGJHDDDPHFMNOKMNKCDMKBP.DropDownItems)
        ((ToolStripItem)item).Enabled = enabled;
    }

    /// <summary>
    /// Sets the same enabled state on every item in the collection.
    /// </summary>
    public static void BHOFGPLKIHJDIPNBGHNEBGGPDIMBJNFHAGPI(ICollection<ToolStripItem> items, bool enabled) {
      foreach(ToolStripItem item in items)
        item.Enabled = enabled;
    }

    /// <summary>
    /// Runs only once, guarded by the disposed flag. Doc is cleared while the flag is still false,
    /// because the Doc setter throws once it is true and must detach the document's handlers.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if(disposed) return;
      this.SuspendLayout();
      if(NMOGLGMEIAOMCNMOHHCOKBJLBLABGCHPBGKJ != null) NMOGLGMEIAOMCNMOHHCOKBJLBLABGCHPBGKJ = null;
      currentView = null;
      Doc = null;
      // Child controls, including the added view controls and both strips, are disposed along with
      // the three lazily created dialogs.
      foreach(object control in this.Controls)
        ((Control)control).Dispose();
      if(printDialog != null) printDialog.Dispose();
      if(pageSetupDialog != null) pageSetupDialog.Dispose();
      if(printPreviewDialog != null) printPreviewDialog.Dispose();
      disposed = true;
      base.Dispose(disposing);
    }

    /// <summary>
    /// Passes the Normal button as sender, so the mouse-mode handler reads the mode from that
    /// button's Tag, exactly as for a click.
    /// </summary>
    void SelectNormalMode() {
      KKCLGDGCKOENGFGNPELPGCKABCAIEDKBMLNJ(OBAIBFNLPGJHCAOCOAJKPIHMLLDBMIKEOHCO, EventArgs.Empty);
    }

    void SelectZoomMode() {
      KKCLGDGCKOENGFGNPELPGCKABCAIEDKBMLNJ(PNIJCLEKIEMLNPAGAMAEHGIFHLMGNPKKDMAB, EventArgs.Empty);
    }

    void SelectDragMode() {
      KKCLGDGCKOENGFGNPELPGCKABCAIEDKBMLNJ(HLMMKMBAKJJMHPOADKKAFNNLMEMNBNMGLHHB, EventArgs.Empty);
    }

    protected abstract void FileNew_Click(object sender, EventArgs e);

    protected abstract void FileOpen_Click(object sender, EventArgs e);

    protected abstract void FileOpenDat_Click(object sender, EventArgs e);

    protected abstract void FileSave_Click(object sender, EventArgs e);

    protected abstract void FileSaveAs_Click(object sender, EventArgs e);

    protected abstract void FileExport_Click(object sender, EventArgs e);

    /// <summary>
    /// Shows the document's properties dialog without blocking. Nothing happens when no document is
    /// loaded.
    /// </summary>
    protected virtual void FBGABENGGMPIAAEAAHCIJOCOCOJIGPJNGKKE(object sender, EventArgs e) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20444));
      if(doc != null) doc.PropertiesDialog.Show();
    }

    protected abstract void GraphProperties_Click(object sender, EventArgs e);

    protected abstract void GraphAdd_Click(object sender, EventArgs e);

    /// <summary>
    /// The strips and their items are protected so subclasses can reach individual commands. They
    /// are created in CreateMenu and CreateToolStrip, not here.
    /// </summary>
    protected MenuStrip CCGEJLMNLHKDLFIBIFKCAIBHJLEGAOPLBHHL;
    protected ToolStripMenuItem LDPBJKBADLEBGOEBJGAONGGCOJCKNGGMJBJM, IEINPNIBMJBPEFBDEOBKKNDFGAEKIFFKJMDN, LKLACHANIHGLNJCHIDMPAHEHELGHDCNNJHDE, IEONBOFEMMKEGBHEPPMHNKAABLPKAOMCMBLN, BMAKJGNHGLFGBFKKMNDPPKJCEMPGJKPHBHPC,
      NFABCKDIOEAIAHPALMEPAHAOFBONBGJKDOOA, PHICPGDKHCBDDDCLONJKCAMBIPEJLDBBOBFI, MLBGAGDHLILIKHAOOFICEFDPHFEKJDBDMFLK, DLPMKELIBLJMECCLLLOPMIDMIHBBOGGPHMED, ECLJEBLDOFFEGGICHJPMFFAACLCKJDLPEIPC, CALICKFPNADICKPGMHIDPMIFJAOBNDEGFEIE,
      AHHCFLGGIIKLCJLMGPDACCOBCFPHKPMIDLJI, CKCOBLBEFDBBOMANHFMNICCPGMHFACMCFKON, MALHIBKBFKFLCAFKAIFHOPIBNDAEIKOJELJD, EECMCLAJNBFLGDGJHDDDPHFMNOKMNKCDMKBP,
      GOONFBENKPFDALHFNGDENPEIPKLFMPNKKDDF, FFONHHKOFMHMMACKACAMCBBIMCGOELPFFNIC, EKCMKMJGECNEINNODAFONJHKGGAABLHKNAGD, MKECPHCPPJIFDNCEHHBDPGFMBMHNEOBDFAIP, COMNGJBEPFMOBBNINJACPOIKMCCLEJGNPMJN, BBGKJIGMOCGMIFPOKJKBPDDGIKNMJHHAAMFJ, EAMLAJOHBDHOADCBFAEADOBIOLFCIEEAKNDC, ONNMKKGJFOKLPKHOAKNJNOBPNBKDOLLOIPKP, CLKNPCHEMMOLDIIONCGIJAGKPKPFKMGFIHAN, FPLDIHOKDENFNCOJCEGKCOAJBOOIMBIHCJFG, IGJCNGDMLACDBINPCFAEACOBCIEGALPNMMOJ;
    protected ToolStripButton GOFADFJGFPIDMOMJNNMMKMJOAFHIFMHEDDND, IKEKPOILABCPCONJKOCEJFGPJCPPCJAOLFNA, MHBPNGHILIJCFIBEEOJDBNHMGPFHIHGPNCHP, FJDMKNEOPPIBKIDMFLGFPANFIHMDGIJFCNJD, INOLDMPCGPBKKEFBOFPPFEFEOKHPFAJOCNAN, DAHPNMNAILJJFGJAJIOLHGNMPHMKFJBOHJJP, BMNFDCFMLAJFBCMCAKCFPPFJCJPLBAFIGELP, OBAIBFNLPGJHCAOCOAJKPIHMLLDBMIKEOHCO, PNIJCLEKIEMLNPAGAMAEHGIFHLMGNPKKDMAB, HLMMKMBAKJJMHPOADKKAFNNLMEMNBNMGLHHB;
    protected ToolStrip IEGFBPNOJKGAPAOEHJCFOCAPJNDJNCJDMJAD;
    protected readonly EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH JOCEIAONJEIIOFPHMLHECKIGKAIIMKDCJMHJ;
    /// <summary>
    /// Maps an exact key combination to an action run from ProcessCmdKey. Subclasses add entries
    /// through OOIJCACLIICOEKMFMHBPIIMDMLMNBLOGPDGJ.
    /// </summary>
    Dictionary<Keys, Action> keyActions;
    /// <summary>
    /// All registered views in menu and button order. currentView is either null or one of these.
    /// </summary>
    List<GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO> views;
    GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO currentView;
    /// <summary>
    /// Set at the end of Dispose. Most members check it and throw ObjectDisposedException
    /// afterwards, while layout and the unit-change handler simply return.
    /// </summary>
    bool disposed = false;
    GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH printDocument;
    /// <summary>
    /// The margins applied to every print, preview and page setup, in hundredths of an inch.
    /// </summary>
    Margins printMargins;
    ToolStripButton[] mouseModeButtons;
    PrintDialog printDialog;
    PageSetupDialog pageSetupDialog;
    PrintPreviewDialog printPreviewDialog;
    /// <summary>
    /// True while this form is setting a graph's mouse mode, so the echoed MouseModeChanged event
    /// is ignored.
    /// </summary>
    bool settingMouseMode = false;
    IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN doc;
    static Image autoScaleImage, dragImage, newImage, openImage, normalModeImage, printPreviewImage, printImage, propertiesImage, saveImage, zoomImage;
    static Icon formIcon;
    /// <summary>
    /// Set once by the static constructor: 2 below 600 pixels of monitor height, 3 below 768,
    /// otherwise 4. It is read through NOFMIAAFDCGJBLGBFCOFCBHDHCNPCEPKHDKK.
    /// </summary>
    static int screenSizeLevel;
    static Keys[] viewShortcutKeys;
    BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN helper;
    /// <summary>
    /// Returns the live dictionary, not a copy, so entries added by callers take effect in
    /// ProcessCmdKey immediately.
    /// </summary>
    protected Dictionary<Keys, Action> OOIJCACLIICOEKMFMHBPIIMDMLMNBLOGPDGJ() {
      return keyActions;
    }
    public static int NOFMIAAFDCGJBLGBFCOFCBHDHCNPCEPKHDKK() {
      return screenSizeLevel;
    }
    /// <summary>
    /// The wrapper reflects later additions and removals, but callers cannot change the list
    /// through it.
    /// </summary>
    protected ReadOnlyCollection<GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO> JGGJMIGNABNEBMFGEGMHLJPBPGJLHIINOMDO() {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(17868));
      return views.AsReadOnly();
    }
    /// <summary>
    /// The setter accepts null or a registered view and throws ArgumentException for any other
    /// view. Setting the current value again does nothing, so no refresh or layout runs.
    /// </summary>
    protected virtual GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO CurrentView {
      get { 
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(17892));
      return currentView; }
      set {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(17916));
        if(value != null && !views.Contains(value)) throw new ArgumentException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(17940));

        if(value == currentView) return;

        // The new control is made visible before the old one is hidden, then the menus and buttons
        // are refreshed, and PerformLayout positions and sizes the new view through OnLayout.
        if(value != null) ((UserControl)value.View).Visible = true;
        if(currentView != null) ((UserControl)currentView.View).Visible = false;

        currentView = value;
        IKOGAFOFANNLPMAFIEPHMGJAAKAHDPBHAGLO();
        PerformLayout();
      }
    }
    /// <summary>
    /// Resolved from the container on first call and cached after that. The print handlers return
    /// early when this yields null.
    /// </summary>
    protected internal GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH DFCCBKGHHOOCNNEHNOEDOPDAJKHHCIGBIEKA() {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18026));
      if(printDocument == null) printDocument = UnityContainerExtensions.Resolve<GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH>(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH());
      return printDocument;
    }
    /// <summary>
    /// Setting a new document moves the created-changed and data-point subscriptions from the old
    /// document to the new one, updates the enabled state of the item that depends on it, and then
    /// raises NMOGLGMEIAOMCNMOHHCOKBJLBLABGCHPBGKJ through OnDocChanged.
    /// </summary>
    public IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN Doc {
      get {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18050));
      return doc; }
      protected set {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(18074));
        // Assigning the same document again returns early, so handlers are not added twice and no
        // change event fires.
        if(value == doc) return;
        IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN previousDoc = doc;
        if(doc != null) {
          doc.HptSwlDocCreatedChanged -= CurrentHptSwlDocCreatedChanged;
          DetachHptSwlDoc();
        }

        doc = value;
        if(doc != null) {
          doc.HptSwlDocCreatedChanged += CurrentHptSwlDocCreatedChanged;
          AttachHptSwlDoc();
        } else EAMLAJOHBDHOADCBFAEADOBIOLFCIEEAKNDC.Enabled = false;
        OnDocChanged(previousDoc);
      }
    }

    /// <summary>
    /// Subscribes to data-point count changes only if the document's HptSwl document has been
    /// created. It then enables the dependent item when the count is above zero.
    /// </summary>
    void AttachHptSwlDoc() {
      if(doc.HptSwlDocCreated) doc.HptSwlDoc.DataPointsCountChanged += CurrentHptSwlDocDataPointsCountChanged;
      EAMLAJOHBDHOADCBFAEADOBIOLFCIEEAKNDC.Enabled = doc.HptSwlDoc.DataPointsCount > 0;
    }

    void DetachHptSwlDoc() {
      if(doc.HptSwlDocCreated) doc.HptSwlDoc.DataPointsCountChanged -= CurrentHptSwlDocDataPointsCountChanged;
    }

    /// <summary>
    /// Keeps the dependent menu item enabled exactly while the count is above zero.
    /// </summary>
    void CurrentHptSwlDocDataPointsCountChanged(object sender, EventArgs e) {
      if(doc == null || !doc.HptSwlDocCreated) return;
      EAMLAJOHBDHOADCBFAEADOBIOLFCIEEAKNDC.Enabled = doc.HptSwlDoc.DataPointsCount > 0;
    }

    /// <summary>
    /// When the HptSwl document is created after Doc was set, this attaches to it and updates the
    /// menu item.
    /// </summary>
    void CurrentHptSwlDocCreatedChanged(object sender, EventArgs e) {
      if(doc == null || !doc.HptSwlDocCreated) return;
      AttachHptSwlDoc();
    }

    /// <summary>
    /// Re-checks the unit-system items after DefaultUnitType changes. After disposal the handler
    /// returns quietly rather than throwing.
    /// </summary>
    protected virtual void MJFENGJHJGKIJKFJBKCGGCEHLMEKHMLOHFAM(object sender, BALIKHFOFNOGGALGJABICOAJCPMNFNFGGFAH e) {
      if(disposed) return;
      CheckUnitSystemItems(JOCEIAONJEIIOFPHMLHECKIGKAIIMKDCJMHJ.DefaultUnitType);
    }
    /// <summary>
    /// Raised by OnDocChanged after each real change of Doc, including when it is cleared.
    /// </summary>
    public event EventHandler NMOGLGMEIAOMCNMOHHCOKBJLBLABGCHPBGKJ;
    protected virtual void OnDocChanged(IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN previousDoc) {
      if(NMOGLGMEIAOMCNMOHHCOKBJLBLABGCHPBGKJ != null) NMOGLGMEIAOMCNMOHHCOKBJLBLABGCHPBGKJ(this, EventArgs.Empty);
    }
    /// <summary>
    /// Draws an image into the given bounds. The graphics uses hundredths of an inch, as
    /// ExportImage sets it up.
    /// </summary>
    protected delegate void EENCKFHGPHHLDCJFOKOIOLNKHJJFIAEHABAE(Graphics g, RectangleF bound, object param);
    /// <summary>
    /// Like the single-image drawer, but also receives the first range and the range count that the
    /// user chose in the export dialog.
    /// </summary>
    protected delegate void IICCFGKBAMDKOGOELJADDLBAANFBFLJAKFFO(Graphics g, RectangleF bound, int rangeStart, int rangeLen, object param);
    /// <summary>
    /// Export for drawings split into named ranges. It fills the dialog with the range names and
    /// the starting selection, then hands the range drawer to ExportImage. rangeNames must not be
    /// null.
    /// </summary>
    protected void MFIPDHALHLLOAMIOCPKPCGIECBCNKACNKOAJ
      (SizeF pageSize, SizeF imageSize, string[] rangeNames, int rangeStart,
       int rangeLength, IICCFGKBAMDKOGOELJADDLBAANFBFLJAKFFO drawRange, object param) {
      ALDPFBPLNJMKDKHPJBHBJICCPDCJPBDOBGAK exportDialog = new ALDPFBPLNJMKDKHPJBHBJICCPDCJPBDOBGAK();
      if(rangeNames == null) throw new ArgumentNullException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20468));
      exportDialog.HDOFIIKCLNOKCJBNNBEDOEGLEEKFKPLNEIDB(rangeNames);
      exportDialog.DBHHLNCFMHGNKFDBGKMOBFEJBAPGADCJDNHC(5);
      exportDialog.GJDEFEACPIBCGNEEIOILKAGKGLMNDADKCFAP(rangeStart);
      exportDialog.PFEKCCMPJNNDGMJMOJNELIDFFADHLEABFNLJ(rangeLength);
      ExportImage(exportDialog, pageSize, imageSize, drawRange, param);
      exportDialog.Dispose();
    }
    /// <summary>
    /// Export for a single drawing. The dialog gets no ranges, so ExportImage calls the drawer
    /// without range arguments.
    /// </summary>
    protected void IPFCNKNGHKKNFFCGEJPJGALOGOOKOKHMFJBL
      (SizeF pageSize, SizeF imageSize, EENCKFHGPHHLDCJFOKOIOLNKHJJFIAEHABAE draw, object param) {
      if(disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20482));
      ALDPFBPLNJMKDKHPJBHBJICCPDCJPBDOBGAK exportDialog = new ALDPFBPLNJMKDKHPJBHBJICCPDCJPBDOBGAK();
      ExportImage(exportDialog, pageSize, imageSize, draw, param);
      exportDialog.Dispose();
    }
    /// <summary>
    /// Asks for size and resolution, then a file name. It renders into a bitmap at that size, fills
    /// it with a background, calls the drawer, and saves the file. Cancelling either dialog returns
    /// before anything is drawn.
    /// </summary>
    void ExportImage
      (ALDPFBPLNJMKDKHPJBHBJICCPDCJPBDOBGAK exportDialog, SizeF pageSize, SizeF imageSize, object drawer, object param) {
      SaveFileDialog saveDialog = new SaveFileDialog();
      exportDialog.NEFHDHNKHOONAFKIMBNNBDGMJNCALEEIAJIM(GraphicsUnit.Pixel);
      exportDialog.ANEJBOJFOHDNMEHJMDLFKOEGNGHCONADJHDK(Fennoro.Apps.DisplayLog.DpiType.Screen);
      // The page size is multiplied by 96 before it goes to the dialog. For example, a page width
      // of 8.5 is passed as 816.
      exportDialog.CNPEJOLOMMIDFNENHOCGAAAIECGFMGPLMLFJ(pageSize.Width * 96.0f);
      exportDialog.JIMICGAIOGKLIHIJJFCNLGCAJELCLNOPPMGK(pageSize.Height * 96.0f);
      exportDialog.OHIPGDEPAPNHDNPFHIOHNGEOCGDCEECJPHMO(imageSize);
      if(DialogResult.OK != exportDialog.ShowDialog(this)) return;
      float width = exportDialog.FHEFMHLDDPLABEPKACFAOLECEGKMGLIMJJKC();
      float height = exportDialog.HMIOEDIHALEOCNMECDNBELDNKMHLFMJJHANP();
      float dpi = exportDialog.GGLFLHFOIPCLLOBGEGFKHOGDBLFABAODMKHK();
      // When the user chose inches, the size is converted to pixels by multiplying by the dpi. For
      // example, 4 by 3 at 300 dpi becomes 1200 by 900.
      if(GraphicsUnit.Inch == exportDialog.IBJMNHCMEIGNGIMCKLBHDIAGPOHCNCHEJFHK()) {
        width *= dpi;
        height *= dpi;
      }
      saveDialog.Filter      = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20506);
      saveDialog.FilterIndex = 3;
      saveDialog.Title       = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20724);
      saveDialog.DefaultExt  = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20754);
      if(DialogResult.OK != saveDialog.ShowDialog(this)) return;
      // The file extension, upper-cased, is compared with one fixed string. A match selects a
      // 32-bit bitmap with alpha, a transparent fill and anti-aliased text. Any other extension
      // gets a 24-bit bitmap on opaque white.
      bool transparent = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.EFKJFDEDNBANMECCFGKDAOAHJGJCLNGKALLH(saveDialog.FileName).ToUpper()
                                == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20764);
      // Fractional pixel sizes are rounded up, so a 1200.4-pixel width makes a 1201-pixel bitmap.
      System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap
          ((int)Math.Ceiling(width), (int)Math.Ceiling(height),
           transparent ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb);
      bitmap.SetResolution(dpi, dpi);
      Graphics graphics = Graphics.FromImage(bitmap);
      if(transparent) {
        graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
      }
      System.Drawing.Region fillRegion = new System.Drawing.Region();
      fillRegion.MakeInfinite();
      // The Document unit is 1/300 inch, and a page scale of 3 makes each drawing unit 1/100 inch,
      // whatever the bitmap's dpi.
      graphics.PageUnit  = GraphicsUnit.Document;
      graphics.PageScale = 3;
      if(transparent) {
        graphics.FillRegion(new System.Drawing.SolidBrush(Color.FromArgb(0, Color.White)), fillRegion);
      } else {
        graphics.FillRegion(new System.Drawing.SolidBrush(Color.White), fillRegion);
      }
      // The bounds are the bitmap's size in hundredths of an inch, matching the page unit. A
      // 1200-pixel width at 300 dpi gives a width of 400.
      RectangleF bound = new RectangleF
          (0.0f, 0.0f, bitmap.PhysicalDimension.Width  * 100.0f / dpi,
           bitmap.PhysicalDimension.Height * 100.0f / dpi);
      // The delegate's type must match the dialog: with no ranges it is cast to the single-image
      // drawer, otherwise to the range drawer. A mismatch would throw InvalidCastException here.
      if(exportDialog.LMJFGBEKPPNCPGKFPGEJLECABLHODAFDBKMK() == null) {
        ((EENCKFHGPHHLDCJFOKOIOLNKHJJFIAEHABAE)drawer)(graphics, bound, param);
      } else {
        ((IICCFGKBAMDKOGOELJADDLBAANFBFLJAKFFO)drawer)(graphics, bound, exportDialog.BKKKBOPFCGHEDDGHNDCHLAJMHAEGGJPHFEAF(), exportDialog.JBJDGBNCBEOJFKLJEHPOIFFKOAJJMKHGCADI(),
         param);
      }
      graphics.Dispose();
      // The image format is chosen from the file name. Any save failure is reported in a message
      // box that names the file, rather than thrown to the caller.
      try { bitmap.Save(saveDialog.FileName); }
      catch(Exception p) {
        System.Windows.Forms.MessageBox.Show(string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20774), saveDialog.FileName, p.Message),
          EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(20834), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }
  }
}
