/*
 * Wraps a form object that is created lazily by a caller-supplied factory and disposed together
 * with this wrapper. Form builds the instance on first read and returns the same one afterwards.
 * After disposal, Form throws instead of creating a new form. The finalizer path marks the wrapper
 * as disposed without touching the form.
 */
using System;

namespace GARRARIX
{
    public class PropertyEditorForm : MEMADNJCKOKCFLHOJIOOFLKLGGNOOPLHJIAG, IDisposable
    {
        private readonly Func<BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH> _formFactory;
        private BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH _form;
        private bool _disposed;

        public PropertyEditorForm(Func<BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH> formFactory)
        {
            if (formFactory == null)
            {
                // Checking here makes a null factory fail at construction rather than on the first
                // read of Form.
                throw new ArgumentNullException();
            }
            _formFactory = formFactory;
        }

        public BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH Form
        {
            get
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException("PropertyEditorForm");
                }
                if (_form == null)
                {
                    // While _form holds an instance the factory is not called again.
                    _form = _formFactory();
                }
                return _form;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        ~PropertyEditorForm()
        {
            Dispose(false);
        }

        /// <summary>
        /// disposing is true when called from Dispose() and false when called from the finalizer,
        /// where the form is left alone because it may already have been finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing, so Dispose() can be called more than once.
            if (_disposed) return;
            if (disposing && _form != null)
            {
                _form.Dispose();
                _form = null;
            }
            _disposed = true;
            if (disposing)
            {
                // After an explicit Dispose the finalizer is suppressed, so it does not run later
                // for this object.
                GC.SuppressFinalize(this);
            }
        }
    }
}
