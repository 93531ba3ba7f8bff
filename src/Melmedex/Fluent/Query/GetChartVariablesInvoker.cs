using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetChartVariablesInvoker
    {
        public static Output<DataReferenceSet> InvokeAsync(IQueryContext context, DataReference ConvergenceChart)
        {
            GetChartVariablesInvoker command = new GetChartVariablesInvoker();
            command.SetConvergenceChart(ConvergenceChart);
            var result = new Output<DataReferenceSet>();
            command.SetVariables(result);
            context.InvokeAsync(GetChartVariablesInvoker.Name,command._args);
            return result;
        }
        public static DataReferenceSet InvokeAndWait(IQueryContext context, DataReference ConvergenceChart)
        {
            GetChartVariablesInvoker command = new GetChartVariablesInvoker();
            command.SetConvergenceChart(ConvergenceChart);
            var result = new Output<DataReferenceSet>();
            command.SetVariables(result);
            context.InvokeAsync(GetChartVariablesInvoker.Name,command._args).Wait();
            return result.Get();
        }
        public static GetChartVariablesInvoker Create()
        {
            return new GetChartVariablesInvoker();
        }
        public static string Name = "GetChartVariables";
        private ArgumentDictionary _args = new ArgumentDictionary();
        
        
        public GetChartVariablesInvoker SetConvergenceChart(DataReference ConvergenceChart)
        {
            _args["ConvergenceChart"] = ConvergenceChart;
            return this;
        }
        public GetChartVariablesInvoker SetVariables(Output<DataReferenceSet> Variables)
        {
            _args["Variables"] = Variables;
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
