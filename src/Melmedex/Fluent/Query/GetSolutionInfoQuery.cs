using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Data;
using Melmedex.Utilities;
using System.Collections.Generic;
using Melmedex.Fluent.Common;

namespace Melmedex.Fluent.Query
{
    [QueryAttribute("GetSolutionInfo")]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "GetInfo")]
    public class GetSolutionInfoQuery : IQuery
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;

        [ParameterAttribute]
        public DataContainerReference Container { get; set; }

        [ParameterAttribute(IsOptional = true, IsReturnValue = true)]
        public Output<SolutionInfoData> SolutionInfo { get; set; }

        public void Execute(Melmedex.Core.Commands.IQueryContext context)
        {
            SolutionData solutionData = Utilities.GetFluentSolutionObject(Container, context);
            SolutionInfoData result = null;
            using (context.ContainerReadLock(Container))
            {
                // Create a new instance to detach it from the owner and avoid locking problems
                result = new SolutionInfoData(solutionData.SolutionInfo);
            }
            SolutionInfo?.Set(result);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            Melmedex.Fluent.Query.GetSolutionInfoQuery query = new Melmedex.Fluent.Query.GetSolutionInfoQuery();
            query.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> solutionInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>();
            query.SetSolutionInfo(solutionInfo);
            context.InvokeAsync(query);
            return solutionInfo;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Data.SolutionInfoData InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            Melmedex.Fluent.Query.GetSolutionInfoQuery query = new Melmedex.Fluent.Query.GetSolutionInfoQuery();
            query.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> solutionInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>();
            query.SetSolutionInfo(solutionInfo);
            var invokeConfiguration = new Melmedex.Core.Commands.InvokeConfiguration{ WillBeWaitedFor = true };
            context.InvokeAsync(invokeConfiguration, query).Wait();
            return solutionInfo.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            Melmedex.Fluent.Query.GetSolutionInfoQuery query = new Melmedex.Fluent.Query.GetSolutionInfoQuery();
            query.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> solutionInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>();
            query.SetSolutionInfo(solutionInfo);
            context.InvokeAsync(progressMonitor, query);
            return solutionInfo;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Data.SolutionInfoData InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            Melmedex.Fluent.Query.GetSolutionInfoQuery query = new Melmedex.Fluent.Query.GetSolutionInfoQuery();
            query.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> solutionInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>();
            query.SetSolutionInfo(solutionInfo);
            var invokeConfiguration = new Melmedex.Core.Commands.InvokeConfiguration{ WillBeWaitedFor = true, ProgressMonitor = progressMonitor };
            context.InvokeAsync(invokeConfiguration, query).Wait();
            return solutionInfo.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            Melmedex.Fluent.Query.GetSolutionInfoQuery query = new Melmedex.Fluent.Query.GetSolutionInfoQuery();
            query.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> solutionInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>();
            query.SetSolutionInfo(solutionInfo);
            context.InvokeAsync(invokeConfiguration, query);
            return solutionInfo;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Data.SolutionInfoData InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            Melmedex.Fluent.Query.GetSolutionInfoQuery query = new Melmedex.Fluent.Query.GetSolutionInfoQuery();
            query.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> solutionInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>();
            query.SetSolutionInfo(solutionInfo);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, query).Wait();
            return solutionInfo.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> InvokeAsync(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            Melmedex.Fluent.Query.GetSolutionInfoQuery query = new Melmedex.Fluent.Query.GetSolutionInfoQuery();
            query.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> solutionInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>();
            query.SetSolutionInfo(solutionInfo);
            CurrentContext.AsQueryContext.InvokeAsync(query);
            return solutionInfo;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Data.SolutionInfoData InvokeAndWait(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            Melmedex.Fluent.Query.GetSolutionInfoQuery query = new Melmedex.Fluent.Query.GetSolutionInfoQuery();
            query.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> solutionInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>();
            query.SetSolutionInfo(solutionInfo);
            var invokeConfiguration = new Melmedex.Core.Commands.InvokeConfiguration{ WillBeWaitedFor = true };
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query).Wait();
            return solutionInfo.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> InvokeAsync(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            Melmedex.Fluent.Query.GetSolutionInfoQuery query = new Melmedex.Fluent.Query.GetSolutionInfoQuery();
            query.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> solutionInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>();
            query.SetSolutionInfo(solutionInfo);
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query);
            return solutionInfo;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Data.SolutionInfoData InvokeAndWait(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            Melmedex.Fluent.Query.GetSolutionInfoQuery query = new Melmedex.Fluent.Query.GetSolutionInfoQuery();
            query.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> solutionInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>();
            query.SetSolutionInfo(solutionInfo);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query).Wait();
            return solutionInfo.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Query.GetSolutionInfoQuery Create()
        {
            return new Melmedex.Fluent.Query.GetSolutionInfoQuery();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Query.GetSolutionInfoQuery Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            Melmedex.Fluent.Query.GetSolutionInfoQuery obj = new Melmedex.Fluent.Query.GetSolutionInfoQuery();
            obj.SetContainer(Container);
            return obj;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Query.GetSolutionInfoQuery SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Query.GetSolutionInfoQuery SetSolutionInfo(Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> new_SolutionInfo)
        {
            SolutionInfo = new_SolutionInfo;
            _arguments_.Add("SolutionInfo");
            return this;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Data.SolutionInfoData InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            if (SolutionInfo == null)
            {
                SetSolutionInfo(new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>());
            }
            context.InvokeAsync(this).Wait();
            return SolutionInfo.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            if (SolutionInfo == null)
            {
                SetSolutionInfo(new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>());
            }
            context.InvokeAsync(this);
            return SolutionInfo;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Data.SolutionInfoData InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IQueryContext context)
        {
            if (SolutionInfo == null)
            {
                SetSolutionInfo(new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return SolutionInfo.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IQueryContext context)
        {
            if (SolutionInfo == null)
            {
                SetSolutionInfo(new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>());
            }
            context.InvokeAsync(progressMonitor, this);
            return SolutionInfo;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                return _argumentsList_;
            }
            set
            {
                _argumentsList_ = new List<string>(value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            if (paramName.Length == 0)
            {
                return "<summary>\r\n Returns an object SolutionInfoData containing\r\n solution details , e.g. Residuals, CurrentIteration\r\n It also contains a SetupInfoData object for Mesh details\r\n of final mesh (after solution update)\r\n </summary>";
            }
            if (paramName == "Container")
            {
                return "Solution Container whose status is needed";
            }
            if (paramName == "SolutionInfo")
            {
                return "Output is a dictionary of quantities like CurrentIteration, Residuals etc.";
            }
            return null;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new System.Collections.Generic.List<string>();
                }
                return _argumentsList_;
            }
        }
    }
}
