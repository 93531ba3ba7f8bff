/*
 * Refreshes a mesher container and, when the solver editor is open, pushes the result into the
 * solver; static and instance helpers build and dispatch the command. Execute resolves the mesh
 * and setup objects and returns early when the container state is UpToDate. Otherwise it locks the
 * open application, switches it to meshing mode if needed, refreshes the mesh object and releases
 * the lock in a finally. After unlocking, it reads the mesh update number under a container read
 * lock, passes it to the communicator, calls ImportCadFile and resets the mesh refresh flag.
 * SetContainer and the helpers share _argumentsList_, which records which parameters have been
 * set.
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
    [Command("RefreshTGridCommand")]
    public class RefreshTGridCommand : ICommand
    {
        public bool _IsArgListProcessed_;

        /// <summary>
        /// Names of the parameters that have been set. It stays null until SetContainer or the
        /// _SpecifiedArguments_ setter runs.
        /// </summary>
        private List<string> _argumentsList_;

        [Parameter]
        public DataContainerReference Container { get; set; }

        /// <summary>
        /// If upstream geometry is changed or any relevant input parameter value has changed, consume the new geometry/values
        /// and push it to FLUENT if Application is open
        /// Can throw folowing exceptions
        ///     ApplicationBusyException        : exception if FLUENT is busy and can't respond to the request
        ///     CortexCommandFailedException    : If FLUENT failed during executing the command
        ///     CortexCommException             : If any other error happens during the communication to FLUENT
        /// </summary>
        public void Execute(IFullContext context)
        {
            // Both objects are resolved before the state check, so a bad container reference fails
            // here even when the cell is up to date.
            var mesherObject = Utilities.GetFluentTGridObject(Container, context);
            // Here the setup object is reached from the mesh object, and it supplies both the
            // editor state and the communicator used for every solver message below.
            var setupObject = mesherObject.GetSetupDataObject(context);
            // The state comes from a separate command that is waited on before anything is locked,
            // so a refresh never holds the application while the state is still being queried.
            var state = GetContainerState.InvokeAndWait(Container);

            // An up-to-date mesh cell needs no refresh, so it returns without locking or
            // refreshing.
            if(state == State.UpToDate)
                return;

            //Lock fluent if its window is open
            if (setupObject.IsEditorOpen(context))
            {
                // A busy solver raises here before the lock is taken, so that path leaves nothing
                // to release.
                setupObject.CheckIfFluentBusy((IQueryContext)context);
                setupObject.GetCommunicator(context).LockApplication();
            }

            try
            {
                // Any cell type other than TGrid means the solver is not in meshing mode, so it is
                // switched to the mesher before the refresh. The message is sent while the lock is
                // held, and the finally below releases the lock when it fails.
                if (setupObject.IsEditorOpen(context) && setupObject.GetCommunicator(context).GetCellType() != CellType.TGrid)
                    setupObject.GetCommunicator(context).SendSchemeMessage("(switch-to-mesher)");

                //Intitate the data
                mesherObject.Refresh(context);
            }
            finally
            {
                // IsEditorOpen is asked again rather than remembered, matching the check that took
                // the lock.
                if (setupObject.IsEditorOpen(context))
                    setupObject.GetCommunicator(context).UnlockApplication();
            }

            // Everything below runs after the lock has been released, and only if the editor is
            // still open. An exception from the try skips it, because the exception propagates
            // once the finally has run.
            if (setupObject.IsEditorOpen(context))
            {
                // UpdateNumber, read inside the using, overwrites the initial -1. The read lock on
                // the mesh object's container is held only for that single read and is released
                // when the using ends.
                int parametricRunNumber = -1;
                //Get the update number
                using (((IReadLockContainer)context).ContainerReadLock(((DataObject)mesherObject).Container.ContainerReference))
                    parametricRunNumber = mesherObject.UpdateNumber;

                //Fluent console messages go to a particular run number. Get the updated/current run numer now.
                setupObject.GetCommunicator(context).UpdateRunNumber(parametricRunNumber);

                // The import comes after UpdateRunNumber, so any console output it produces is
                // filed under the new run number.
                mesherObject.ImportCadFile(context);

                // This call comes last, after the import, with both arguments false. A failing
                // import throws first, and this call is then never made.
                setupObject.GetCommunicator(context).SetMeshNeedsRefresh(false, false);
            }

        }

        /// <summary>
        /// Each static helper builds a fresh command, records Container and dispatches it to the
        /// given context. This one returns the async result without waiting.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            var command = new RefreshTGridCommand();
            command.SetContainer(Container);
            return context.InvokeAsync((ICommandBase)command);
        }

        /// <summary>
        /// A new configuration with WillBeWaitedFor set tells the context that the caller blocks,
        /// and the call then waits on the returned result.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            var command = new RefreshTGridCommand();
            command.SetContainer(Container);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, (ICommandBase)command).Wait();
        }

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            var command = new RefreshTGridCommand();
            command.SetContainer(Container);
            return context.InvokeAsync(progressMonitor, (ICommandBase)command);
        }

        /// <summary>
        /// This matches the overload above, except that the progress monitor is carried inside the
        /// configuration.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            var command = new RefreshTGridCommand();
            command.SetContainer(Container);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, (ICommandBase)command).Wait();
        }

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new RefreshTGridCommand();
            command.SetContainer(Container);
            return context.InvokeAsync(invokeConfiguration, (ICommandBase)command);
        }

        /// <summary>
        /// The caller's configuration is cloned before WillBeWaitedFor is set, leaving the passed
        /// object unchanged for reuse.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new RefreshTGridCommand();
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
            var command = new RefreshTGridCommand();
            command.SetContainer(Container);
            return CurrentContext.AsCommandContext.InvokeAsync((ICommandBase)command);
        }

        public static void InvokeAndWait(DataContainerReference Container)
        {
            var command = new RefreshTGridCommand();
            command.SetContainer(Container);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(configuration, (ICommandBase)command).Wait();
        }

        public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new RefreshTGridCommand();
            command.SetContainer(Container);
            return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, (ICommandBase)command);
        }

        public static void InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new RefreshTGridCommand();
            command.SetContainer(Container);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, (ICommandBase)command).Wait();
        }

        /// <summary>
        /// Returns a command with Container unset and no recorded arguments. SetContainer records
        /// both.
        /// </summary>
        public static RefreshTGridCommand Create()
        {
            return new RefreshTGridCommand();
        }

        public static RefreshTGridCommand Create(DataContainerReference Container)
        {
            var command = new RefreshTGridCommand();
            command.SetContainer(Container);
            return command;
        }

        /// <summary>
        /// Stores the reference and appends "Container" to the argument list, so a repeated call
        /// appends the name again. It returns this for chaining.
        /// </summary>
        public RefreshTGridCommand SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        /// <summary>
        /// The instance forms dispatch this object itself, with whatever Container and argument
        /// list are already set on it.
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
        /// given sequence into a new list.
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
                return "<summary>\r\n Refresh FLUENT Mesh cell. If upstream geometry is changed or any relevant input parameter value has changed, consume the new geometry/values\r\n and push it to FLUENT if Application is open\r\n Can throw folowing exceptions\r\n     ApplicationBusyException        : exception if FLUENT is busy and can't respond to the request\r\n     CortexCommandFailedException    : If FLUENT failed during executing the command\r\n     CortexCommException             : If any other error happens during the communication to FLUENT\r\n </summary>";
            }
            if (paramName == "Container")
            {
                return "Reference to FLUENT Mesh Container";
            }
            return null;
        }

        /// <summary>
        /// Creates the list on first use, so SetContainer can append before anything else has
        /// initialized it.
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

        public RefreshTGridCommand()
        {
        }
    }
}
