using System;
using System.Collections.Generic;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Fluent.Data;
using Melviren.Core.ProgressMonitoring;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// 
    ///  Release a data connection to Fluent Solution
    ///  
    /// </summary>
    [Command("ReleaseSolutionConnection")]
    [DataEntityMethod("Melviren.Fluent.Addin:SolutionContainer", "FluentSolution", "ReleaseDataConnection")]
    public class ReleaseSolutionConnectionCommand : ICommand
    {
        #region Parameters

        /// <summary>
        /// Reference to FluentResultProvider to which connection was created
        /// </summary>
        [Parameter]
        public DataReference Entity;  
        
        /// <summary>
        /// Connectionkey created during the acquire connection command
        /// </summary>
        [Parameter]
        public Guid ConnectionKey;  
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
            solution.ReleaseSolutionConnection(context, ConnectionKey, Entity.Type);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Creates an asynchronous command handle for invoking the command on a server.
        /// </summary>
        /// <param name="context">Command context</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static CommandAsyncResult InvokeAsync(   ICommandContext context,
                                                        DataReference Entity,
                                                        Guid ConnectionKey)
        {
            ReleaseSolutionConnectionCommand command = new ReleaseSolutionConnectionCommand();
            command.SetEntity(Entity);
            command.SetConnectionKey(ConnectionKey);
            return context.InvokeAsync(command);
        }

        /// <summary>
        /// Creates an asynchronous command handle for invoking the command on a server.
        /// </summary>
        /// <param name="context">Command context</param>
        /// <param name="progressMonitor">Provides a progress monitor for the command</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static CommandAsyncResult InvokeAsync(   ICommandContext context,
                                                        Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor,
                                                        DataReference Entity,
                                                        Guid ConnectionKey)
        {
            ReleaseSolutionConnectionCommand command = new ReleaseSolutionConnectionCommand();
            command.SetEntity(Entity);
            command.SetConnectionKey(ConnectionKey);
            return context.InvokeAsync(progressMonitor, command);
        }

        /// <summary>
        /// Invokes the command on a server and waits for its completion.
        /// </summary>
        /// <param name="context">Command context</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(   ICommandContext context,
                                            DataReference Entity,
                                            Guid ConnectionKey)
        {
            ReleaseSolutionConnectionCommand command = new ReleaseSolutionConnectionCommand();
            command.SetEntity(Entity);
            command.SetConnectionKey(ConnectionKey);
            context.InvokeAsync(command).Wait();
        }

        /// <summary>
        /// Invokes the command on a server and waits for its completion.
        /// </summary>
        /// <param name="context">Command context</param>
        /// <param name="progressMonitor">Provides a progress monitor for the command</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(   ICommandContext context,
                                            Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor,
                                            DataReference Entity,
                                            Guid ConnectionKey)
        {
            ReleaseSolutionConnectionCommand command = new ReleaseSolutionConnectionCommand();
            command.SetEntity(Entity);
            command.SetConnectionKey(ConnectionKey);
            context.InvokeAsync(progressMonitor, command).Wait();
        }

        /// <summary>
        /// Creates an instance of the command.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static ReleaseSolutionConnectionCommand Create()
        {
            return new ReleaseSolutionConnectionCommand();
        }

        /// <summary>
        /// Creates an instance of the command.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static ReleaseSolutionConnectionCommand Create(  DataReference Entity,
                                                                Guid ConnectionKey)
        {
            ReleaseSolutionConnectionCommand command = new ReleaseSolutionConnectionCommand();
            command.SetEntity(Entity);
            command.SetConnectionKey(ConnectionKey);
            return command;
        }

        /// <summary>
        /// Sets the value of the Entity parameter.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public ReleaseSolutionConnectionCommand SetEntity(DataReference new_Entity)
        {
            Entity = new_Entity;
            _arguments_.Add("Entity");
            return this;
        }
        
        /// <summary>
        /// Sets the value of the ConnectionKey parameter.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public ReleaseSolutionConnectionCommand SetConnectionKey(Guid new_ConnectionKey)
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
        public void InvokeAndWait(ICommandContext context)
        {
            context.InvokeAsync(this).Wait();
        }

        /// <summary>
        /// Creates an asynchronous command handle for invoking the command on a server.
        /// </summary>
        /// <param name="context">Command context</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return context.InvokeAsync(this);
        }

        /// <summary>
        /// Invokes the command on a server and waits for its completion.
        /// </summary>
        /// <param name="context">Command context</param>
        /// <param name="progressMonitor">Provides a progress monitor for the command</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public void InvokeAndWait(Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, ICommandContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }

        /// <summary>
        /// Creates an asynchronous command handle for invoking the command on a server.
        /// </summary>
        /// <param name="context">Command context</param>
        /// <param name="progressMonitor">Provides a progress monitor for the command</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public CommandAsyncResult InvokeAsync(Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, ICommandContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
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
                return "<summary>\r\n Release a data connection to Fluent Solution\r\n </summary>";
            }

            if (paramName == "Entity")
            {
                return "Reference to FluentResultProvider to which connection was created";
            }

            if (paramName == "ConnectionKey")
            {
                return "Connectionkey created during the acquire connection command";
            }

            return null;
        }

        #endregion
    }
}
