using System;
using System.CodeDom.Compiler;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// A class for invoking the command 'Stop'.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class StopInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Name of the command for which invoker performs invocation.
        /// </summary>
        public static string Name = "Stop";

        /// <summary>
        /// Asynchronously invoke the command 'Stop'.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            StopInvoker invoker = new StopInvoker();
            invoker.SetContainer(Container);
            return ((IQueryContext)context).InvokeAsync(Name, invoker._args);
        }

        /// <summary>
        /// Synchronously invokes the command 'Stop'.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            StopInvoker invoker = new StopInvoker();
            invoker.SetContainer(Container);
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>
        /// Construct an instance of invoker which supports fluent setting of arguments and invoking.
        /// </summary>
        public static StopInvoker Create()
        {
            return (new StopInvoker());
        }

        /// <summary>
        /// Sets the argument Container.
        /// </summary>
        public StopInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Synchronously invokes command 'Stop'.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            ((IQueryContext)context).InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Asynchronously invokes command 'Stop'.
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    /// A class for invoking the command 'StopWithCoupling'.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class StopWithCouplingInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Name of the command for which invoker performs invocation.
        /// </summary>
        public static string Name = "StopWithCoupling";

        /// <summary>
        /// Asynchronously invoke the command 'StopWithCoupling'.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            StopWithCouplingInvoker invoker = new StopWithCouplingInvoker();
            invoker.SetContainer(Container);
            return ((IQueryContext)context).InvokeAsync(Name, invoker._args);
        }

        /// <summary>
        /// Synchronously invokes the command 'StopWithCoupling'.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            StopWithCouplingInvoker invoker = new StopWithCouplingInvoker();
            invoker.SetContainer(Container);
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>
        /// Construct an instance of invoker which supports fluent setting of arguments and invoking.
        /// </summary>
        public static StopWithCouplingInvoker Create()
        {
            return (new StopWithCouplingInvoker());
        }

        /// <summary>
        /// Sets the argument Container.
        /// </summary>
        public StopWithCouplingInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Synchronously invokes command 'StopWithCoupling'.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            ((IQueryContext)context).InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Asynchronously invokes command 'StopWithCoupling'.
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    /// A class for invoking the command 'UpdateOrPretendToUpdateSolution'.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateOrPretendToUpdateSolutionInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Name of the command for which invoker performs invocation.
        /// </summary>
        public static string Name = "UpdateOrPretendToUpdateSolution";

        /// <summary>
        /// Asynchronously invoke the command 'UpdateOrPretendToUpdateSolution'.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, bool PendingMode, bool IsUadpViaRsm, bool Restart)
        {
            UpdateOrPretendToUpdateSolutionInvoker invoker = new UpdateOrPretendToUpdateSolutionInvoker();
            invoker.SetContainer(Container);
            invoker.SetPendingMode(PendingMode);
            invoker.SetIsUadpViaRsm(IsUadpViaRsm);
            invoker.SetRestart(Restart);
            return ((IQueryContext)context).InvokeAsync(Name, invoker._args);
        }

        /// <summary>
        /// Synchronously invokes the command 'UpdateOrPretendToUpdateSolution'.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container, bool PendingMode, bool IsUadpViaRsm, bool Restart)
        {
            UpdateOrPretendToUpdateSolutionInvoker invoker = new UpdateOrPretendToUpdateSolutionInvoker();
            invoker.SetContainer(Container);
            invoker.SetPendingMode(PendingMode);
            invoker.SetIsUadpViaRsm(IsUadpViaRsm);
            invoker.SetRestart(Restart);
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>
        /// Construct an instance of invoker which supports fluent setting of arguments and invoking.
        /// </summary>
        public static UpdateOrPretendToUpdateSolutionInvoker Create()
        {
            return (new UpdateOrPretendToUpdateSolutionInvoker());
        }

        /// <summary>
        /// Sets the argument Container.
        /// </summary>
        public UpdateOrPretendToUpdateSolutionInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Sets the argument PendingMode.
        /// </summary>
        public UpdateOrPretendToUpdateSolutionInvoker SetPendingMode(bool PendingMode)
        {
            _args["PendingMode"] = PendingMode;
            return this;
        }

        /// <summary>
        /// Sets the argument IsUadpViaRsm.
        /// </summary>
        public UpdateOrPretendToUpdateSolutionInvoker SetIsUadpViaRsm(bool IsUadpViaRsm)
        {
            _args["IsUadpViaRsm"] = IsUadpViaRsm;
            return this;
        }

        /// <summary>
        /// Sets the argument Restart.
        /// </summary>
        public UpdateOrPretendToUpdateSolutionInvoker SetRestart(bool Restart)
        {
            _args["Restart"] = Restart;
            return this;
        }

        /// <summary>
        /// Synchronously invokes command 'UpdateOrPretendToUpdateSolution'.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            ((IQueryContext)context).InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Asynchronously invokes command 'UpdateOrPretendToUpdateSolution'.
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    /// A class for invoking the command 'UpdateOutputParameter'.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateOutputParameterInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Name of the command for which invoker performs invocation.
        /// </summary>
        public static string Name = "UpdateOutputParameter";

        /// <summary>
        /// Asynchronously invoke the command 'UpdateOutputParameter'.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, String ParameterID, object Value, DataContainerReference Container)
        {
            UpdateOutputParameterInvoker invoker = new UpdateOutputParameterInvoker();
            invoker.SetParameterID(ParameterID);
            invoker.SetValue(Value);
            invoker.SetContainer(Container);
            return ((IQueryContext)context).InvokeAsync(Name, invoker._args);
        }

        /// <summary>
        /// Synchronously invokes the command 'UpdateOutputParameter'.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, String ParameterID, object Value, DataContainerReference Container)
        {
            UpdateOutputParameterInvoker invoker = new UpdateOutputParameterInvoker();
            invoker.SetParameterID(ParameterID);
            invoker.SetValue(Value);
            invoker.SetContainer(Container);
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>
        /// Construct an instance of invoker which supports fluent setting of arguments and invoking.
        /// </summary>
        public static UpdateOutputParameterInvoker Create()
        {
            return (new UpdateOutputParameterInvoker());
        }

        /// <summary>
        /// Sets the argument ParameterID.
        /// </summary>
        public UpdateOutputParameterInvoker SetParameterID(String ParameterID)
        {
            _args["ParameterID"] = ParameterID;
            return this;
        }

        /// <summary>
        /// Sets the argument Value.
        /// </summary>
        public UpdateOutputParameterInvoker SetValue(object Value)
        {
            _args["Value"] = Value;
            return this;
        }

        /// <summary>
        /// Sets the argument Container.
        /// </summary>
        public UpdateOutputParameterInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Synchronously invokes command 'UpdateOutputParameter'.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            ((IQueryContext)context).InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Asynchronously invokes command 'UpdateOutputParameter'.
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    /// A class for invoking the command 'UpdateSetup'.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateSetupInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Name of the command for which invoker performs invocation.
        /// </summary>
        public static string Name = "UpdateSetup";

        /// <summary>
        /// Asynchronously invoke the command 'UpdateSetup'.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, object UpdateOptions, object RemainingDownstreamContainers)
        {
            UpdateSetupInvoker invoker = new UpdateSetupInvoker();
            invoker.SetContainer(Container);
            invoker.SetUpdateOptions(UpdateOptions);
            invoker.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            return ((IQueryContext)context).InvokeAsync(Name, invoker._args);
        }

        /// <summary>
        /// Synchronously invokes the command 'UpdateSetup'.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container, object UpdateOptions, object RemainingDownstreamContainers)
        {
            UpdateSetupInvoker invoker = new UpdateSetupInvoker();
            invoker.SetContainer(Container);
            invoker.SetUpdateOptions(UpdateOptions);
            invoker.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>
        /// Construct an instance of invoker which supports fluent setting of arguments and invoking.
        /// </summary>
        public static UpdateSetupInvoker Create()
        {
            return (new UpdateSetupInvoker());
        }

        /// <summary>
        /// Sets the argument Container.
        /// </summary>
        public UpdateSetupInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Sets the argument UpdateOptions.
        /// </summary>
        public UpdateSetupInvoker SetUpdateOptions(object UpdateOptions)
        {
            _args["UpdateOptions"] = UpdateOptions;
            return this;
        }

        /// <summary>
        /// Sets the argument RemainingDownstreamContainers.
        /// </summary>
        public UpdateSetupInvoker SetRemainingDownstreamContainers(object RemainingDownstreamContainers)
        {
            _args["RemainingDownstreamContainers"] = RemainingDownstreamContainers;
            return this;
        }

        /// <summary>
        /// Synchronously invokes command 'UpdateSetup'.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            ((IQueryContext)context).InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Asynchronously invokes command 'UpdateSetup'.
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    /// A class for invoking the command 'UpdateFluentSetupSources'.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateFluentSetupSourcesInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Name of the command for which invoker performs invocation.
        /// </summary>
        public static string Name = "UpdateFluentSetupSources";

        /// <summary>
        /// Asynchronously invoke the command 'UpdateFluentSetupSources'.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, object SourceContainers)
        {
            UpdateFluentSetupSourcesInvoker invoker = new UpdateFluentSetupSourcesInvoker();
            invoker.SetContainer(Container);
            invoker.SetSourceContainers(SourceContainers);
            return ((IQueryContext)context).InvokeAsync(Name, invoker._args);
        }

        /// <summary>
        /// Synchronously invokes the command 'UpdateFluentSetupSources'.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container, object SourceContainers)
        {
            UpdateFluentSetupSourcesInvoker invoker = new UpdateFluentSetupSourcesInvoker();
            invoker.SetContainer(Container);
            invoker.SetSourceContainers(SourceContainers);
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>
        /// Construct an instance of invoker which supports fluent setting of arguments and invoking.
        /// </summary>
        public static UpdateFluentSetupSourcesInvoker Create()
        {
            return (new UpdateFluentSetupSourcesInvoker());
        }

        /// <summary>
        /// Sets the argument Container.
        /// </summary>
        public UpdateFluentSetupSourcesInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Sets the argument SourceContainers.
        /// </summary>
        public UpdateFluentSetupSourcesInvoker SetSourceContainers(object SourceContainers)
        {
            _args["SourceContainers"] = SourceContainers;
            return this;
        }

        /// <summary>
        /// Synchronously invokes command 'UpdateFluentSetupSources'.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            ((IQueryContext)context).InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Asynchronously invokes command 'UpdateFluentSetupSources'.
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    /// A class for invoking the command 'UpdateSolution'.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateSolutionInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Name of the command for which invoker performs invocation.
        /// </summary>
        public static string Name = "UpdateSolution";

        /// <summary>
        /// Asynchronously invoke the command 'UpdateSolution'.
        /// </summary>
        public static Output<ProjectSchematic.UpdateState> InvokeAsync(IProtectedContext context, DataContainerReference Container, object UpdateOptions, bool Restart)
        {
            UpdateSolutionInvoker invoker = new UpdateSolutionInvoker();
            invoker.SetContainer(Container);
            invoker.SetUpdateOptions(UpdateOptions);
            invoker.SetRestart(Restart);
            Output<ProjectSchematic.UpdateState> _UpdateState = new Output<ProjectSchematic.UpdateState>();
            invoker.SetUpdateState(_UpdateState);
            ((IQueryContext)context).InvokeAsync(Name, invoker._args);
            return _UpdateState;
        }

        /// <summary>
        /// Synchronously invokes the command 'UpdateSolution'.
        /// </summary>
        public static ProjectSchematic.UpdateState InvokeAndWait(IProtectedContext context, DataContainerReference Container, object UpdateOptions, bool Restart)
        {
            UpdateSolutionInvoker invoker = new UpdateSolutionInvoker();
            invoker.SetContainer(Container);
            invoker.SetUpdateOptions(UpdateOptions);
            invoker.SetRestart(Restart);
            Output<ProjectSchematic.UpdateState> _UpdateState = new Output<ProjectSchematic.UpdateState>();
            invoker.SetUpdateState(_UpdateState);
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
            return _UpdateState.Get();
        }

        /// <summary>
        /// Construct an instance of invoker which supports fluent setting of arguments and invoking.
        /// </summary>
        public static UpdateSolutionInvoker Create()
        {
            return (new UpdateSolutionInvoker());
        }

        /// <summary>
        /// Sets the argument Container.
        /// </summary>
        public UpdateSolutionInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Sets the argument UpdateOptions.
        /// </summary>
        public UpdateSolutionInvoker SetUpdateOptions(object UpdateOptions)
        {
            _args["UpdateOptions"] = UpdateOptions;
            return this;
        }

        /// <summary>
        /// Sets the argument Restart.
        /// </summary>
        public UpdateSolutionInvoker SetRestart(bool Restart)
        {
            _args["Restart"] = Restart;
            return this;
        }

        /// <summary>
        /// Sets the argument UpdateState.
        /// </summary>
        public UpdateSolutionInvoker SetUpdateState(object UpdateState)
        {
            _args["UpdateState"] = UpdateState;
            return this;
        }

        /// <summary>
        /// Synchronously invokes command 'UpdateSolution'.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            ((IQueryContext)context).InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Asynchronously invokes command 'UpdateSolution'.
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    /// A class for invoking the command 'UpdateSolutionDataSources'.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateSolutionDataSourcesInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Name of the command for which invoker performs invocation.
        /// </summary>
        public static string Name = "UpdateSolutionDataSources";

        /// <summary>
        /// Asynchronously invoke the command 'UpdateSolutionDataSources'.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, object SourceContainers)
        {
            UpdateSolutionDataSourcesInvoker invoker = new UpdateSolutionDataSourcesInvoker();
            invoker.SetContainer(Container);
            invoker.SetSourceContainers(SourceContainers);
            return ((IQueryContext)context).InvokeAsync(Name, invoker._args);
        }

        /// <summary>
        /// Synchronously invokes the command 'UpdateSolutionDataSources'.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container, object SourceContainers)
        {
            UpdateSolutionDataSourcesInvoker invoker = new UpdateSolutionDataSourcesInvoker();
            invoker.SetContainer(Container);
            invoker.SetSourceContainers(SourceContainers);
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>
        /// Construct an instance of invoker which supports fluent setting of arguments and invoking.
        /// </summary>
        public static UpdateSolutionDataSourcesInvoker Create()
        {
            return (new UpdateSolutionDataSourcesInvoker());
        }

        /// <summary>
        /// Sets the argument Container.
        /// </summary>
        public UpdateSolutionDataSourcesInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Sets the argument SourceContainers.
        /// </summary>
        public UpdateSolutionDataSourcesInvoker SetSourceContainers(object SourceContainers)
        {
            _args["SourceContainers"] = SourceContainers;
            return this;
        }

        /// <summary>
        /// Synchronously invokes command 'UpdateSolutionDataSources'.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            ((IQueryContext)context).InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Asynchronously invokes command 'UpdateSolutionDataSources'.
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    /// A class for invoking the command 'UpdateSolutionHistory'.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateSolutionHistoryInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Name of the command for which invoker performs invocation.
        /// </summary>
        public static string Name = "UpdateSolutionHistory";

        /// <summary>
        /// Asynchronously invoke the command 'UpdateSolutionHistory'.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            UpdateSolutionHistoryInvoker invoker = new UpdateSolutionHistoryInvoker();
            invoker.SetContainer(Container);
            return ((IQueryContext)context).InvokeAsync(Name, invoker._args);
        }

        /// <summary>
        /// Synchronously invokes the command 'UpdateSolutionHistory'.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            UpdateSolutionHistoryInvoker invoker = new UpdateSolutionHistoryInvoker();
            invoker.SetContainer(Container);
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>
        /// Construct an instance of invoker which supports fluent setting of arguments and invoking.
        /// </summary>
        public static UpdateSolutionHistoryInvoker Create()
        {
            return (new UpdateSolutionHistoryInvoker());
        }

        /// <summary>
        /// Sets the argument Container.
        /// </summary>
        public UpdateSolutionHistoryInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Synchronously invokes command 'UpdateSolutionHistory'.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            ((IQueryContext)context).InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Asynchronously invokes command 'UpdateSolutionHistory'.
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    /// A class for invoking the command 'UpdateTGrid'.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateTGridInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Name of the command for which invoker performs invocation.
        /// </summary>
        public static string Name = "UpdateTGrid";

        /// <summary>
        /// Asynchronously invoke the command 'UpdateTGrid'.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, object RemainingDownstreamContainers)
        {
            UpdateTGridInvoker invoker = new UpdateTGridInvoker();
            invoker.SetContainer(Container);
            invoker.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            return ((IQueryContext)context).InvokeAsync(Name, invoker._args);
        }

        /// <summary>
        /// Synchronously invokes the command 'UpdateTGrid'.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container, object RemainingDownstreamContainers)
        {
            UpdateTGridInvoker invoker = new UpdateTGridInvoker();
            invoker.SetContainer(Container);
            invoker.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>
        /// Construct an instance of invoker which supports fluent setting of arguments and invoking.
        /// </summary>
        public static UpdateTGridInvoker Create()
        {
            return (new UpdateTGridInvoker());
        }

        /// <summary>
        /// Sets the argument Container.
        /// </summary>
        public UpdateTGridInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Sets the argument RemainingDownstreamContainers.
        /// </summary>
        public UpdateTGridInvoker SetRemainingDownstreamContainers(object RemainingDownstreamContainers)
        {
            _args["RemainingDownstreamContainers"] = RemainingDownstreamContainers;
            return this;
        }

        /// <summary>
        /// Synchronously invokes command 'UpdateTGrid'.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            ((IQueryContext)context).InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Asynchronously invokes command 'UpdateTGrid'.
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }

    /// <summary>
    /// A class for invoking the command 'UpdateTGridSourceCommand'.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateTGridSourceCommandInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Name of the command for which invoker performs invocation.
        /// </summary>
        public static string Name = "UpdateTGridSourceCommand";

        /// <summary>
        /// Asynchronously invoke the command 'UpdateTGridSourceCommand'.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, object SourceContainers)
        {
            UpdateTGridSourceCommandInvoker invoker = new UpdateTGridSourceCommandInvoker();
            invoker.SetContainer(Container);
            invoker.SetSourceContainers(SourceContainers);
            return ((IQueryContext)context).InvokeAsync(Name, invoker._args);
        }

        /// <summary>
        /// Synchronously invokes the command 'UpdateTGridSourceCommand'.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container, object SourceContainers)
        {
            UpdateTGridSourceCommandInvoker invoker = new UpdateTGridSourceCommandInvoker();
            invoker.SetContainer(Container);
            invoker.SetSourceContainers(SourceContainers);
            ((IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>
        /// Construct an instance of invoker which supports fluent setting of arguments and invoking.
        /// </summary>
        public static UpdateTGridSourceCommandInvoker Create()
        {
            return (new UpdateTGridSourceCommandInvoker());
        }

        /// <summary>
        /// Sets the argument Container.
        /// </summary>
        public UpdateTGridSourceCommandInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Sets the argument SourceContainers.
        /// </summary>
        public UpdateTGridSourceCommandInvoker SetSourceContainers(object SourceContainers)
        {
            _args["SourceContainers"] = SourceContainers;
            return this;
        }

        /// <summary>
        /// Synchronously invokes command 'UpdateTGridSourceCommand'.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            ((IQueryContext)context).InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Asynchronously invokes command 'UpdateTGridSourceCommand'.
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return ((IQueryContext)context).InvokeAsync(Name, _args);
        }
    }
}
