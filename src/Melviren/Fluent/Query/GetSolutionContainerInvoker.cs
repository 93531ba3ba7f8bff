using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
namespace Melviren.Fluent.Query {
  /// <summary>
  /// Contains extension methods for calling IQueryContext.InvokeAsync for command GetSolutionContainer.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
  public class GetSolutionContainerInvoker
  {
    public static string Name = "GetSolutionContainer"; 
  
    /// <summary>
    /// Invokes command asynchronously.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="SetupContainer">The container for the setup cell</param>
    /// <returns>Returns an Output containing all the out arguments for the command</returns>
    public static Output<DataContainerReference> InvokeAsync(IQueryContext context, DataContainerReference SetupContainer)
    {
      var invoker = new GetSolutionContainerInvoker(); 
      invoker.SetSetupContainer(SetupContainer);
      var output = new Output<DataContainerReference>();
      invoker.SetSolutionContainer(output);
      context.InvokeAsync( Name, invoker._args);
      return output;
    }
  
    /// <summary>
    /// Invokes command synchronously and waits for a result.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="SetupContainer">The container for the setup cell</param>
    /// <returns>Returns the only output argument if there is only one.</returns>
    /// <remarks>If there is more than one argument, an exception is thrown. Use the overload which takes an Output object</remarks>
    public static DataContainerReference InvokeAndWait(IQueryContext context, DataContainerReference SetupContainer)
    {
      var invoker = new GetSolutionContainerInvoker(); 
      invoker.SetSetupContainer(SetupContainer);
      var output = new Output<DataContainerReference>();
      invoker.SetSolutionContainer(output);
      context.InvokeAsync( Name, invoker._args).Wait();
      return output.Get();
    }
  
    /// <summary>
    /// Returns a new instance of this class
    /// </summary>
    /// <returns>A new instance of this class</returns>
    public static GetSolutionContainerInvoker Create()
    {
      return new GetSolutionContainerInvoker();
    }
    /// <summary>
    /// Sets the value of the argument SetupContainer
    /// </summary>
    /// <param name="SetupContainer">The container for the setup cell</param>
    /// <returns>Returns itself</returns>
    public GetSolutionContainerInvoker SetSetupContainer(DataContainerReference SetupContainer)
    {
      _args["SetupContainer"] = SetupContainer;
      return this;
    }
  
    /// <summary>
    /// Sets the value of the argument SolutionContainer
    /// </summary>
    /// <param name="SolutionContainer">The container for the solution cell</param>
    /// <returns>Returns itself</returns>
    public GetSolutionContainerInvoker SetSolutionContainer(Output<DataContainerReference> SolutionContainer)
    {
      _args["SolutionContainer"] = SolutionContainer;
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
