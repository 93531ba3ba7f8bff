using System;
using Melviren.Core.Commands;
using Melviren.Fluent.Data;
using Melviren.Core.DataModel;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// Command to acquire connection to Fluent Solution
    /// Takes reference to FluentResultProvider DataEntity and returns a GUID as connection key
    /// </summary>
    [Command("AcquireSolutionConnection")]
    [DataEntityMethod("Melviren.Fluent.Addin:SolutionContainer", "FluentSolution", "AcquireDataConnection")]
    [DataEntityMethod("Melviren.Fluent.Addin:SolutionContainer", "FluentCase", "AcquireDataConnection")]
    public class AcquireSolutionConnectionCommand : ICommand
    {
        #region Parameters

        
        /// <summary>
        /// DataReference to Entity (of type FluentResultProvider ) to which connection is to be made
        /// </summary>
        [Parameter]
        public DataReference Entity;  
        
        /// <summary>
        /// Returns a GUID as Connection Key
        /// </summary>
        [Parameter(IsReturnValue = true, IsOptional = true)]
        public Output<Guid> ConnectionKey;  
        #endregion

        #region Execution method

        /// <summary>
        /// Executes the ProjectSchematic command
        /// </summary>
        /// <param name="context">Command context</param>
        /// <remarks>
        /// This method will be called when the ProjectSchematic command is executed on a server.
        /// </remarks>
        void ICommand.Execute(CommandContext context)
        {
            SolutionData solution = Utilities.GetFluentSolutionObject(Entity.Container, context);
            Guid key = solution.AcquireSolutionConnection(context, Entity.Type);
            Output.SetIfNotNull(ConnectionKey, key);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Creates an asynchronous command handle for invoking the command on a server.
        /// </summary>
        /// <param name="context">Command context</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static Output<Guid> InvokeAsync( ICommandContext context,
                                                DataReference Entity)
        {
            AcquireSolutionConnectionCommand command = new AcquireSolutionConnectionCommand();
            command.SetEntity(Entity);
            Output<Guid> Output_ConnectionKey = new Output<Guid>();
            command.SetConnectionKey(Output_ConnectionKey);
            context.InvokeAsync(command);
            return Output_ConnectionKey;
        }

        /// <summary>
        /// Creates an asynchronous command handle for invoking the command on a server.
        /// </summary>
        /// <param name="context">Command context</param>
        /// <param name="progressMonitor">Provides a progress monitor for the command</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static Output<Guid> InvokeAsync( ICommandContext context,
                                                Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor,
                                                DataReference Entity)
        {
            AcquireSolutionConnectionCommand command = new AcquireSolutionConnectionCommand();
            command.SetEntity(Entity);
            Output<Guid> Output_ConnectionKey = new Output<Guid>();
            command.SetConnectionKey(Output_ConnectionKey);
            context.InvokeAsync(progressMonitor, command);
            return Output_ConnectionKey;
        }

        /// <summary>
        /// Invokes the command on a server and waits for its completion.
        /// </summary>
        /// <param name="context">Command context</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static Guid InvokeAndWait(   ICommandContext context,
                                            DataReference Entity)
        {
            AcquireSolutionConnectionCommand command = new AcquireSolutionConnectionCommand();
            command.SetEntity(Entity);
            Output<Guid> Output_ConnectionKey = new Output<Guid>();
            command.SetConnectionKey(Output_ConnectionKey);
            context.InvokeAsync(command).Wait();
            return Output_ConnectionKey.Get();
        }

        /// <summary>
        /// Invokes the command on a server and waits for its completion.
        /// </summary>
        /// <param name="context">Command context</param>
        /// <param name="progressMonitor">Provides a progress monitor for the command</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static Guid InvokeAndWait(   ICommandContext context,
                                            Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor,
                                            DataReference Entity)
        {
            AcquireSolutionConnectionCommand command = new AcquireSolutionConnectionCommand();
            command.SetEntity(Entity);
            Output<Guid> Output_ConnectionKey = new Output<Guid>();
            command.SetConnectionKey(Output_ConnectionKey);
            context.InvokeAsync(progressMonitor, command).Wait();
            return Output_ConnectionKey.Get();
        }

        /// <summary>
        /// Creates an instance of the command.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static AcquireSolutionConnectionCommand Create()
        {
            return new AcquireSolutionConnectionCommand();
        }

        /// <summary>
        /// Creates an instance of the command.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static AcquireSolutionConnectionCommand Create(  DataReference Entity)
        {
            AcquireSolutionConnectionCommand command = new AcquireSolutionConnectionCommand();
            command.SetEntity(Entity);
            return command;
        }

        /// <summary>
        /// Sets the value of the Entity parameter.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public AcquireSolutionConnectionCommand SetEntity(DataReference new_Entity)
        {
            Entity = new_Entity;
            _arguments_.Add("Entity");
            return this;
        }
        
        /// <summary>
        /// Sets the Output Arguments for the command.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public AcquireSolutionConnectionCommand SetConnectionKey(Output<Guid> new_ConnectionKey)
        {
            ConnectionKey = new_ConnectionKey;
            _arguments_.Add("ConnectionKey");
            return this;
        }

        /// <summary>
        /// Invokes the command on a server and waits for its completion.
        /// </summary>
        /// <param name="context">Command context</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public Guid InvokeAndWait(ICommandContext context)
        {
            if (ConnectionKey == null)
            {
                SetConnectionKey(new Output<Guid>());
            }
            context.InvokeAsync(this).Wait();
            return ConnectionKey.Get();
        }

        /// <summary>
        /// Creates an asynchronous command handle for invoking the command on a server.
        /// </summary>
        /// <param name="context">Command context</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public Output<Guid> InvokeAsync(ICommandContext context)
        {
            if (ConnectionKey == null)
            {
                SetConnectionKey(new Output<Guid>());
            }
            context.InvokeAsync(this);
            return ConnectionKey;
        }

        /// <summary>
        /// Invokes the command on a server and waits for its completion.
        /// </summary>
        /// <param name="context">Command context</param>
        /// <param name="progressMonitor">Provides a progress monitor for the command</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public Guid InvokeAndWait(Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, ICommandContext context)
        {
            if (ConnectionKey == null)
            {
                SetConnectionKey(new Output<Guid>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return ConnectionKey.Get();
        }

        /// <summary>
        /// Creates an asynchronous command handle for invoking the command on a server.
        /// </summary>
        /// <param name="context">Command context</param>
        /// <param name="progressMonitor">Provides a progress monitor for the command</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public Output<Guid> InvokeAsync(Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, ICommandContext context)
        {
            if (ConnectionKey == null)
            {
                SetConnectionKey(new Output<Guid>());
            }
            context.InvokeAsync(progressMonitor, this);
            return ConnectionKey;
        }
        #endregion
        #region Generated Infrastructure Code
        
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public bool _IsArgListProcessed_;

        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        private System.Collections.Generic.List<string> _argumentsList_;

        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                return this._argumentsList_;
            }
            set
            {
                this._argumentsList_ = new System.Collections.Generic.List<string>(value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                if (this._argumentsList_ == null)
                {
                    this._argumentsList_ = new System.Collections.Generic.List<string>();
                }

                return this._argumentsList_;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static string _GetDocumentation_(string paramName)
        {
            if (paramName.Length == 0)
            {
                return "<summary>\r\n Command to acquire connection to Fluent Solution cell\r\n Takes reference to FluentResultProvider DataEntity and returns a GUID as connection key\r\n </summary>";
            }

            if (paramName == "Entity")
            {
                return "DataReference to Entity (of type FluentResultProvider ) to which connection is to be made";
            }

            if (paramName == "ConnectionKey")
            {
                return "Returns a GUID as Connection Key";
            }

            return null;
        }

        #endregion
    }
}
