/*
 * Binds a print command once to a print context and makes it executable only while that context
 * allows printing. The context's allowed-changed event is relayed as a can-execute change, so
 * command listeners see updates. Initialize must run once, with a non-null context, before the
 * command can execute.
 */
using System;

namespace Core
{
    public abstract class PrintCommandBase : CommandModel.CommandBase, CommandModel.ICommand, IPrintCommand, CommandModel.ICommandSource, CommandModel.IStatefulCommand
    {
        private Printing.PrintContext printContext;

        public override bool CanExecute {
            get { return PrintContext != null && PrintContext.PrintAllowed; }
        }

        /// <summary>
        /// Throws on a null context or on a second call, and returns this so the call can be
        /// chained.
        /// </summary>
        public IPrintCommand Initialize(Printing.PrintContext context) {
            if (context == null) {
                throw new ArgumentNullException();
            }
            if (printContext != null) {
                throw new InvalidOperationException();
            }
            printContext = context;
            // Without this subscription, later changes to PrintAllowed would never reach
            // CanExecute listeners.
            printContext.PrintAllowedChanged += OnPrintAllowedChanged;
            return this;
        }

        protected Printing.PrintContext PrintContext {
            get { return printContext; }
        }

        private void OnPrintAllowedChanged(object sender, EventArgs e) {
            OnCanExecuteChanged();
        }

        protected PrintCommandBase() {
            Startup.Bootstrapper.Initialize();
        }
    }
}
