namespace Melmedex.Fluent.Commands
{
  [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
  public class DuplicateTGridContainerInvoker
  {
    private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
    public static string Name = "DuplicateTGridContainer";

    public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, string Name, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, object AllSystemProperties)
    {
      var invoker = new DuplicateTGridContainerInvoker();
      invoker.SetName(Name);
      invoker.SetContainer(Container);
      var createdoutp = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
      invoker.SetCreatedContainer(createdoutp);
      invoker.SetAllSystemProperties(AllSystemProperties);
      context.InvokeAsync(DuplicateTGridContainerInvoker.Name, invoker._args);
      return createdoutp;
    }

    public static Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, string Name, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, object AllSystemProperties)
    {
      var invoker = new DuplicateTGridContainerInvoker();
      invoker.SetName(Name);
      invoker.SetContainer(Container);
      var createdoutp = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
      invoker.SetCreatedContainer(createdoutp);
      invoker.SetAllSystemProperties(AllSystemProperties);
      context.InvokeAsync(DuplicateTGridContainerInvoker.Name, invoker._args).Wait();
      return createdoutp.Get();
    }

    public static DuplicateTGridContainerInvoker Create()
    {
        return new DuplicateTGridContainerInvoker();
    }

    public DuplicateTGridContainerInvoker SetName(string Name)
    {
      _args["Name"] = Name;
      return this;
    }

    public DuplicateTGridContainerInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
    {
      _args["Container"] = Container;
      return this;
    }

    public DuplicateTGridContainerInvoker SetCreatedContainer(Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> CreatedContainer)
    {
      _args["CreatedContainer"] = CreatedContainer;
      return this;
    }

    public DuplicateTGridContainerInvoker SetAllSystemProperties(object AllSystemProperties)
    {
      _args["AllSystemProperties"] = AllSystemProperties;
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
