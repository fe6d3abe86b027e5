/*
 * A command whose caption and enabled, visible and selected states are read from bindings rather
 * than stored. The constructor subscribes to ValueChanged on each binding it is given and forwards
 * each change to the matching base-class notification, so observers re-read the property. Any of
 * the three optional bindings may be null, and the property then falls back to the base
 * implementation. Execute runs the supplied action only while CanExecute holds.
 */
namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;

    using System.Runtime.CompilerServices;
    using System;

    public class EENMOHBIPJLPHHGPNKKMBECCKFGPAFLIOGNB : HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private readonly Action _action;
        private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<bool> _canExecute;
        private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<bool> _isVisible;
        private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<bool> _isSelected;
        private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<string> _caption;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EENMOHBIPJLPHHGPNKKMBECCKFGPAFLIOGNB(Action action, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<string> caption, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<bool> canExecute, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<bool> isVisible, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<bool> isSelected)
        {
            // Only the action and the caption are required. The exception carries no parameter
            // name, so the message does not say which argument was null.
            if (action == null || caption == null) throw new ArgumentNullException();
            _action = action;

            _canExecute = canExecute;

            // Subscribing only to non-null bindings keeps an omitted binding from causing a
            // NullReferenceException here.
            if (_canExecute != null) _canExecute.ValueChanged += OnCanExecuteBindingChanged;

            _isVisible = isVisible;

            if (_isVisible != null) _isVisible.ValueChanged += OnIsVisibleBindingChanged;
            
            _isSelected = isSelected;

            if (_isSelected != null) _isSelected.ValueChanged += OnIsSelectedBindingChanged;

            _caption = caption;
            // No null check is needed because the guard at the top has already rejected a null
            // caption.
            _caption.ValueChanged += OnCaptionBindingChanged;
        }

        public override bool IsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no selection binding, the base class default decides.
                if (_isSelected == null) return base.IsSelected;
                return _isSelected.Value;
            }
        }

        public override bool CanExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // For example, with no canExecute binding, base.CanExecute decides whether Execute
                // runs the action.
                if (_canExecute == null) return base.CanExecute;
                return _canExecute.Value;
            }
        }

        public override bool IsVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_isVisible == null)
                    return base.IsVisible;
                return _isVisible.Value;
            }
        }

        public override string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // There is no fallback, because the constructor guarantees that a caption binding
                // exists.
                return _caption.Value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            // Execute re-checks CanExecute, so a call made while the binding reads false never
            // runs the action.
            if (CanExecute)
            {
                _action();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCanExecuteBindingChanged(object sender, EventArgs e)
        {
            // Each handler ignores sender and args and only raises the base notification for its
            // own property.
            OnCanExecuteChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnIsVisibleBindingChanged(object sender, EventArgs e)
        {
            OnIsVisibleChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnIsSelectedBindingChanged(object sender, EventArgs e)
        {
            OnIsSelectedChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCaptionBindingChanged(object sender, EventArgs e)
        {
            OnCaptionChanged();
        }
    }
}
