namespace Melmedex.Fluent.Query
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using Melmedex.Core;
    using Melmedex.Core.Commands;
    using Melmedex.Core.DataModel;
    using Melmedex.Core.DataModel.ProjectSystem;
    using Melmedex.Core.ProgressMonitoring;
    using Melmedex.Fluent.Data;

    [Query("GetSetupContainerProperties")]
    public class GetSetupContainerProperties : GetContainerPropertiesQuery
    {
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;

        protected override void AddReferencesToList(IQueryContext context, List<DataReference> drList)
        {
            base.AddReferencesToList(context, drList);
            IEnumerable<DataReference> setupDataRefs = null;
            using (context.ContainerReadLock(this.Container))
            {
                setupDataRefs = ((IExecutionContext)context).Project.GetDataReferencesByType(this.Container, "SetupData");
            }

            // There can only be one SetupData inside a Solution container
            foreach (DataReference setupDataRef in setupDataRefs)
            {
                drList.Add(setupDataRef);
                break;
            }
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(new GetSetupContainerProperties());
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IQueryContext context)
        {
            InvokeConfiguration configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, new GetSetupContainerProperties()).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor)
        {
            return context.InvokeAsync(progressMonitor, new GetSetupContainerProperties());
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor)
        {
            InvokeConfiguration configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, new GetSetupContainerProperties()).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration)
        {
            return context.InvokeAsync(invokeConfiguration, new GetSetupContainerProperties());
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration)
        {
            InvokeConfiguration configuration = invokeConfiguration.Clone();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, new GetSetupContainerProperties()).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync()
        {
            return InvokeAsync(CurrentContext.AsQueryContext);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait()
        {
            InvokeAndWait(CurrentContext.AsQueryContext);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration)
        {
            return InvokeAsync(CurrentContext.AsQueryContext, invokeConfiguration);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(InvokeConfiguration invokeConfiguration)
        {
            InvokeAndWait(CurrentContext.AsQueryContext, invokeConfiguration);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetSetupContainerProperties Create()
        {
            return new GetSetupContainerProperties();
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

        public GetSetupContainerProperties()
        {
        }
   }
}
