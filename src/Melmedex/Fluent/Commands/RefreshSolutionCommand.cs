/*
 * Refreshes a solution container as a command and offers static and instance helpers that build
 * and dispatch it. Execute resolves the solution object from Container and the setup object from
 * that. When the solver editor is open, it checks that the solver is not busy and locks the
 * application around the refresh, then unlocks it in a finally. Each static helper creates a new
 * command, records Container through SetContainer, and passes it to the given context or to
 * CurrentContext.AsCommandContext. The InvokeAndWait forms then block on Wait. SetContainer
 * appends parameter names to _argumentsList_, and _SpecifiedArguments_ exposes or replaces that
 * list.
 */
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Data;
using Melmedex.Fluent.Query;
using Melmedex.ProjectSchematic;

namespace Melmedex.Fluent.Commands
{
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "Refresh")]
    [Command("RefreshSolution", Namespace = "Fluent")]
    public class RefreshSolutionCommand : ICommand
    {
        public bool _IsArgListProcessed_;

        /// <summary>
        /// Names of the parameters that have been set. It stays null until SetContainer or the
        /// _SpecifiedArguments_ setter runs, because only the _arguments_ getter creates it on
        /// demand.
        /// </summary>
        private List<string> _argumentsList_;

        [Parameter]
        public DataContainerReference Container { get; set; }

        /// <summary>
        /// If FLUENT session is open, load the new mesh/settings (and any initial condition data) after saving the previous solution data in FLUENT  
        /// Can throw folowing exceptions
        ///     ApplicationBusyException        : exception if FLUENT is busy and can't respond to the request
        ///     CortexCommandFailedException    : If FLUENT failed during executing the command
        ///     CortexCommException             : If any other error happens during the communication to FLUENT
        /// </summary>
        public void Execute(IFullContext context)
        {
            // The setup object reached from the solution object owns the editor state and the
            // communicator that takes and releases the application lock.
            var solutionObj = Utilities.GetFluentSolutionObject(Container, context);

            var setupObject = solutionObj.GetSetupObject(context);
            // The lock is taken only after CheckIfFluentBusy returns. A busy solver therefore
            // raises before anything is locked, and the try below is never entered.
            if (setupObject.IsEditorOpen(context))
            {
                setupObject.CheckIfFluentBusy((IQueryContext)context);
                setupObject.GetCommunicator(context).LockApplication();
            }

            // Refresh runs inside try so that the finally releases the application lock even when
            // the refresh throws. IsEditorOpen is asked again there rather than remembered from
            // the first check.
            try
            {
                solutionObj.Refresh(context);
            }
            finally
            {
                if (setupObject.IsEditorOpen(context))
                    setupObject.GetCommunicator(context).UnlockApplication();
            }
        }

        /// <summary>
        /// Each static helper builds a fresh command, so separate calls never share an argument
        /// list. This one dispatches with the context's default settings and returns the async
        /// result without waiting.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            var command = new RefreshSolutionCommand();
            command.SetContainer(Container);
            return context.InvokeAsync((ICommandBase)command);
        }

        /// <summary>
        /// A new InvokeConfiguration with WillBeWaitedFor set tells the context that the caller
        /// blocks, and the call then waits on the returned result.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            var command = new RefreshSolutionCommand();
            command.SetContainer(Container);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, (ICommandBase)command).Wait();
        }

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            var command = new RefreshSolutionCommand();
            command.SetContainer(Container);
            return context.InvokeAsync(progressMonitor, (ICommandBase)command);
        }

        /// <summary>
        /// This matches the overload above, except that the progress monitor travels inside the
        /// configuration rather than as a separate argument.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            var command = new RefreshSolutionCommand();
            command.SetContainer(Container);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, (ICommandBase)command).Wait();
        }

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new RefreshSolutionCommand();
            command.SetContainer(Container);
            return context.InvokeAsync(invokeConfiguration, (ICommandBase)command);
        }

        /// <summary>
        /// The caller's configuration is cloned before WillBeWaitedFor is set, so the object passed
        /// in stays unchanged and can be reused for asynchronous calls.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new RefreshSolutionCommand();
            command.SetContainer(Container);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, (ICommandBase)command).Wait();
        }

        /// <summary>
        /// Overloads without a context dispatch through CurrentContext.AsCommandContext, so a
        /// current command context must exist when they are called.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(DataContainerReference Container)
        {
            var command = new RefreshSolutionCommand();
            command.SetContainer(Container);
            return CurrentContext.AsCommandContext.InvokeAsync((ICommandBase)command);
        }

        public static void InvokeAndWait(DataContainerReference Container)
        {
            var command = new RefreshSolutionCommand();
            command.SetContainer(Container);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(configuration, (ICommandBase)command).Wait();
        }

        public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new RefreshSolutionCommand();
            command.SetContainer(Container);
            return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, (ICommandBase)command);
        }

        public static void InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new RefreshSolutionCommand();
            command.SetContainer(Container);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, (ICommandBase)command).Wait();
        }

        /// <summary>
        /// Returns a command with Container unset and no recorded arguments. SetContainer records
        /// both.
        /// </summary>
        public static RefreshSolutionCommand Create()
        {
            return new RefreshSolutionCommand();
        }

        public static RefreshSolutionCommand Create(DataContainerReference Container)
        {
            var command = new RefreshSolutionCommand();
            command.SetContainer(Container);
            return command;
        }

        /// <summary>
        /// Stores the reference and appends "Container" to the argument list, so calling it twice
        /// appends the name twice. It returns this so calls can chain, as Create does.
        /// </summary>
        public RefreshSolutionCommand SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        /// <summary>
        /// The instance forms dispatch this object itself, so Execute sees the Container and
        /// argument list already set on it.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync((ICommandBase)this).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync((ICommandBase)this);
        }

        public void InvokeAndWait(IProgressMonitor progressMonitor, IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, (ICommandBase)this).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, (ICommandBase)this);
        }

        /// <summary>
        /// The getter returns the live list, or null if nothing has been set. The setter copies the
        /// given sequence, so later changes to the caller's collection do not reach the command.
        /// </summary>
        public IEnumerable<string> _SpecifiedArguments_
        {
            get { return _argumentsList_; }
            set { _argumentsList_ = new List<string>(value); }
        }

        /// <summary>
        /// An empty name returns the summary for the whole command, "Container" returns that
        /// parameter's text, and any other name returns null.
        /// </summary>
        public static string _GetDocumentation_(string paramName)
        {
            if (paramName.Length == 0)
            {
                return "<summary>\r\n Refresh FLUENT Solution. \r\n If upstream Setup has changed and new mesh/Settings are available, discard the current Solution Data associated with Solution cell\r\n If FLUENT session is open, load the new mesh/settings (and any initial condition data) after saving the previous solution data in FLUENT\r\n Can throw folowing exceptions\r\n     ApplicationBusyException        : exception if FLUENT is busy and can't respond to the request\r\n     CortexCommandFailedException    : If FLUENT failed during executing the command\r\n     CortexCommException             : If any other error happens during the communication to FLUENT\r\n </summary>";
            }
            if (paramName == "Container")
            {
                return "Reference to FLUENT Solution Container";
            }
            return null;
        }

        /// <summary>
        /// Creates the list on first use, so SetContainer can append even when neither it nor the
        /// public setter has run before.
        /// </summary>
        private List<string> _arguments_
        {
            get
            {
                if (_argumentsList_ == null)
                    _argumentsList_ = new List<string>();
                return _argumentsList_;
            }
        }

        public RefreshSolutionCommand()
        {
        }
    }
}
