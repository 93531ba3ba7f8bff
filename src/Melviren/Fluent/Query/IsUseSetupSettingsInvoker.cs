using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
namespace Melviren.Fluent.Query {
  /// <summary>
  /// Contains extension methods for calling IQueryContext.InvokeAsync for command IsUseSetupSettings.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
  public class IsUseSetupSettingsInvoker
  {
    public static string Name = "IsUseSetupSettings"; 
  
    /// <summary>
    /// Invokes command asynchronously.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="Container">The DataContainer object for this solution component</param>
    /// <returns>Returns an Output containing all the out arguments for the command</returns>
    public static Output<bool> InvokeAsync(IQueryContext context, DataContainerReference Container)
    {
      var invoker = new IsUseSetupSettingsInvoker(); 
      invoker.SetContainer(Container);
      var output = new Output<bool>();
      invoker.SetResult(output);
      context.InvokeAsync( Name, invoker._args);
      return output;
    }
  
    /// <summary>
    /// Invokes command synchronously and waits for a result.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="Container">The DataContainer object for this solution component</param>
    /// <returns>Returns the only output argument if there is only one.</returns>
    /// <remarks>If there is more than one argument, an exception is thrown. Use the overload which takes an Output object</remarks>
    public static bool InvokeAndWait(IQueryContext context, DataContainerReference Container)
    {
      var invoker = new IsUseSetupSettingsInvoker(); 
      invoker.SetContainer(Container);
      var output = new Output<bool>();
      invoker.SetResult(output);
      context.InvokeAsync( Name, invoker._args).Wait();
      return output.Get();
    }
  
    /// <summary>
    /// Returns a new instance of this class
    /// </summary>
    /// <returns>A new instance of this class</returns>
    public static IsUseSetupSettingsInvoker Create()
    {
      return new IsUseSetupSettingsInvoker();
    }
    /// <summary>
    /// Sets the value of the argument Container
    /// </summary>
    /// <param name="Container">The DataContainer object for this solution component</param>
    /// <returns>Returns itself</returns>
    public IsUseSetupSettingsInvoker SetContainer(DataContainerReference Container)
    {
      _args["Container"] = Container;
      return this;
    }
  
    /// <summary>
    /// Sets the value of the argument Result
    /// </summary>
    /// <param name="Result">Returns true if the setup settings are used</param>
    /// <returns>Returns itself</returns>
    public IsUseSetupSettingsInvoker SetResult(object Result)
    {
      _args["Result"] = Result;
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
