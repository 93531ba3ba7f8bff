namespace Melmedex.Fluent.Commands
{
  [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
  public class EditInvoker
  {
    private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
    public static string Name = "Edit";

    public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, bool Interactive)
    {
      var invoker = new EditInvoker();
      invoker.SetContainer(Container);
      invoker.SetInteractive(Interactive);
      return context.InvokeAsync(Name, invoker._args);
    }

    public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, bool Interactive)
    {
      var invoker = new EditInvoker();
      invoker.SetContainer(Container);
      invoker.SetInteractive(Interactive);
      context.InvokeAsync(Name, invoker._args).Wait();
    }

    public static EditInvoker Create()
    {
        return new EditInvoker();
    }

    public EditInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
    {
      _args["Container"] = Container;
      return this;
    }

    public EditInvoker SetInteractive(bool Interactive)
    {
      _args["Interactive"] = Interactive;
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
