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
    ///  Retrieve latest available solution data.
    ///  If Application is open, then it tries Fluent to write the latest data.
    ///  But at the end, will return whatever latest data is available. 
    ///  (May not be the final converged solution.)
    /// </summary>
    [Command("RetrieveSolutionData")]
    [DataEntityMethod("Melviren.Fluent.Addin:SolutionContainer", "FluentSolution", "RetrieveData")]
    public class RetrieveSolutionDataCommand : ICommand
    {
        #region Parameters

        /// <summary>
        /// Reference to FluentResultProvider
        /// </summary>
        [Parameter]
        public DataReference Entity;  
        
        /// <summary>
        /// Connection Key
        /// </summary>
        [Parameter]
        public Guid ConnectionKey;  
        
        /// <summary>
        /// Simply returns the referens to FluentResultProvider itself after updating the data.
        ///         User will need to extract DataFile/CaseFile reference from that. (Which can be null).
        /// </summary>
        [Parameter(IsReturnValue = true, IsOptional = true)]
        public Output<DataReference> Data;  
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
            DataReference output =  solution.RetrieveData(context,ConnectionKey, Entity.Type);
            Output.SetIfNotNull(Data, output);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Creates an asynchronous command handle for invoking the command on a server.
        /// </summary>
        /// <param name="context">Command context</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static Output<DataReference> InvokeAsync(  ICommandContext context,
                                                          DataReference Entity,
                                                          Guid ConnectionKey)
        {
            RetrieveSolutionDataCommand command = new RetrieveSolutionDataCommand();
            command.SetEntity(Entity);
            command.SetConnectionKey(ConnectionKey);
            Output<DataReference> Output_Data_ = new Output<DataReference>();
            command.SetData(Output_Data_);
            context.InvokeAsync(command);
            return Output_Data_;
        }

        /// <summary>
        /// Creates an asynchronous command handle for invoking the command on a server.
        /// </summary>
        /// <param name="context">Command context</param>
        /// <param name="progressMonitor">Provides a progress monitor for the command</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static Output<DataReference> InvokeAsync(  ICommandContext context,
                                                          Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor,
                                                          DataReference Entity,
                                                          Guid ConnectionKey)
        {
            RetrieveSolutionDataCommand command = new RetrieveSolutionDataCommand();
            command.SetEntity(Entity);
            command.SetConnectionKey(ConnectionKey);
            Output<DataReference> Output_Data_ = new Output<DataReference>();
            command.SetData(Output_Data_);
            context.InvokeAsync(progressMonitor, command);
            return Output_Data_;
        }

        /// <summary>
        /// Invokes the command on a server and waits for its completion.
        /// </summary>
        /// <param name="context">Command context</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static DataReference InvokeAndWait(  ICommandContext context,
                                                    DataReference Entity,
                                                    Guid ConnectionKey)
        {
            RetrieveSolutionDataCommand command = new RetrieveSolutionDataCommand();
            command.SetEntity(Entity);
            command.SetConnectionKey(ConnectionKey);
            Output<DataReference> Output_Data_ = new Output<DataReference>();
            command.SetData(Output_Data_);
            context.InvokeAsync(command).Wait();
            return Output_Data_.Get();
        }

        /// <summary>
        /// Invokes the command on a server and waits for its completion.
        /// </summary>
        /// <param name="context">Command context</param>
        /// <param name="progressMonitor">Provides a progress monitor for the command</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static DataReference InvokeAndWait(  ICommandContext context,
                                                    Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor,
                                                    DataReference Entity,
                                                    Guid ConnectionKey)
        {
            RetrieveSolutionDataCommand command = new RetrieveSolutionDataCommand();
            command.SetEntity(Entity);
            command.SetConnectionKey(ConnectionKey);
            Output<DataReference> Output_Data_ = new Output<DataReference>();
            command.SetData(Output_Data_);
            context.InvokeAsync(progressMonitor, command).Wait();
            return Output_Data_.Get();
        }

        /// <summary>
        /// Creates an instance of the command.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static RetrieveSolutionDataCommand Create()
        {
            return new RetrieveSolutionDataCommand();
        }

        /// <summary>
        /// Creates an instance of the command.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static RetrieveSolutionDataCommand Create(  DataReference Entity,
                                                           Guid ConnectionKey)
        {
            RetrieveSolutionDataCommand command = new RetrieveSolutionDataCommand();
            command.SetEntity(Entity);
            command.SetConnectionKey(ConnectionKey);
            return command;
        }

        /// <summary>
        /// Sets the value of the Entity parameter.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public RetrieveSolutionDataCommand SetEntity(DataReference new_Entity)
        {
            Entity = new_Entity;
            _arguments_.Add("Entity");
            return this;
        }
        
        /// <summary>
        /// Sets the value of the ConnectionKey parameter.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public RetrieveSolutionDataCommand SetConnectionKey(Guid new_ConnectionKey)
        {
            ConnectionKey = new_ConnectionKey;
            _arguments_.Add("ConnectionKey");
            return this;
        }

        /// <summary>
        /// Sets the Output Arguments for the command.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public RetrieveSolutionDataCommand SetData(Output<DataReference> new_Data)
        {
            Data = new_Data;
            _arguments_.Add("Data");
            return this;
        }
        
        
        /// <summary>
        /// Invokes the command on a server and waits for its completion.
        /// </summary>
        /// <param name="context">Command context</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public DataReference InvokeAndWait(ICommandContext context)
        {
            if (Data == null)
            {
                SetData(new Output<DataReference>());
            }
            context.InvokeAsync(this).Wait();
            return Data.Get();
        }

        /// <summary>
        /// Creates an asynchronous command handle for invoking the command on a server.
        /// </summary>
        /// <param name="context">Command context</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public Output<DataReference> InvokeAsync(ICommandContext context)
        {
            if (Data == null)
            {
                SetData(new Output<DataReference>());
            }
            context.InvokeAsync(this);
            return Data;
        }

        /// <summary>
        /// Invokes the command on a server and waits for its completion.
        /// </summary>
        /// <param name="context">Command context</param>
        /// <param name="progressMonitor">Provides a progress monitor for the command</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public DataReference InvokeAndWait(Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, ICommandContext context)
        {
            if (Data == null)
            {
                SetData(new Output<DataReference>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return Data.Get();
        }

        /// <summary>
        /// Creates an asynchronous command handle for invoking the command on a server.
        /// </summary>
        /// <param name="context">Command context</param>
        /// <param name="progressMonitor">Provides a progress monitor for the command</param>
        [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public Output<DataReference> InvokeAsync(Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, ICommandContext context)
        {
            if (Data == null)
            {
                SetData(new Output<DataReference>());
            }
            context.InvokeAsync(progressMonitor, this);
            return Data;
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
                return "<summary>\r\n Retrieve latest available solution data.\r\n If Application is open, then it tries Fluent to write the latest data.\r\n But at the end, will return whatever latest data is available. \r\n (May not be the final converged solution.)\r\n </summary>";
            }

            if (paramName == "Entity")
            {
                return "Reference to FluentResultProvider";
            }

            if (paramName == "ConnectionKey")
            {
                return "Connection Key";
            }

            if (paramName == "Data")
            {
                return "Simply returns the referens to FluentResultProvider itself after updating the data.\r\n User will need to extract DataFile/CaseFile reference from that. (Which can be null).";
            }

            return null;
        }

        #endregion
    }
}
