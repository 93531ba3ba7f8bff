/*
 * Defines three query objects that a command context can run. One reports the run status of a
 * setup container as string pairs. One lists the setup containers whose editor is open. One writes
 * a container's launcher settings to a temporary file, shows the launcher on it and returns the
 * properties that GetChangedProperties reports. Each class has chaining setters that store a
 * parameter and record its name in a list exposed as _SpecifiedArguments_, and static and instance
 * InvokeAsync/InvokeAndWait helpers that attach an Output holder, pass the query to
 * IQueryContext.InvokeAsync and return either the holder or its value after waiting. The work
 * itself happens in each Execute method, which reads project data and stores its result through
 * the Output parameter.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.Data;
using Melviren.Utilities;
using System;
using System.Collections.Generic;
using System.IO;

namespace Melviren.Fluent.Query
{
    /// <summary>
    /// Marked Obsolete, so each use of this class raises a compiler warning; it is registered under
    /// the query name GetExecutionStatus.
    /// </summary>
    [System.Obsolete]
    [Melviren.Core.Commands.QueryAttribute("GetExecutionStatus")]
    public  class GetExecutionStatus : Melviren.Core.Commands.IQuery
    {
		/// <summary>
		/// Setup container to report on; Execute resolves it to setup data and, through that, to
		/// the solution data it refers to.
		/// </summary>
		[Melviren.Core.Commands.Parameter]
		public Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container;
		/// <summary>
		/// Receives the status dictionary; it is optional, and when it is null Execute reads no
		/// project data and passes an empty dictionary to Output.SetIfNotNull.
		/// </summary>
		[Melviren.Core.Commands.Parameter(IsOptional=true, IsReturnValue=true)]
		public Melviren.Core.Commands.Output<System.Collections.Generic.Dictionary<string, string>> Status;
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public bool _IsArgListProcessed_ = false;
		/// <summary>
		/// Backing list of argument names recorded by the setters; it stays null until a setter
		/// runs or _SpecifiedArguments_ is assigned, so _SpecifiedArguments_ returns null for a
		/// query from the bare Create().
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		private global::System.Collections.Generic.List<string> _argumentsList_;
		/// <summary>
		/// Builds a query for Container, attaches a fresh Output and starts it without waiting; the
		/// Output returned is the same object the query fills, so the caller reads it once the run
		/// has finished.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static global::Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>> InvokeAsync(global::Melviren.Core.Commands.IQueryContext context, global::Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			GetExecutionStatus Query = new GetExecutionStatus();
			Query.SetContainer(Container);
			Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>> _out_parameter_0 = new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>>();
			Query.SetStatus(_out_parameter_0);
			// The value returned by context.InvokeAsync is dropped here; only the Output holder
			// goes back to the caller.
			context.InvokeAsync((Melviren.Core.Commands.IQuery)Query);
			return _out_parameter_0;
		}
		/// <summary>
		/// Same as the overload above, but the progress monitor is forwarded to the context; here
		/// the monitor follows context, while the instance overloads take it first.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static global::Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>> InvokeAsync(global::Melviren.Core.Commands.IQueryContext context, global::Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			GetExecutionStatus Query = new GetExecutionStatus();
			Query.SetContainer(Container);
			Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>> _out_parameter_0 = new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>>();
			Query.SetStatus(_out_parameter_0);
			context.InvokeAsync(progressMonitor, (Melviren.Core.Commands.IQuery)Query);
			return _out_parameter_0;
		}
		/// <summary>
		/// Blocking form: waits on what context.InvokeAsync returns and only then calls Get on the
		/// Output, so the dictionary stored by Execute is read after the run.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static global::System.Collections.Generic.Dictionary<string, string> InvokeAndWait(global::Melviren.Core.Commands.IQueryContext context, global::Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			GetExecutionStatus Query = new GetExecutionStatus();
			Query.SetContainer(Container);
			Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>> _out_parameter_0 = new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>>();
			Query.SetStatus(_out_parameter_0);
			context.InvokeAsync((Melviren.Core.Commands.IQuery)Query).Wait();
			return _out_parameter_0.Get();
		}
		/// <summary>
		/// Blocking form with a progress monitor; same order of steps as the overload above.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static global::System.Collections.Generic.Dictionary<string, string> InvokeAndWait(global::Melviren.Core.Commands.IQueryContext context, global::Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			GetExecutionStatus Query = new GetExecutionStatus();
			Query.SetContainer(Container);
			Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>> _out_parameter_0 = new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>>();
			Query.SetStatus(_out_parameter_0);
			context.InvokeAsync(progressMonitor, (Melviren.Core.Commands.IQuery)Query).Wait();
			return _out_parameter_0.Get();
		}
		/// <summary>
		/// Returns a query with no arguments recorded; Container must be set before it runs, while
		/// the instance Invoke methods supply a Status holder if none is set.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static global::Melviren.Fluent.Query.GetExecutionStatus Create()
		{
			return new GetExecutionStatus();
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static global::Melviren.Fluent.Query.GetExecutionStatus Create(global::Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			GetExecutionStatus Query = new GetExecutionStatus();
			Query.SetContainer(Container);
			return Query;
		}
		/// <summary>
		/// Stores the container and appends its name to the argument list, returning this for
		/// chaining; calling it twice appends "Container" twice, since the list is not checked for
		/// duplicates.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::Melviren.Fluent.Query.GetExecutionStatus SetContainer(global::Melviren.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
		{
			this.Container = new_Container;
			_arguments_.Add("Container");
			return this;
		}
		/// <summary>
		/// Stores the Output holder and records "Status" the same way; the Invoke helpers call this
		/// themselves, so callers seldom need to.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::Melviren.Fluent.Query.GetExecutionStatus SetStatus(global::Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>> new_Status)
		{
			this.Status = new_Status;
			_arguments_.Add("Status");
			return this;
		}
		/// <summary>
		/// Runs this instance and blocks. If no Status holder was set, one is created through
		/// SetStatus, which also records "Status" as specified; an existing holder is reused and
		/// read after the wait.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::System.Collections.Generic.Dictionary<string, string> InvokeAndWait(global::Melviren.Core.Commands.IQueryContext context)
		{
			if (this.Status == null)
				SetStatus(new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>>());
			context.InvokeAsync((Melviren.Core.Commands.IQuery)this).Wait();
			return this.Status.Get();
		}
		/// <summary>
		/// Non-blocking form; returns the Status holder this instance will fill, creating it first
		/// if needed.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>> InvokeAsync(global::Melviren.Core.Commands.IQueryContext context)
		{
			if (this.Status == null)
				SetStatus(new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>>());
			context.InvokeAsync((Melviren.Core.Commands.IQuery)this);
			return this.Status;
		}
		/// <summary>
		/// Takes the monitor before the context, the reverse of the static overloads.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::System.Collections.Generic.Dictionary<string, string> InvokeAndWait(global::Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melviren.Core.Commands.IQueryContext context)
		{
			if (this.Status == null)
				SetStatus(new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>>());
			context.InvokeAsync(progressMonitor, (Melviren.Core.Commands.IQuery)this).Wait();
			return this.Status.Get();
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>> InvokeAsync(global::Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melviren.Core.Commands.IQueryContext context)
		{
			if (this.Status == null)
				SetStatus(new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, string>>());
			context.InvokeAsync(progressMonitor, (Melviren.Core.Commands.IQuery)this);
			return this.Status;
		}
		/// <summary>
		/// Exposes the recorded argument names. The setter copies the sequence into a new list, so
		/// later changes to the caller's collection do not reach the query, and a null value makes
		/// the List constructor throw ArgumentNullException.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_ {
			get { return _argumentsList_; }
			set { _argumentsList_ = new System.Collections.Generic.List<string>(value); }
		}
		/// <summary>
		/// Returns help text for a parameter name, compared case-sensitively; any other name,
		/// including the empty string, gives null.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static string _GetDocumentation_(string paramName)
		{
			if (paramName == "Container")
				return "Setup Container whose status is needed";
			if (paramName == "Status")
				return "Output is a dictionary of quantities like CurrentIteration, Residuals etc.";
			return null;
		}
		/// <summary>
		/// Creates the backing list on first use so the setters can append without a null check;
		/// _SpecifiedArguments_ reads the field directly and does not trigger this.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		private global::System.Collections.Generic.List<string> _arguments_ {
			get
			{
				if (_argumentsList_ == null)
					_argumentsList_ = new global::System.Collections.Generic.List<string>();
				return _argumentsList_;
			}
		}

        /// <summary>
        /// Collects the status for Container into a string dictionary. A
        /// ProjectDataMissingException from resolving the setup data is treated as no setup data
        /// and gives an empty dictionary; other exceptions from that call propagate.
        /// </summary>
        public void Execute(QueryContext context)
        {
            SetupData setupData;
            SolutionData solutionData;

            try
            {
                setupData = Utilities.GetFluentSetupObject(Container, context);
            } 
            catch (Melviren.Core.DataModel.ProjectSystem.ProjectDataMissingException)
            {
                setupData = null;
            }

            // Every value is stored through ToString, so booleans appear as "True" or "False".
            Dictionary<string, string> currentStatus = new Dictionary<string, string>();
            if (setupData != null)
            {
                // Project data is read only when a Status holder exists; without one nothing is
                // looked up.
                if (this.Status != null)
                {
                    currentStatus["EditorOpen"] = setupData.IsEditorOpen(context).ToString();

                    SetupInfoData setupInfo;
                    SolutionInfoData solutionInfo;

                    // The setup container's read lock covers reading SetupInfo and resolving the
                    // solution object; it is released before the solution container's lock is
                    // taken, so the two locks are never held at once.
                    using (var _lock = context.ContainerReadLock(setupData.Container.ContainerReference))
                    {
                        setupInfo = setupData.SetupInfo;
                        solutionData = Utilities.GetFluentSolutionObject(setupData._fluentSolution.Container, context);
                        currentStatus["GridValid"] = setupInfo.MeshInfo.GridValid.ToString();
                    }

                    // The solution container's read lock covers every solution value read below,
                    // so they are taken from one consistent view.
                    using (var _lock = context.ContainerReadLock(solutionData.Container.ContainerReference))
                    {
                        solutionInfo = solutionData.SolutionInfo;
                        currentStatus["UnsteadyFlow"] = solutionInfo.UnsteadyFlow.ToString();
                        // Flow time and time step are added only for unsteady runs, so the
                        // dictionary for a steady run lacks those two keys.
                        if (solutionInfo.UnsteadyFlow)
                        {
                            currentStatus["CurrentFlowTime"] = solutionInfo.CurrentFlowTime.ToString();
                            currentStatus["CurrentTimeStep"] = solutionInfo.CurrentTimeStep.ToString();
                        }
                        
                        
                        currentStatus["CurrentIteration"] = solutionInfo.CurrentIteration.ToString();
                        // Each residual gets its own key with a "residual-" prefix; for example, a
                        // residual keyed "continuity" becomes "residual-continuity". The prefix
                        // keeps these entries from overwriting the fixed keys.
                        foreach (String _key_ in solutionInfo.Residuals.Keys)
                        {
                            currentStatus["residual-" + _key_] = solutionInfo.Residuals[_key_].ToString();
                        }
                        currentStatus["SolutionStatus"] = solutionData.solutionStatus.ToString();
                    }
                }
            }
            // Hands the dictionary, possibly empty, to Output.SetIfNotNull together with the
            // Status holder.
            Output.SetIfNotNull(this.Status, currentStatus);
        }
    }

    /// <summary>
    /// Registered as GetOpenFluentSessions; it takes no inputs, so its helpers only attach the
    /// SessionDetails holder.
    /// </summary>
    [Melviren.Core.Commands.QueryAttribute("GetOpenFluentSessions")]
    public class GetOpenFluentSessionsQuery : Melviren.Core.Commands.IQuery
    {

        /// <summary>
        /// Maps container names to a small dictionary holding a BatchMode entry; optional, like the
        /// Status output of the class above.
        /// </summary>
        [Melviren.Core.Commands.Parameter(IsReturnValue = true, IsOptional = true)]
        public Melviren.Core.Commands.Output<Dictionary<String, Dictionary<string, string>>> SessionDetails;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public bool _IsArgListProcessed_ = false;

        /// <summary>
        /// Builds the query, attaches a fresh holder and starts it without waiting; the caller
        /// reads the same holder after the run.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static global::Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.Dictionary<string, string>>> InvokeAsync(global::Melviren.Core.Commands.IQueryContext context)
        {
            GetOpenFluentSessionsQuery Query = new GetOpenFluentSessionsQuery();
            Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.Dictionary<string, string>>> _out_parameter_0 = new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.Dictionary<string, string>>>();
            Query.SetSessionDetails(_out_parameter_0);
            context.InvokeAsync((Melviren.Core.Commands.IQuery)Query);
            return _out_parameter_0;
        }

        /// <summary>
        /// Same as above, with the progress monitor passed through to the context.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static global::Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.Dictionary<string, string>>> InvokeAsync(global::Melviren.Core.Commands.IQueryContext context, global::Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor)
        {
            GetOpenFluentSessionsQuery Query = new GetOpenFluentSessionsQuery();
            Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.Dictionary<string, string>>> _out_parameter_0 = new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.Dictionary<string, string>>>();
            Query.SetSessionDetails(_out_parameter_0);
            context.InvokeAsync(progressMonitor, (Melviren.Core.Commands.IQuery)Query);
            return _out_parameter_0;
        }

        /// <summary>
        /// Blocking form: waits on what context.InvokeAsync returns, then reads the holder with
        /// Get.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.Dictionary<string, string>> InvokeAndWait(global::Melviren.Core.Commands.IQueryContext context)
        {
            GetOpenFluentSessionsQuery Query = new GetOpenFluentSessionsQuery();
            Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.Dictionary<string, string>>> _out_parameter_0 = new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.Dictionary<string, string>>>();
            Query.SetSessionDetails(_out_parameter_0);
            context.InvokeAsync((Melviren.Core.Commands.IQuery)Query).Wait();
            return _out_parameter_0.Get();
        }

        /// <summary>
        /// Blocking form with a progress monitor; same steps as the overload above.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.Dictionary<string, string>> InvokeAndWait(global::Melviren.Core.Commands.IQueryContext context, global::Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor)
        {
            GetOpenFluentSessionsQuery Query = new GetOpenFluentSessionsQuery();
            Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.Dictionary<string, string>>> _out_parameter_0 = new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.Dictionary<string, string>>>();
            Query.SetSessionDetails(_out_parameter_0);
            context.InvokeAsync(progressMonitor, (Melviren.Core.Commands.IQuery)Query).Wait();
            return _out_parameter_0.Get();
        }

        /// <summary>
        /// Returns a query with no SessionDetails holder; this class has no instance Invoke helpers
        /// to add one, so a caller using Create must call SetSessionDetails itself.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static global::Melviren.Fluent.Query.GetOpenFluentSessionsQuery Create()
        {
            return new GetOpenFluentSessionsQuery();
        }

        /// <summary>
        /// Stores the holder and records "SessionDetails"; a repeated call records the name again.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public global::Melviren.Fluent.Query.GetOpenFluentSessionsQuery SetSessionDetails(global::Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.Dictionary<string, string>>> new_SessionDetails)
        {
            this.SessionDetails = new_SessionDetails;
            _arguments_.Add("SessionDetails");
            return this;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        private global::System.Collections.Generic.List<string> _argumentsList_;

        /// <summary>
        /// The getter is null until a setter runs; the setter copies the given sequence into a new
        /// list.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public global::System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get { return _argumentsList_; }
            set { _argumentsList_ = new System.Collections.Generic.List<string>(value); }
        }

        /// <summary>
        /// The empty string maps to the summary of the whole query and "SessionDetails" to the
        /// output's description; other names return null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static string _GetDocumentation_(string paramName)
        {
            if (paramName == "")
                return @"<summary>
 Returns a list of FLUENT Setup Containers with Open Fluent sessions    
 </summary>";
            if (paramName == "SessionDetails")
                return @"Returns a dictionary of all currently open Fluent sessions
 Format: [""ContainerName"": [ ""BatchMode"" : True/False ]]";
            return null;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        private global::System.Collections.Generic.List<string> _arguments_ {
            get
            {
                if (_argumentsList_ == null)
                    _argumentsList_ = new global::System.Collections.Generic.List<string>();
                return _argumentsList_;
            }
        }

        /// <summary>
        /// Walks every container of the setup container type in the project and, for each with an
        /// open editor, records whether it runs in batch mode. A project without such containers
        /// gives an empty dictionary.
        /// </summary>
        public void Execute(QueryContext context)
        {
            Dictionary<string, Dictionary<string, string>> openSessions = new Dictionary<String, Dictionary<string, string>>();

            // Containers are selected by this exact type string, so containers of other types are
            // never examined.
            IEnumerable<DataContainerReference> allSetupContainers = context.Project.GetContainersByType("Melviren.Fluent.Addin:SetupContainer");
            foreach (DataContainerReference setupContainer in allSetupContainers)
            {
                // No container lock is taken here; the setup data is resolved and queried
                // directly.
                SetupData setupData = Utilities.GetFluentSetupObject(setupContainer, context);

                if (setupData.IsEditorOpen(context))
                {
                    Dictionary<string, string> sessionInfo = new Dictionary<string, string>();
                    sessionInfo["BatchMode"] = setupData.IsInBatchMode(context).ToString();

                    // Entries are keyed by container Name; if two containers share a name, the
                    // later one in the enumeration replaces the earlier.
                    openSessions[setupContainer.Name] = sessionInfo;
                }
            }

            Output.SetIfNotNull(this.SessionDetails, openSessions);
        }
    }

    /// <summary>
    /// Registered as GetSettingsForRun under the "Fluent" query namespace; unlike the other two
    /// classes, its return parameter is not marked optional.
    /// </summary>
    [global::Melviren.Core.Commands.QueryAttribute("GetSettingsForRun", Namespace="Fluent")]
	public  class GetSettingsForRunQuery : Melviren.Core.Commands.IQuery
    {
		/// <summary>
		/// May name either a setup container or a solution container; Execute tries both and throws
		/// ApplicationException for anything else.
		/// </summary>
		[global::Melviren.Core.Commands.Parameter]
		public global::Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container;
		/// <summary>
		/// Passed straight to ShowLauncher; Execute does not inspect it.
		/// </summary>
		[global::Melviren.Core.Commands.Parameter]
		public global::Melviren.Fluent.Cortex.LauncherEditMode EditMode;
		/// <summary>
		/// Receives the result of GetChangedProperties when the launcher returns true, or null
		/// otherwise.
		/// </summary>
		[global::Melviren.Core.Commands.Parameter(IsReturnValue=true)]
		public Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>> Settings;
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public bool _IsArgListProcessed_ = false;
		/// <summary>
		/// Builds the query with both inputs, attaches a fresh Settings holder and starts it
		/// without waiting.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static global::Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>> InvokeAsync(global::Melviren.Core.Commands.IQueryContext context, global::Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melviren.Fluent.Cortex.LauncherEditMode EditMode)
		{
			GetSettingsForRunQuery Query = new GetSettingsForRunQuery();
			Query.SetContainer(Container);
			Query.SetEditMode(EditMode);
			Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>> _out_parameter_0 = new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>>();
			Query.SetSettings(_out_parameter_0);
			context.InvokeAsync((Melviren.Core.Commands.IQuery)Query);
			return _out_parameter_0;
		}
		/// <summary>
		/// Same as above, with the progress monitor passed through to the context.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static global::Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>> InvokeAsync(global::Melviren.Core.Commands.IQueryContext context, global::Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melviren.Fluent.Cortex.LauncherEditMode EditMode)
		{
			GetSettingsForRunQuery Query = new GetSettingsForRunQuery();
			Query.SetContainer(Container);
			Query.SetEditMode(EditMode);
			Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>> _out_parameter_0 = new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>>();
			Query.SetSettings(_out_parameter_0);
			context.InvokeAsync(progressMonitor, (Melviren.Core.Commands.IQuery)Query);
			return _out_parameter_0;
		}
		/// <summary>
		/// Blocking form: waits on what context.InvokeAsync returns, then reads the holder with
		/// Get.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static global::System.Collections.Generic.Dictionary<string, object> InvokeAndWait(global::Melviren.Core.Commands.IQueryContext context, global::Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melviren.Fluent.Cortex.LauncherEditMode EditMode)
		{
			GetSettingsForRunQuery Query = new GetSettingsForRunQuery();
			Query.SetContainer(Container);
			Query.SetEditMode(EditMode);
			Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>> _out_parameter_0 = new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>>();
			Query.SetSettings(_out_parameter_0);
			context.InvokeAsync((Melviren.Core.Commands.IQuery)Query).Wait();
			return _out_parameter_0.Get();
		}
		/// <summary>
		/// Blocking form with a progress monitor; same steps as the overload above.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static global::System.Collections.Generic.Dictionary<string, object> InvokeAndWait(global::Melviren.Core.Commands.IQueryContext context, global::Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melviren.Fluent.Cortex.LauncherEditMode EditMode)
		{
			GetSettingsForRunQuery Query = new GetSettingsForRunQuery();
			Query.SetContainer(Container);
			Query.SetEditMode(EditMode);
			Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>> _out_parameter_0 = new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>>();
			Query.SetSettings(_out_parameter_0);
			context.InvokeAsync(progressMonitor, (Melviren.Core.Commands.IQuery)Query).Wait();
			return _out_parameter_0.Get();
		}
		/// <summary>
		/// Returns a query with nothing set; Container and EditMode must be given before it runs.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static global::Melviren.Fluent.Query.GetSettingsForRunQuery Create()
		{
			return new GetSettingsForRunQuery();
		}
		/// <summary>
		/// Unlike the other Create overloads here, this one also attaches a fresh Settings holder;
		/// the result is then read through the Settings field or the instance Invoke methods, which
		/// reuse that holder.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static global::Melviren.Fluent.Query.GetSettingsForRunQuery Create(global::Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melviren.Fluent.Cortex.LauncherEditMode EditMode)
		{
			GetSettingsForRunQuery Query = new GetSettingsForRunQuery();
			Query.SetContainer(Container);
			Query.SetEditMode(EditMode);
			Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>> _out_parameter_0 = new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>>();
			Query.SetSettings(_out_parameter_0);
			return Query;
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::Melviren.Fluent.Query.GetSettingsForRunQuery SetContainer(global::Melviren.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
		{
			this.Container = new_Container;
			_arguments_.Add("Container");
			return this;
		}
		/// <summary>
		/// Stores the launcher mode and records "EditMode"; returns this for chaining.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::Melviren.Fluent.Query.GetSettingsForRunQuery SetEditMode(global::Melviren.Fluent.Cortex.LauncherEditMode new_EditMode)
		{
			this.EditMode = new_EditMode;
			_arguments_.Add("EditMode");
			return this;
		}
		/// <summary>
		/// Stores the holder and records "Settings"; a repeated call records the name again.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::Melviren.Fluent.Query.GetSettingsForRunQuery SetSettings(global::Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>> new_Settings)
		{
			this.Settings = new_Settings;
			_arguments_.Add("Settings");
			return this;
		}
		/// <summary>
		/// Runs this instance and blocks, creating a Settings holder through SetSettings first if
		/// none was set.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::System.Collections.Generic.Dictionary<string, object> InvokeAndWait(global::Melviren.Core.Commands.IQueryContext context)
		{
			if (this.Settings == null)
				SetSettings(new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>>());
			context.InvokeAsync((Melviren.Core.Commands.IQuery)this).Wait();
			return this.Settings.Get();
		}
		/// <summary>
		/// Non-blocking form; returns the holder this instance will fill.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>> InvokeAsync(global::Melviren.Core.Commands.IQueryContext context)
		{
			if (this.Settings == null)
				SetSettings(new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>>());
			context.InvokeAsync((Melviren.Core.Commands.IQuery)this);
			return this.Settings;
		}
		/// <summary>
		/// Takes the monitor before the context, the reverse of the static overloads.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::System.Collections.Generic.Dictionary<string, object> InvokeAndWait(global::Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melviren.Core.Commands.IQueryContext context)
		{
			if (this.Settings == null)
				SetSettings(new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>>());
			context.InvokeAsync(progressMonitor, (Melviren.Core.Commands.IQuery)this).Wait();
			return this.Settings.Get();
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>> InvokeAsync(global::Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melviren.Core.Commands.IQueryContext context)
		{
			if (this.Settings == null)
				SetSettings(new Melviren.Core.Commands.Output<global::System.Collections.Generic.Dictionary<string, object>>());
			context.InvokeAsync(progressMonitor, (Melviren.Core.Commands.IQuery)this);
			return this.Settings;
		}
		/// <summary>
		/// Stays null until a setter runs, so _SpecifiedArguments_ returns null for a query from
		/// the bare Create().
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		private global::System.Collections.Generic.List<string> _argumentsList_;
		/// <summary>
		/// The setter copies the given sequence into a new list, so the query keeps its own copy.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public global::System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_ {
			get { return _argumentsList_; }
			set { _argumentsList_ = new System.Collections.Generic.List<string>(value); }
		}
		/// <summary>
		/// Only the empty string, standing for the query as a whole, has text; each parameter name
		/// returns null.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		public static string _GetDocumentation_(string paramName)
		{
			if (paramName == "")
				return @"<summary>
 Query to Get Launcher Settings
 It also shows Launcher window if required.
 </summary>";
			return null;
		}
		/// <summary>
		/// Creates the backing list on first use so the setters can append without a null check.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
		private global::System.Collections.Generic.List<string> _arguments_ {
			get
			{
				if (_argumentsList_ == null)
					_argumentsList_ = new global::System.Collections.Generic.List<string>();
				return _argumentsList_;
			}
		}

        /// <summary>
        /// Resolves Container as a setup container or else a solution container, finds its stored
        /// launcher settings, writes them to a temporary file and shows the launcher on that file.
        /// When ShowLauncher returns true, the file is read back and Settings receives what
        /// GetChangedProperties reports; otherwise Settings is set to null. The temporary file is
        /// deleted at the end.
        /// </summary>
        public void Execute(QueryContext context)
        {
            CaseDimension dimension = CaseDimension.Undefined;
            string launcherFile = null;
            string workingDir = null;

            RunSettings settingsObject = null;

            // The container's data-object store, fetched with the add-in's container key; it is
            // used only as the owner of a new RunSettings when a solution container has none
            // bound.
            Melviren.Core.DataModel.DataObjects.DataObjectContainer launcherContainer = (Melviren.Core.DataModel.DataObjects.DataObjectContainer)
            context.Project.GetContainerObject(this.Container, Melviren.Fluent.Data.Addin.containerKey);

            IEnumerable<Melviren.Core.DataModel.DataReference> allSettingsRefs = null;

            // The settings references are listed under a read lock on Container; binding them
            // happens after that lock is released.
            using (var _lock = context.ContainerReadLock(this.Container))
            { allSettingsRefs = context.Project.GetDataReferencesByType(this.Container, "FluentLauncherSettings"); }

            // Only the first FluentLauncherSettings reference is bound; any others are ignored.
            if (allSettingsRefs != null)
                settingsObject = context.Project.Bind<Melviren.Fluent.Data.RunSettings>(ListOps.First(allSettingsRefs));

            // Setup container path: the working directory comes from the setup data, and
            // settingsObject stays whatever was bound above.
            SetupData setupInfo = Utilities.GetFluentSetupObject(this.Container, context);
            if (setupInfo != null)
            {
                workingDir = setupInfo.GetWorkingDirectory(context);
            }
            else
            {
                // Solution container path: the setup data is reached through the solution, and a
                // new RunSettings named "RunSettings" is made in launcherContainer when none was
                // bound.
                SolutionData solutionInfo = Utilities.GetFluentSolutionObject(this.Container, context);
                if (solutionInfo != null)
                {
                    setupInfo = solutionInfo.GetSetupObject(context);

                    if (settingsObject == null)
                        settingsObject = new RunSettings("RunSettings", launcherContainer);

                    workingDir = setupInfo.GetWorkingDirectory(context);
                }
                else
                    throw new System.ApplicationException("The container is neither a FLUENT Setup Container nor a FLUENT Solution Container. Launcher Settings cannot be obtained");
            }

            // Dimension is read from whichever setup data was resolved above; on both paths that
            // did not throw, setupInfo has been assigned by now.
            dimension = setupInfo.GetDimension(context);

            // GetTempFileName creates a uniquely named empty file on disk and returns its path;
            // that file carries the settings to the launcher and back.
            launcherFile = System.IO.Path.GetTempFileName();
            // Writing happens under a read lock on the settings object's own container, which may
            // differ from Container.
            using (var _lock = context.ContainerReadLock(settingsObject.Container.ContainerReference))
            {
                using (var swriter = new StreamWriter(launcherFile))
                {
                    settingsObject.WriteToFile(swriter);
                    // Closing the writer before the launcher runs flushes its buffer, so the file
                    // holds the full settings when ShowLauncher reads it.
                    swriter.Close();
                }
            } // lock

            // Built with two null arguments; only ShowLauncher is used here.
            FluentCommunicator fluentComm = new FluentCommunicator(null, null);

            // A true result leads to reading the same temporary file back into a fresh
            // RunSettings, so whatever the launcher left in that file becomes the user's settings.
            if (fluentComm.ShowLauncher(launcherFile, dimension, workingDir, EditMode) == true)
            {
                RunSettings userSettings = new RunSettings();
                using (var sreader = new StreamReader(launcherFile))
                {
                    userSettings.ReadFromFile(sreader);
                    sreader.Close();
                }

                // The user's properties are passed to GetChangedProperties on the stored settings,
                // under that container's read lock, and its result becomes the query's output; the
                // stored settings object is not written here.
                using (var _lock = context.ContainerReadLock(settingsObject.Container.ContainerReference))
                { this.Settings.Set(settingsObject.GetChangedProperties((Dictionary<string, object>)userSettings.GetProperties())); }
            }
            else
                Settings.Set(null);

            // The temporary file is removed on both branches, after Settings has been set.
            File.Delete(launcherFile);
        }
    }
}
