using System;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.ProjectSchematic;
using Melmedex.Core;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Locale;
using Melmedex.Core.ProgressMonitoring;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using Melmedex.Core.DataModel;

namespace Melmedex.Fluent.Query
{
    [Query]
    public class GetContainerState : IQuery
    {
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;

        [Parameter]
        public DataContainerReference Container { get; set; }

        [Parameter(IsReturnValue = true)]
        public Output<ProjectSchematic.State> State { get; set; }

        #region IQuery -Members

        public void Execute(IQueryContext context)
        {
            ReadOnlyCollection<DataReference> components = GetComponentsForContainerQuery.InvokeAndWait(context, Container, includeArchived: false);
            if (components.Count > 1 && !Utilities.IsFluentTGridContainer(Container, context))
            {
                throw new ArgumentException(Message.Format("GetContainerState query works only if a Container is associated with a single cell."));
            }
            if (components.Count == 0)
            {
                State.Set(ProjectSchematic.State.Unknown);
            }
            else
            {
                DataReference component = components[0];
                State.Set(GetComponentStateQuery.InvokeAndWait(context, component).State);
            }
        }
        #endregion

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<ProjectSchematic.State> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            var query = Create(Container);
            context.InvokeAsync(query);
            return query.State;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static ProjectSchematic.State InvokeAndWait(IQueryContext context, DataContainerReference Container)
        {
            var query = Create(Container);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, query).Wait();
            return query.State.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<ProjectSchematic.State> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            var query = Create(Container);
            context.InvokeAsync(progressMonitor, query);
            return query.State;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static ProjectSchematic.State InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            var query = Create(Container);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, query).Wait();
            return query.State.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<ProjectSchematic.State> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var query = Create(Container);
            context.InvokeAsync(invokeConfiguration, query);
            return query.State;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static ProjectSchematic.State InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var query = Create(Container);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, query).Wait();
            return query.State.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<ProjectSchematic.State> InvokeAsync(DataContainerReference Container)
        {
            var query = Create(Container);
            CurrentContext.AsQueryContext.InvokeAsync(query);
            return query.State;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static ProjectSchematic.State InvokeAndWait(DataContainerReference Container)
        {
            var query = Create(Container);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(configuration, query).Wait();
            return query.State.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<ProjectSchematic.State> InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var query = Create(Container);
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query);
            return query.State;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static ProjectSchematic.State InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
        {
            var query = Create(Container);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query).Wait();
            return query.State.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetContainerState Create()
        {
            return new GetContainerState();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetContainerState Create(DataContainerReference Container)
        {
            var query = new GetContainerState();
            query.SetContainer(Container);
            query.SetState(new Output<ProjectSchematic.State>());
            return query;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetContainerState SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetContainerState SetState(Output<ProjectSchematic.State> new_State)
        {
            State = new_State;
            _arguments_.Add("State");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public ProjectSchematic.State InvokeAndWait(IQueryContext context)
        {
            if (State == null)
            {
                SetState(new Output<ProjectSchematic.State>());
            }
            context.InvokeAsync(this).Wait();
            return State.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<ProjectSchematic.State> InvokeAsync(IQueryContext context)
        {
            if (State == null)
            {
                SetState(new Output<ProjectSchematic.State>());
            }
            context.InvokeAsync(this);
            return State;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public ProjectSchematic.State InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context)
        {
            if (State == null)
            {
                SetState(new Output<ProjectSchematic.State>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return State.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<ProjectSchematic.State> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context)
        {
            if (State == null)
            {
                SetState(new Output<ProjectSchematic.State>());
            }
            context.InvokeAsync(progressMonitor, this);
            return State;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public IEnumerable<string> _SpecifiedArguments_
        {
            get { return _argumentsList_; }
            set { _argumentsList_ = new List<string>(value); }
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            return null;
        }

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
    }
}
