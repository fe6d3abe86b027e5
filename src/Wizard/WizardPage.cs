/*
 * Gives wizard pages a common base: derived pages supply visibility, navigation permissions and
 * Initialize, while the base keeps a finish callback and a busy flag and offers an event for each
 * navigation step. A host drives a page by calling the public On methods, each of which raises its
 * event only when handlers are attached. Derived pages call the protected change methods so
 * listeners know to read NextAllowed or BackAllowed again.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Wizard
{
    public abstract class WizardPage : IWizardPage
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WizardPage()
        {
            // Runs first in every page construction, before the busy flag is set and before any
            // derived constructor body.
            Startup.Runtime.EnsureInitialized();
            IsBusy = false;
        }
        public abstract bool IsVisible
        {
            get;
        }
        /// <summary>
        /// This property has no setter, so OnNextAllowedChanged is the shown way to tell listeners
        /// to read its value again.
        /// </summary>
        public abstract bool NextAllowed
        {
            get;
        }
        public abstract bool BackAllowed
        {
            get;
        }
        public Action FinishAction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return finishAction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                finishAction = value;
            }
        }
        object IWizardPage.View
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        public abstract void Initialize();
        public event EventHandler NextAllowedChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnNextAllowedChanged()
        {
            NextAllowedChanged?.Invoke(this, EventArgs.Empty);
        }
        public event EventHandler BackAllowedChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnBackAllowedChanged()
        {
            BackAllowedChanged?.Invoke(this, EventArgs.Empty);
        }
        public virtual bool IsFinishPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
        }
        public event EventHandler Enter;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OnEnter()
        {
            Enter?.Invoke(this, EventArgs.Empty);
        }
        public event EventHandler BackOrCancel;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OnBackOrCancel()
        {
            BackOrCancel?.Invoke(this, EventArgs.Empty);
        }
        public event CancelEventHandler NextOrFinishing;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OnNextOrFinishing(CancelEventArgs e)
        {
            NextOrFinishing?.Invoke(this, e);
        }
        public event EventHandler NextOrFinished;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OnNextOrFinished()
        {
            NextOrFinished?.Invoke(this, EventArgs.Empty);
        }
        public event EventHandler PrevTestClicked;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OnPrevTestClicked()
        {
            PrevTestClicked?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Virtual so a derived page can add behaviour; the base only stores the value, which
        /// starts false.
        /// </summary>
        public virtual bool IsBusy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isBusy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isBusy = value;
            }
        }

        private Action finishAction;
        private bool isBusy;
        public static bool SharedFlag;
    }
}
