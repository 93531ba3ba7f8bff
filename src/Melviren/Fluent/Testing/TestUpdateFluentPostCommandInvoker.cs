using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
namespace Melviren.Fluent.Testing {
  /// <summary>
  /// Contains extension methods for calling ICommandContext.InvokeAsync for command TestUpdateFluentPostCommand.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
  public class TestUpdateFluentPostCommandInvoker
  {
    public static string Name = "TestUpdateFluentPostCommand"; 
  
    /// <summary>
    /// Invokes command asynchronously.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="Container">The container whose data will be updated.</param>
    public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container)
    {
      var invoker = new TestUpdateFluentPostCommandInvoker(); 
      invoker.SetContainer(Container);
      return ((IQueryContext)context).InvokeAsync(Name, invoker._args);
    }
  
    /// <summary>
    /// Invokes command synchronously and waits for a result.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="Container">The container whose data will be updated.</param>
    public static void InvokeAndWait(ICommandContext context, DataContainerReference Container)
    {
      var invoker = new TestUpdateFluentPostCommandInvoker(); 
      invoker.SetContainer(Container);
      ((IQueryContext)context).InvokeAsync( Name, invoker._args).Wait();
    }
  
    /// <summary>
    /// Returns a new instance of this class
    /// </summary>
    /// <returns>A new instance of this class</returns>
    public static TestUpdateFluentPostCommandInvoker Create()
    {
      return new TestUpdateFluentPostCommandInvoker();
    }
    /// <summary>
    /// Sets the value of the argument Container
    /// </summary>
    /// <param name="Container">The container whose data will be updated.</param>
    /// <returns>Returns itself</returns>
    public TestUpdateFluentPostCommandInvoker SetContainer(DataContainerReference Container)
    {
      _args["Container"] = Container;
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
