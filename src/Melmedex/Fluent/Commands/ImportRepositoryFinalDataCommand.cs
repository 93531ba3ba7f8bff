  using System.Collections.Generic;
  using Melmedex.Core.Commands;
  using Melmedex.Fluent.Data;
  using Melmedex.Core.DataModel.ProjectSystem;
  using Melmedex.Core.DataModel;

namespace Melmedex.Fluent.Commands
{
  /// <summary>
  /// Command to import final data file from repository
  /// </summary>
[DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer" , "ImportRepositoryFinalData")]
[CommandAttribute("ImportRepositoryFinalData" , Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Hidden)]
public class ImportRepositoryFinalDataCommand : ICommand
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public bool _IsArgListProcessed_;

    public void Execute(IFullContext context)
    {
        SolutionData solutionData = Utilities.GetFluentSolutionObject(Container, context);
        if (solutionData != null)
            solutionData.ImportFinalData(context, null, File);
    }
    /// <summary>
    /// Solution Container Reference
    /// </summary>
    [Parameter]
    public DataContainerReference Container;

    /// <summary>
    /// Reference to Fluent data file
    /// </summary>
    [Parameter]
    public DataReference File;

    #region Non-Blocking ApiFunctionality
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, DataReference File)
    {
        var commandObject = new ImportRepositoryFinalDataCommand();
        commandObject.SetContainer( Container ).SetFile( File );
        return context.InvokeAsync(commandObject);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(IProtectedContext context,DataContainerReference Container, DataReference File )
    {
        var commandObject = new ImportRepositoryFinalDataCommand();
        commandObject.SetContainer( Container ).SetFile( File );
        InvokeConfiguration invokeObject = new InvokeConfiguration();
        invokeObject.WillBeWaitedFor = true;
        context.InvokeAsync(invokeObject, commandObject).Wait();
    }
#endregion


    #region Non-Blocking ApiFunctionality
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor,DataContainerReference Container, DataReference File)
    {
        var commandObject = new ImportRepositoryFinalDataCommand();
        commandObject.SetContainer( Container ).SetFile( File );
        return context.InvokeAsync(progressMonitor, commandObject);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container, DataReference File )
    {
        var commandObject = new ImportRepositoryFinalDataCommand();
        commandObject.SetContainer( Container ).SetFile( File );
        InvokeConfiguration invokeObject = new InvokeConfiguration();
        invokeObject.WillBeWaitedFor = true;
        invokeObject.ProgressMonitor = progressMonitor;

        context.InvokeAsync(invokeObject, commandObject).Wait();
    }
#endregion

#region Non-Blocking ApiFunctionality
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration , DataContainerReference Container, DataReference File)
    {
        var commandObject = new ImportRepositoryFinalDataCommand();
        commandObject.SetContainer( Container ).SetFile( File );
        return context.InvokeAsync(invokeConfiguration, commandObject);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(IProtectedContext context,InvokeConfiguration invokeConfiguration , DataContainerReference Container, DataReference File )
    {
        var commandObject = new ImportRepositoryFinalDataCommand();
        commandObject.SetContainer( Container ).SetFile( File );
        invokeConfiguration = invokeConfiguration.Clone();
        invokeConfiguration.WillBeWaitedFor = true;
        context.InvokeAsync(invokeConfiguration, commandObject).Wait();
    }
#endregion

#region Non-Blocking ApiFunctionality
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(DataContainerReference Container, DataReference File)
    {
        var commandObject = new ImportRepositoryFinalDataCommand();
        commandObject.SetContainer( Container ).SetFile( File );
        return CurrentContext.AsCommandContext.InvokeAsync(commandObject);
    }

    /// <summary>
    /// This method Invokes the ImportRepositoryFinalDataCommand synchronously.
    /// </summary>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(DataContainerReference Container, DataReference File )
    {
        var commandObject = new ImportRepositoryFinalDataCommand();
        commandObject.SetContainer( Container ).SetFile( File );
        InvokeConfiguration invokeObject = new InvokeConfiguration();
        invokeObject.WillBeWaitedFor = true;

        CurrentContext.AsCommandContext.InvokeAsync(invokeObject, commandObject).Wait();
    }
#endregion

#region Non-Blocking ApiFunctionality
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container, DataReference File)
    {
        var commandObject = new ImportRepositoryFinalDataCommand();
        commandObject.SetContainer( Container ).SetFile( File );
        return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, commandObject);
    }

    /// <summary>
    /// This method Invokes the ImportRepositoryFinalDataCommand synchronously.
    /// </summary>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(InvokeConfiguration invokeConfiguration,DataContainerReference Container, DataReference File )
    {
        var commandObject = new ImportRepositoryFinalDataCommand();
        commandObject.SetContainer( Container ).SetFile( File );
        invokeConfiguration = invokeConfiguration.Clone();
        invokeConfiguration.WillBeWaitedFor = true;
        CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, commandObject).Wait();
    }
#endregion


#region Constructor

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static ImportRepositoryFinalDataCommand Create()
    {
        return new ImportRepositoryFinalDataCommand();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static ImportRepositoryFinalDataCommand Create(DataContainerReference Container, DataReference File)
    {
        var commandObject = new ImportRepositoryFinalDataCommand();
        commandObject.SetContainer( Container );
        commandObject.SetFile( File );
        return commandObject;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public ImportRepositoryFinalDataCommand SetContainer(DataContainerReference new_Container){Container = new_Container;_arguments_.Add("Container" ); return  this;}
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public ImportRepositoryFinalDataCommand SetFile(DataReference new_File){File = new_File;_arguments_.Add("File" ); return  this;}

#endregion

    #region Blocking ApiFunctionality
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(IProtectedContext context)
        {
          context.InvokeAsync( this ).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
          return context.InvokeAsync( this );
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor,IProtectedContext context)
        {
          context.InvokeAsync(progressMonitor, this ).Wait ();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public CommandAsyncResult InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor,IProtectedContext context)
        {
          return context.InvokeAsync(progressMonitor, this );
        }
    #endregion


    #region optional_arguments

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public IEnumerable<string> _SpecifiedArguments_
    {
        get { return _argumentsList_; }
        set
        {
            _argumentsList_ = new List<string>(value);
        }
    }

    /// <summary>
    /// This is list of arguments which the caller wants to specify explicitly as part of the command.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    private List<string> _argumentsList_;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static string _GetDocumentation_(string paramName)
    {
      if (paramName.Length == 0)
      {
        return
    "<summary>\r\n  Command to import final data file from repository\r\n </summary>";
      }

      if (paramName == "Container") return @"Solution Container Reference";
    if (paramName == "File") return @"Reference to Fluent data file";
    return null;
    }

    #endregion



}
}
