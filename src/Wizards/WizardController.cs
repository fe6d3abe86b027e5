/*
 * Connects an ordered list of page controllers to one wizard view: it keeps the wizard's page
 * views in the same order as the list, and turns the wizard's button events into calls on the
 * active page. The active page is never stored. It is found each time by matching the wizard's
 * active view against each page's View. Skipped pages are passed over when moving, and
 * RefreshNavigation recomputes the Back, Next, use-previous and Finish flags after every page
 * change or page state change. Pages may be added, removed or replaced only while the wizard is
 * not active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

namespace Wizards
{
    using System.Collections.Specialized;

    public class WizardController : ControllerBase
    {

        #region Private Fields

        /// <summary>
        /// Assigned at most once through the Wizard property; while null, page list changes update
        /// only the local list.
        /// </summary>
        private KFIEGHBOBGBFFBAJFPILFMMHCPNDCCJIGFDA.ACLHPIOCNPHNNGJDMMMINABHPECKDAGADOJO wizard;
        /// <summary>
        /// Source of truth for page order; every Add, Remove and Replace is mirrored into the
        /// wizard's own page list by OnPagesCollectionChanged.
        /// </summary>
        private Collections.ClearingObservableCollection<WizardPageController> pages;
        private bool allowEarlyFinish;

        #endregion Private Fields

        #region Public Constructors

        public WizardController()
        {
            pages = new Collections.ClearingObservableCollection<WizardPageController>();
            allowEarlyFinish = true;

            pages.CollectionChanged += OnPagesCollectionChanged;
            pages.Clearing += OnPagesClearing;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Can be assigned once: once a wizard is set, any later assignment throws, even of the
        /// same value. Assigning null while unset changes nothing.
        /// </summary>
        public KFIEGHBOBGBFFBAJFPILFMMHCPNDCCJIGFDA.ACLHPIOCNPHNNGJDMMMINABHPECKDAGADOJO Wizard
        {
            get => wizard;
            set
            {
                if (wizard != null) throw new InvalidOperationException("Cannot change the target Wizard");

                this.wizard = value;
                if (wizard != null)
                {
                    wizard.Showing += OnWizardShowing;
                    wizard.NextClicked += OnWizardNextClicked;
                    wizard.BackClicked += OnWizardBackClicked;
                    wizard.UsePrevClicked += OnWizardUsePreviousClicked;
                    wizard.Hiding += OnWizardHiding;
                    wizard.Finishing += OnWizardFinishing;

                    // Clearing first makes the wizard's page list match this controller's pages
                    // exactly, one view per page and in the same order.
                    wizard.Pages.Clear();
                    foreach (var page in pages)
                    {
                        wizard.Pages.Add(page.View);
                    }
                }
            }
        }

        public IList<WizardPageController> Pages => pages;

        public WizardPageController ActivePage
        {
            get
            {
                if (wizard == null || wizard.ActivePage == null) return null;
                // First throws if no page's View matches the wizard's active view, so the two page
                // lists must stay in step.
                return pages.First(IsActivePage);
            }
        }

        public int ActivePageIndex
        {
            get
            {
                if (wizard == null || wizard.ActivePage == null) return -1;

                // Counts the pages before the one whose View is active; with pages A, B, C and B
                // active this gives 1. If nothing matches, the count equals pages.Count and the
                // check below throws.
                var count = pages.TakeWhile(IsNotActivePage).Count();
                if (count >= pages.Count) throw new InvalidOperationException("Invalid PageWizard state");

                return count;
            }
        }

        public bool AllowEarlyFinish
        {
            get
            {
                return allowEarlyFinish;
            }

            set
            {
                if (value == this.allowEarlyFinish) return;

                this.allowEarlyFinish = value;

                // Navigation is recomputed only while the wizard is shown; otherwise the new value
                // takes effect at the next refresh.
                if (wizard != null && wizard.IsActive)
                    RefreshNavigation();
            }
        }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Unsubscribes every page before a clear, because the Reset notification is rejected by
        /// OnPagesCollectionChanged.
        /// </summary>
        private void OnPagesClearing(object sender, EventArgs e)
        {
            foreach (var page in pages)
            {
                DetachPage(page);
            }
        }

        private void OnPagesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (wizard != null && wizard.IsActive)
                throw new InvalidOperationException("Cannot modify the pages of the wizard while it is active");

            if (e.Action == NotifyCollectionChangedAction.Reset)
                throw new NotSupportedException();

            if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (WizardPageController page in e.OldItems)
                    DetachPage(page);

                if (wizard != null)
                {
                    // Removes at the same index each time, since each removal moves the following
                    // views down one place; removing 2 items at index 3 removes index 3 twice.
                    for (int i = 0; i < e.OldItems.Count; ++i)
                        wizard.Pages.RemoveAt(e.OldStartingIndex);
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (WizardPageController page in e.NewItems)
                    AttachPage(page);

                if (wizard != null)
                {
                    // Inserts the new views one after another from NewStartingIndex so that they
                    // keep the order they have in the collection.
                    var idx = e.NewStartingIndex;
                    foreach (WizardPageController page in e.NewItems)
                        wizard.Pages.Insert(idx++, page.View);
                }
            }
        }

        private void AttachPage(WizardPageController page)
        {
            page.NextAllowedChanged += OnPageNextAllowedChanged;
            page.BackAllowedChanged += OnPageBackAllowedChanged;
        }

        private void DetachPage(WizardPageController page)
        {
            page.NextAllowedChanged -= OnPageNextAllowedChanged;
            page.BackAllowedChanged -= OnPageBackAllowedChanged;
        }

        private void OnPageBackAllowedChanged(object sender, EventArgs e)
        {
            // Only the active page's Back flag affects the buttons, so changes from other pages
            // are ignored.
            if (!(sender is WizardPageController page && page == ActivePage)) return;

            RefreshNavigation();
        }

        private void OnPageNextAllowedChanged(object sender, EventArgs e)
        {
            if (!(sender is WizardPageController page)) return;

            // Next and Finish depend on the active page and on the pages after it, so only those
            // trigger a refresh. With no active page the index is -1, so every page triggers one.
            if (pages.IndexOf(page) >= ActivePageIndex)
            {
                RefreshNavigation();
            }
        }

        /// <summary>
        /// Prepares every page afresh each time the wizard is shown, then opens the first page that
        /// is not skipped. First throws if every page is skipped.
        /// </summary>
        private void OnWizardShowing(object sender, EventArgs e)
        {
            foreach (var page in Pages)
            {
                page.Initialize();
                page.Reset();
            }
            ShowPage(pages.First(p => !p.IsSkipped()));
            ActivePage.NextAllowedChanged += OnActivePageNextAllowedChanged;
        }

        private void OnWizardClosed(object sender, EventArgs e)
        {
            ActivePage.Commit();
            ShowPage(null);
        }

        /// <summary>
        /// A validation failure sets e.Cancel and keeps the page open; otherwise the page commits
        /// and the wizard is left with no active page.
        /// </summary>
        private void OnWizardFinishing(object sender, CancelEventArgs e)
        {
            ActivePage.Validate(e);

            if (!e.Cancel)
            {
                ActivePage.Commit();
                ShowPage(null);
            }
        }

        /// <summary>
        /// Hiding discards the active page's changes rather than committing them.
        /// </summary>
        private void OnWizardHiding(object sender, EventArgs e)
        {
            ActivePage.Discard();
            ShowPage(null);
        }

        private void OnWizardBackClicked(object sender, EventArgs e)
        {

            var idx = ActivePageIndex;
            Pages[idx].Discard();
            // Goes back to the nearest earlier page that is not skipped, searching backwards from
            // just before the active index.
            ShowPage(Pages.Take(idx).Reverse().First(p => !p.IsSkipped()));
        }

        /// <summary>
        /// Only a page that passes validation is committed and left. If no later page is shown, the
        /// wizard is finished directly.
        /// </summary>
        private void OnWizardNextClicked(object sender, EventArgs e)
        {
            var cancelArgs = new CancelEventArgs();
            int idx = ActivePageIndex;
            Pages[idx].Validate(cancelArgs);
            if (!cancelArgs.Cancel)
            {
                Pages[idx].Commit();
                // Resets the page after the active one and the last four pages; pages at or
                // before the active one are left as they are.
                Pages.Skip(idx + 1).First().Reset();
                // Counting from the end, these reset the pages at Count-2, Count-3 and Count-4
                // when they lie after the active page. With 8 pages and idx 2 this resets 3, then
                // 6, 5 and 4.
                if (Pages.IndexOf(Pages.Last()) - 1 > idx) Pages.Skip(Pages.IndexOf(Pages.Last()) - 1).First().Reset();
                if (Pages.IndexOf(Pages.Last()) - 2 > idx) Pages.Skip(Pages.IndexOf(Pages.Last()) - 2).First().Reset();
                if (Pages.IndexOf(Pages.Last()) - 3 > idx) Pages.Skip(Pages.IndexOf(Pages.Last()) - 3).First().Reset();
                if (Pages.Skip(idx + 1).Any(p => !p.IsSkipped()))
                    ShowPage(Pages.Skip(idx + 1).First(p => !p.IsSkipped()));
                else
                {
                    // Finish is enabled first, before ClickFinished is called.
                    Wizard.FinishAllowed = true;
                    Wizard.ClickFinished();
                }
            }
        }

        private void OnWizardUsePreviousClicked(object sender, EventArgs e)
        {
            var idx = ActivePageIndex;
            // Once the previous test has been applied, the normal Next path validates and commits
            // the page; if no page remains, the wizard finishes without that validation.
            Pages[idx].ApplyPreviousTest();
            if (Pages.Skip(idx + 1).Any(p => !p.IsSkipped()))
                OnWizardNextClicked(sender, e);
            else
                Wizard.ClickFinished();
        }

        private void ShowPage(WizardPageController page)
        {
            if (page == null)
                wizard.ActivePage = null;
            else
            {
                // The page is activated before its view becomes active, and the refresh callback
                // is set only after that.
                page.Activate();
                wizard.ActivePage = page.View;
                page.SetRefreshCallback(OnPageStateChanged);
            }
            RefreshNavigation();
        }

        private void RefreshNavigation()
        {
            if (wizard == null) return;

            var idx = ActivePageIndex;
            if (idx < 0)
            {
                wizard.BackAllowed = false;
                wizard.NextAllowed = false;
                wizard.FinishAllowed = false;
            }
            else
            {
                // Back needs an earlier page that is not skipped, and Next needs a later one, in
                // addition to the active page's own flag.
                wizard.BackAllowed = pages[idx].BackAllowed && pages.Take(idx).Any(p => !p.IsSkipped());
                wizard.NextAllowed = pages[idx].NextAllowed && pages.Skip(idx + 1).Any(p => !p.IsSkipped());
                wizard.UsePreviousTestAllowed = pages[idx].CanUsePreviousTest();
                // With early finish, every page from the active one onward must allow Next or be
                // skipped. Without it, Finish is offered only on the last page that is not
                // skipped, and only once its Next is allowed.
                wizard.FinishAllowed = AllowEarlyFinish ? pages.Skip(idx).All(p => p.NextAllowed || p.IsSkipped()) : pages[idx].NextAllowed && pages.Skip(idx + 1).FirstOrDefault(p => !p.IsSkipped()) == null;
            }
        }


        /// <summary>
        /// Pages are identified by reference equality of their View against the wizard's active
        /// page.
        /// </summary>
        private bool IsActivePage(WizardPageController wpc) => wizard.ActivePage == wpc.View;

        private bool IsNotActivePage(WizardPageController wpc) => wizard.ActivePage != wpc.View;

        private void OnActivePageNextAllowedChanged(object sender, EventArgs e) => RefreshNavigation();

        private void OnPageStateChanged() => RefreshNavigation();

        #endregion Private Methods
    }
}
