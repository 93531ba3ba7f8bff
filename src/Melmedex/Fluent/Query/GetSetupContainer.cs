namespace Melmedex.Fluent.Query
{
    using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Melmedex.Core.Commands;
	using Melmedex.Core.DataModel.ProjectSystem;
	using Melmedex.Core.Locale;
	using Melmedex.Core.ProgressMonitoring;
    [Query]
    public class GetSetupContainer : IQuery
    {
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;

        [Parameter]
        public DataContainerReference SolutionContainer { get; set; }
        [Parameter(IsReturnValue = true)]
        public Output<DataContainerReference> SetupContainer { get; set; }

        public void Execute(IQueryContext context)
        {
            Fluent.Data.SolutionData solnData = Utilities.GetFluentSolutionObject(SolutionContainer, context);
            if (solnData == null)
            {
                throw new ArgumentException(Message.Format("The provided SolutionContainer is not a FLUENT Solution Container reference"));
            }
            SetupContainer.Set(solnData.GetSetupReference(context).Container);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(IQueryContext context, DataContainerReference SolutionContainer)
        {
            GetSetupContainer query = Create(SolutionContainer);
            context.InvokeAsync(query);
            return query.SetupContainer;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(IQueryContext context, DataContainerReference SolutionContainer)
        {
            GetSetupContainer query = Create(SolutionContainer);
            InvokeConfiguration configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, query).Wait();
            return query.SetupContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference SolutionContainer)
        {
            GetSetupContainer query = Create(SolutionContainer);
            context.InvokeAsync(progressMonitor, query);
            return query.SetupContainer;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference SolutionContainer)
        {
            GetSetupContainer query = Create(SolutionContainer);
            InvokeConfiguration configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, query).Wait();
            return query.SetupContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference SolutionContainer)
        {
            GetSetupContainer query = Create(SolutionContainer);
            context.InvokeAsync(invokeConfiguration, query);
            return query.SetupContainer;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference SolutionContainer)
        {
            GetSetupContainer query = Create(SolutionContainer);
            InvokeConfiguration configuration = invokeConfiguration.Clone();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, query).Wait();
            return query.SetupContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(DataContainerReference SolutionContainer)
        {
            return InvokeAsync(CurrentContext.AsQueryContext, SolutionContainer);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(DataContainerReference SolutionContainer)
        {
            return InvokeAndWait(CurrentContext.AsQueryContext, SolutionContainer);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference SolutionContainer)
        {
            return InvokeAsync(CurrentContext.AsQueryContext, invokeConfiguration, SolutionContainer);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference SolutionContainer)
        {
            return InvokeAndWait(CurrentContext.AsQueryContext, invokeConfiguration, SolutionContainer);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetSetupContainer Create()
        {
            return new GetSetupContainer();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetSetupContainer Create(DataContainerReference SolutionContainer)
        {
            GetSetupContainer query = new GetSetupContainer();
            query.SetSolutionContainer(SolutionContainer);
            query.SetSetupContainer(new Output<DataContainerReference>());
            return query;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetSetupContainer SetSolutionContainer(DataContainerReference new_SolutionContainer)
        {
            SolutionContainer = new_SolutionContainer;
            _arguments_.Add("SolutionContainer");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetSetupContainer SetSetupContainer(Output<DataContainerReference> new_SetupContainer)
        {
            SetupContainer = new_SetupContainer;
            _arguments_.Add("SetupContainer");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DataContainerReference InvokeAndWait(IQueryContext context)
        {
            if (SetupContainer == null)
            {
                SetSetupContainer(new Output<DataContainerReference>());
            }
            context.InvokeAsync(this).Wait();
            return SetupContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<DataContainerReference> InvokeAsync(IQueryContext context)
        {
            if (SetupContainer == null)
            {
                SetSetupContainer(new Output<DataContainerReference>());
            }
            context.InvokeAsync(this);
            return SetupContainer;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DataContainerReference InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context)
        {
            if (SetupContainer == null)
            {
                SetSetupContainer(new Output<DataContainerReference>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return SetupContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<DataContainerReference> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context)
        {
            if (SetupContainer == null)
            {
                SetSetupContainer(new Output<DataContainerReference>());
            }
            context.InvokeAsync(progressMonitor, this);
            return SetupContainer;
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

        public GetSetupContainer()
        {
        }
    }
}
