namespace Melmedex.Fluent.Commands
{
  [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
  public class EnableWarningsDuringReadCaseInvoker
  {
    private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
    public static string Name = "EnableWarningsDuringReadCase";

    public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, bool IsFromGUI)
    {
      var invoker = new EnableWarningsDuringReadCaseInvoker();
      invoker.SetContainer(Container);
      invoker.SetIsFromGUI(IsFromGUI);
      return context.InvokeAsync(Name, invoker._args);
    }

    public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, bool IsFromGUI)
    {
      var invoker = new EnableWarningsDuringReadCaseInvoker();
      invoker.SetContainer(Container);
      invoker.SetIsFromGUI(IsFromGUI);
      context.InvokeAsync(Name, invoker._args).Wait();
    }

    public static EnableWarningsDuringReadCaseInvoker Create()
    {
        return new EnableWarningsDuringReadCaseInvoker();
    }

    public EnableWarningsDuringReadCaseInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
    {
      _args["Container"] = Container;
      return this;
    }

    public EnableWarningsDuringReadCaseInvoker SetIsFromGUI(bool IsFromGUI)
    {
      _args["IsFromGUI"] = IsFromGUI;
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
