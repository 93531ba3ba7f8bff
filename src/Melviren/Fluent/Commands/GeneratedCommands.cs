using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;

namespace Melviren.Fluent.Commands {
    /// <summary>
    ///     This invoker is used for the GENERATED_COMMAND_DuplicateSetupContainer.
    /// </summary>
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class DuplicateSetupContainerInvoker
    {
        public static string Name = "DuplicateSetupContainer";
        private ArgDictionary _args = new ArgDictionary();
        public static Output<DataContainerReference> InvokeAsync(ICommandContext context, System.String Name, DataContainerReference Container, System.Collections.Generic.Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap, System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<System.String>> AllSystemProperties)
        {
            var inv = new DuplicateSetupContainerInvoker();
            inv.SetName(Name);
            inv.SetContainer(Container);
            inv.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerOutput = new Output<DataContainerReference>();
            inv.SetCreatedContainer(CreatedContainerOutput);
            inv.SetAllSystemProperties(AllSystemProperties);

            context.InvokeAsync(DuplicateSetupContainerInvoker.Name, inv._args);
            return CreatedContainerOutput;
        }
        public static DataContainerReference InvokeAndWait(ICommandContext context, System.String Name, DataContainerReference Container, System.Collections.Generic.Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap, System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<System.String>> AllSystemProperties)
        {
            var inv = new DuplicateSetupContainerInvoker();
            inv.SetName(Name);
            inv.SetContainer(Container);
            inv.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerOutput = new Output<DataContainerReference>(); 
            inv.SetCreatedContainer(CreatedContainerOutput);
            inv.SetAllSystemProperties(AllSystemProperties);

            context.InvokeAsync(DuplicateSetupContainerInvoker.Name, inv._args).Wait();
            return CreatedContainerOutput.Get();
        }

        public static DuplicateSetupContainerInvoker Create()
        {
            return new DuplicateSetupContainerInvoker();
        }

        public DuplicateSetupContainerInvoker SetName(System.String Name)
        {
            _args["Name"] = Name;
            return this;
        }

        public DuplicateSetupContainerInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public DuplicateSetupContainerInvoker SetUpstreamContainerMap(System.Collections.Generic.Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap)
        {
            _args["UpstreamContainerMap"] = UpstreamContainerMap;
            return this;
        }

        public DuplicateSetupContainerInvoker SetCreatedContainer(Output<DataContainerReference> CreatedContainer)
        {
            _args["CreatedContainer"] = CreatedContainer;
            return this;
        }

        public DuplicateSetupContainerInvoker SetAllSystemProperties(System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<System.String>> AllSystemProperties)
        {
            _args["AllSystemProperties"] = AllSystemProperties;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    ///     This invoker is used for the GENERATED_COMMAND_DuplicateSetupUserData.
    /// </summary>
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class DuplicateSetupUserDataInvoker
    {
        public static string Name = "DuplicateSetupUserData";
        private ArgDictionary _args = new ArgDictionary();
        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container, DataContainerReference SourceContainer)
        {
            var inv = new DuplicateSetupUserDataInvoker();
            inv.SetContainer(Container);
            inv.SetSourceContainer(SourceContainer);

            return context.InvokeAsync(Name, inv._args);
        }
        public static void InvokeAndWait(ICommandContext context, DataContainerReference Container, DataContainerReference SourceContainer)
        {
            var inv = new DuplicateSetupUserDataInvoker();
            inv.SetContainer(Container);
            inv.SetSourceContainer(SourceContainer);

            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static DuplicateSetupUserDataInvoker Create()
        {
            return new DuplicateSetupUserDataInvoker();
        }

        public DuplicateSetupUserDataInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public DuplicateSetupUserDataInvoker SetSourceContainer(DataContainerReference SourceContainer)
        {
            _args["SourceContainer"] = SourceContainer;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    ///     This invoker is used for the GENERATED_COMMAND_DuplicateSolutionContainer.
    /// </summary>
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class DuplicateSolutionContainerInvoker
    {
        public static string Name = "DuplicateSolutionContainer";
        private ArgDictionary _args = new ArgDictionary();
        public static Output<DataContainerReference> InvokeAsync(ICommandContext context, System.String Name, DataContainerReference Container, System.Collections.Generic.Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap, System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<System.String>> AllSystemProperties)
        {
            var inv = new DuplicateSolutionContainerInvoker();
            inv.SetName(Name);
            inv.SetContainer(Container);
            inv.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerOutput = new Output<DataContainerReference>();
            inv.SetCreatedContainer(CreatedContainerOutput);
            inv.SetAllSystemProperties(AllSystemProperties);

            context.InvokeAsync(DuplicateSolutionContainerInvoker.Name, inv._args);
            return CreatedContainerOutput;
        }
        public static DataContainerReference InvokeAndWait(ICommandContext context, System.String Name, DataContainerReference Container, System.Collections.Generic.Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap, System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<System.String>> AllSystemProperties)
        {
            var inv = new DuplicateSolutionContainerInvoker();
            inv.SetName(Name);
            inv.SetContainer(Container);
            inv.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerOutput = new Output<DataContainerReference>(); 
            inv.SetCreatedContainer(CreatedContainerOutput);
            inv.SetAllSystemProperties(AllSystemProperties);

            context.InvokeAsync(DuplicateSolutionContainerInvoker.Name, inv._args).Wait();
            return CreatedContainerOutput.Get();
        }

        public static DuplicateSolutionContainerInvoker Create()
        {
            return new DuplicateSolutionContainerInvoker();
        }

        public DuplicateSolutionContainerInvoker SetName(System.String Name)
        {
            _args["Name"] = Name;
            return this;
        }

        public DuplicateSolutionContainerInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public DuplicateSolutionContainerInvoker SetUpstreamContainerMap(System.Collections.Generic.Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap)
        {
            _args["UpstreamContainerMap"] = UpstreamContainerMap;
            return this;
        }

        public DuplicateSolutionContainerInvoker SetCreatedContainer(Output<DataContainerReference> CreatedContainer)
        {
            _args["CreatedContainer"] = CreatedContainer;
            return this;
        }

        public DuplicateSolutionContainerInvoker SetAllSystemProperties(System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<System.String>> AllSystemProperties)
        {
            _args["AllSystemProperties"] = AllSystemProperties;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    ///     This invoker is used for the GENERATED_COMMAND_Exit.
    /// </summary>
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class ExitInvoker
    {
        public static string Name = "Exit";
        private ArgDictionary _args = new ArgDictionary();
        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container)
        {
            var inv = new ExitInvoker();
            inv.SetContainer(Container);

            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(ICommandContext context, DataContainerReference Container)
        {
            var inv = new ExitInvoker();
            inv.SetContainer(Container);

            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static ExitInvoker Create()
        {
            return new ExitInvoker();
        }

        public ExitInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    ///     This invoker is used for the GENERATED_COMMAND_GetResults.
    /// </summary>
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class GetResultsInvoker
    {
        public static string Name = "GetResults";
        private ArgDictionary _args = new ArgDictionary();
        public static Output<DataReference> InvokeAsync(ICommandContext context, DataContainerReference SolutionContainer)
        {
            var inv = new GetResultsInvoker();
            inv.SetSolutionContainer(SolutionContainer);
            Output<DataReference> ResultsOutput = new Output<DataReference>();
            inv.SetResults(ResultsOutput);

            context.InvokeAsync(Name, inv._args);
            return ResultsOutput;
        }
        public static DataReference InvokeAndWait(ICommandContext context, DataContainerReference SolutionContainer)
        {
            var inv = new GetResultsInvoker();
            inv.SetSolutionContainer(SolutionContainer);
            Output<DataReference> ResultsOutput = new Output<DataReference>(); 
            inv.SetResults(ResultsOutput);

            context.InvokeAsync(Name, inv._args).Wait();
            return ResultsOutput.Get();
        }

        public static GetResultsInvoker Create()
        {
            return new GetResultsInvoker();
        }

        public GetResultsInvoker SetSolutionContainer(DataContainerReference SolutionContainer)
        {
            _args["SolutionContainer"] = SolutionContainer;
            return this;
        }

        public GetResultsInvoker SetResults(Output<DataReference> Results)
        {
            _args["Results"] = Results;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    ///     This invoker is used for the GENERATED_COMMAND_HandleCommandRequest.
    /// </summary>
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class HandleCommandRequestInvoker
    {
        public static string Name = "HandleCommandRequest";
        private ArgDictionary _args = new ArgDictionary();
        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataReference Setup, System.Object CommandName, System.Collections.Generic.Dictionary<System.String, System.String> CommandArgs)
        {
            var inv = new HandleCommandRequestInvoker();
            inv.SetSetup(Setup);
            inv.SetCommandName(CommandName);
            inv.SetCommandArgs(CommandArgs);

            return context.InvokeAsync(Name, inv._args);
        }
        public static void InvokeAndWait(ICommandContext context, DataReference Setup, System.Object CommandName, System.Collections.Generic.Dictionary<System.String, System.String> CommandArgs)
        {
            var inv = new HandleCommandRequestInvoker();
            inv.SetSetup(Setup);
            inv.SetCommandName(CommandName);
            inv.SetCommandArgs(CommandArgs);

            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static HandleCommandRequestInvoker Create()
        {
            return new HandleCommandRequestInvoker();
        }

        public HandleCommandRequestInvoker SetSetup(DataReference Setup)
        {
            _args["Setup"] = Setup;
            return this;
        }

        public HandleCommandRequestInvoker SetCommandName(System.Object CommandName)
        {
            _args["CommandName"] = CommandName;
            return this;
        }

        public HandleCommandRequestInvoker SetCommandArgs(System.Collections.Generic.Dictionary<System.String, System.String> CommandArgs)
        {
            _args["CommandArgs"] = CommandArgs;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    ///     This invoker is used for the GENERATED_COMMAND_DeleteSolutionFile.
    /// </summary>
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class DeleteSolutionFileInvoker
    {
        public static string Name = "DeleteSolutionFile";
        private ArgDictionary _args = new ArgDictionary();
        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Solution, System.Collections.Generic.List<System.Int32> Iterations)
        {
            var inv = new DeleteSolutionFileInvoker();
            inv.SetSolution(Solution);
            inv.SetIterations(Iterations);

            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(ICommandContext context, DataContainerReference Solution, System.Collections.Generic.List<System.Int32> Iterations)
        {
            var inv = new DeleteSolutionFileInvoker();
            inv.SetSolution(Solution);
            inv.SetIterations(Iterations);

            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static DeleteSolutionFileInvoker Create()
        {
            return new DeleteSolutionFileInvoker();
        }

        public DeleteSolutionFileInvoker SetSolution(DataContainerReference Solution)
        {
            _args["Solution"] = Solution;
            return this;
        }

        public DeleteSolutionFileInvoker SetIterations(System.Collections.Generic.List<System.Int32> Iterations)
        {
            _args["Iterations"] = Iterations;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    ///     This invoker is used for the GENERATED_COMMAND_LoadSavedSolution.
    /// </summary>
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class LoadSavedSolutionInvoker
    {
        public static string Name = "LoadSavedSolution";
        private ArgDictionary _args = new ArgDictionary();
        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Solution, System.Int32 IterationNumber)
        {
            var inv = new LoadSavedSolutionInvoker();
            inv.SetSolution(Solution);
            inv.SetIterationNumber(IterationNumber);

            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(ICommandContext context, DataContainerReference Solution, System.Int32 IterationNumber)
        {
            var inv = new LoadSavedSolutionInvoker();
            inv.SetSolution(Solution);
            inv.SetIterationNumber(IterationNumber);

            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static LoadSavedSolutionInvoker Create()
        {
            return new LoadSavedSolutionInvoker();
        }

        public LoadSavedSolutionInvoker SetSolution(DataContainerReference Solution)
        {
            _args["Solution"] = Solution;
            return this;
        }

        public LoadSavedSolutionInvoker SetIterationNumber(System.Int32 IterationNumber)
        {
            _args["IterationNumber"] = IterationNumber;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    ///     This invoker is used for the GENERATED_COMMAND_UpdateSolutionHistory.
    /// </summary>
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class UpdateSolutionHistoryInvoker
    {
        public static string Name = "UpdateSolutionHistory";
        private ArgDictionary _args = new ArgDictionary();
        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container)
        {
            var inv = new UpdateSolutionHistoryInvoker();
            inv.SetContainer(Container);

            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(ICommandContext context, DataContainerReference Container)
        {
            var inv = new UpdateSolutionHistoryInvoker();
            inv.SetContainer(Container);

            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static UpdateSolutionHistoryInvoker Create()
        {
            return new UpdateSolutionHistoryInvoker();
        }

        public UpdateSolutionHistoryInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    ///     This invoker is used for the GENERATED_COMMAND_HandleSolutionCommandRequest.
    /// </summary>
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class HandleSolutionCommandRequestInvoker
    {
        public static string Name = "HandleSolutionCommandRequest";
        private ArgDictionary _args = new ArgDictionary();
        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataReference Solution, System.Object CommandName, System.Collections.Generic.Dictionary<System.String, System.String> CommandArgs)
        {
            var inv = new HandleSolutionCommandRequestInvoker();
            inv.SetSolution(Solution);
            inv.SetCommandName(CommandName);
            inv.SetCommandArgs(CommandArgs);

            return context.InvokeAsync(Name, inv._args);
        }
        public static void InvokeAndWait(ICommandContext context, DataReference Solution, System.Object CommandName, System.Collections.Generic.Dictionary<System.String, System.String> CommandArgs)
        {
            var inv = new HandleSolutionCommandRequestInvoker();
            inv.SetSolution(Solution);
            inv.SetCommandName(CommandName);
            inv.SetCommandArgs(CommandArgs);

            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static HandleSolutionCommandRequestInvoker Create()
        {
            return new HandleSolutionCommandRequestInvoker();
        }

        public HandleSolutionCommandRequestInvoker SetSolution(DataReference Solution)
        {
            _args["Solution"] = Solution;
            return this;
        }

        public HandleSolutionCommandRequestInvoker SetCommandName(System.Object CommandName)
        {
            _args["CommandName"] = CommandName;
            return this;
        }

        public HandleSolutionCommandRequestInvoker SetCommandArgs(System.Collections.Generic.Dictionary<System.String, System.String> CommandArgs)
        {
            _args["CommandArgs"] = CommandArgs;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    ///     This invoker is used for the GENERATED_COMMAND_ImportInitialData.
    /// </summary>
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class ImportInitialDataInvoker
    {
        public static string Name = "ImportInitialData";
        private ArgDictionary _args = new ArgDictionary();
        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference SolutionContainer, System.String FilePath)
        {
            var inv = new ImportInitialDataInvoker();
            inv.SetSolutionContainer(SolutionContainer);
            inv.SetFilePath(FilePath);

            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(ICommandContext context, DataContainerReference SolutionContainer, System.String FilePath)
        {
            var inv = new ImportInitialDataInvoker();
            inv.SetSolutionContainer(SolutionContainer);
            inv.SetFilePath(FilePath);

            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static ImportInitialDataInvoker Create()
        {
            return new ImportInitialDataInvoker();
        }

        public ImportInitialDataInvoker SetSolutionContainer(DataContainerReference SolutionContainer)
        {
            _args["SolutionContainer"] = SolutionContainer;
            return this;
        }

        public ImportInitialDataInvoker SetFilePath(System.String FilePath)
        {
            _args["FilePath"] = FilePath;
            return this;
        }

        public void InvokeAndWait(ICommandContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(ICommandContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }
}
