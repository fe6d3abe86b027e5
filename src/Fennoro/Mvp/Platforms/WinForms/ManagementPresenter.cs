using System;
using System.Windows.Forms;
using Fennoro.Patterns.Ioc;
using Fennoro.Linq;
using Fennoro.Mvp.Command;
using abcPrint.Management;
using abcPrint.Management.Command;

namespace Fennoro.Mvp.Platforms.WinForms
{
    /// <summary>
    /// WinForms based ManagementPresenter that encapsulates common Win32 batch printing GUI functionality and delegates other services to
    /// supporting command objects.
    /// </summary>
    public class ManagementPresenter
    {
        private readonly ServiceContainer Services;
        private readonly IManagement Workflow;
        private readonly DispatchContext Context;
        private PresenterSelector<BasicPresenter> PrintView;

        /// <summary>
        /// Creates a new ManagementPresenter from the specified service container, workflow, and dispatch context.
        /// </summary>
        /// <param name="services">Service container with required services</param>
        /// <param name="workflow">Workflow to manage</param>
        /// <param name="context">Context used to dispatch workflow properties</param>
        public ManagementPresenter(ServiceContainer services, IManagement workflow, DispatchContext context)
        {
            // All three dependencies are required; one exception covers any null without naming
            // which argument failed.
            if (services == null || workflow == null || context == null)
                throw new ArgumentNullException();

            Services = services;
            Workflow = workflow;
            Context = context;
        }

        /// <summary>
        /// Initializes the ManagementPresenter; may only be called once.
        /// </summary>
        /// <param name="selector">The selector responsible for the print view</param>
        /// <param name="processor">Command input processor</param>
        public void Initialize(PresenterSelector<BasicPresenter> selector, CommandProcessor processor)
        {
            // PrintView doubles as the initialized flag: once a selector is stored, any second
            // call throws before the processor or bindings are touched.
            if (PrintView != null)
                throw new InvalidOperationException();
            // The selector is stored only after this check, so a failed call leaves the presenter
            // uninitialized and Initialize can be retried.
            if (selector == null || processor == null)
                throw new ArgumentNullException();

            PrintView = selector;
            Dispatcher<IManagement> dispatcher = Dispatch.Create<IManagement>(Workflow, Context);
            // The workflow's PrintView is bound to whatever presenter the selector currently has
            // active, read through the lambda rather than captured once.
            DispatchBinding.Bind<IManagement, BasicPresenter, BasicPresenter>(dispatcher.To<BasicPresenter>((IManagement input) => input.PrintView).From(() => PrintView.ActivePresenter));

            // Only the print command gets a shortcut (Ctrl+P); the other three are registered
            // without keys.
            processor.Register(CommandName.FilePrint, Services.Get<PrintCommand>().Initialize(Workflow), Keys.Control | Keys.P);
            // Each command is resolved from the service container and initialized with the same
            // workflow this presenter manages.
            CommandProcessorExtensions.Register(processor, CommandName.FilePrintPreview, Services.Get<PrintPreviewCommand>().Initialize(Workflow));
            CommandProcessorExtensions.Register(processor, CommandName.FileBatchPrint, Services.Get<BatchPrintCommand>().Initialize(Workflow));
            CommandProcessorExtensions.Register(processor, CommandName.FilePageSetup, Services.Get<PrinterSetupCommand>().Initialize(Workflow));
        }

        /// <summary>
        /// Invokes the configured command for the specified file menu item.
        /// </summary>
        /// <param name="input">File menu item to invoke</param>
        public void Invoke(FileMenuParameter input)
        {
            // No filtering here; every file-menu item goes straight to the workflow.
            Workflow.ProcessCommand(input);
        }

        /// <summary>
        /// Gets the underlying management instance.
        /// </summary>
        public IManagement Management
        {
            get { return Workflow; }
        }
    }
}
