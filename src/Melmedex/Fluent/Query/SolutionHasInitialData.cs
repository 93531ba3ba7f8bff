using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Data;
using Melmedex.Fluent.Common;


namespace Melmedex.Fluent.Query
{
  [Query]
  public class SolutionHasInitialData : IQuery
  {
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public bool _IsArgListProcessed_;
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    private List<string> _argumentsList_;

    [Parameter]
    public DataContainerReference Container { get; set; }

    [Parameter(IsReturnValue = true, IsOptional = true)]
    public Output<bool> Result { get; set; }
    
    public void Execute(IQueryContext context)
    {
      bool solutionHasInitialData = false;
      List<UpstreamObject> upstreamData = null;
      DataReference fileData = null;

      var dataObj = Utilities.GetFluentSolutionObject(Container, context);
      if (dataObj != null)
      {
        using (context.ContainerReadLock(Container))
        {
          upstreamData = dataObj.UpstreamConnectionObjects;
          fileData = dataObj.InitialConditionFileReference;
        }
        if ((upstreamData != null && upstreamData.Count > 0) || (fileData != null))
        {
          solutionHasInitialData = true;
        }
      }
      Output.SetIfNotNull(Result, solutionHasInitialData);
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(
        IQueryContext context, DataContainerReference Container)
    {
      var command = new SolutionHasInitialData ();
      command.SetContainer(Container);
      var output = new Output<bool>();
      command.SetResult(output);
      context.InvokeAsync(command);
      return output;
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(
        IQueryContext context, DataContainerReference Container)
    {
      var command = new SolutionHasInitialData ();
      command.SetContainer(Container);
      var output = new Output<bool>();
      command.SetResult(output);
      var invokeConfiguration = new InvokeConfiguration();
      invokeConfiguration.WillBeWaitedFor = true;
      context.InvokeAsync(invokeConfiguration, command).Wait();
      return output.Get();
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(
        IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
    {
      var command = new SolutionHasInitialData ();
      command.SetContainer(Container);
      var output = new Output<bool>();
      command.SetResult(output);
      context.InvokeAsync(progressMonitor, command);
      return output;
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(
        IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
    {
      var command = new SolutionHasInitialData ();
      command.SetContainer(Container);
      var output = new Output<bool>();
      command.SetResult(output);
      var invokeConfiguration = new InvokeConfiguration();
      invokeConfiguration.WillBeWaitedFor = true;
      invokeConfiguration.ProgressMonitor = progressMonitor;
      context.InvokeAsync(invokeConfiguration, command).Wait();
      return output.Get();
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(
        IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
    {
      var command = new SolutionHasInitialData ();
      command.SetContainer(Container);
      var output = new Output<bool>();
      command.SetResult(output);
      context.InvokeAsync(invokeConfiguration, command);
      return output;
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(
        IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
    {
      var command = new SolutionHasInitialData ();
      command.SetContainer(Container);
      var output = new Output<bool>();
      command.SetResult(output);
      invokeConfiguration = invokeConfiguration.Clone();
      invokeConfiguration.WillBeWaitedFor = true;
      context.InvokeAsync(invokeConfiguration, command).Wait();
      return output.Get();
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(
        DataContainerReference Container)
    {
      var command = new SolutionHasInitialData ();
      command.SetContainer(Container);
      var output = new Output<bool>();
      command.SetResult(output);
      CurrentContext.AsQueryContext.InvokeAsync(command);
      return output;
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(
        DataContainerReference Container)
    {
      var command = new SolutionHasInitialData ();
      command.SetContainer(Container);
      var output = new Output<bool>();
      command.SetResult(output);
      var invokeConfiguration = new InvokeConfiguration();
      invokeConfiguration.WillBeWaitedFor = true;
      CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, command).Wait();
      return output.Get();
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(
        InvokeConfiguration invokeConfiguration, DataContainerReference Container)
    {
      var command = new SolutionHasInitialData ();
      command.SetContainer(Container);
      var output = new Output<bool>();
      command.SetResult(output);
      CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, command);
      return output;
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(
        InvokeConfiguration invokeConfiguration, DataContainerReference Container)
    {
      var command = new SolutionHasInitialData ();
      command.SetContainer(Container);
      var output = new Output<bool>();
      command.SetResult(output);
      invokeConfiguration = invokeConfiguration.Clone();
      invokeConfiguration.WillBeWaitedFor = true;
      CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, command).Wait();
      return output.Get();
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static SolutionHasInitialData Create(
          )
    {
      var command = new SolutionHasInitialData (
          );
      return command;
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static SolutionHasInitialData Create(
        DataContainerReference Container)
    {
      var command = new SolutionHasInitialData ();
      command.SetContainer(Container);
      return command;
    }


    /// <summary>
    /// This method is used to set the value of Container
    /// </summary>
    /// <param name="new_Container"> 
    /// Value to be set 
    /// </param>
    /// <returns>The command object itself - facilitating chaining the set methods</returns>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public SolutionHasInitialData SetContainer(DataContainerReference new_Container)
    {
      Container = new_Container;
      _arguments_.Add("Container");
      return this;
    }


    /// <summary>
    /// This method is used to set the value of Result
    /// </summary>
    /// <param name="new_Result"> 
    /// Output to be set
    /// </param>
    /// <returns>The command object itself - facilitating chaining the set methods</returns>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public SolutionHasInitialData SetResult(Output<bool> new_Result)
    {
      Result = new_Result;
      _arguments_.Add("Result");
      return this;
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public bool InvokeAndWait(IQueryContext context)
    {
      if(Result == null)
      {
        SetResult(new Output<bool>());
      }
      context.InvokeAsync(this).Wait();
      return Result.Get();
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public Output<bool> InvokeAsync(IQueryContext context)
    {
      if(Result == null)
      {
        SetResult(new Output<bool>());
      }
      context.InvokeAsync(this);
      return Result;
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public bool InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context)
    {
      if(Result == null)
      {
        SetResult(new Output<bool>());
      }
      context.InvokeAsync(progressMonitor, this).Wait();
      return Result.Get();
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public Output<bool> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context)
    {
      if(Result == null)
      {
        SetResult(new Output<bool>());
      }
      context.InvokeAsync(progressMonitor, this);
      return Result;
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public IEnumerable<string> _SpecifiedArguments_
    {
      get
      {
        return _argumentsList_;
      }
      set
      {
        _argumentsList_ = new List<string>(value);
      }
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    private List<string> _arguments_
    {
      get
      {
        if (_argumentsList_ == null)
        {
          _argumentsList_ = new List<string>();
        }
        return _argumentsList_;
      }
    }


    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static string _GetDocumentation_(string paramName)
    {
      if(paramName.Length == 0)
      {
        return
@"<summary>
 Query to check if Solution has initial solution data available
 Either from an incoming provides to connection or from older solution. (or imported data)
 </summary>";
      }
      else if(paramName == "Container")
      {
        return @"Solution Container reference";
      }
      else if(paramName == "Result")
      {
        return @"Returns true if data for Initial condition is available";
      }
      return null;
    }
  }
}
