using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Locale;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.Undo;
using Melviren.ProjectSchematic;
using Melviren.Fluent.External;

namespace Melviren.Fluent.Query {
    /// <summary>
    ///
    ///  Return the Cortex Process ID associated with Setup or Solution Object.
    /// 
    /// </summary>
    [Query("GetCortexProcessID")]
    public class GetCortexProcessIDQuery : IQuery {
        /// <summary>
        ///  The Setup or Solution Container Reference
        /// </summary>
        [Parameter]
        public DataContainerReference Container;
        
        /// <summary>
        ///  Returns the Process. Null if not yet started.
        /// </summary>
        [Parameter(IsReturnValue=true, IsOptional=true)]
        public Output<System.Int32> ProcessID;
        
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public System.Boolean _IsArgListProcessed_;
        
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        private System.Collections.Generic.List<System.String> _argumentsList_;
        
        
        #region Query Methods
        public void Execute(QueryContext context) {
		
		// First get the Fluent Setup associated with this entity.
		Data.SetupData setup = Utilities.GetFluentSetupObject(Container, context);

		int processID = -1;

		// Try solution if Setup did not work.
		if (setup == null)
		{
			// Check to see if the container is an associated Solution.
			Data.SolutionData solution = Utilities.GetFluentSolutionObject(Container, context);
			
			if (solution != null) {
				// Get the setup directly. A solution eventually has to go back to a Setup Object anyway.
				setup = solution.GetSetupObject(context);
			}
		}
		
		if (setup != null) {
			processID = setup.GetCortexID(context);
		}
	
		ProcessID.SetIfNotNull(processID);
        }
        #endregion
        
        #region Invocation Methods
        /// <summary>
        ///  Construct and delegate a new instance of the GetCortexProcessIDQuery to the given IQueryContext.
        /// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static Output<System.Int32> InvokeAsync(IQueryContext context
                , DataContainerReference Container) {
            var query = new GetCortexProcessIDQuery();
            query.SetContainer(Container);
            var result = new Output<System.Int32>();
            query.SetProcessID(result);
            context.InvokeAsync(query);
            return result;
        }

        /// <summary>
        ///  Construct and delegate a new instance of the GetCortexProcessIDQuery to the given IQueryContext.
        /// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static Output<System.Int32> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor
                , DataContainerReference Container) {
            var query = new GetCortexProcessIDQuery();
            query.SetContainer(Container);
            var result = new Output<System.Int32>();
            query.SetProcessID(result);
            context.InvokeAsync(progressMonitor, query);
            return result;
        }

        /// <summary>
        ///  Construct and delegate a new instance of the GetCortexProcessIDQuery to the given IQueryContext.
        /// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static System.Int32 InvokeAndWait(IQueryContext context
                , DataContainerReference Container) {
            var query = new GetCortexProcessIDQuery();
            query.SetContainer(Container);
            var result = new Output<System.Int32>();
            query.SetProcessID(result);
            context.InvokeAsync(query).Wait();
            return result.Get();
        }

        /// <summary>
        ///  Construct and delegate a new instance of the GetCortexProcessIDQuery to the given IQueryContext.
        /// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static System.Int32 InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor
                , DataContainerReference Container) {
            var query = new GetCortexProcessIDQuery();
            query.SetContainer(Container);
            var result = new Output<System.Int32>();
            query.SetProcessID(result);
            context.InvokeAsync(progressMonitor, query).Wait();
            return result.Get();
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static GetCortexProcessIDQuery Create()
        {
            return new GetCortexProcessIDQuery();
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static GetCortexProcessIDQuery Create(DataContainerReference Container)
        {
            var query = new GetCortexProcessIDQuery();
            query.SetContainer(Container);
            return query;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public GetCortexProcessIDQuery SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public GetCortexProcessIDQuery SetProcessID(Output<System.Int32> new_ProcessID)
        {
            ProcessID = new_ProcessID;
            _arguments_.Add("ProcessID");
            return this;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public System.Int32 InvokeAndWait(IQueryContext context)
        {
            if (ProcessID == null) { 
                SetProcessID(new Output<System.Int32>());
            }
            context.InvokeAsync(this).Wait();
            return ProcessID.Get();
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public Output<System.Int32> InvokeAsync(IQueryContext context)
        {
            if (ProcessID == null) { 
                SetProcessID(new Output<System.Int32>());
            }
            context.InvokeAsync(this);
            return ProcessID;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public System.Int32 InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context)
        {
            if (ProcessID == null) { 
                SetProcessID(new Output<System.Int32>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return ProcessID.Get();
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public Output<System.Int32> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context)
        {
            if (ProcessID == null) { 
                SetProcessID(new Output<System.Int32>());
            }
            context.InvokeAsync(progressMonitor, this);
            return ProcessID;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public IEnumerable<String> _SpecifiedArguments_
        {
            get { return _argumentsList_; }
            set { this._argumentsList_ = new List<String>(value);}
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static String _GetDocumentation_(String paramName)
        {
            if (paramName.Length == 0) return "<summary>\r\n Get Cortex Process ID associated with the Container.\r\n Returns -1 if Process is not yet started.\r\n </summary>";
            if (paramName == "Container") return @"Setup or Solution Container Reference";
            if (paramName == "ProcessID") return @"Returns the Process. Null if not yet started.";
            return null;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        private List<System.String> _arguments_
        {
            get { 
                if (_argumentsList_ == null) 
                    _argumentsList_ = new List<string>();
                return _argumentsList_;
            }
        }
        #endregion
    }
}
