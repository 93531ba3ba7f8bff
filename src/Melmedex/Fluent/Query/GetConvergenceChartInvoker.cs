using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetConvergenceChartInvoker
    {
        public static Output<DataReference> InvokeAsync(IQueryContext context, DataContainerReference Container, string Name)
        {
            GetConvergenceChartInvoker command = new GetConvergenceChartInvoker();
            command.SetContainer(Container);
            command.SetName(Name);
            var result = new Output<DataReference>();
            command.SetConvergenceChart(result);
            context.InvokeAsync(GetConvergenceChartInvoker.Name,command._args);
            return result;
        }
        public static DataReference InvokeAndWait(IQueryContext context, DataContainerReference Container, string Name)
        {
            GetConvergenceChartInvoker command = new GetConvergenceChartInvoker();
            command.SetContainer(Container);
            command.SetName(Name);
            var result = new Output<DataReference>();
            command.SetConvergenceChart(result);
            context.InvokeAsync(GetConvergenceChartInvoker.Name,command._args).Wait();
            return result.Get();
        }
        public static GetConvergenceChartInvoker Create()
        {
            return new GetConvergenceChartInvoker();
        }
        public static string Name = "GetConvergenceChart";
        private ArgumentDictionary _args = new ArgumentDictionary();
        
        
        public GetConvergenceChartInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }
        public GetConvergenceChartInvoker SetName(string Name)
        {
            _args["Name"] = Name;
            return this;
        }
        public GetConvergenceChartInvoker SetConvergenceChart(Output<DataReference> ConvergenceChart)
        {
            _args["ConvergenceChart"] = ConvergenceChart;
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
