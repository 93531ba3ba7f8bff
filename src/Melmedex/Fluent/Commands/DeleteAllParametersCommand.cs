using System.Collections.Generic;
using System.CodeDom.Compiler;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Query;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// Delete All Fluent Parameter in the container
    /// </summary>
    [Command("DeleteAllParameters")]
    public class DeleteAllParametersCommand : ICommand
    {
        private DataContainerReference container;
        /// <summary>
        /// Container reference from which parameters are to be deleted
        /// </summary>
        [Parameter]
        public DataContainerReference Container
        {
            get { return container; }
            set { container = value; }
        }

        #region ICommand Members

        /// <summary>
        /// Executes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        public void Execute(IFullContext context)
        {
            Dictionary<string, DataReference> parameters = GetParametersQuery.InvokeAndWait(context, Container);

            //delete all parameters
            foreach (string physicsName in parameters.Keys)
            {
                DeleteParameterCommand.InvokeAndWait(context, physicsName, Container);
            }
        }
        

        #region Distributed Scheduler Invocation Methods

        /// <summary>
        /// Invokes the Command using the specified context and arguments without requiring adoption.
        /// Argument adoption must be done to invoke this method.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            DeleteAllParametersCommand command = new DeleteAllParametersCommand();
            command.SetContainer(Container);
            return context.InvokeAsync(command);
        }

        /// <summary>
        /// Invokes the Command using the specified context and arguments and waits synchronously for the result without requiring adoption.
        /// Argument adoption must be done to invoke this method.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            DeleteAllParametersCommand command = new DeleteAllParametersCommand();
            command.SetContainer(Container);
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }

        /// <summary>
        /// Invokes the Command using the specified context, progress monitor, and arguments without requiring adoption.
        /// Argument adoption must be done to invoke this method.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            DeleteAllParametersCommand command = new DeleteAllParametersCommand();
            command.SetContainer(Container);
            return context.InvokeAsync(progressMonitor, command);
        }

        /// <summary>
        /// Invokes the Command using the specified context, progress monitor, and arguments and waits synchronously for the result without requiring adoption.
        /// Argument adoption must be done to invoke this method.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            DeleteAllParametersCommand command = new DeleteAllParametersCommand();
            command.SetContainer(Container);
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            invokeConfiguration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }

        /// <summary>
        /// Invokes the Command using the specified context and arguments without requiring adoption.
        /// Argument adoption must be done to invoke this method.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            DeleteAllParametersCommand command = new DeleteAllParametersCommand();
            command.SetContainer(Container);
            return context.InvokeAsync(invokeConfiguration, command);
        }

        /// <summary>
        /// Invokes the Command using the specified context and arguments and waits synchronously for the result without requiring adoption.
        /// Argument adoption must be done to invoke this method.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            DeleteAllParametersCommand command = new DeleteAllParametersCommand();
            command.SetContainer(Container);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }

        /// <summary>
        /// Invokes the Command using the current context without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(DataContainerReference Container)
        {
            DeleteAllParametersCommand command = new DeleteAllParametersCommand();
            command.SetContainer(Container);
            return CurrentContext.AsCommandContext.InvokeAsync(command);
        }

        /// <summary>
        /// Invokes the Command using the current context and waits synchronously for the result without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(DataContainerReference Container)
        {
            DeleteAllParametersCommand command = new DeleteAllParametersCommand();
            command.SetContainer(Container);
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
        }

        /// <summary>
        /// Invokes the Command using the current context and arguments without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            DeleteAllParametersCommand command = new DeleteAllParametersCommand();
            command.SetContainer(Container);
            return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
        }

        /// <summary>
        /// Invokes the Command using the current context and arguments and waits synchronously for the result without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            DeleteAllParametersCommand command = new DeleteAllParametersCommand();
            command.SetContainer(Container);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// A generated method for creating and initializing an instance of this type of Command.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DeleteAllParametersCommand Create()
        {
            return new DeleteAllParametersCommand();
        }

        /// <summary>
        /// A generated method for creating and initializing an instance of this type of Command.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DeleteAllParametersCommand Create(DataContainerReference Container)
        {
            DeleteAllParametersCommand command = new DeleteAllParametersCommand();
            command.SetContainer(Container);
            return command;
        }

        /// <summary>
        /// A generated method for setting the argument
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DeleteAllParametersCommand SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        /// <summary>
        /// Invokes the Command using the specified context without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(this).Wait();
        }

        /// <summary>
        /// Invokes the Command using the specified context without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }

        /// <summary>
        /// Invokes the Command using the specified context and progress monitor and returns the result synchronously without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }

        /// <summary>
        /// Invokes the Command using the specified context and progress monitor without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CommandAsyncResult InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }

        #endregion

        #region ICommand Members

        /// <summary>
        /// A generated member for accessing the list of user-specified arguments.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                return _argumentsList_;
            }

            set
            {
                _argumentsList_ = new List<string>(value);
            }
        }

        /// <summary>
        /// A generated method returning the documentation string for this type of Command.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            if (paramName.Length == 0)
            {
                return "<summary>\r\n Delete All Fluent Parameter in the container\r\n </summary>";
            }
            if (paramName == "Container")
            {
                return @"Container reference from which parameters are to be deleted";
            }
            return null;
        }

        #endregion

        #region Implementation

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_ = null;

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _arguments_
        {
            get
            {
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new List<string>();
                }
                return _argumentsList_;
            }
        }

        #endregion
        #endregion
    }
}
