using System.Collections.Generic;

namespace Melmedex.Fluent.Commands
{
  [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
  public class DuplicateSolutionContainerInvoker
  {
    private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
    public static string Name = "DuplicateSolutionContainer";

    public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, string Name, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Dictionary<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference,Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> UpstreamContainerMap, object AllSystemProperties)
    {
      var invoker = new DuplicateSolutionContainerInvoker();
      invoker.SetName(Name);
      invoker.SetContainer(Container);
      invoker.SetUpstreamContainerMap(UpstreamContainerMap);
      var createdoutp = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
      invoker.SetCreatedContainer(createdoutp);
      invoker.SetAllSystemProperties(AllSystemProperties);
      context.InvokeAsync(DuplicateSolutionContainerInvoker.Name, invoker._args);
      return createdoutp;
    }

    public static Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, string Name, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Dictionary<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference,Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> UpstreamContainerMap, object AllSystemProperties)
    {
      var invoker = new DuplicateSolutionContainerInvoker();
      invoker.SetName(Name);
      invoker.SetContainer(Container);
      invoker.SetUpstreamContainerMap(UpstreamContainerMap);
      var createdoutp = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
      invoker.SetCreatedContainer(createdoutp);
      invoker.SetAllSystemProperties(AllSystemProperties);
      context.InvokeAsync(DuplicateSolutionContainerInvoker.Name, invoker._args).Wait();
      return createdoutp.Get();
    }

    public static DuplicateSolutionContainerInvoker Create()
    {
        return new DuplicateSolutionContainerInvoker();
    }

    public DuplicateSolutionContainerInvoker SetName(string Name)
    {
      _args["Name"] = Name;
      return this;
    }

    public DuplicateSolutionContainerInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
    {
      _args["Container"] = Container;
      return this;
    }

    public DuplicateSolutionContainerInvoker SetUpstreamContainerMap(Dictionary<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference,Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> UpstreamContainerMap)
    {
      _args["UpstreamContainerMap"] = UpstreamContainerMap;
      return this;
    }

    public DuplicateSolutionContainerInvoker SetCreatedContainer(Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> CreatedContainer)
    {
      _args["CreatedContainer"] = CreatedContainer;
      return this;
    }

    public DuplicateSolutionContainerInvoker SetAllSystemProperties(object AllSystemProperties)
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
