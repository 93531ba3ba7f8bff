using System.Collections.Generic;

namespace Melmedex.Fluent.Commands
{
  [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
  public class DeleteSolutionFileInvoker
  {
    private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
    public static string Name = "DeleteSolutionFile";

    public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution, List<int> Iterations)
    {
      var invoker = new DeleteSolutionFileInvoker();
      invoker.SetSolution(Solution);
      invoker.SetIterations(Iterations);
      return context.InvokeAsync(Name, invoker._args);
    }

    public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution, List<int> Iterations)
    {
      var invoker = new DeleteSolutionFileInvoker();
      invoker.SetSolution(Solution);
      invoker.SetIterations(Iterations);
      context.InvokeAsync(Name, invoker._args).Wait();
    }

    public static DeleteSolutionFileInvoker Create()
    {
        return new DeleteSolutionFileInvoker();
    }

    public DeleteSolutionFileInvoker SetSolution(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution)
    {
      _args["Solution"] = Solution;
      return this;
    }

    public DeleteSolutionFileInvoker SetIterations(List<int> Iterations)
    {
      _args["Iterations"] = Iterations;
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
