using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
namespace Melviren.Fluent.Query {
  /// <summary>
  /// Contains extension methods for calling IQueryContext.InvokeAsync for command IsMeshConnectedAndAvailable.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
  public class IsMeshConnectedAndAvailableInvoker
  {
    public static string Name = "IsMeshConnectedAndAvailable"; 
  
    /// <summary>
    /// Invokes command asynchronously.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="Container">The DataContainer object for this solution</param>
    /// <returns>Returns an Output containing all the out arguments for the command</returns>
    public static Output<bool> InvokeAsync(IQueryContext context, DataContainerReference Container)
    {
      var invoker = new IsMeshConnectedAndAvailableInvoker(); 
      invoker.SetContainer(Container);
      var output = new Output<bool>();
      invoker.SetIsMeshAvailable(output);
      context.InvokeAsync( Name, invoker._args);
      return output;
    }
  
    /// <summary>
    /// Invokes command synchronously and waits for a result.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="Container">The DataContainer object for this solution</param>
    /// <returns>Returns the only output argument if there is only one.</returns>
    /// <remarks>If there is more than one argument, an exception is thrown. Use the overload which takes an Output object</remarks>
    public static bool InvokeAndWait(IQueryContext context, DataContainerReference Container)
    {
      var invoker = new IsMeshConnectedAndAvailableInvoker(); 
      invoker.SetContainer(Container);
      var output = new Output<bool>();
      invoker.SetIsMeshAvailable(output);
      context.InvokeAsync( Name, invoker._args).Wait();
      return output.Get();
    }
  
    /// <summary>
    /// Returns a new instance of this class
    /// </summary>
    /// <returns>A new instance of this class</returns>
    public static IsMeshConnectedAndAvailableInvoker Create()
    {
      return new IsMeshConnectedAndAvailableInvoker();
    }
    /// <summary>
    /// Sets the value of the argument Container
    /// </summary>
    /// <param name="Container">The DataContainer object for this solution</param>
    /// <returns>Returns itself</returns>
    public IsMeshConnectedAndAvailableInvoker SetContainer(DataContainerReference Container)
    {
      _args["Container"] = Container;
      return this;
    }
  
    /// <summary>
    /// Sets the value of the argument IsMeshAvailable
    /// </summary>
    /// <param name="IsMeshAvailable">Set to true if the mesh is connected and available to this system.</param>
    /// <returns>Returns itself</returns>
    public IsMeshConnectedAndAvailableInvoker SetIsMeshAvailable(Output<bool> IsMeshAvailable)
    {
      _args["IsMeshAvailable"] = IsMeshAvailable;
      return this;
    }
  
    /// <summary>
    /// Invokes command synchronously and waits
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    public void InvokeAndWait(IQueryContext context)
    {
      context.InvokeAsync( Name, _args).Wait();
    }
  
    /// <summary>
    /// Invokes command asynchronously
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <returns>Returns a CommandAsyncResult object</returns>
    public CommandAsyncResult InvokeAsync(IQueryContext context)
    {
      return context.InvokeAsync( Name, _args);
    }
    /// <summary>
    /// Contains all the arguments as provided to the Invoke methods
    /// </summary>
    private ArgDictionary _args = new ArgDictionary();
  }
}
