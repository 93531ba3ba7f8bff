namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetSolutionInfoInvoker
    {
        public static Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetSolutionInfoInvoker invoker = new GetSolutionInfoInvoker();
            invoker.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> _output = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>();
            invoker.SetSolutionInfo(_output);
            context.InvokeAsync(Name, invoker._args);
            return _output;
        }

        public static Melmedex.Fluent.Data.SolutionInfoData InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetSolutionInfoInvoker invoker = new GetSolutionInfoInvoker();
            invoker.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData> _output = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SolutionInfoData>();
            invoker.SetSolutionInfo(_output);
            context.InvokeAsync(Name, invoker._args).Wait();
            return _output.Get();
        }

        public static GetSolutionInfoInvoker Create()
        {
            return new GetSolutionInfoInvoker();
        }

        public GetSolutionInfoInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public GetSolutionInfoInvoker SetSolutionInfo(object SolutionInfo)
        {
            _args["SolutionInfo"] = SolutionInfo;
            return this;
        }

        public void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetSolutionInfo";
    }
}
