namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetSolutionInformationFileInvoker
    {
        public static Melmedex.Core.Commands.Output<string> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            GetSolutionInformationFileInvoker invoker = new GetSolutionInformationFileInvoker();
            invoker.SetSetup(Setup);
            Melmedex.Core.Commands.Output<string> _output = new Melmedex.Core.Commands.Output<string>();
            invoker.SetFile(_output);
            context.InvokeAsync(Name, invoker._args);
            return _output;
        }

        public static string InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            GetSolutionInformationFileInvoker invoker = new GetSolutionInformationFileInvoker();
            invoker.SetSetup(Setup);
            Melmedex.Core.Commands.Output<string> _output = new Melmedex.Core.Commands.Output<string>();
            invoker.SetFile(_output);
            context.InvokeAsync(Name, invoker._args).Wait();
            return _output.Get();
        }

        public static GetSolutionInformationFileInvoker Create()
        {
            return new GetSolutionInformationFileInvoker();
        }

        public GetSolutionInformationFileInvoker SetSetup(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            _args["Setup"] = Setup;
            return this;
        }

        public GetSolutionInformationFileInvoker SetFile(Melmedex.Core.Commands.Output<string> File)
        {
            _args["File"] = File;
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
        public static string Name = "GetSolutionInformationFile";
    }
}
