namespace Melviren.Fluent.Commands
{
    using System.Collections.Generic;

    using Melviren.Core.Commands;
    using Melviren.Core.DataModel.ProjectSystem;

    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class UpdateSetupInvoker
    {
        public static string Name = "UpdateSetup";

        private ArgDictionary _args = new ArgDictionary();

        public UpdateSetupInvoker()
        {
        }

        public static UpdateSetupInvoker Create()
        {
            return new UpdateSetupInvoker();
        }

        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container)
        {
            return Create().SetContainer(Container).InvokeAsync(context);
        }

        public static void InvokeAndWait(ICommandContext context, DataContainerReference Container)
        {
            Create().SetContainer(Container).InvokeAndWait(context);
        }

        public UpdateSetupInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            InvokeAsync(context).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class UpdateSolutionInvoker
    {
        public static string Name = "UpdateSolution";

        private ArgDictionary _args = new ArgDictionary();

        public UpdateSolutionInvoker()
        {
        }

        public static UpdateSolutionInvoker Create()
        {
            return new UpdateSolutionInvoker();
        }

        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container)
        {
            return Create().SetContainer(Container).InvokeAsync(context);
        }

        public static void InvokeAndWait(ICommandContext context, DataContainerReference Container)
        {
            Create().SetContainer(Container).InvokeAndWait(context);
        }

        public UpdateSolutionInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            InvokeAsync(context).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class UpdateSetupUsingParametersInvoker
    {
        public static string Name = "UpdateSetupUsingParameters";

        private ArgDictionary _args = new ArgDictionary();

        public UpdateSetupUsingParametersInvoker()
        {
        }

        public static UpdateSetupUsingParametersInvoker Create()
        {
            return new UpdateSetupUsingParametersInvoker();
        }

        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container)
        {
            return Create().SetContainer(Container).InvokeAsync(context);
        }

        public static void InvokeAndWait(ICommandContext context, DataContainerReference Container)
        {
            Create().SetContainer(Container).InvokeAndWait(context);
        }

        public UpdateSetupUsingParametersInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            InvokeAsync(context).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class UpdateFluentSetupSourcesInvoker
    {
        public static string Name = "UpdateFluentSetupSources";

        private ArgDictionary _args = new ArgDictionary();

        public UpdateFluentSetupSourcesInvoker()
        {
        }

        public static UpdateFluentSetupSourcesInvoker Create()
        {
            return new UpdateFluentSetupSourcesInvoker();
        }

        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
        {
            return Create().SetContainer(Container).SetSourceContainers(SourceContainers).InvokeAsync(context);
        }

        public static void InvokeAndWait(ICommandContext context, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
        {
            Create().SetContainer(Container).SetSourceContainers(SourceContainers).InvokeAndWait(context);
        }

        public UpdateFluentSetupSourcesInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public UpdateFluentSetupSourcesInvoker SetSourceContainers(Dictionary<string, List<DataContainerReference>> SourceContainers)
        {
            _args["SourceContainers"] = SourceContainers;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            InvokeAsync(context).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class UpdateSolutionDataSourcesInvoker
    {
        public static string Name = "UpdateSolutionDataSources";

        private ArgDictionary _args = new ArgDictionary();

        public UpdateSolutionDataSourcesInvoker()
        {
        }

        public static UpdateSolutionDataSourcesInvoker Create()
        {
            return new UpdateSolutionDataSourcesInvoker();
        }

        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
        {
            return Create().SetContainer(Container).SetSourceContainers(SourceContainers).InvokeAsync(context);
        }

        public static void InvokeAndWait(ICommandContext context, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
        {
            Create().SetContainer(Container).SetSourceContainers(SourceContainers).InvokeAndWait(context);
        }

        public UpdateSolutionDataSourcesInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public UpdateSolutionDataSourcesInvoker SetSourceContainers(Dictionary<string, List<DataContainerReference>> SourceContainers)
        {
            _args["SourceContainers"] = SourceContainers;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            InvokeAsync(context).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }
}
