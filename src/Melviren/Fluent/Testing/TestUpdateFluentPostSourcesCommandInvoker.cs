using System.Collections.Generic;
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
namespace Melviren.Fluent.Testing {
  /// <summary>
  /// Contains extension methods for calling ICommandContext.InvokeAsync for command TestUpdateFluentPostSourcesCommand.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
  public class TestUpdateFluentPostSourcesCommandInvoker
  {
    public static string Name = "TestUpdateFluentPostSourcesCommand"; 
  
    /// <summary>
    /// Invokes command asynchronously.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="Container">The container whose data will be updated.</param>
    /// <param name="SourceContainers">The source containers, grouped by key</param>
    public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
    {
      var invoker = new TestUpdateFluentPostSourcesCommandInvoker(); 
      invoker.SetContainer(Container);
      invoker.SetSourceContainers(SourceContainers);
      return ((IQueryContext)context).InvokeAsync(Name, invoker._args);
    }
  
    /// <summary>
    /// Invokes command synchronously and waits for a result.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="Container">The container whose data will be updated.</param>
    /// <param name="SourceContainers">The source containers, grouped by key</param>
    public static void InvokeAndWait(ICommandContext context, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
    {
      var invoker = new TestUpdateFluentPostSourcesCommandInvoker(); 
      invoker.SetContainer(Container);
      invoker.SetSourceContainers(SourceContainers);
      ((IQueryContext)context).InvokeAsync( Name, invoker._args).Wait();
    }
  
    /// <summary>
    /// Returns a new instance of this class
    /// </summary>
    /// <returns>A new instance of this class</returns>
    public static TestUpdateFluentPostSourcesCommandInvoker Create()
    {
      return new TestUpdateFluentPostSourcesCommandInvoker();
    }
    /// <summary>
    /// Sets the value of the argument Container
    /// </summary>
    /// <param name="Container">The container whose data will be updated.</param>
    /// <returns>Returns itself</returns>
    public TestUpdateFluentPostSourcesCommandInvoker SetContainer(DataContainerReference Container)
    {
      _args["Container"] = Container;
      return this;
    }
  
    /// <summary>
    /// Sets the value of the argument SourceContainers
    /// </summary>
    /// <param name="SourceContainers">The source containers, grouped by key</param>
    /// <returns>Returns itself</returns>
    public TestUpdateFluentPostSourcesCommandInvoker SetSourceContainers(Dictionary<string, List<DataContainerReference>> SourceContainers)
    {
      _args["SourceContainers"] = SourceContainers;
      return this;
    }
  
    /// <summary>
    /// Invokes command synchronously and waits
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    public void InvokeAndWait(ICommandContext context)
    {
      ((IQueryContext)context).InvokeAsync( Name, _args).Wait();
    }
  
    /// <summary>
    /// Invokes command asynchronously
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <returns>Returns a CommandAsyncResult object</returns>
    public CommandAsyncResult InvokeAsync(ICommandContext context)
    {
      return ((IQueryContext)context).InvokeAsync( Name, _args);
    }
    /// <summary>
    /// Contains all the arguments as provided to the Invoke methods
    /// </summary>
    private ArgDictionary _args = new ArgDictionary();
  }
}
