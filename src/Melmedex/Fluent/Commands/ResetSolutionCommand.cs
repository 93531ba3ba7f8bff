using Melmedex.ProjectSchematic.Commands;
using Melmedex.Core.Attributes;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent;
using Melmedex.Fluent.Data;
using System.Collections.Generic;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Commands
{
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "Reset")]
    [Command("ResetSolution", Namespace="Fluent")]
    public class ResetSolutionCommand : ICommand, ICommandBase
    {
        #region Parameters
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
        /// Reference to FLUENT Solution container
        /// </summary>
        [Parameter]
        public DataContainerReference Container { get; set; }
        #endregion

        #region Execute
        /// <summary>
        /// Reset FLUENT Solution container and discard all data associated with it.
        /// If FLUENT session is open, exit FLUENT without saving any data.
        /// </summary>
        public void Execute(IFullContext context)
        {
            var solution = Utilities.GetFluentSolutionObject(Container, context);
            if (solution == null)
                return;
            // Unset any internally provided data. This will make sure the Out Of Date flags below are set correctly.
            // To set the out of date flags, FLUENT's AllowedData will be checked which is based on internally provided items being set.
            SetInternallyProvidedDataCommand.InvokeAndWait(context, solution.Container.ContainerReference, new List<string>(), false);

            var setup = solution.GetSetupObject(context);
            setup.StopFluent(context);
            solution.ResetSolution(context);

            using (context.ContainerWriteLock(Container))
            {
                context.Project.SignalModified(Container);
            }
        }
        #endregion

        #region Invokers

        #region InvokeAsync
        /// <summary>
        /// Create a command object and post for execution
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <param name="Container">Reference to FLUENT Solution container</param>
        /// <returns>Awaiter for command execution</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            var command = new ResetSolutionCommand();
            command.SetContainer(Container);
            return context.InvokeAsync(command);
        }
        #endregion

        #region InvokeAndWait
        /// <summary>
        /// Create a command object and execute from within a command
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <param name="Container">Reference to FLUENT Solution container</param>
        /// <returns>No values are returned from this function</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            var command = new ResetSolutionCommand();
            command.SetContainer(Container);
            var configuration = new InvokeConfiguration { WillBeWaitedFor = true };
            context.InvokeAsync(configuration, command).Wait();
            return;
        }
        #endregion

        #region InvokeAsync
        /// <summary>
        /// Create a command object and post for execution
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <param name="progressMonitor">ProgressMonitor for command execution</param>
        /// <param name="Container">Reference to FLUENT Solution container</param>
        /// <returns>Awaiter for command execution</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            var command = new ResetSolutionCommand();
            command.SetContainer(Container);
            return context.InvokeAsync(progressMonitor, command);
        }
        #endregion

        #region InvokeAndWait
        /// <summary>
        /// Create a command object and execute from within a command
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <param name="progressMonitor">ProgressMonitor for command execution</param>
        /// <param name="Container">Reference to FLUENT Solution container</param>
        /// <returns>No values are returned from this function</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            var command = new ResetSolutionCommand();
            command.SetContainer(Container);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, command).Wait();
            return;
        }
        #endregion

        #region InvokeAsync
        /// <summary>
        /// Create a command object and post for execution
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <param name="invokeConfiguration">InvokeConfiguration to be used for command execution</param>
        /// <param name="Container">Reference to FLUENT Solution container</param>
        /// <returns>Awaiter for command execution</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new ResetSolutionCommand();
            command.SetContainer(Container);
            return context.InvokeAsync(invokeConfiguration, command);
        }
        #endregion

        #region InvokeAndWait
        /// <summary>
        /// Create a command object and execute from within a command
        /// </summary>
        /// <param name="context">Context for command execution</param>
        /// <param name="invokeConfiguration">InvokeConfiguration to be used for command execution</param>
        /// <param name="Container">Reference to FLUENT Solution container</param>
        /// <returns>No values are returned from this function</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new ResetSolutionCommand();
            command.SetContainer(Container);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
            return;
        }
        #endregion

        #region InvokeAsync
        /// <summary>
        /// Create a command object and post for execution using the system project
        /// and command context
        /// </summary>
        /// <param name="Container">Reference to FLUENT Solution container</param>
        /// <returns>Awaiter for command execution</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(DataContainerReference Container)
        {
            var command = new ResetSolutionCommand();
            command.SetContainer(Container);
            return CurrentContext.AsCommandContext.InvokeAsync(command);
        }
        #endregion

        #region InvokeAndWait
        /// <summary>
        /// Create a command object and execute from within a command using the system
        /// project and command context
        /// </summary>
        /// <param name="Container">Reference to FLUENT Solution container</param>
        /// <returns>No values are returned from this function</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(DataContainerReference Container)
        {
            var command = new ResetSolutionCommand();
            command.SetContainer(Container);
            var configuration = new InvokeConfiguration { WillBeWaitedFor = true };
            CurrentContext.AsCommandContext.InvokeAsync(configuration, command).Wait();
            return;
        }
        #endregion

        #region InvokeAsync
        /// <summary>
        /// Create a command object and post for execution using the system project
        /// and command context
        /// </summary>
        /// <param name="invokeConfiguration">InvokeConfiguration to be used for command execution</param>
        /// <param name="Container">Reference to FLUENT Solution container</param>
        /// <returns>Awaiter for command execution</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new ResetSolutionCommand();
            command.SetContainer(Container);
            return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
        }
        #endregion

        #region InvokeAndWait
        /// <summary>
        /// Create a command object and execute from within a command using the system
        /// project and command context
        /// </summary>
        /// <param name="invokeConfiguration">InvokeConfiguration to be used for command execution</param>
        /// <param name="Container">Reference to FLUENT Solution container</param>
        /// <returns>No values are returned from this function</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var command = new ResetSolutionCommand();
            command.SetContainer(Container);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
            return;
        }
        #endregion

        #region Create
        /// <summary>
        /// Create a command object
        /// </summary>
        /// <returns>The newly created command object</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static ResetSolutionCommand Create()
        {
            var command = new ResetSolutionCommand();
            return command;
        }

        /// <summary>
        /// Create a command object
        /// </summary>
        /// <param name="Container">Reference to FLUENT Solution container</param>
        /// <returns>The newly created command object</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static ResetSolutionCommand Create(DataContainerReference Container)
        {
            var command = new ResetSolutionCommand();
            command.SetContainer(Container);
            return command;
        }
        #endregion

        #region Parameters SetValue methods
        /// <summary>
        /// Sets the value for the parameter 'Container'. Specifies whether the command has arguments specified.
        /// </summary>
        /// <param name="new_Container">Reference to FLUENT Solution container</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public ResetSolutionCommand SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }
        #endregion
        #endregion

        #region Instance InvokeAndWait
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
        #endregion

        #region Instance InvokeAsync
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
        #endregion

        #region Instance InvokeAndWait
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
        #endregion

        #region Instance InvokeAsync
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
        #endregion

        #region Internal method definitions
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
                return "<summary>\r\n Reset FLUENT Solution container and discard all data associated with it.\r\n If FLUENT session is open, exit FLUENT without saving any data.\r\n </summary>";
            else if (paramName == "Container")
                return "Reference to FLUENT Solution container";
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
        #endregion
    }
}
