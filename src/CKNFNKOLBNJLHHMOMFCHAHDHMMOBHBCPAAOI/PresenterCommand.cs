/*
 * Base command that tracks one active presenter of reference type T. Whenever the presenter
 * changes, the command detaches from the old one, attaches to the new one, and raises change
 * notifications. Subclasses override the virtual hooks to decide executability and manage
 * per-presenter wiring.
 */
namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    public abstract class PresenterCommand<T> :
        HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO,
        OEJADLCAFPHJPKGIJMCCKMIFOLAGBIKKOGBL<T>, PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH,
        MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA where T : class
    {
        private T _activePresenter;

        public T ActivePresenter
        {
            get { return _activePresenter; }
            set
            {
                // Assigning the same presenter again does nothing: no detach, no attach and no
                // events.
                if (value == _activePresenter) return;
                // Computed before the swap, so the change event fires only when the current
                // CanExecute differs from the new presenter's result. For example, if CanExecute
                // is true and GetCanExecute(value) is false, the event is raised.
                bool canExecuteChanged = CanExecute ? !GetCanExecute(value) : GetCanExecute(value);
                if (_activePresenter != null)
                {
                    DetachFromPresenter(_activePresenter);
                }

                _activePresenter = value;
                if (_activePresenter != null)
                {
                    AttachToPresenter(_activePresenter);
                }

                if (canExecuteChanged) OnCanExecuteChanged();
                OnActivePresenterChanged();
            }
        }

        protected virtual void OnActivePresenterChanged()
        {
        }

        protected virtual bool GetCanExecute(T presenter)
        {
            return true;
        }

        protected virtual void AttachToPresenter(T presenter)
        {
        }

        protected virtual void DetachFromPresenter(T presenter)
        {
        }

        protected PresenterCommand()
        {
        }
    }
}
