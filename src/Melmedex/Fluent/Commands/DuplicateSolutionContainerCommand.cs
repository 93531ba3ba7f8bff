/*
 * Duplicates a Fluent solution container. It creates a new container named by Name and copies
 * selected data objects from the source Container into it. It then duplicates the container's
 * parameters and adjusts the target solution's settings. The copied objects are every type string
 * starting with "ParameterAdapter", plus four fixed types, replicated while the source is
 * read-locked and the target write-locked. Afterwards the add-in directory is created if absent,
 * and the target is marked modified when the source's first component is Fresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Data;
using Melmedex.ParameterManager.Commands;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.Utilities;

namespace Melmedex.Fluent.Commands
{
  [Command("DuplicateSolutionContainer")]
  public class DuplicateSolutionContainerCommand : ICommand
  {
    [Parameter]
    public String Name { get; set; }

    [Parameter]
    public DataContainerReference Container { get; set; }

    [Parameter]
    public Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap { get; set; }

    [Parameter(IsReturnValue = true)]
    public Output<DataContainerReference> CreatedContainer { get; set; }

    [Parameter]
    public SystemPropertyDictionary AllSystemProperties { get; set; }
    /// <summary>
    /// Executes the command in the fluent addin context.
    /// </summary>
    public void Execute(IFullContext context)
    {
      // The new container must exist first, because the target solution object and the replicator
      // below are both built from it.
      DataContainerReference createdContainerRef = CreateFluentSolutionContainer.InvokeAndWait(context, Name);

      //  Gets the solution objects from the old and new container
      SolutionData SourceSolutionDataObject =
        Utilities.GetFluentSolutionObject(Container, context);
      SolutionData TargetSolutionDataObject =
        Utilities.GetFluentSolutionObject(createdContainerRef, context);
      var replicator =
          new StandardDataObjectReplicator(SourceSolutionDataObject.Container,
                                           TargetSolutionDataObject.Container,
                                           context.Project);

      var solutionSubDirs = new List<string>();
      using (context.ContainerReadLock(Container))
      {
        // Collects the type string of each data object whose type starts with "ParameterAdapter",
        // using an ordinal comparison, so matches are case-sensitive.
        foreach (var dataObject in SourceSolutionDataObject.Container.GetAllDataObjects())
          if (dataObject.TypeString.StartsWith("ParameterAdapter", StringComparison.Ordinal))
            solutionSubDirs.Add(dataObject.TypeString);
      }
      // These fixed types are appended after the scan, so they are replicated even when no
      // parameter adapters were found.
      solutionSubDirs.Add("FluentLauncherSettings");
      solutionSubDirs.Add("ComponentSolveSettingsForAddin");
      solutionSubDirs.Add("ComponentSettingsForRsmDpUpdate");
      solutionSubDirs.Add("ExpertProperties");

      // The source read lock is taken before the target write lock, and both stay held for the
      // whole replication.
      using (context.ContainerReadLock(Container))
      {
        using (context.ContainerWriteLock(createdContainerRef))
        {
          replicator.Replicate(solutionSubDirs);
        }
      }

      // Create the duplicate parameter set on the target
      DuplicateParametersForContainerCommand.InvokeAndWait(context, Container, createdContainerRef);

      // The add-in directory is named from the first value of the UniqueSystemDirectoryName system
      // property.
      var uniqueName =
        ListOperations.First(AllSystemProperties["UniqueSystemDirectoryName"]);
      string addinDirectoryPath;
      {
        addinDirectoryPath =
          context.Project.FileManager.GetActiveAddinDirectoryPath(uniqueName, "Fluent");
        if (!Directory.Exists(addinDirectoryPath))
          Directory.CreateDirectory(addinDirectoryPath);

        using (context.ContainerWriteLock(TargetSolutionDataObject.Container.ContainerReference))
        {
          // Reset the initial condition and run settings, and copy the
          // monitoring settings from the source solution
          TargetSolutionDataObject.InitialConditionConnectionKey = Guid.Empty;
          // The initial condition is cleared together with its connection key, so the duplicate
          // does not start from the source's initial condition.
          TargetSolutionDataObject.InitialConditionEntity = null;
          TargetSolutionDataObject.EnableDataInterpolation = SourceSolutionDataObject.EnableDataInterpolation;
          TargetSolutionDataObject.EnableSolutionMonitoring = SourceSolutionDataObject.EnableSolutionMonitoring;
          TargetSolutionDataObject.GeneratePlotImages = SourceSolutionDataObject.GeneratePlotImages;
          TargetSolutionDataObject.UpdateNumber = 1;
          TargetSolutionDataObject.EnableRunNumber = false;
        }

        var components = GetComponentsForContainerQuery.InvokeAndWait(context, Container, false);
        // Only the first component of the source container decides whether the target is marked
        // modified.
        var componentState = GetComponentStateQuery.InvokeAndWait(context, components[0]);
        if (componentState.State == State.Fresh)
        {
          using (context.ContainerWriteLock(TargetSolutionDataObject.Container.ContainerReference))
          {
            TargetSolutionDataObject.Container.SignalModified();
          }
        }

        // Hands the new container reference back through the return-value parameter.
        Output.SetIfNotNull(CreatedContainer, createdContainerRef);
      }
    }
  }
}
