using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetConvergenceChartsQueryInvoker
    {
        public static Output<DataReferenceSet> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            GetConvergenceChartsQueryInvoker command = new GetConvergenceChartsQueryInvoker();
            command.SetContainer(Container);
            var result = new Output<DataReferenceSet>();
            command.SetConvergenceCharts(result);
            context.InvokeAsync(GetConvergenceChartsQueryInvoker.Name,command._args);
            return result;
        }
        public static DataReferenceSet InvokeAndWait(IQueryContext context, DataContainerReference Container)
        {
            GetConvergenceChartsQueryInvoker command = new GetConvergenceChartsQueryInvoker();
            command.SetContainer(Container);
            var result = new Output<DataReferenceSet>();
            command.SetConvergenceCharts(result);
            context.InvokeAsync(GetConvergenceChartsQueryInvoker.Name,command._args).Wait();
            return result.Get();
        }
        public static GetConvergenceChartsQueryInvoker Create()
        {
            return new GetConvergenceChartsQueryInvoker();
        }
        public static string Name = "GetConvergenceChartsQuery";
        private ArgumentDictionary _args = new ArgumentDictionary();
        
        
        public GetConvergenceChartsQueryInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }
        public GetConvergenceChartsQueryInvoker SetConvergenceCharts(Output<DataReferenceSet> ConvergenceCharts)
        {
            _args["ConvergenceCharts"] = ConvergenceCharts;
            return this;
        }
        public void InvokeAndWait(IQueryContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }
        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }
}
