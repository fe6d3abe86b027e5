/*
 * Wraps one IAppCommand as a menu command. Initialize attaches the inner command once. After that,
 * Execute and CanExecute are forwarded to it, and so are IsSelected and IsVisible when the inner
 * command is an ISelectableCommand. Change events from the inner command are raised again through
 * the base class's own On...Changed methods, so listeners subscribe only to the adapter. The
 * caption is stored here rather than read from the inner command, and it is set through
 * SetCaption.
 */
using Fennoro.Log.Graph;
using System;
using System.Runtime.CompilerServices;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using CommandBase = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MenuCommandBase;
using ISelectableCommand = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
using ICommandAdapter = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.LMEGHCAMENLCHCOIDKELIHDANCFKDGIALOJL;
using ICommandItem = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA;

namespace LogGraph.Commands

{
    public class CommandAdapter : CommandBase, ISelectableCommand, ICommandAdapter, IAppCommand, ICommandItem
    {
        /// <summary>
        /// Null until SetCaption runs; the Caption getter returns it as stored.
        /// </summary>
        private String caption;
        /// <summary>
        /// Set at most once, by Initialize. Execute and CanExecute use it without a null check, so
        /// Initialize must run before either is called.
        /// </summary>
        private IAppCommand innerCommand;

        public override String Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return caption;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            innerCommand.Execute();
        }

        public override bool CanExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return innerCommand.CanExecute;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICommandAdapter Initialize(IAppCommand command)
        {
            // The already-initialized check comes before the argument check, so a second call
            // throws InvalidOperationException even when command is null.
            if (innerCommand != null)
            {
                throw new InvalidOperationException();
            }

            if (command == null)
            {
                throw new ArgumentNullException();
            }


            innerCommand = command;
            // The adapter listens for change notifications from the inner command, so adapter
            // listeners hear about its state changes. Selection and visibility events exist only
            // on ISelectableCommand, so a plain IAppCommand forwards only CanExecuteChanged.
            innerCommand.CanExecuteChanged += OnInnerCanExecuteChanged;
            ISelectableCommand selectableCommand = innerCommand as ISelectableCommand;

            if (selectableCommand != null)
            {
                selectableCommand.IsSelectedChanged += OnInnerIsSelectedChanged;
                selectableCommand.IsVisibleChanged += OnInnerIsVisibleChanged;
            }

            // Returning the adapter lets creation and setup be chained in one expression.
            return this;
        }

        public override bool IsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                // Before Initialize, innerCommand is null, so the is test fails and the base value
                // is returned instead of an exception being thrown.
                if (innerCommand is ISelectableCommand)
                {
                    return ((ISelectableCommand)innerCommand).IsSelected;
                }

                return base.IsSelected;
            }
        }

        public override bool IsVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                if (innerCommand is ISelectableCommand)
                {
                    return ((ISelectableCommand)innerCommand).IsVisible;
                }

                return base.IsVisible;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCaption(String text)
        {
            // OnCaptionChanged is raised on every call, even when text equals the current caption.
            caption = text;
            OnCaptionChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommandAdapter()
        {
            ModuleGuard.Default.Verify();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnInnerCanExecuteChanged(Object sender, EventArgs e)
        {
            // The inner command's sender and args are dropped, and the adapter raises its own
            // notification in their place.
            OnCanExecuteChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnInnerIsSelectedChanged(Object sender, EventArgs e)
        {
            OnIsSelectedChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnInnerIsVisibleChanged(Object sender, EventArgs e)
        {
            OnIsVisibleChanged();
        }
    }
}
