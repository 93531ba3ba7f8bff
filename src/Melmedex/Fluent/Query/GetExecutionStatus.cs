using System;
using System.Collections.Generic;
using Melmedex.Fluent.Data;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using System.CodeDom.Compiler;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Addins.Infrastructure.Solving;
using Melmedex.Core.DataModel.DataObjects;

namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// This API queries and returns the current status of Setup and Solution container before solving or while solving.
    /// </summary>
    /// <example>
    /// var execStatus = GetExecutionStatus.Create(containerReference).InvokeAndWait(CurrentContext.AsQueryContext);
    /// </example>
    [Query("GetExecutionStatus")]
    public class GetExecutionStatus : IQuery
    {
        #region IQueryMembers
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Boolean _IsArgListProcessed_ = false;
        
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;
        #endregion
        
        #region Parameter Properties
        /// <summary>
        /// Setup Container whose status is needed
        /// </summary>
        [Parameter]
        public DataContainerReference Container
        {
            get;
            set;
        }

        /// <summary>
        /// Dictionary containing Setup Status and Execution Status
        /// </summary>
        /// Key-Value pair mapping:
        /// Editor Status: "EditorOpen" - true/false
        /// Meshing Status: "GridValid" - true/false 
        /// Steady Flow Solution Status: "UnsteadyFlow", "CurrentIteration", "SolutionStatus" and "residual-" prefixed residual values
        /// Unsteady Flow Solution Status: additionally "CurrentTimeStep", "CurrentFlowTime"
        [Parameter(IsOptional = true, IsReturnValue = true)]
        public Output<Dictionary<String, String>> Status
        {
            get;
            set;
        }
        #endregion

        public void Execute(IQueryContext context)
        {
            SetupData setup=null;
            try
            {
                setup = Utilities.GetFluentSetupObject(Container, context);
            }
            catch (ProjectDataNotFoundException)
            {
            }
            Dictionary<string, string> ExecutionStatus = new Dictionary<string,string>();
            if (setup != null)
            {
                SolutionData solutionObj = null;
                //get Status dictionary and Set Output handle
                if (Status != null)
                {
                    ExecutionStatus["EditorOpen"] = setup.IsEditorOpen(context).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    SetupInfoData setupinfo;
                    using (context.ContainerReadLock(setup.Container.ContainerReference))
                    {
                        setupinfo = setup.SetupInfo;

                        solutionObj = Utilities.GetFluentSolutionObject(setup._fluentSolution.Container, context);
                        ExecutionStatus["GridValid"] = setupinfo.MeshInfo.GridValid.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }

                    SolutionInfoData solutionInfo;
                    using (context.ContainerReadLock(solutionObj.Container.ContainerReference))
                    {
                        solutionInfo = solutionObj.SolutionInfo;
                        if (solutionObj.solutionStatus == SolutionStatus.NotStarted)
                        {
                            ExecutionStatus["UnsteadyFlow"] = setupinfo.MeshInfo.Unsteady.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            ExecutionStatus["UnsteadyFlow"] = solutionInfo.UnsteadyFlow.ToString(System.Globalization.CultureInfo.InvariantCulture);

                            if (solutionInfo.UnsteadyFlow)
                            {
                                ExecutionStatus["CurrentFlowTime"] = solutionInfo.CurrentFlowTime.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                ExecutionStatus["CurrentTimeStep"] = solutionInfo.CurrentTimeStep.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }

                        ExecutionStatus["CurrentIteration"] = solutionInfo.CurrentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        foreach (String resid in solutionInfo.Residuals.Keys)
                        {
                            ExecutionStatus["residual-" + resid] = solutionInfo.Residuals[resid].ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                        ExecutionStatus["SolutionStatus"] = solutionObj.solutionStatus.ToString();
                    }
                }
            }
            Output.SetIfNotNull(Status, ExecutionStatus);
        }

        #region IQueryHelperMethods
        /// <summary>
        /// Invokes the command and returns immediately without waiting.
        /// The returned command has operation result, UserData(if any), FaultyInputs(if any)
        /// and parameter values(if reference)
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<Dictionary<String, String>> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            GetExecutionStatus command = new GetExecutionStatus();
           command.SetContainer(Container);

            Output<Dictionary<String, String>> Status__Reference = new Output<Dictionary<String, String>>();
            command.SetStatus( Status__Reference);

            context.InvokeAsync(command);


            return (Status__Reference);
        }

        /// <summary>
        /// Invokes the command and returns after waiting for the command execution to finish.
        /// The returned command has operation result, UserData(if any), FaultyInputs(if any)
        /// and parameter values(if reference)
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static  Dictionary<String, String>InvokeAndWait(IQueryContext context, DataContainerReference Container)
        {
            GetExecutionStatus command = new GetExecutionStatus();
           command.SetContainer(Container);

            Output<Dictionary<String, String>> Status__Reference = new Output<Dictionary<String, String>>();
            command.SetStatus( Status__Reference);

            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();



            return Status__Reference.Get();
        }

        /// <summary>
        /// Invokes the command and returns immediately without waiting.
        /// The returned command has operation result, UserData(if any), FaultyInputs(if any)
        /// and parameter values(if reference)
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<Dictionary<String, String>> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            GetExecutionStatus command = new GetExecutionStatus();
           command.SetContainer(Container);

            Output<Dictionary<String, String>> Status__Reference = new Output<Dictionary<String, String>>();
            command.SetStatus( Status__Reference);

            context.InvokeAsync(progressMonitor, command);


            return (Status__Reference);
        }

        /// <summary>
        /// Invokes the command and returns after waiting for the command execution to finish.
        /// The returned command has operation result, UserData(if any), FaultyInputs(if any)
        /// and parameter values(if reference)
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static  Dictionary<String, String>InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            GetExecutionStatus command = new GetExecutionStatus();
           command.SetContainer(Container);

            Output<Dictionary<String, String>> Status__Reference = new Output<Dictionary<String, String>>();
            command.SetStatus( Status__Reference);

            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            invokeConfiguration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(invokeConfiguration, command).Wait();



            return Status__Reference.Get();
        }

        /// <summary>
        /// Invokes the command and returns immediately without waiting.
        /// The returned command has operation result, UserData(if any), FaultyInputs(if any)
        /// and parameter values(if reference)
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<Dictionary<String, String>> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            GetExecutionStatus command = new GetExecutionStatus();
           command.SetContainer(Container);

            Output<Dictionary<String, String>> Status__Reference = new Output<Dictionary<String, String>>();
            command.SetStatus( Status__Reference);

            context.InvokeAsync(invokeConfiguration, command);


            return (Status__Reference);
        }

        /// <summary>
        /// Invokes the command and returns after waiting for the command execution to finish.
        /// The returned command has operation result, UserData(if any), FaultyInputs(if any)
        /// and parameter values(if reference)
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static  Dictionary<String, String>InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            GetExecutionStatus command = new GetExecutionStatus();
           command.SetContainer(Container);

            Output<Dictionary<String, String>> Status__Reference = new Output<Dictionary<String, String>>();
            command.SetStatus( Status__Reference);


            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();



            return Status__Reference.Get();
        }


        /// <summary>
        /// Invokes the command and returns immediately without waiting.
        /// The returned command has operation result, UserData(if any), FaultyInputs(if any)
        /// and parameter values(if reference)
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<Dictionary<String, String>> InvokeAsync(DataContainerReference Container)
        {
            GetExecutionStatus command = new GetExecutionStatus();
           command.SetContainer(Container);

            Output<Dictionary<String, String>> Status__Reference = new Output<Dictionary<String, String>>();
            command.SetStatus( Status__Reference);

            CurrentContext.AsQueryContext.InvokeAsync(command);


            return (Status__Reference);
        }

        /// <summary>
        /// Invokes the command and returns after waiting for the command execution to finish.
        /// The returned command has operation result, UserData(if any), FaultyInputs(if any)
        /// and parameter values(if reference)
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static  Dictionary<String, String>InvokeAndWait(DataContainerReference Container)
        {
            GetExecutionStatus command = new GetExecutionStatus();
           command.SetContainer(Container);

            Output<Dictionary<String, String>> Status__Reference = new Output<Dictionary<String, String>>();
            command.SetStatus( Status__Reference);

            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, command).Wait();



            return Status__Reference.Get();
        }

        /// <summary>
        /// Invokes the command and returns immediately without waiting.
        /// The returned command has operation result, UserData(if any), FaultyInputs(if any)
        /// and parameter values(if reference)
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<Dictionary<String, String>> InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            GetExecutionStatus command = new GetExecutionStatus();
           command.SetContainer(Container);

            Output<Dictionary<String, String>> Status__Reference = new Output<Dictionary<String, String>>();
            command.SetStatus( Status__Reference);

            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, command);


            return (Status__Reference);
        }

        /// <summary>
        /// Invokes the command and returns after waiting for the command execution to finish.
        /// The returned command has operation result, UserData(if any), FaultyInputs(if any)
        /// and parameter values(if reference)
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static  Dictionary<String, String>InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            GetExecutionStatus command = new GetExecutionStatus();
           command.SetContainer(Container);

            Output<Dictionary<String, String>> Status__Reference = new Output<Dictionary<String, String>>();
            command.SetStatus( Status__Reference);

            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, command).Wait();



            return Status__Reference.Get();
        }

        /// <summary>
        /// Creates a GetExecutionStatus Command.
        /// This command can be queried using a IQueryContext.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetExecutionStatus Create()
        {
            return new GetExecutionStatus();
        }

        /// <summary>
        /// Creates a GetExecutionStatus Command.
        /// This command can be queried using a IQueryContext.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetExecutionStatus Create(DataContainerReference Container)
        {
            GetExecutionStatus command = new GetExecutionStatus();
            command.SetContainer(Container);
            return command;
        }

        /// <summary>
        /// Sets value for Container.
        /// Returns this command object.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetExecutionStatus SetContainer(DataContainerReference new_Container)
        {   
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        /// <summary>
        /// Sets Status Output reference.
        /// Status value could be retrieved using Output.Get after this command has been queried.
        /// Returns this command object.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetExecutionStatus SetStatus(Output<Dictionary<String, String>> new_Status)
        {   
            Status = new_Status;
            _arguments_.Add("Status");
            return this;
        }

        /// <summary>
        /// Invokes the command and returns after waiting for the command execution to finish.
        /// The returned value could be retrieved using Output.Get
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Dictionary<String, String>InvokeAndWait(IQueryContext context)
        {
            if (Status == null)
            {
                SetStatus(new Output<Dictionary<String, String>>());
            }
            context.InvokeAsync(this).Wait();
            return Status.Get();
        }

        /// <summary>
        /// Invokes the command and returns immediately without waiting. The
        /// returned value could be retrieved using Output.Get, once the command finishes
        /// execution.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<Dictionary<String, String>> InvokeAsync(IQueryContext context)
        {
            if (Status == null)
            {
                SetStatus(new Output<Dictionary<String, String>>());
            }
            context.InvokeAsync(this);
            return Status;
        }

        /// <summary>
        /// Invokes the command and returns after waiting for the command execution to finish.
        /// The returned value could be retrieved using Output.Get
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Dictionary<String, String>InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context)
        {
            if (Status == null)
            {
                SetStatus(new Output<Dictionary<String, String>>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return Status.Get();
        }

        /// <summary>
        /// Invokes the command and returns immediately without waiting. The
        /// returned value could be retrieved using Output.Get, once the command finishes
        /// execution.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<Dictionary<String, String>> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context)
        {
            if (Status == null)
            {
                SetStatus(new Output<Dictionary<String, String>>());
            }
            context.InvokeAsync(progressMonitor, this);
            return Status;
        }
        #endregion

        #region GeneratedCodeSupport
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public IEnumerable<string> _SpecifiedArguments_
        {
            get { return _argumentsList_; }
            set { _argumentsList_ = new List<string>(value); }
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<String> _arguments_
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

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static String _GetDocumentation_(String paramName)
        {
            if (paramName == "Container")
                return "Setup Container whose status is needed";
            return null;
        }
        #endregion
    }
}
