using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
namespace Melviren.Fluent.Testing {
  /// <summary>
  /// Contains extension methods for calling ICommandContext.InvokeAsync for command TestCreateFluentPostContainer.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
  public class TestCreateFluentPostContainerInvoker
  {
    public static string Name = "TestCreateFluentPostContainer"; 
  
    /// <summary>
    /// Invokes command asynchronously.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="Name">The new container name</param>
    /// <returns>Returns an Output containing all the out arguments for the command</returns>
    public static Output<DataContainerReference> InvokeAsync(ICommandContext context, string Name)
    {
      var invoker = new TestCreateFluentPostContainerInvoker(); 
      invoker.SetName(Name);
      var output = new Output<DataContainerReference>();
      invoker.SetCreatedContainer(output);
      ((IQueryContext)context).InvokeAsync( TestCreateFluentPostContainerInvoker.Name, invoker._args);
      return output;
    }
  
    /// <summary>
    /// Invokes command synchronously and waits for a result.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="Name">The new container name</param>
    /// <returns>Returns the only output argument if there is only one.</returns>
    /// <remarks>If there is more than one argument, an exception is thrown. Use the overload which takes an Output object</remarks>
    public static DataContainerReference InvokeAndWait(ICommandContext context, string Name)
    {
      var invoker = new TestCreateFluentPostContainerInvoker(); 
      invoker.SetName(Name);
      var output = new Output<DataContainerReference>();
      invoker.SetCreatedContainer(output);
      ((IQueryContext)context).InvokeAsync( TestCreateFluentPostContainerInvoker.Name, invoker._args).Wait();
      return output.Get();
    }
  
    /// <summary>
    /// Returns a new instance of this class
    /// </summary>
    /// <returns>A new instance of this class</returns>
    public static TestCreateFluentPostContainerInvoker Create()
    {
      return new TestCreateFluentPostContainerInvoker();
    }
    /// <summary>
    /// Sets the value of the argument Name
    /// </summary>
    /// <param name="Name">The new container name</param>
    /// <returns>Returns itself</returns>
    public TestCreateFluentPostContainerInvoker SetName(string Name)
    {
      _args["Name"] = Name;
      return this;
    }
  
    /// <summary>
    /// Sets the value of the argument CreatedContainer
    /// </summary>
    /// <param name="CreatedContainer">The container reference of the newly created container</param>
    /// <returns>Returns itself</returns>
    public TestCreateFluentPostContainerInvoker SetCreatedContainer(Output<DataContainerReference> CreatedContainer)
    {
      _args["CreatedContainer"] = CreatedContainer;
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
