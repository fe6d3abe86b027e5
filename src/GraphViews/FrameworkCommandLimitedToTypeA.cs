using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using CommandFramework;

using LogModel;

namespace GraphViews
{
    /// <summary>
    /// Represents a command that can execute only if value types have been assigned to it.
    /// </summary>
    public class FrameworkCommandLimitedToTypeA : FrameworkCommand
    {
        #region Private Members

        /// <summary>
        /// Receives the filtered value types on every Execute.
        /// </summary>
        private readonly IGraphPresenter actionMethod;
        private List<LogValueType> valueTypes;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="FrameworkCommandLimitedToTypeA"/> class.
        /// </summary>
        /// <param name="show">The object that shows the actual graphs. Will be passed the command's value types.</param>
        /// <exception cref="ArgumentNullException"><paramref name="show"/> is <b>null</b>.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameworkCommandLimitedToTypeA(IGraphPresenter show)
        {
            valueTypes = new List<LogValueType>();

            if (show == null)
            {
                throw new ArgumentNullException();
            }

            actionMethod = show;
        }

        /// <summary>
        /// Gets or sets the value types that are associated with this command.
        /// Getting returns a read-only collection.
        /// </summary>
        /// <value>The value types that are associated with this command.</value>
        public IEnumerable<LogValueType> ValueTypes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (valueTypes.AsReadOnly());
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Value types without an RtfReference are dropped, so CanExecute counts only the
                // ones kept. The set value must not be null.
                var newValue = value.Where(vt => vt.RtfReference != null).ToList();
                // The name is misleading: true means CanExecute is about to flip. If the command
                // can execute now, it flips when the new list is empty. If it cannot, it flips
                // when the new list has items. For example, going from 2 types to 3 raises
                // nothing, and going from 2 types to 0 raises CanExecuteChanged once.
                var oldValue = CanExecute ? !IsValueTypeListNotEmpty(newValue) : IsValueTypeListNotEmpty(newValue);
                // Replaced before the event so handlers that query CanExecute already see the new
                // list.
                valueTypes = newValue;
                if (oldValue)
                {
                    OnCanExecuteChanged();
                }
            }
        }

        #region Overrides

        /// <summary>
        /// See <see cref="FrameworkCommand.CanExecute"/>.
        /// </summary>
        /// <value>See <see cref="FrameworkCommand.CanExecute"/>.</value>
        public override bool CanExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // True only while at least one value type with an RtfReference is assigned.
                return IsValueTypeListNotEmpty(valueTypes);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsValueTypeListNotEmpty(List<LogValueType> valueTypes)
        {
            return valueTypes.Count > 0;
        }

        /// <summary>
        /// See <see cref="FrameworkCommand.Execute"/>.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            // A direct call while disabled is ignored rather than passing an empty list to Show.
            if (!CanExecute)
            {
                return;
            }
            // The internal list is passed, not the read-only wrapper from ValueTypes.
            actionMethod.Show(valueTypes);
        }

        #endregion
    }
}
