/*
 * Implements a modal Windows Forms wizard dialog that hosts page controls above a fixed row of
 * finish, next, back and cancel buttons, with a use-previous button on the left. Pages enter
 * through the Pages collection, whose change notifications add each page as a hidden child
 * control; setting ActivePage hides the old page, shows the new one and runs OnLayout, which sizes
 * the dialog around that page and places the title, separator and buttons. Next, back and
 * use-previous clicks only raise events, so moving between pages is up to subscribers. The
 * interface Show method loops on ShowDialog. When the form is hidden, OnVisibleChanged hands
 * cancel or finish handling to the dispatcher, and a subscriber that sets Cancel clears
 * closeAccepted, so if it is still false when ShowDialog returns, the loop reopens the dialog at
 * its last position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace KFIEGHBOBGBFFBAJFPILFMMHCPNDCCJIGFDA
{
  public class ACLHPIOCNPHNNGJDMMMINABHPECKDAGADOJO : Form, MPNNFANHLJBIIBECAFNKFMOBCGADENACBDBB
  {
    /// <summary>
    /// One bold title font shared by every instance, sized once by the static constructor from the
    /// primary monitor height.
    /// </summary>
    private static Font titleFont;
    protected Button usePreviousButton;
    protected Button nextButton;
    protected Button backButton;
    protected Button finishButton;
    protected Button cancelButton;
    protected Label separatorLabel;
    protected Label titleLabel;
    /// <summary>
    /// Hide and OnVisibleChanged pass their follow-up actions to this object instead of running
    /// them inline.
    /// </summary>
    private BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN dispatcher;
    /// <summary>
    /// Lower bound on the page width, so the four equal-width buttons plus gaps always fit under
    /// the page; set once in the constructor.
    /// </summary>
    private int minimumPageWidth;
    /// <summary>
    /// Holds the page objects; its change events attach and detach pages as child controls, so it
    /// is the only route for adding pages.
    /// </summary>
    private Collections.ClearingObservableCollection<object> pages;
    private NBFCMJDNDDFDGONLLOJMIDFIPFFGKNDGOHCE activePage;
    private bool pageTitlesVisible;
    private bool cancelVisible;
    /// <summary>
    /// Null until CloseVisible is set, meaning the close box follows CancelVisible; once set it is
    /// never cleared again.
    /// </summary>
    private bool? closeVisible;
    private System.EventHandler showingHandler;
    private System.EventHandler nextClickedHandler;
    private System.EventHandler backClickedHandler;
    private System.EventHandler usePrevClickedHandler;
    private System.ComponentModel.CancelEventHandler cancellingHandler;
    private System.ComponentModel.CancelEventHandler finishingHandler;
    private System.EventHandler hidingHandler;
    /// <summary>
    /// Reset to true before each ShowDialog pass; HandleCancel and HandleFinish set it false when a
    /// subscriber vetoes closing, which makes Show open the dialog again.
    /// </summary>
    private bool closeAccepted;
    /// <summary>
    /// Position the dialog had when a close was vetoed, used to reopen it in the same place;
    /// cleared at the start of each Show.
    /// </summary>
    private Point? reopenLocation;
    /// <summary>
    /// Starting position for the first pass of Show; it stays at (0,0) unless
    /// SetDefaultStartLocation has been called.
    /// </summary>
    private Point defaultStartLocation;

    static ACLHPIOCNPHNNGJDMMMINABHPECKDAGADOJO()
    {
      // Monitors taller than 600 pixels get a factor of 2.0, 481 to 600 get 1.6, and anything
      // smaller gets 1.28; for example, a 9pt default font on a 768-pixel-high monitor gives an
      // 18pt title.
      float num = (float)(SystemInformation.PrimaryMonitorSize.Height > 600 ? 2.0 : (SystemInformation.PrimaryMonitorSize.Height > 480 ? 1.600000023841858 : 1.2799999713897705));
      Font defaultFont = Control.DefaultFont;
      ACLHPIOCNPHNNGJDMMMINABHPECKDAGADOJO.titleFont = new Font(defaultFont.FontFamily, defaultFont.SizeInPoints * num, FontStyle.Bold);
    }

    public ACLHPIOCNPHNNGJDMMMINABHPECKDAGADOJO()
    {
      this.dispatcher = new BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN();
      this.pages = new Collections.ClearingObservableCollection<object>();
      this.pageTitlesVisible = true;
      this.cancelVisible = true;
      this.closeAccepted = true;
      // A 2-pixel-high label with a 3D border serves as the horizontal rule above the buttons;
      // OnLayout uses its Height when sizing the form.
      this.separatorLabel = new Label()
      {
        Text = "",
        Height = 2,
        BorderStyle = BorderStyle.Fixed3D
      };
      // DialogResult OK lets this button end ShowDialog with OK, and making it the AcceptButton
      // lets Enter do the same.
      this.finishButton = new Button()
      {
        Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(89402),
        DialogResult = DialogResult.OK
      };
      this.finishButton.Size = this.finishButton.PreferredSize;
      this.AcceptButton = (IButtonControl) this.finishButton;
      // Next and back have no DialogResult, so clicking them never closes the dialog; they only
      // raise NextClicked and BackClicked.
      this.nextButton = new Button()
      {
        Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(89418)
      };
      this.nextButton.Click += new EventHandler(this.NextButton_Click);
      this.nextButton.Size = this.nextButton.PreferredSize;
      this.backButton = new Button()
      {
        Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(89436)
      };
      this.backButton.Click += new EventHandler(this.BackButton_Click);
      this.backButton.Size = this.backButton.PreferredSize;
      // DialogResult Cancel plus CancelButton means both a click and Esc close the dialog with
      // Cancel, which OnVisibleChanged routes to HandleCancel.
      this.cancelButton = new Button()
      {
        Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(89454),
        DialogResult = DialogResult.Cancel
      };
      this.cancelButton.Size = this.cancelButton.PreferredSize;
      this.CancelButton = (IButtonControl) this.cancelButton;
      // The use-previous button stays out of the equal-width group below and keeps its own
      // preferred width.
      this.usePreviousButton = new Button()
      {
        Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(89470)
      };
      this.usePreviousButton.Click += new EventHandler(this.UsePreviousButton_Click);
      this.usePreviousButton.Size = this.usePreviousButton.PreferredSize;
      Control[] controlArray = new Control[4]
      {
        (Control) this.finishButton,
        (Control) this.nextButton,
        (Control) this.backButton,
        (Control) this.cancelButton
      };
      // All four main buttons are widened to the widest preferred width. For example, widths 75,
      // 80, 75 and 90 become 90 each, and minimumPageWidth becomes 90 * 4 + 16 = 376.
      int num = ((IEnumerable<Control>) controlArray).Select<Control, int>((Func<Control, int>) (b => b.Width)).Max();
      foreach (Button button in controlArray)
        button.Width = num;
      this.minimumPageWidth = num * 4 + 16;
      this.titleLabel = new Label();
      this.titleLabel.Font = ACLHPIOCNPHNNGJDMMMINABHPECKDAGADOJO.titleFont;
      this.titleLabel.BackColor = System.Drawing.Color.Navy;
      this.titleLabel.ForeColor = System.Drawing.Color.White;
      this.titleLabel.Location = new System.Drawing.Point(15, 15);
      // Layout is suspended while the controls are added, and ResumeLayout(false) does not force a
      // pass, because OnLayout has nothing to place until a page is active.
      this.SuspendLayout();
      this.Controls.Add((Control) this.titleLabel);
      this.Controls.Add((Control) this.separatorLabel);
      this.Controls.AddRange(controlArray);
      this.Controls.Add((Control) this.usePreviousButton);
      this.MinimizeBox = false;
      this.MaximizeBox = false;
      this.SizeGripStyle = SizeGripStyle.Hide;
      this.ShowInTaskbar = false;
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.ResumeLayout(false);
      // A Reset notification carries no old items, so clearing is handled through the separate
      // Clearing event, which detaches every page.
      this.pages.CollectionChanged += new NotifyCollectionChangedEventHandler(this.Pages_CollectionChanged);
      this.pages.Clearing += new System.EventHandler(this.Pages_Clearing);
    }

    /// <summary>
    /// Returns the live collection rather than a copy, so adding or removing through it runs
    /// Pages_CollectionChanged and throws while the dialog is shown.
    /// </summary>
    public IList<object> Pages
    {
      get
      {
        return (IList<object>) this.pages;
      }
    }

    public object ActivePage
    {
      get
      {
        return (object) this.activePage;
      }
      set
      {
        if (this.activePage != null)
          this.activePage.Visible = false;
        // Setting null leaves no page active and skips layout, so the form keeps its last size.
        if (value == null)
        {
          this.activePage = (NBFCMJDNDDFDGONLLOJMIDFIPFFGKNDGOHCE) null;
        }
        else
        {
          NBFCMJDNDDFDGONLLOJMIDFIPFFGKNDGOHCE page = value as NBFCMJDNDDFDGONLLOJMIDFIPFFGKNDGOHCE;
          // Only an object of the page type that is already in Pages can become active; anything
          // else throws ArgumentException.
          if (page == null || !this.Pages.Contains(value))
            throw new ArgumentException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(89498));
          this.activePage = page;
          // This page method is called each time the page becomes active, before the page is shown
          // and laid out.
          this.activePage.CMJAMPIAHKGJIGFJHOFPAAMNMAJAGIFPEPLG();
          this.activePage.Visible = true;
          // Re-layout resizes the dialog to the new page's MinimumSize and its title.
          this.PerformLayout();
        }
      }
    }

    public string Title
    {
      get
      {
        return this.Text;
      }
      set
      {
        this.Text = value;
      }
    }

    /// <summary>
    /// Unlike the three Allowed properties below, this one toggles visibility rather than Enabled,
    /// and it does not re-layout.
    /// </summary>
    public bool UsePreviousTestAllowed
    {
      get
      {
        return this.usePreviousButton.Visible;
      }
      set
      {
        this.usePreviousButton.Visible = value;
      }
    }

    /// <summary>
    /// These map straight onto the buttons' Enabled state without a layout pass; OnLayout changes
    /// only the visibility of next and back.
    /// </summary>
    public bool NextAllowed
    {
      get
      {
        return this.nextButton.Enabled;
      }
      set
      {
        this.nextButton.Enabled = value;
      }
    }

    public bool BackAllowed
    {
      get
      {
        return this.backButton.Enabled;
      }
      set
      {
        this.backButton.Enabled = value;
      }
    }

    public bool FinishAllowed
    {
      get
      {
        return this.finishButton.Enabled;
      }
      set
      {
        this.finishButton.Enabled = value;
      }
    }

    public bool PageTitlesVisible
    {
      get
      {
        return this.pageTitlesVisible;
      }
      set
      {
        if (value == this.pageTitlesVisible)
          return;
        this.pageTitlesVisible = value;
        // A layout pass only matters when a title would actually appear or disappear, which needs
        // an active page with non-empty Text.
        if (this.activePage == null || string.IsNullOrEmpty(this.activePage.Text))
          return;
        this.PerformLayout();
      }
    }

    public bool CancelVisible
    {
      get
      {
        return this.cancelVisible;
      }
      set
      {
        if (value == this.cancelVisible)
          return;
        this.cancelVisible = value;
        this.PerformLayout();
      }
    }

    /// <summary>
    /// Until set, the close box mirrors CancelVisible. The first explicit set always stores the
    /// value and re-layouts, even when it equals the fallback, because HasValue is false.
    /// </summary>
    public bool CloseVisible
    {
      get
      {
        bool? closeValue = this.closeVisible;
        if (!closeValue.HasValue)
          return this.cancelVisible;
        return closeValue.Value;
      }
      set
      {
        bool? closeValue1 = this.closeVisible;
        bool valueOrDefault = closeValue1.GetValueOrDefault();
        if (value == valueOrDefault && closeValue1.HasValue)
          return;
        this.closeVisible = new bool?(value);
        this.PerformLayout();
      }
    }

    /// <summary>
    /// Goes through the finish button, so closing takes the same OK path as a user click, including
    /// the Finishing veto.
    /// </summary>
    public void ClickFinished()
    {
      this.finishButton.PerformClick();
    }

    /// <summary>
    /// Each event accessor uses a lock-free loop: it combines or removes the handler on a snapshot
    /// and retries when another thread changed the field between the read and the CompareExchange.
    /// </summary>
    public event EventHandler Showing
    {
      add
      {
        EventHandler eventHandler = this.showingHandler;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value1 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.showingHandler, value1, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.showingHandler;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value1 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.showingHandler, value1, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    /// <summary>
    /// Raised once by Show before the first display, not again when a vetoed close reopens the
    /// dialog.
    /// </summary>
    protected virtual void OnShowing()
    {
      if (this.showingHandler == null)
        return;
      this.showingHandler((object) this, EventArgs.Empty);
    }

    public event EventHandler NextClicked
    {
      add
      {
        EventHandler eventHandler = this.nextClickedHandler;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value1 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.nextClickedHandler, value1, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.nextClickedHandler;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value1 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.nextClickedHandler, value1, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    /// <summary>
    /// Raised only from the next button's click; choosing and activating the next page is left to
    /// subscribers.
    /// </summary>
    protected virtual void OnNextClicked()
    {
      if (this.nextClickedHandler == null)
        return;
      this.nextClickedHandler((object) this, EventArgs.Empty);
    }

    public event EventHandler BackClicked
    {
      add
      {
        EventHandler eventHandler = this.backClickedHandler;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value1 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.backClickedHandler, value1, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.backClickedHandler;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value1 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.backClickedHandler, value1, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    /// <summary>
    /// Raised only from the back button's click.
    /// </summary>
    protected virtual void OnBackClicked()
    {
      if (this.backClickedHandler == null)
        return;
      this.backClickedHandler((object) this, EventArgs.Empty);
    }

    public event EventHandler UsePrevClicked
    {
      add
      {
        EventHandler eventHandler = this.usePrevClickedHandler;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value1 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.usePrevClickedHandler, value1, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.usePrevClickedHandler;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value1 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.usePrevClickedHandler, value1, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    /// <summary>
    /// Raised only from the use-previous button's click.
    /// </summary>
    protected virtual void OnUsePrevClicked()
    {
      if (this.usePrevClickedHandler == null)
        return;
      this.usePrevClickedHandler((object) this, EventArgs.Empty);
    }

    /// <summary>
    /// Raised from HandleCancel after a Cancel close; a subscriber that sets Cancel keeps the
    /// wizard open.
    /// </summary>
    public event CancelEventHandler Cancelling
    {
      add
      {
        CancelEventHandler cancelEventHandler = this.cancellingHandler;
        CancelEventHandler comparand;
        do
        {
          comparand = cancelEventHandler;
          CancelEventHandler value1 = (CancelEventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          cancelEventHandler = Interlocked.CompareExchange<CancelEventHandler>(ref this.cancellingHandler, value1, comparand);
        }
        while (cancelEventHandler != comparand);
      }
      remove
      {
        CancelEventHandler cancelEventHandler = this.cancellingHandler;
        CancelEventHandler comparand;
        do
        {
          comparand = cancelEventHandler;
          CancelEventHandler value1 = (CancelEventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          cancelEventHandler = Interlocked.CompareExchange<CancelEventHandler>(ref this.cancellingHandler, value1, comparand);
        }
        while (cancelEventHandler != comparand);
      }
    }

    protected virtual void OnCancelling(CancelEventArgs e)
    {
      if (this.cancellingHandler == null)
        return;
      this.cancellingHandler((object) this, e);
    }

    /// <summary>
    /// Raised from HandleFinish after an OK close; setting Cancel reopens the dialog instead of
    /// completing.
    /// </summary>
    public event CancelEventHandler Finishing
    {
      add
      {
        CancelEventHandler cancelEventHandler = this.finishingHandler;
        CancelEventHandler comparand;
        do
        {
          comparand = cancelEventHandler;
          CancelEventHandler value1 = (CancelEventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          cancelEventHandler = Interlocked.CompareExchange<CancelEventHandler>(ref this.finishingHandler, value1, comparand);
        }
        while (cancelEventHandler != comparand);
      }
      remove
      {
        CancelEventHandler cancelEventHandler = this.finishingHandler;
        CancelEventHandler comparand;
        do
        {
          comparand = cancelEventHandler;
          CancelEventHandler value1 = (CancelEventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          cancelEventHandler = Interlocked.CompareExchange<CancelEventHandler>(ref this.finishingHandler, value1, comparand);
        }
        while (cancelEventHandler != comparand);
      }
    }

    protected virtual void OnFinishing(CancelEventArgs e)
    {
      if (this.finishingHandler == null)
        return;
      this.finishingHandler((object) this, e);
    }

    /// <summary>
    /// Raised only after a cancel close is accepted; an accepted finish does not raise it.
    /// </summary>
    public event EventHandler Hiding
    {
      add
      {
        EventHandler eventHandler = this.hidingHandler;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value1 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.hidingHandler, value1, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.hidingHandler;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value1 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.hidingHandler, value1, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    protected virtual void OnHiding()
    {
      if (this.hidingHandler == null)
        return;
      this.hidingHandler((object) this, EventArgs.Empty);
    }

    /// <summary>
    /// Blocks until a close is accepted and returns true only when the final ShowDialog pass ended
    /// with OK.
    /// </summary>
    bool MPNNFANHLJBIIBECAFNKFMOBCGADENACBDBB.Show()
    {
      this.OnShowing();
      this.reopenLocation = new Point?();
      // Overwritten inside the loop, which always switches to Manual placement.
      this.StartPosition = FormStartPosition.WindowsDefaultLocation;
      DialogResult dialogResult;
      do
      {
        this.closeAccepted = true;
        if (this.reopenLocation.HasValue)
        {
          this.Location = this.reopenLocation.Value;
          this.StartPosition = FormStartPosition.Manual;
        }
        else
        {
          // The first pass uses the default location; later passes reuse the position saved when a
          // close was vetoed.
          this.Location = this.defaultStartLocation;
          this.StartPosition = FormStartPosition.Manual;
        }
        // ShowDialog blocks until the form is hidden; by then OnVisibleChanged has handed the
        // cancel or finish action to the dispatcher, and that action may have cleared
        // closeAccepted.
        dialogResult = this.ShowDialog();
      }
      while (!this.closeAccepted);
      return dialogResult == DialogResult.OK;
    }

    void MPNNFANHLJBIIBECAFNKFMOBCGADENACBDBB.Hide()
    {
      // DialogResult is set to Cancel before hiding so that OnVisibleChanged takes the
      // HandleCancel path for a programmatic hide.
      this.DialogResult = DialogResult.Cancel;
      this.dispatcher.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(new Action(this.HideDialog));
    }

    public bool IsActive
    {
      get
      {
        return this.Visible;
      }
    }

    /// <summary>
    /// Runs when the form turns invisible, which ends ShowDialog. Cancel maps to HandleCancel and
    /// OK to HandleFinish; any other result, such as None, schedules neither.
    /// </summary>
    protected override void OnVisibleChanged(EventArgs e)
    {
      if (!this.Visible)
      {
        if (this.DialogResult == DialogResult.Cancel)
          this.dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(new Action(this.HandleCancel));
        else if (this.DialogResult == DialogResult.OK)
          this.dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(new Action(this.HandleFinish));
      }
      base.OnVisibleChanged(e);
    }

    private void Pages_Clearing(object sender, EventArgs e)
    {
      // The foreach cast to the page type is valid because the Add path rejects anything that is
      // not a page.
      foreach (NBFCMJDNDDFDGONLLOJMIDFIPFFGKNDGOHCE page in (IEnumerable<object>) this.pages)
        this.DetachPage(page);
    }

    private void Pages_CollectionChanged(
      object sender,
      NotifyCollectionChangedEventArgs e)
    {
      // Any change while the dialog is visible throws, so pages must be set up before Show or
      // between passes.
      if (this.IsActive)
        throw new InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(89606));
      // A Replace detaches the old items first and then attaches the new ones, so no page is
      // attached twice.
      if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Replace)
      {
        foreach (NBFCMJDNDDFDGONLLOJMIDFIPFFGKNDGOHCE page in (IEnumerable) e.OldItems)
          this.DetachPage(page);
      }
      if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
      {
        // The whole new batch is checked before any item is attached, so one null or non-page item
        // means none of the batch's items get attached.
        if (e.NewItems.Cast<object>().Any<object>((Func<object, bool>) (o => o == null || !(o is NBFCMJDNDDFDGONLLOJMIDFIPFFGKNDGOHCE))))
          throw new InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(89698));
        foreach (NBFCMJDNDDFDGONLLOJMIDFIPFFGKNDGOHCE page in (IEnumerable) e.NewItems)
          this.AttachPage(page);
      }
    }

    protected virtual void AttachPage(NBFCMJDNDDFDGONLLOJMIDFIPFFGKNDGOHCE page)
    {
      // Pages start hidden, and only the ActivePage setter makes one visible.
      page.Visible = false;
      this.Controls.Add((Control) page);
      // Changes on any page are observed, but Page_Changed re-layouts only for the active one.
      page.IPJKEPANOFEFPDOMLNPKBONPEKAPKGLJFKKE += new System.EventHandler(this.Page_Changed);
    }

    protected virtual void DetachPage(NBFCMJDNDDFDGONLLOJMIDFIPFFGKNDGOHCE page)
    {
      // Removing a newly created delegate works because delegates compare equal by target and
      // method.
      page.IPJKEPANOFEFPDOMLNPKBONPEKAPKGLJFKKE -= new System.EventHandler(this.Page_Changed);
      this.Controls.Remove((Control) page);
    }

    private void Page_Changed(object sender, EventArgs e)
    {
      if (sender != this.ActivePage)
        return;
      this.PerformLayout();
    }

    public void SetDefaultStartLocation(Point a)
    {
      // Clamps the point into the working area of the screen that contains it, leaving room for a
      // 350 by 600 window. For example, with area 0,0 to 1920,1040 and a = (1800, 900): x =
      // min(max(0,1800), 1570) = 1570 and y = min(max(0,900), 440) = 440.
      Rectangle workingArea = Screen.GetWorkingArea(a);
      int left = workingArea.Left;
      int top = workingArea.Top;
      int num1 = workingArea.Right - 350;
      int num2 = workingArea.Bottom - 600;
      this.defaultStartLocation = new Point(Math.Min(Math.Max(left, a.X), num1), Math.Min(Math.Max(top, a.Y), num2));
      this.StartPosition = FormStartPosition.Manual;
    }

    protected override void OnLayout(LayoutEventArgs e)
    {
      if (this.activePage == null)
      {
        base.OnLayout(e);
      }
      else
      {
        // 15 is the outer margin and 8 is the gap between the buttons and the separator.
        int num1 = 15;
        int num2 = 8;
        Size size1;
        if (string.IsNullOrEmpty(this.activePage.Text) || !this.PageTitlesVisible)
        {
          this.titleLabel.Visible = false;
          size1 = this.activePage.MinimumSize;
          size1.Width = Math.Max(size1.Width, this.minimumPageWidth);
          this.activePage.Location = new Point(num1, num1);
          this.activePage.Size = size1;
        }
        else
        {
          this.titleLabel.Text = this.activePage.Text;
          this.titleLabel.Visible = true;
          size1 = this.activePage.MinimumSize;
          // Width is the largest of the page's MinimumSize width, the title's preferred width and
          // minimumPageWidth, so a long title widens the page.
          size1.Width = Math.Max(Math.Max(size1.Width, this.titleLabel.PreferredWidth), this.minimumPageWidth);
          this.titleLabel.Location = new Point(num1, num1);
          this.titleLabel.Size = new Size(size1.Width, this.titleLabel.PreferredHeight);
          this.activePage.Location = new Point(this.titleLabel.Left, this.titleLabel.Bottom + num1);
          this.activePage.Size = size1;
        }
        // Client size wraps the page plus the button band. For example, a 376x200 page at (15,15)
        // with 23-pixel buttons gives width 391 + 15 = 406 and height 215 + 30 + 2 + 8 + 23 = 278.
        Size size2 = new Size(this.activePage.Right + num1, this.activePage.Bottom + 2 * num1 + this.separatorLabel.Height + num2 + this.finishButton.Height);
        // Resizing happens only when the size changes. After resizing, the form is re-centred on
        // any axis where it fits the screen's working area but extends past it.
        if (size2 != this.ClientSize)
        {
          this.SuspendLayout();
          this.ClientSize = size2;
          Rectangle rectangle = Screen.FromControl((Control) this).WorkingArea;
          if (this.Height <= rectangle.Height)
          {
            if (this.Bottom > rectangle.Bottom || this.Top < rectangle.Top)
              this.Top = (rectangle.Height - this.Height) / 2 + rectangle.Top;
          }
          if (this.Width <= rectangle.Width && (this.Right > rectangle.Right || this.Left < rectangle.Left))
            this.Left = (rectangle.Width - this.Width) / 2 + rectangle.Left;
          this.ResumeLayout(false);
        }
        // Finish is anchored bottom-right with the 15-pixel margin, and every other button is
        // placed relative to it.
        this.finishButton.Location = new Point(this.ClientSize.Width - num1 - this.finishButton.Width, this.ClientSize.Height - (num1 + this.finishButton.Height));
        this.cancelButton.Visible = this.CancelVisible;
        this.cancelButton.Enabled = this.CancelVisible;
        this.ControlBox = this.CloseVisible;
        // With exactly one page, next and back are hidden, cancel sits 8 pixels left of finish,
        // and use-previous keeps its earlier location.
        if (1 == this.pages.Count)
        {
          this.finishButton.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(89842);
          this.cancelButton.Location = new Point(this.finishButton.Left - (num2 + this.finishButton.Width), this.finishButton.Top);
          this.nextButton.Visible = false;
          this.backButton.Visible = false;
        }
        else
        {
          this.finishButton.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(89850);
          this.nextButton.Location = new Point(this.finishButton.Left - (num2 + this.nextButton.Width), this.finishButton.Top);
          // Back sits directly against next with no gap, while cancel is placed 8 pixels left of
          // back.
          this.backButton.Location = new Point(this.nextButton.Left - this.backButton.Width, this.nextButton.Top);
          this.nextButton.Visible = true;
          this.backButton.Visible = true;
          this.usePreviousButton.Location = new Point(num1, this.finishButton.Top);
          this.cancelButton.Location = new Point(this.backButton.Left - (num2 + this.cancelButton.Width), this.backButton.Top);
        }
        // The separator sits 8 pixels above the buttons and spans the client width minus both
        // margins.
        this.separatorLabel.Location = new Point(num1, this.finishButton.Top - (num2 + this.separatorLabel.Height));
        this.separatorLabel.Width = this.ClientSize.Width - 2 * num1;
        base.OnLayout(e);
      }
    }

    private void NextButton_Click(object sender, EventArgs e)
    {
      this.OnNextClicked();
    }

    private void BackButton_Click(object sender, EventArgs e)
    {
      this.OnBackClicked();
    }

    private void UsePreviousButton_Click(object sender, EventArgs e)
    {
      this.OnUsePrevClicked();
    }

    /// <summary>
    /// Form.Hide makes the form invisible, which ends ShowDialog and triggers OnVisibleChanged.
    /// </summary>
    private void HideDialog()
    {
      this.Hide();
    }

    /// <summary>
    /// A veto clears closeAccepted and saves the current Location, so Show reopens the dialog in
    /// place; otherwise Hiding is raised.
    /// </summary>
    private void HandleCancel()
    {
      CancelEventArgs e = new CancelEventArgs();
      this.OnCancelling(e);
      if (e.Cancel)
      {
        this.closeAccepted = false;
        this.reopenLocation = new Point?(this.Location);
      }
      else
        this.OnHiding();
    }

    /// <summary>
    /// Mirrors HandleCancel for OK closes, except that an accepted finish raises no event.
    /// </summary>
    private void HandleFinish()
    {
      CancelEventArgs e = new CancelEventArgs();
      this.OnFinishing(e);
      if (!e.Cancel)
        return;
      this.closeAccepted = false;
      this.reopenLocation = new Point?(this.Location);
    }
  }
}
