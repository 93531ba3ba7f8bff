namespace Melmedex.Fluent.Commands
{
  [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
  public class DeleteSetupInvoker
  {
    private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
    public static string Name = "DeleteSetup";

    public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
    {
      var invoker = new DeleteSetupInvoker();
      invoker.SetContainer(Container);
      return context.InvokeAsync(Name, invoker._args);
    }

    public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
    {
      var invoker = new DeleteSetupInvoker();
      invoker.SetContainer(Container);
      context.InvokeAsync(Name, invoker._args).Wait();
    }

    public static DeleteSetupInvoker Create()
    {
        return new DeleteSetupInvoker();
    }

    public DeleteSetupInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
    {
      _args["Container"] = Container;
      return this;
    }

    public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
    {
      context.InvokeAsync(Name, _args).Wait();
    }

    public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
    {
      return context.InvokeAsync(Name, _args);
    }
  }
}
