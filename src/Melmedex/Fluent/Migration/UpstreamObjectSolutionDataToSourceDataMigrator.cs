/*
 * Moves the legacy initial-condition fields of Fluent solution data into its list of upstream
 * connection objects. Migrate filters by the addin's persisted version and runs the conversion
 * once for each solution container. The conversion reads the old fields and the list under a read
 * lock and reshapes the list in memory. It then writes the list back, and clears the old fields,
 * under a write lock.
 */
namespace Melmedex.Fluent.Migration
{
  using Melmedex.Core.DataModel;
  using Melmedex.Core.DataModel.ProjectSystem;
  using Melmedex.Core.Persistence;
  using Melmedex.Fluent.Common;
  using Melmedex.Fluent.Data;
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Migrate the Upstream object data of before version (<see cref="System.Version"/>)
  /// of addin data for application data to the specified version as new version.
  /// </summary>
  internal class UpstreamObjectSolutionDataToSourceDataMigrator
  {
    /// <summary>
    /// Initialize the migration process to convert the UpstreamObject from following format
    /// Dictionary (mapper) {Inputkey, FileReference} to flat list of UpstreamObjects.
    /// </summary>
    /// <param name="context">Persistence context.</param>
    /// <param name="addin">Addin information.</param>
    internal static void Migrate(PersistenceContext context, Addin addin)
    {
      Version migrationVersion = new Version("17.0.0.0");
      if (addin.PersistedVersion > migrationVersion)
      {
        return;
      }

      foreach (DataContainerReference dref in context.CommandContext.Project.GetContainersByType("Melmedex.Fluent.Addin:SolutionContainer"))
      {
        CopyInitialConditionDataToUpstreamObject(context.CommandContext, dref);
      }
    }

    /// <summary>
    /// The method which deals with core logic for UpstreamObject conversion.
    /// </summary>
    /// <param name="context">Command context.</param>
    /// <param name="dref">Data container.</param>
    private static void CopyInitialConditionDataToUpstreamObject(Melmedex.Core.Commands.IFullContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference dref)
    {
      var solutionData = Utilities.GetFluentSolutionObject(dref, context);
      List<UpstreamObject> existingUpstreamObject = new List<UpstreamObject>();
      DataReference dataReference;
      DataReference initialCondFileReference;
      Guid initialCondConnectionKey = Guid.Empty;

      // All four values are taken together under one read lock, and the rest of the method works
      // from these copies.
      using (context.ContainerReadLock(dref))
      {
        existingUpstreamObject = solutionData.UpstreamConnectionObjects;
        dataReference = solutionData.InitialConditionEntity;
        initialCondFileReference = solutionData.InitialConditionFileReference;
        initialCondConnectionKey = solutionData.InitialConditionConnectionKey;
      }

      // When the list already has entries, only its first element is reused for the initial
      // condition; any other entries are left untouched.
      if (existingUpstreamObject != null && existingUpstreamObject.Count > 0 && dataReference != null)
      {
        existingUpstreamObject[0].UpstreamObjectReference = dataReference;
        // The legacy file reference wins. If it is null, the element's own file reference is
        // copied into initialCondFileReference so the DataFile entry below can still be filled.
        // Example: legacy reference null and element file F1 gives DataFile = F1.
        if (initialCondFileReference != null)
        {
          existingUpstreamObject[0].FileReference = initialCondFileReference;
        }
        else if (existingUpstreamObject[0].FileReference != null)
        {
          initialCondFileReference = existingUpstreamObject[0].FileReference;
        }

        // An empty key counts as unset, so the element keeps its existing guid.
        if (initialCondConnectionKey != Guid.Empty)
        {
          existingUpstreamObject[0].guid = initialCondConnectionKey;
        }

        // ContainsKey decides between overwriting the entry and adding it, which keeps Add from
        // throwing on a duplicate key. Neither happens when no file reference was found.
        if (existingUpstreamObject[0].InputEntities.ContainsKey("DataFile") && initialCondFileReference != null)
        {
          existingUpstreamObject[0].InputEntities["DataFile"] = initialCondFileReference;
        }
        else if (initialCondFileReference != null)
        {
          existingUpstreamObject[0].InputEntities.Add("DataFile", initialCondFileReference);
        }

        existingUpstreamObject[0].ConnectionType = "FluentSolution";
      }
      else if (dataReference != null)
      {
        // With no prior entries, a new object is built even when the file reference is null or the
        // key is empty; those values are copied as they are.
        var upstreamObject = new UpstreamObject();
        upstreamObject.UpstreamObjectReference = dataReference;
        upstreamObject.FileReference = initialCondFileReference;
        upstreamObject.guid = initialCondConnectionKey;
        upstreamObject.ConnectionType = "FluentSolution";
        if (initialCondFileReference != null)
        {
          upstreamObject.InputEntities.Add("DataFile", initialCondFileReference);
        }

        // A null list is replaced so the new object can be appended.
        if (existingUpstreamObject == null)
        {
          existingUpstreamObject = new List<UpstreamObject>();
        }

        existingUpstreamObject.Add(upstreamObject);
      }

      using (context.ContainerWriteLock(dref))
      {
        // The legacy fields are cleared only when an initial-condition entity existed. Otherwise
        // the list is written back exactly as it was read, possibly null.
        if (dataReference != null)
        {
          solutionData.InitialConditionFileReference = null;  // Since it is depricated field we will clear the contents.
          solutionData.InitialConditionConnectionKey = Guid.Empty;
          solutionData.InitialConditionEntity = null;
        }

        solutionData.UpstreamConnectionObjects = existingUpstreamObject;
      }
    }
  }
}
