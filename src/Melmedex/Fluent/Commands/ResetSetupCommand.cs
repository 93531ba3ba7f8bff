using Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer;
using Melmedex.Core.Attributes;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent;
using Melmedex.Fluent.Data;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Commands
{
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "Reset")]
    [Command("ResetSetup", Namespace="Fluent")]
    public class ResetSetupCommand : ICommand, ICommandBase
    {
        /// <summary>
        /// Helper attribute for internal usage only.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;
        /// <summary>
        /// Specifies whether the command has arguments specified.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_ = null;
        /// <summary>
        /// Reference to FLUENT Setup Container
        /// </summary>
        [Parameter]
        public DataContainerReference Container { get; set; }
        /// <summary>
        /// Reset FLUENT Setup container and discard all data associated with it
        /// If FLUENT session is open, exit FLUENT without saving any data.
        /// </summary>
        public void Execute(IFullContext context)
        {
            var setup = Utilities.GetFluentSetupObject(Container, context);
            setup.StopFluent(context);
            setup.ResetSetup(context);

            using (context.ContainerWriteLock(Container))
            {
                foreach (var transferProvider in setup.Container.GetDataObjectsByType<SystemCouplingDataTransferProvider.SystemCouplingSetupDataTransferProvider>())
                {
                    transferProvider.Reset();
                }
            }
        }

        /// <summary>
        /// Create a command object and post for execution
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <param name="Container">Reference to FLUENT Setup Container</param>
        /// <returns>Awaiter for command execution</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            var command = new ResetSetupCommand();
            command.SetContainer(Container);
            return context.InvokeAsync(command);
        }

        /// <summary>
        /// Create a command object and execute from within a command
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <param name="Container">Reference to FLUENT Setup Container</param>
        /// <returns>No values are returned from this function</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            var command = new ResetSetupCommand();
            command.SetContainer(Container);
            var configuration = new InvokeConfiguration { WillBeWaitedFor = true };
            context.InvokeAsync(configuration, command).Wait();
            return;
        }

        /// <summary>
        /// Create a command object and post for execution
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <param name="progressMonitor">ProgressMonitor for command execution</param>
        /// <param name="Container">Reference to FLUENT Setup Container</param>
        /// <returns>Awaiter for command execution</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            var command = new ResetSetupCommand();
            command.SetContainer(Container);
            return context.InvokeAsync(progressMonitor, command);
        }

        /// <summary>
        /// Create a command object and execute from within a command
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <param name="progressMonitor">ProgressMonitor for command execution</param>
        /// <param name="Container">Reference to FLUENT Setup Container</param>
        /// <returns>No values are returned from this function</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            var command = new ResetSetupCommand();
            command.SetContainer(Container);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, command).Wait();
            return;
        }

        /// <summary>
        /// Create a command object and post for execution
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <param name="invokeConfiguration">InvokeConfiguration to be used for command execution</param>
        /// <param name="Container">Reference to FLUENT Setup Container</param>
        /// <returns>Awaiter for command execution</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new ResetSetupCommand();
            command.SetContainer(Container);
            return context.InvokeAsync(invokeConfiguration, command);
        }

        /// <summary>
        /// Create a command object and execute from within a command
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <param name="invokeConfiguration">InvokeConfiguration to be used for command execution</param>
        /// <param name="Container">Reference to FLUENT Setup Container</param>
        /// <returns>No values are returned from this function</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new ResetSetupCommand();
            command.SetContainer(Container);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
            return;
        }

        /// <summary>
        /// Create a command object and post for execution using the system project
        /// and command context
        /// </summary>
        /// <param name="Container">Reference to FLUENT Setup Container</param>
        /// <returns>Awaiter for command execution</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(DataContainerReference Container)
        {
            var command = new ResetSetupCommand();
            command.SetContainer(Container);
            return CurrentContext.AsCommandContext.InvokeAsync(command);
        }

        /// <summary>
        /// Create a command object and execute from within a command using the system
        /// project and command context
        /// </summary>
        /// <param name="Container">Reference to FLUENT Setup Container</param>
        /// <returns>No values are returned from this function</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(DataContainerReference Container)
        {
            var command = new ResetSetupCommand();
            command.SetContainer(Container);
            var configuration = new InvokeConfiguration { WillBeWaitedFor = true };
            CurrentContext.AsCommandContext.InvokeAsync(configuration, command).Wait();
            return;
        }

        /// <summary>
        /// Create a command object and post for execution using the system project
        /// and command context
        /// </summary>
        /// <param name="invokeConfiguration">InvokeConfiguration to be used for command execution</param>
        /// <param name="Container">Reference to FLUENT Setup Container</param>
        /// <returns>Awaiter for command execution</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new ResetSetupCommand();
            command.SetContainer(Container);
            return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
        }

        /// <summary>
        /// Create a command object and execute from within a command using the system
        /// project and command context
        /// </summary>
        /// <param name="invokeConfiguration">InvokeConfiguration to be used for command execution</param>
        /// <param name="Container">Reference to FLUENT Setup Container</param>
        /// <returns>No values are returned from this function</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new ResetSetupCommand();
            command.SetContainer(Container);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
            return;
        }

        /// <summary>
        /// Create a command object
        /// </summary>
        /// <returns>The newly created command object</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static ResetSetupCommand Create()
        {
            var command = new ResetSetupCommand();
            return command;
        }

        /// <summary>
        /// Create a command object
        /// </summary>
        /// <param name="Container">Reference to FLUENT Setup Container</param>
        /// <returns>The newly created command object</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static ResetSetupCommand Create(DataContainerReference Container)
        {
            var command = new ResetSetupCommand();
            command.SetContainer(Container);
            return command;
        }

        /// <summary>
        /// Sets the value for the parameter 'Container'. Specifies whether the command has arguments specified.
        /// </summary>
        /// <param name="new_Container">Reference to FLUENT Setup Container</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public ResetSetupCommand SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        /// <summary>
        /// Post a configured command instance for execution in a blocking manner
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <returns>No values are returned from this function</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(this).Wait();
            return;
        }

        /// <summary>
        /// Post a configured command instance for execution
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <returns>Awaiter for command execution</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }

        /// <summary>
        /// Post a configured command instance for execution in a blocking manner
        /// </summary>
        /// <param name="progressMonitor">ProgressMonitor for command execution</param>
        /// <param name="context">Context for command execution</param>
        /// <returns>No values are returned from this function</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(IProgressMonitor progressMonitor, IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
            return;
        }

        /// <summary>
        /// Post a configured command instance for execution
        /// </summary>
        /// <param name="progressMonitor">ProgressMonitor for command execution</param>
        /// <param name="context">Context for command execution</param>
        /// <returns>Awaiter for command execution</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }

        /// <summary>
        /// Specifies whether the command has arguments specified.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get { return _argumentsList_; }
            set { _argumentsList_ = new System.Collections.Generic.List<string>(value); }
        }

        /// <summary>
        /// For internal use only. Please do not call this method.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            if (paramName.Length == 0)
                return "<summary>\r\n Reset FLUENT Setup container and discard all data associated with it\r\n If FLUENT session is open, exit FLUENT without saving any data.\r\n </summary>";
            else if (paramName == "Container")
                return "Reference to FLUENT Setup Container";
            return null;
        }

        /// <summary>
        /// Specifies whether the command has arguments specified.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                if (_argumentsList_ == null) { _argumentsList_ = new System.Collections.Generic.List<string>(); }
                return _argumentsList_;
            }
        }
    }
}
