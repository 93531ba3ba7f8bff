using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
namespace Melviren.Fluent.Query {
  /// <summary>
  /// Contains extension methods for calling IQueryContext.InvokeAsync for command GetSolutionStatus.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
  public class GetSolutionStatusInvoker
  {
    public static string Name = "GetSolutionStatus"; 
  
    /// <summary>
    /// Invokes command asynchronously.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="Container">The DataContainer object for this solution</param>
    /// <returns>Returns an Output containing all the out arguments for the command</returns>
    public static Output<global::Melviren.ProjectSchematic.Queries.CellState> InvokeAsync(IQueryContext context, DataContainerReference Container)
    {
      var invoker = new GetSolutionStatusInvoker(); 
      invoker.SetContainer(Container);
      var output = new Output<global::Melviren.ProjectSchematic.Queries.CellState>();
      invoker.SetState(output);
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
    public static global::Melviren.ProjectSchematic.Queries.CellState InvokeAndWait(IQueryContext context, DataContainerReference Container)
    {
      var invoker = new GetSolutionStatusInvoker(); 
      invoker.SetContainer(Container);
      var output = new Output<global::Melviren.ProjectSchematic.Queries.CellState>();
      invoker.SetState(output);
      context.InvokeAsync( Name, invoker._args).Wait();
      return output.Get();
    }
  
    /// <summary>
    /// Returns a new instance of this class
    /// </summary>
    /// <returns>A new instance of this class</returns>
    public static GetSolutionStatusInvoker Create()
    {
      return new GetSolutionStatusInvoker();
    }
    /// <summary>
    /// Sets the value of the argument Container
    /// </summary>
    /// <param name="Container">The DataContainer object for this solution</param>
    /// <returns>Returns itself</returns>
    public GetSolutionStatusInvoker SetContainer(DataContainerReference Container)
    {
      _args["Container"] = Container;
      return this;
    }
  
    /// <summary>
    /// Sets the value of the argument State
    /// </summary>
    /// <param name="State">The state of the cell. See optional parameter OutputParameter for description of outputs</param>
    /// <returns>Returns itself</returns>
    public GetSolutionStatusInvoker SetState(object State)
    {
      _args["State"] = State;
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
