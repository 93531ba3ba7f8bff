using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetChartVariableInvoker
    {
        public static Output<DataReference> InvokeAsync(IQueryContext context, DataReference ConvergenceChart, string Name)
        {
            GetChartVariableInvoker command = new GetChartVariableInvoker();
            command.SetConvergenceChart(ConvergenceChart);
            command.SetName(Name);
            var result = new Output<DataReference>();
            command.SetVariable(result);
            context.InvokeAsync(GetChartVariableInvoker.Name,command._args);
            return result;
        }
        public static DataReference InvokeAndWait(IQueryContext context, DataReference ConvergenceChart, string Name)
        {
            GetChartVariableInvoker command = new GetChartVariableInvoker();
            command.SetConvergenceChart(ConvergenceChart);
            command.SetName(Name);
            var result = new Output<DataReference>();
            command.SetVariable(result);
            context.InvokeAsync(GetChartVariableInvoker.Name,command._args).Wait();
            return result.Get();
        }
        public static GetChartVariableInvoker Create()
        {
            return new GetChartVariableInvoker();
        }
        public static string Name = "GetChartVariable";
        private ArgumentDictionary _args = new ArgumentDictionary();
        
        
        public GetChartVariableInvoker SetConvergenceChart(DataReference ConvergenceChart)
        {
            _args["ConvergenceChart"] = ConvergenceChart;
            return this;
        }
        public GetChartVariableInvoker SetName(string Name)
        {
            _args["Name"] = Name;
            return this;
        }
        public GetChartVariableInvoker SetVariable(Output<DataReference> Variable)
        {
            _args["Variable"] = Variable;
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
