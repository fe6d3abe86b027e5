using System;
using System.ComponentModel;

namespace Wizards
{
    /// <summary>
    /// Drives one page of a wizard for the WizardController: its view (the page control shown in
    /// the wizard window), whether Next and Back are allowed, whether it is skipped, and the
    /// steps of its life: Initialize and Reset when the wizard opens, Activate when shown,
    /// Validate and Commit on Next or Finish, Discard on Back or Cancel. A page that can reuse the
    /// previous test's answers says so in CanUsePreviousTest and applies them in ApplyPreviousTest.
    /// </summary>
    public abstract class WizardPageController
    {
        private Action refreshCallback;

        protected WizardPageController(KFIEGHBOBGBFFBAJFPILFMMHCPNDCCJIGFDA.NBFCMJDNDDFDGONLLOJMIDFIPFFGKNDGOHCE view)
        {
            if (view == null)
            {
                throw new ArgumentNullException();
            }
            View = view;
        }

        public object View { get; private set; }

        public abstract bool NextAllowed { get; }

        public virtual bool BackAllowed
        {
            get { return true; }
        }

        public event EventHandler NextAllowedChanged;

        public event EventHandler BackAllowedChanged;

        protected virtual void OnNextAllowedChanged()
        {
            NextAllowedChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnBackAllowedChanged()
        {
            BackAllowedChanged?.Invoke(this, EventArgs.Empty);
        }

        public abstract void Initialize();

        public abstract void Reset();

        public virtual bool IsSkipped()
        {
            return false;
        }

        public virtual void Activate()
        {
        }

        public virtual void Validate(CancelEventArgs e)
        {
        }

        public abstract void Commit();

        public abstract void Discard();

        public virtual bool CanUsePreviousTest()
        {
            return false;
        }

        public virtual void ApplyPreviousTest()
        {
        }

        /// <summary>
        /// The wizard's hook for page state changes other than Next/Back (the controller refreshes
        /// its navigation buttons).
        /// </summary>
        public void SetRefreshCallback(Action callback)
        {
            refreshCallback = callback;
        }

        protected void RefreshWizard()
        {
            refreshCallback?.Invoke();
        }
    }
}
