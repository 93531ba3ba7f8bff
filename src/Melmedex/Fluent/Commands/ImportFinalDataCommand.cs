  using System;
  using System.Collections.Generic;
  using Melmedex.Core.Commands;
  using Melmedex.Fluent.Data;
  using Melmedex.Core.DataModel.ProjectSystem;
  using Melmedex.Core.DataSpecs;

namespace Melmedex.Fluent.Commands
{
  /// <summary>
  ///  Command to import final data file
  /// </summary>
[CommandAttribute("ImportFinalData")]
[Melmedex.Core.DataModel.ProjectSystem.DataContainerMethodForJournalingAttribute("Melmedex.Fluent.Addin:SolutionContainer" , "ImportFinalData")]
public class ImportFinalDataCommand : ICommand
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public bool _IsArgListProcessed_;

    public void Execute(IFullContext context)
                {
                  SolutionData solutionData = Utilities.GetFluentSolutionObject(Container, context);

                  if (solutionData == null)
                  {
                      SetupData setupData = Utilities.GetFluentSetupObject(Container, context);
                      solutionData = setupData.GetSolutionObject(context);
                  }

                  if(solutionData != null)
                      solutionData.ImportFinalData(context, FilePath, null);
                }

    //function to return documentationstring for command parameter
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static string _GetDocumentation_(string paramName)
    {
        if (paramName == "FilePath") return @"Path of FLUENT File to be imported";
        return null;
    }


    /// <summary>
    /// Handle to Fluent container containing Solution Data
    /// </summary>
    [Parameter]
    public DataContainerReference Container { get; set; }


    /// <summary>
    /// Path of FLUENT File to be imported
    /// </summary>
    [Parameter(SpecType = typeof(Melmedex.Core.DataSpecs.FilePathSpec))]
    public string FilePath { get; set; }

    #region Non-Blocking ApiFunctionality
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, string FilePath)
    {
        var commandObject = new ImportFinalDataCommand();
        commandObject.SetContainer( Container ).SetFilePath( FilePath );
        return context.InvokeAsync(commandObject);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(IProtectedContext context,DataContainerReference Container, string FilePath )
    {
        var commandObject = new ImportFinalDataCommand();
        commandObject.SetContainer( Container ).SetFilePath( FilePath );
        InvokeConfiguration invokeObject = new InvokeConfiguration();
        invokeObject.WillBeWaitedFor = true;
        context.InvokeAsync(invokeObject, commandObject).Wait();
    }
#endregion


    #region Non-Blocking ApiFunctionality
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor,DataContainerReference Container, string FilePath)
    {
        var commandObject = new ImportFinalDataCommand();
        commandObject.SetContainer( Container ).SetFilePath( FilePath );
        return context.InvokeAsync(progressMonitor, commandObject);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container, string FilePath )
    {
        var commandObject = new ImportFinalDataCommand();
        commandObject.SetContainer( Container ).SetFilePath( FilePath );
        InvokeConfiguration invokeObject = new InvokeConfiguration();
        invokeObject.WillBeWaitedFor = true;
        invokeObject.ProgressMonitor = progressMonitor;

        context.InvokeAsync(invokeObject, commandObject).Wait();
    }
#endregion

#region Non-Blocking ApiFunctionality
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration , DataContainerReference Container, string FilePath)
    {
        var commandObject = new ImportFinalDataCommand();
        commandObject.SetContainer( Container ).SetFilePath( FilePath );
        return context.InvokeAsync(invokeConfiguration, commandObject);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(IProtectedContext context,InvokeConfiguration invokeConfiguration , DataContainerReference Container, string FilePath )
    {
        var commandObject = new ImportFinalDataCommand();
        commandObject.SetContainer( Container ).SetFilePath( FilePath );
        invokeConfiguration = invokeConfiguration.Clone();
        invokeConfiguration.WillBeWaitedFor = true;
        context.InvokeAsync(invokeConfiguration, commandObject).Wait();
    }
#endregion

#region Non-Blocking ApiFunctionality
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(DataContainerReference Container, string FilePath)
    {
        var commandObject = new ImportFinalDataCommand();
        commandObject.SetContainer( Container ).SetFilePath( FilePath );
        return CurrentContext.AsCommandContext.InvokeAsync(commandObject);
    }

    /// <summary>
    /// This method Invokes the ImportFinalDataCommand synchronously.
    /// </summary>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(DataContainerReference Container, string FilePath )
    {
        var commandObject = new ImportFinalDataCommand();
        commandObject.SetContainer( Container ).SetFilePath( FilePath );
        InvokeConfiguration invokeObject = new InvokeConfiguration();
        invokeObject.WillBeWaitedFor = true;

        CurrentContext.AsCommandContext.InvokeAsync(invokeObject, commandObject).Wait();
    }
#endregion

#region Non-Blocking ApiFunctionality
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container, string FilePath)
    {
        var commandObject = new ImportFinalDataCommand();
        commandObject.SetContainer( Container ).SetFilePath( FilePath );
        return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, commandObject);
    }

    /// <summary>
    /// This method Invokes the ImportFinalDataCommand synchronously.
    /// </summary>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(InvokeConfiguration invokeConfiguration,DataContainerReference Container, string FilePath )
    {
        var commandObject = new ImportFinalDataCommand();
        commandObject.SetContainer( Container ).SetFilePath( FilePath );
        invokeConfiguration = invokeConfiguration.Clone();
        invokeConfiguration.WillBeWaitedFor = true;
        CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, commandObject).Wait();
    }
#endregion


#region Constructor

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static ImportFinalDataCommand Create()
    {
        return new ImportFinalDataCommand();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static ImportFinalDataCommand Create(DataContainerReference Container, string FilePath)
    {
        var commandObject = new ImportFinalDataCommand();
        commandObject.SetContainer( Container );
        commandObject.SetFilePath( FilePath );
        return commandObject;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public ImportFinalDataCommand SetContainer(DataContainerReference new_Container){Container = new_Container;_arguments_.Add("Container" ); return  this;}
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public ImportFinalDataCommand SetFilePath(System.String new_FilePath){FilePath = new_FilePath;_arguments_.Add("FilePath" ); return  this;}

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



    #endregion



}
}
