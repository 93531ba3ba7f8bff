namespace Melmedex.Fluent.Migration
{
  using Melmedex.Core.Commands;
  using Melmedex.Core.Commands.Standard;
  using Melmedex.Core.DataModel;
  using Melmedex.Core.DataModel.ProjectSystem;
  using Melmedex.Core.Persistence;
  using Melmedex.Fluent.Common;
  using Melmedex.Fluent.Data;
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Migrate the Upstream object  data of before version (<see cref="System.Version"/>)
  /// of addin data for application data to the specified version as new version.
  /// </summary>
  internal class UpstreamObjectSetupDataToSourceDataMigrator
  {
    /// <summary>
    /// Initialize the migration process to convert the UpstreamObject data from following format
    /// Dictionary (mapper) {Inputkey, FileReference} to flat list of UpstreamObjects.
    /// </summary>
    /// <param name="context">Persistence context.</param>
    /// <param name="addin">Addin information.</param>
    internal static void Migrate(PersistenceContext context, Addin addin)
    {
      Version migrationVersion = new Version("16.0.0.0");
      if (addin.PersistedVersion > migrationVersion)
      {
        return;
      }

      foreach (DataContainerReference dref in context.CommandContext.Project.GetContainersByType("Melmedex.Fluent.Addin:SetupContainer"))
      {
        CopyInputEntitiesToUpstreamObject(context.CommandContext, dref);
      }
    }

    /// <summary>
    /// The method which deals with core logic for UpstreamObject conversion.
    /// </summary>
    /// <param name="context">Command context.</param>
    /// <param name="dref">Data container.</param>
    private static void CopyInputEntitiesToUpstreamObject(IFullContext context, DataContainerReference dref)
    {
      var setupData = Utilities.GetFluentSetupObject(dref, context);

      Dictionary<DataReference, Guid> inputEntities = new Dictionary<DataReference, Guid>();
      DataReference meshReference = null;

      using (context.ContainerReadLock(dref))
      {
        // This holds the same dictionary instance that is cleared at the end of the method, so it
        // is taken by reference and not copied.
        inputEntities = setupData.InputEntities;
        meshReference = setupData.MeshReference;
      }

      if (inputEntities.Count > 0)
      {
        foreach (KeyValuePair<DataReference, Guid> inputEntity in inputEntities)
        {
          UpstreamObject upstreamObj = new UpstreamObject();
          upstreamObj.guid = inputEntity.Value;
          upstreamObj.UpstreamObjectReference = inputEntity.Key;
          // The file reference is resolved only when there is a mesh reference, a non-empty guid
          // and an upstream reference.
          if (meshReference != null && !upstreamObj.guid.Equals(Guid.Empty) && upstreamObj.UpstreamObjectReference != null)
          {
            var dataFileReference = setupData.RetrieveDataFromUpstream(context, upstreamObj.UpstreamObjectReference, upstreamObj.guid);
            // The heat loss provider is linked without a transfer file reference.
            if (dataFileReference != null && upstreamObj.UpstreamObjectReference.Name != "PrirezaHeatLossProvider")
            {
              // Here we build the FileReference for each upstream object.
              upstreamObj.FileReference = GetEntityPropertyQuery.InvokeAndWait(context, dataFileReference, "TransferFile");
            }
          }

          using (context.ContainerWriteLock(dref))
          {
            setupData.UpstreamConnectionObjects.Add(upstreamObj);
          }
        }
      }
      else
      {
        // When there are no input entities, the mesh entity becomes the only upstream object.
        if (setupData.MeshEntity != null)
        {
          UpstreamObject upstreamObj = new UpstreamObject();
          upstreamObj.guid = setupData.ConnectionKey;
          upstreamObj.UpstreamObjectReference = setupData.MeshEntity;
          if (setupData.MeshReference != null && !upstreamObj.guid.Equals(Guid.Empty) && upstreamObj.UpstreamObjectReference != null)
          {
            var dataFileReference = setupData.RetrieveDataFromUpstream(context, upstreamObj.UpstreamObjectReference, upstreamObj.guid);
            if (dataFileReference != null)
            {
              upstreamObj.FileReference = GetEntityPropertyQuery.InvokeAndWait(context, dataFileReference, "TransferFile");
              upstreamObj.ConnectionType = dataFileReference.Name;
            }
          }

          // A mesh reference, when present, overrides the transfer file found above, while the
          // connection type is kept.
          if (setupData.MeshReference != null)
          {
            upstreamObj.FileReference = setupData.MeshReference;
          }

          setupData.UpstreamConnectionObjects.Add(upstreamObj);
        }
        else if (setupData.UpstreamConnectionObjects != null && setupData.UpstreamConnectionObjects.Count > 0)
        {
          // Build the FileReference and ConnectionType from the existing upstream objects.
          List<UpstreamObject> upstreamObjects = new List<UpstreamObject>();
          List<UpstreamObject> existingUpstreamObjects = new List<UpstreamObject>();
          using (context.ContainerReadLock(dref))
          {
            existingUpstreamObjects = setupData.UpstreamConnectionObjects;
          }

          foreach (UpstreamObject upstreamObject in existingUpstreamObjects)
          {
            // A FileReference equal to the upstream reference marks an object whose transfer file
            // was never resolved.
            if (upstreamObject.FileReference == upstreamObject.UpstreamObjectReference
                && upstreamObject.UpstreamObjectReference != null
                && upstreamObject.UpstreamObjectReference.Name != "PrirezaHeatLossProvider"
                && upstreamObject.guid != Guid.Empty)
            {
              var dataFileReference = setupData.RetrieveDataFromUpstream(context, upstreamObject.UpstreamObjectReference, upstreamObject.guid);
              // The transfer file and connection type are read only when the upstream lookup
              // returns a reference.
              if (dataFileReference != null)
              {
                upstreamObject.FileReference = GetEntityPropertyQuery.InvokeAndWait(context, dataFileReference, "TransferFile");
                if (upstreamObject.ConnectionType == null)
                {
                  upstreamObject.ConnectionType = dataFileReference.Name;
                }
              }
            }

            upstreamObjects.Add(upstreamObject);
          }

          using (context.ContainerWriteLock(dref))
          {
            setupData.UpstreamConnectionObjects = upstreamObjects;
          }
        }
      }

      // Input entities are cleared in every branch, so running this again on the same data takes
      // the other branches.
      using (context.ContainerWriteLock(dref))
      {
        setupData.InputEntities.Clear(); // clear the input entities as it will be kept empty
      }
    }
  }
}
