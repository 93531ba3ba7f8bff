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
using Melviren.ProjectSchematic.Queries;
using Melviren.Fluent.Data;
using Melviren.Fluent.External;

namespace Melviren.Fluent.Query {
    [Query]
    public class GetContainerState : IQuery {
        [Parameter]
        public DataContainerReference Container;
        
        [Parameter(IsReturnValue=true)]
        public Output<State> State;
        
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public System.Boolean _IsArgListProcessed_;
        
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        private System.Collections.Generic.List<System.String> _argumentsList_;
        
        
        #region Query Methods
        public void Execute(QueryContext context) {
            var cells = GetCellsForContainer.InvokeAndWait(context, Container, false);
            if (cells.Count > 1) throw new ArgumentException(Message.Format(
                "GetContainerState query works only if a Container is associated with a single cell."));
            var cell = cells[0];
            State.Set(GetCellStateQuery.InvokeAndWait(context, cell).State);
        }
        #endregion
        
        #region Invocation Methods
        /// <summary>
        ///  Construct and delegate a new instance of the GetContainerState to the given IQueryContext.
        /// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static Output<State> InvokeAsync(IQueryContext context
                , DataContainerReference Container) {
            var query = new GetContainerState();
            query.SetContainer(Container);
            var result = new Output<State>();
            query.SetState(result);
            context.InvokeAsync(query);
            return result;
        }

        /// <summary>
        ///  Construct and delegate a new instance of the GetContainerState to the given IQueryContext.
        /// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static Output<State> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor
                , DataContainerReference Container) {
            var query = new GetContainerState();
            query.SetContainer(Container);
            var result = new Output<State>();
            query.SetState(result);
            context.InvokeAsync(progressMonitor, query);
            return result;
        }

        /// <summary>
        ///  Construct and delegate a new instance of the GetContainerState to the given IQueryContext.
        /// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static State InvokeAndWait(IQueryContext context
                , DataContainerReference Container) {
            var query = new GetContainerState();
            query.SetContainer(Container);
            var result = new Output<State>();
            query.SetState(result);
            context.InvokeAsync(query).Wait();
            return result.Get();
        }

        /// <summary>
        ///  Construct and delegate a new instance of the GetContainerState to the given IQueryContext.
        /// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static State InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor
                , DataContainerReference Container) {
            var query = new GetContainerState();
            query.SetContainer(Container);
            var result = new Output<State>();
            query.SetState(result);
            context.InvokeAsync(progressMonitor, query).Wait();
            return result.Get();
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static GetContainerState Create()
        {
            return new GetContainerState();
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static GetContainerState Create(DataContainerReference Container)
        {
            var query = new GetContainerState();
            query.SetContainer(Container);
            var result = new Output<State>();
            query.SetState(result);

            return query;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public GetContainerState SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public GetContainerState SetState(Output<State> new_State)
        {
            State = new_State;
            _arguments_.Add("State");
            return this;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public State InvokeAndWait(IQueryContext context)
        {
            if (State == null) { 
                SetState(new Output<State>());
            }
            context.InvokeAsync(this).Wait();
            return State.Get();
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public Output<State> InvokeAsync(IQueryContext context)
        {
            if (State == null) { 
                SetState(new Output<State>());
            }
            context.InvokeAsync(this);
            return State;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public State InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context)
        {
            if (State == null) { 
                SetState(new Output<State>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return State.Get();
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public Output<State> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context)
        {
            if (State == null) { 
                SetState(new Output<State>());
            }
            context.InvokeAsync(progressMonitor, this);
            return State;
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
