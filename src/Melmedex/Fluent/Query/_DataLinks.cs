using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Fluent.Query
{
    [Query]
    public class GetSolutionContainer : IQuery
    {
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;

        [Parameter]
        public DataContainerReference SetupContainer { get; set; }

        [Parameter(IsReturnValue = true)]
        public Output<DataContainerReference> SolutionContainer { get; set; }

        public void Execute(IQueryContext context)
        {
            var pSetup = Utilities.GetFluentSetupObject(SetupContainer, context);
            if (pSetup == null)
            {
                throw new ArgumentException(Melmedex.Core.Locale.Message.Format("The provided SetupContainer is not a FLUENT Setup Container reference"));
            }
            SolutionContainer.Set(((DataObject)pSetup.GetSolutionObject(context)).Container.ContainerReference);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(IQueryContext context, DataContainerReference SetupContainer)
        {
            GetSolutionContainer query = Create(SetupContainer);
            context.InvokeAsync(query);
            return query.SolutionContainer;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(IQueryContext context, DataContainerReference SetupContainer)
        {
            GetSolutionContainer query = Create(SetupContainer);
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            context.InvokeAsync(config, query).Wait();
            return query.SolutionContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference SetupContainer)
        {
            GetSolutionContainer query = Create(SetupContainer);
            context.InvokeAsync(progressMonitor, query);
            return query.SolutionContainer;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference SetupContainer)
        {
            GetSolutionContainer query = Create(SetupContainer);
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            config.ProgressMonitor = progressMonitor;
            context.InvokeAsync(config, query).Wait();
            return query.SolutionContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference SetupContainer)
        {
            GetSolutionContainer query = Create(SetupContainer);
            context.InvokeAsync(invokeConfiguration, query);
            return query.SolutionContainer;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference SetupContainer)
        {
            GetSolutionContainer query = Create(SetupContainer);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, query).Wait();
            return query.SolutionContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(DataContainerReference SetupContainer)
        {
            GetSolutionContainer query = Create(SetupContainer);
            CurrentContext.AsQueryContext.InvokeAsync(query);
            return query.SolutionContainer;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(DataContainerReference SetupContainer)
        {
            GetSolutionContainer query = Create(SetupContainer);
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(config, query).Wait();
            return query.SolutionContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference SetupContainer)
        {
            GetSolutionContainer query = Create(SetupContainer);
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query);
            return query.SolutionContainer;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference SetupContainer)
        {
            GetSolutionContainer query = Create(SetupContainer);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query).Wait();
            return query.SolutionContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetSolutionContainer Create()
        {
            return new GetSolutionContainer();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetSolutionContainer Create(DataContainerReference SetupContainer)
        {
            GetSolutionContainer query = new GetSolutionContainer();
            query.SetSetupContainer(SetupContainer);
            query.SetSolutionContainer(new Output<DataContainerReference>());
            return query;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetSolutionContainer SetSetupContainer(DataContainerReference new_SetupContainer)
        {
            SetupContainer = new_SetupContainer;
            _arguments_.Add("SetupContainer");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetSolutionContainer SetSolutionContainer(Output<DataContainerReference> new_SolutionContainer)
        {
            SolutionContainer = new_SolutionContainer;
            _arguments_.Add("SolutionContainer");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DataContainerReference InvokeAndWait(IQueryContext context)
        {
            EnsureSolutionContainerOutput();
            context.InvokeAsync(this).Wait();
            return SolutionContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<DataContainerReference> InvokeAsync(IQueryContext context)
        {
            EnsureSolutionContainerOutput();
            context.InvokeAsync(this);
            return SolutionContainer;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DataContainerReference InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context)
        {
            EnsureSolutionContainerOutput();
            context.InvokeAsync(progressMonitor, this).Wait();
            return SolutionContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<DataContainerReference> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context)
        {
            EnsureSolutionContainerOutput();
            context.InvokeAsync(progressMonitor, this);
            return SolutionContainer;
        }

        private void EnsureSolutionContainerOutput()
        {
            if (SolutionContainer == null)
            {
                SetSolutionContainer(new Output<DataContainerReference>());
            }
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

    [Query("GetSolutionContainerProperties")]
    public class GetSolutionContainerProperties : GetContainerPropertiesQuery
    {
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;

        protected override void AddReferencesToList(IQueryContext context, List<DataReference> drList)
        {
            base.AddReferencesToList(context, drList);
            IEnumerable<DataReference> drs = null;
            using (context.ContainerReadLock(Container))
            {
                drs = context.Project.GetDataReferencesByType(Container, "FluentSolutionProperties");
            }
            foreach (DataReference dr in drs)
            {
                drList.Add(dr);
                break;
            }

            DataObjectContainer containerObject = (DataObjectContainer)context.Project.GetContainerObject(Container, Addin.containerKey);
            drList.Add(Melmedex.Addins.Infrastructure.Solving.Queries.BaseGetComponentSolveSettingsQuery.GetComponentSolveSettingsDataReference(context, containerObject));
            drList.Add(Melmedex.Addins.Infrastructure.Solving.Queries.BaseGetComponentSettingsForRsmDpUpdateQuery.GetComponentSettingsForRsmDpUpdateDataReference(context, containerObject));
            drList.Add(Melmedex.Addins.Infrastructure.Solving.Queries.BaseGetExpertPropertiesQuery.GetExpertPropertiesDataReference(context, containerObject));
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(new GetSolutionContainerProperties());
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IQueryContext context)
        {
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            context.InvokeAsync(config, new GetSolutionContainerProperties()).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor)
        {
            return context.InvokeAsync(progressMonitor, new GetSolutionContainerProperties());
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor)
        {
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            config.ProgressMonitor = progressMonitor;
            context.InvokeAsync(config, new GetSolutionContainerProperties()).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration)
        {
            return context.InvokeAsync(invokeConfiguration, new GetSolutionContainerProperties());
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration)
        {
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, new GetSolutionContainerProperties()).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync()
        {
            return CurrentContext.AsQueryContext.InvokeAsync(new GetSolutionContainerProperties());
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait()
        {
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(config, new GetSolutionContainerProperties()).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration)
        {
            return CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, new GetSolutionContainerProperties());
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(InvokeConfiguration invokeConfiguration)
        {
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, new GetSolutionContainerProperties()).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetSolutionContainerProperties Create()
        {
            return new GetSolutionContainerProperties();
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
