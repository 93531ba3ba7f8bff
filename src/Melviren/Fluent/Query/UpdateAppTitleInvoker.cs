using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
namespace Melviren.Fluent.Query {
  /// <summary>
  /// Contains extension methods for calling IQueryContext.InvokeAsync for command UpdateAppTitle.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
  public class UpdateAppTitleInvoker
  {
    public static string Name = "UpdateAppTitle"; 
  
    /// <summary>
    /// Invokes command asynchronously.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="SetupContainer">The container for the associated setup system</param>
    /// <param name="SystemID">System ID</param>
    /// <param name="SystemName">System Name</param>
    public static CommandAsyncResult InvokeAsync(IQueryContext context, DataContainerReference SetupContainer, string SystemID, string SystemName)
    {
      var invoker = new UpdateAppTitleInvoker(); 
      invoker.SetSetupContainer(SetupContainer);
      invoker.SetSystemID(SystemID);
      invoker.SetSystemName(SystemName);
      return context.InvokeAsync(Name, invoker._args);
    }
  
    /// <summary>
    /// Invokes command synchronously and waits for a result.
    /// </summary>
    /// <param name="context">The context for the current command or query methods.</param>
    /// <param name="SetupContainer">The container for the associated setup system</param>
    /// <param name="SystemID">System ID</param>
    /// <param name="SystemName">System Name</param>
    public static void InvokeAndWait(IQueryContext context, DataContainerReference SetupContainer, string SystemID, string SystemName)
    {
      var invoker = new UpdateAppTitleInvoker(); 
      invoker.SetSetupContainer(SetupContainer);
      invoker.SetSystemID(SystemID);
      invoker.SetSystemName(SystemName);
      context.InvokeAsync( Name, invoker._args).Wait();
    }
  
    /// <summary>
    /// Returns a new instance of this class
    /// </summary>
    /// <returns>A new instance of this class</returns>
    public static UpdateAppTitleInvoker Create()
    {
      return new UpdateAppTitleInvoker();
    }
    /// <summary>
    /// Sets the value of the argument SetupContainer
    /// </summary>
    /// <param name="SetupContainer">The container for the associated setup system</param>
    /// <returns>Returns itself</returns>
    public UpdateAppTitleInvoker SetSetupContainer(DataContainerReference SetupContainer)
    {
      _args["SetupContainer"] = SetupContainer;
      return this;
    }
  
    /// <summary>
    /// Sets the value of the argument SystemID
    /// </summary>
    /// <param name="SystemID">System ID</param>
    /// <returns>Returns itself</returns>
    public UpdateAppTitleInvoker SetSystemID(string SystemID)
    {
      _args["SystemID"] = SystemID;
      return this;
    }
  
    /// <summary>
    /// Sets the value of the argument SystemName
    /// </summary>
    /// <param name="SystemName">System Name</param>
    /// <returns>Returns itself</returns>
    public UpdateAppTitleInvoker SetSystemName(string SystemName)
    {
      _args["SystemName"] = SystemName;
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
