namespace Melmedex.Fluent.Commands
{
  [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
  public class DuplicateSetupUserDataInvoker
  {
    private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
    public static string Name = "DuplicateSetupUserData";

    public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SourceContainer)
    {
      var invoker = new DuplicateSetupUserDataInvoker();
      invoker.SetContainer(Container);
      invoker.SetSourceContainer(SourceContainer);
      return context.InvokeAsync(Name, invoker._args);
    }

    public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SourceContainer)
    {
      var invoker = new DuplicateSetupUserDataInvoker();
      invoker.SetContainer(Container);
      invoker.SetSourceContainer(SourceContainer);
      context.InvokeAsync(Name, invoker._args).Wait();
    }

    public static DuplicateSetupUserDataInvoker Create()
    {
        return new DuplicateSetupUserDataInvoker();
    }

    public DuplicateSetupUserDataInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
    {
      _args["Container"] = Container;
      return this;
    }

    public DuplicateSetupUserDataInvoker SetSourceContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SourceContainer)
    {
      _args["SourceContainer"] = SourceContainer;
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
