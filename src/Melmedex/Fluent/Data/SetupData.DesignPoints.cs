/*
 * Connects this setup object's model data to an external editor session. It reports which kinds of
 * upstream connection exist and clears connection state when inputs are released. While the editor
 * is open, it forwards upstream, preference, release and design-point events to the communicator.
 * It also remaps and copies the file references the model holds, and routes journal commands. Most
 * methods read model fields under a container read lock, do queries and file work with no lock
 * held, then write results back under a write lock; communicator calls are made only when
 * IsEditorOpen is true and under the application lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;

using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.FileManagement;
using Melmedex.Core.FileManagement.Commands;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Core.Preference.Queries;

using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.External;
using Melmedex.Fluent.GraphicsServices;
using Melmedex.Fluent.Query;

using Melmedex.ProjectSchematic.Queries;



using Melmedex.UI;
using Melmedex.Utilities;
namespace Melmedex.Fluent.Data
{
   public
   partial class
   SetupData
      : SourceDataObject
      , IFluentApp
      , ICortexDrivenApp
   {


      #region IFluentApp Members

      #region Ansoft coupling
      /// <summary>
      /// Returns true as soon as one upstream connection carries the heat-loss tag. An empty
      /// connection list gives false.
      /// </summary>
      public
      bool
      IsConnectedToEM(IQueryContext context)
      {
         List<UpstreamObject> upstreamConnectionObjects = new List<UpstreamObject>();
         using(context.ContainerReadLock( Container.ContainerReference ) )
         {
            // Only this assignment happens under the read lock; the loop below runs after the lock
            // has been released.
            upstreamConnectionObjects = UpstreamConnectionObjects;
         }

         foreach(UpstreamObject curObj in upstreamConnectionObjects)
         {
            // Either the connection's own type tag or the referenced object's Type can match, so a
            // connection tagged on only one side still counts.
            if( curObj.ConnectionType == "AnsoftHeatLossDataObject" || curObj.UpstreamObjectReference.Type == "AnsoftHeatLossDataObject" )
               return true;
         }
         return false;
      }
      #endregion

      #region AIM Part Mesh Connection
      /// <summary>
      /// True when the lookup finds at least one upstream object of the part-mesh provider type;
      /// for example, a single match gives Count 1 and returns true, and no match returns false.
      /// </summary>
      public
      bool
      IsConnectedToAIMPartMesh(IQueryContext context)
      {
         List<UpstreamObject> upstreamObjects = GetUpstreamObjectsOfType(context, "AIMFluentPartMeshOutputProvider");
         if(upstreamObjects.Count > 0) 
         {
            return true;
         }
         return false;
      }
      #endregion

      #region Generic upstream data handling to allow value setting        

      /// <summary>
      /// Runs the base release first, then re-reads the connection list. For each live connection
      /// that is no longer among newInputEntities, it clears the data that belongs to that
      /// connection's kind. Finally it drops the connection key, the mesh entity and every
      /// connection record.
      /// </summary>
      public
      void
      ReleaseUpstreamDataConnection(IFullContext context, List<UpstreamObject> newInputEntities)
      {
         List<UpstreamObject> upstreamConnectionObjects = new List<UpstreamObject>();
         base.ReleaseUpstreamDataConnection(context, newInputEntities);

         using(context.ContainerReadLock( Container.ContainerReference ) )
         {
            upstreamConnectionObjects = UpstreamConnectionObjects;
         }
         foreach(UpstreamObject curObj in upstreamConnectionObjects)
         {
            // Connections with a null or no-longer-alive upstream reference are skipped, so their
            // kind-specific data is not cleared here.
            if(curObj.UpstreamObjectReference != null)
            {
               if(curObj.UpstreamObjectReference.IsAlive)
               {
                  // A null lookup means this connection has no counterpart in the new input set,
                  // so its data is released.
                  if(GetUpstreamObject(curObj.UpstreamObjectReference, newInputEntities) == null)
                  {
                     // The write lock is taken per connection, and only when something must be
                     // cleared.
                     using(context.ContainerWriteLock(Container.ContainerReference))
                     {
                        // A heat-loss connection owns the Prireza XML text and selection, so both
                        // are reset together.
                        if(curObj.ConnectionType == "AnsoftHeatLossDataObject")
                        {
                           PrirezaXmlString = "";
                           PrirezaSelectedData.Clear();
                        }
                        else if(curObj.ConnectionType == "AIMFluentPartMeshOutputProvider" || curObj.ConnectionType == "AIMFluentPhysicsDefinitionOutputProvider")
                        {
                           MeshReference = null;
                        }
                     }
                  }
               }
            }
         }
         // Runs whatever the loop found, so even connections still present in newInputEntities
         // lose their records here.
         using(context.ContainerWriteLock(Container.ContainerReference))
         {
            ConnectionKey = Guid.Empty;
            MeshEntity = null;
            UpstreamConnectionObjects.Clear();
         }
      }
      #endregion

      #region Source Data Reload

      /// <summary>
      /// Skips the notification when this container is listed among its own sources. Otherwise it
      /// reports a mesh change, together with whatever IsParamRefreshRequired says about
      /// parameters.
      /// </summary>
      public
      void
      UpstreamChanged(IQueryContext context)
      {
         var sources = GetSourcesForContainerQuery.InvokeAndWait( context, Container.ContainerReference );
         foreach(string key in sources.Keys)
         {
            foreach(DataContainerReference curRef in sources[key])
            {
               // Example: if the sources map holds a key whose list is [otherRef, this container],
               // the inner loop hits this container and the method returns without notifying.
               if(curRef.Equals( Container.ContainerReference ))
                  return;
            }
         }

         // The mesh-changed flag is always true on this path; only the parameter flag is computed.
         HandleSourceChanges((IQueryContext)context, true, IsParamRefreshRequired( context ));
      }

      /// <summary>
      /// Does nothing while the editor is closed. When it is open, it re-reads mesh and model info
      /// under the application lock, and fails when no mesh reference is set.
      /// </summary>
      public
      void
      RefreshMesh( IFullContext context )
      {
         DataReference tempMeshReference = null;
         using(context.ContainerReadLock( Container.ContainerReference ))
         {
            // The mesh reference is sampled under the container read lock, before the application
            // lock is taken.
            tempMeshReference = MeshReference;
         }
         if( IsEditorOpen(context) )
         {
            using(GetApplicationLock(context))
            {
               if(tempMeshReference != null)
               {
                  ReadMeshAndModelInfo(context);
               }
               else
               {
                  // Thrown from inside the application-lock scope, so the using block releases the
                  // lock as the exception leaves.
                  throw new InvalidOperationException(" Input mesh is not available");
               }
            }
         }

      }

      /// <summary>
      /// Passes both flags straight to the communicator. A closed editor makes this a no-op, and
      /// only the not-available and cancelled exceptions are swallowed; any other exception reaches
      /// the caller.
      /// </summary>
      public
      void
      HandleSourceChanges( IQueryContext context, bool meshChanged, bool parameterChanged)
      {
         if( IsEditorOpen(context) )
         {
            try
            {
               using( GetApplicationLock(context) )
               {
                  GetCommunicator(context).OnUpstreamChange( meshChanged, parameterChanged );
               }
            }
            catch(CortexNotAvailableException)
            { }
            catch(CommandCancelledException)
            {
               // We silently ignore this and thus simply return.
            }
         }
      }

      #endregion

      #region ACLE Release Request

      /// <summary>
      /// Forwards the ACLE release request to the communicator while the editor is open.
      /// Not-available, cancelled and busy exceptions are all swallowed, so a refused request
      /// leaves the caller with no signal.
      /// </summary>
      public
      void
      HandleACLEReleaseRequest( IProtectedContext context )
      {
         if( IsEditorOpen(context) )
         {
            try
            {
               using( GetApplicationLock(context) )
               {
                  GetCommunicator(context).OnACLEReleaseRequest();
               }
            }
            catch(CortexNotAvailableException)
            { }
            catch(CommandCancelledException)
            {
               // We silently ignore this and thus simply return.
            }
            catch(ApplicationBusyException)
            {
               //just ignore the acle release request, if fluent denies it because it's busy
            }
         }
      }

      #endregion

      /// <summary>
      /// Builds a name-to-flag map and sends it to the communicator. The map holds every preference
      /// listed by Utilities.FluentPreferences, plus three fixed entries taken from the setup and
      /// solution objects. Every exception inside the try is swallowed, so any failure means
      /// nothing is sent.
      /// </summary>
      public
      void
      UpdateFluentPreferences( IProtectedContext context )
      {
        // The map is filled only while the editor is open; otherwise the method returns with
        // nothing sent.
        Dictionary<string, bool> preferences = new Dictionary<string, bool>();

        if( IsEditorOpen(context) )
        {
           try
           {
              SolutionData solutionObject = GetSolutionObject(context);
              var runSettings = Utilities.GetRunSettings(Container.ContainerReference, context);
              var solverRunSettings = Utilities.GetRunSettings(solutionObject.Container.ContainerReference, context);
              if (solverRunSettings == null)
              {
                  solverRunSettings = runSettings;
              }
              foreach (var pref in Utilities.FluentPreferences())
              {
                  // Each entry is keyed by the pair's Value and filled by querying the preference
                  // named by its Key. A result that is not a bool throws at the cast, and the
                  // general catch then drops the whole update.
                  preferences[pref.Value] = (bool)GetPreferenceValueQuery.InvokeAndWait(context, pref.Key);
              }
              // Each object is read under its own container's lock, because the setup and solution
              // data live in different containers.
              using (context.ContainerReadLock(Container.ContainerReference))
              {
                  // The fixed keys are written after the loop, so they override any listed
                  // preference that has the same name.
                  preferences["write-setup-output"] = 
                      GenerateSetupOutput;
              }
              using (context.ContainerReadLock(solutionObject.Container.ContainerReference))
              {
                 preferences["write-interpolation"] = solutionObject.EnableDataInterpolation;
                 preferences["enable-solution-monitoring"] = solutionObject.EnableSolutionMonitoring;
              }

              var communicator  = GetCommunicator(context);
              communicator.UpdateFluentPreferences( context, preferences );

           }
           catch(CortexNotAvailableException)
           { }
           catch(CommandCancelledException)
           {
              // We silently ignore this and thus simply return.
           }
           catch(Exception)
           { }
        }
      }
      #region Handle Design Points

      /// <summary>
      /// Ends the editor session before the design point switches: the reuse flag chooses between
      /// closing the session and exiting the editor entirely. A closed editor makes this a no-op.
      /// </summary>
      public
      void
      DPAboutToChange( IFullContext context )
      {
         if( IsEditorOpen(context) )
         {
            if(GlobalCommunicatorCache.reuseEditorSessionForDP)
               CloseFluentSession(context);
            else
               ExitFluent( context ); //Destroy Fluent session before remapping of file references take place
         }
      }

      public
      void
      OnDPChange( IFullContext context )
      {
         // A null filter list means every file reference is remapped into the design point's work
         // directory.
         RemapFileReferences(context, null, context.Project.FileManager.DesignPointWorkDirectoryName);

         // The check runs after remapping; an editor that is still open is pointed at the new
         // working directory.
         if( IsEditorOpen( context ) )
         {
            GetCommunicator( context ).SetSystemDir(GetWorkingDirectory( context ));
         }         
      }
      #region Remapping File References to Current design file location
      /// <summary>
      /// Replaces the model's file references with their counterparts in
      /// targetDesignPointDirectoryName. A null fileReferencesToRemap selects every reference;
      /// otherwise only references it contains are remapped. All new values are computed with no
      /// lock held and then stored together under one write lock.
      /// </summary>
      public
      void
      RemapFileReferences( IFullContext context, ReadOnlyCollection<DataReference> fileReferencesToRemap, string targetDesignPointDirectoryName)
      {


         DataReference modelInfoFile = null;
         DataReference meshReference = null;
         DataReference boundaryProfileFile = null;
         DataReference setupGeneratedCaseFile = null;
         Dictionary<FileType, List<DataReference>> otherInputFiles = new Dictionary<FileType, List<DataReference>>();
         Dictionary<FileType, List<DataReference>> newFilesDictionary = new Dictionary<FileType, List<DataReference>>();

         List<UpstreamObject> upstreamConn = new List<UpstreamObject>();
         List<UpstreamObject> newConn = new List<UpstreamObject>();

         #region Retrieve Existing File References From Model
         using(context.ContainerReadLock( Container.ContainerReference ))
         {
            modelInfoFile = ModelInfoFile;
            meshReference = MeshReference;
            boundaryProfileFile = BoundaryProfileFile;
            setupGeneratedCaseFile = SetupGeneratedCaseFile;
            otherInputFiles = UserData.OtherInputFiles;
            upstreamConn = UpstreamConnectionObjects;            
            
         }
         #endregion

         #region Retrieve Corresponding File References in Current DesignPoint Directory For Valid References And Update Model
         if(modelInfoFile != null)
         {
            // The remapped value is stored as returned, so a null query result clears the model
            // info reference when it is written back.
            if(fileReferencesToRemap == null || fileReferencesToRemap.Contains(modelInfoFile))
            {
               modelInfoFile = GetDesignPointFileQuery.InvokeAndWait(context, modelInfoFile, targetDesignPointDirectoryName);
            }
         }
         // With a part-mesh connection, the mesh reference is kept unchanged whatever the filter
         // says.
         if(!IsConnectedToAIMPartMesh(context))
         {
            if(meshReference != null)
            {
               if(fileReferencesToRemap == null || fileReferencesToRemap.Contains(meshReference))
               {
                  meshReference = GetDesignPointFileQuery.InvokeAndWait(context, meshReference, targetDesignPointDirectoryName);
               }
            }
         }
         // Every connection's file reference is remapped, ignoring the filter, and each connection
         // is rebuilt as a new UpstreamObject that copies the reference, guid and type. The stored
         // list is then replaced wholesale.
         if(upstreamConn != null)
         {
            foreach(UpstreamObject curObj in upstreamConn)
            {
               var newCurObj = new UpstreamObject();
               if (curObj.FileReference != null)
               {
                  newCurObj.FileReference = GetDesignPointFileQuery.InvokeAndWait(context, curObj.FileReference, targetDesignPointDirectoryName);
               }
               newCurObj.UpstreamObjectReference = curObj.UpstreamObjectReference;
               newCurObj.guid = curObj.guid;
               newCurObj.ConnectionType = curObj.ConnectionType;
               newConn.Add(newCurObj);
            }
         }

         if(boundaryProfileFile != null)
         {
            if(fileReferencesToRemap == null || fileReferencesToRemap.Contains(boundaryProfileFile))
            {
               boundaryProfileFile = GetDesignPointFileQuery.InvokeAndWait(context, boundaryProfileFile, targetDesignPointDirectoryName);
            }
         }
         if(setupGeneratedCaseFile != null)
         {
            if(fileReferencesToRemap == null || fileReferencesToRemap.Contains(setupGeneratedCaseFile))
            {
               setupGeneratedCaseFile = GetDesignPointFileQuery.InvokeAndWait(context, setupGeneratedCaseFile, targetDesignPointDirectoryName);
            }
         }

         // The loop walks a snapshot of the keys and builds a separate dictionary, so the
         // dictionary read from the model is never changed while it is being enumerated.
         foreach(var fileType in new List<FileType>(otherInputFiles.Keys))
         {
            DataReference newFile = null;

            var newList = new List<DataReference>();
            foreach(var oldFile in otherInputFiles[fileType])
            {
               // Null entries and entries outside the filter are kept as they are; a selected
               // entry whose remap returns null is dropped. Example: with [a, b] and a filter of
               // {a}, if a maps to null the new list is [b]; if it maps to a2 the list is [a2, b].
               if(oldFile != null && (fileReferencesToRemap == null || fileReferencesToRemap.Contains(oldFile)))
               {
                  newFile = GetDesignPointFileQuery.InvokeAndWait(context, oldFile, targetDesignPointDirectoryName);
                  if(newFile != null)
                  {
                     newList.Add(newFile);
                  }
               }
               else
               {
                  newList.Add(oldFile);
               }
            }
            // Every original key is kept, even when its new list ends up empty.
            newFilesDictionary[fileType] = newList;
         }
         #endregion

         #region Store the Updated Values to the Model
         // All fields are written in one write-lock scope, so the model is never left with part of
         // the references remapped.
         using(context.ContainerWriteLock( Container.ContainerReference ))
         {
            ModelInfoFile = modelInfoFile;
            MeshReference = meshReference;
            BoundaryProfileFile = boundaryProfileFile;
            UserData.OtherInputFiles = newFilesDictionary;
            SetupGeneratedCaseFile = setupGeneratedCaseFile;
            UpstreamConnectionObjects = newConn;

         }
         #endregion
      }
      #endregion
      #endregion

      #region Duplication

      /// <summary>
      /// Gives the duplicated system its own copies of the files the old system used. It registers
      /// mesh files, copies heat-loss outputs, the model info and setup case files, other input
      /// files and the boundary profile into the new working directory, and then rewrites the
      /// model's references. MeshReference itself is not reassigned here.
      /// </summary>
      public
      void
      DuplicateFiles( IFullContext context,
                      string oldSystemName,
                      string newSystemName )
      {
         _baseName = newSystemName;

         #region Extracting data from models

         string oldSystemId = SystemId;         
         string newWorkDir = GetWorkingDirectory( context );

         string xmlString = string.Empty;
         DataReference modelInfoFile = null;
         DataReference boundaryProfileFile = null;
         DataReference meshRef = null;
         DataReference setupGeneratedCaseFile = null;
         FileType fileType = FileType.FluentMesh;

         Dictionary<FileType, List<DataReference>> otherInputFiles = new Dictionary<FileType, List<DataReference>>();
         Dictionary<FileType, List<DataReference>> newFilesDictionary = new Dictionary<FileType, List<DataReference>>();
         DataReference newFileRef = null;

         List<UpstreamObject> upstreamConn = new List<UpstreamObject>();

         using(context.ContainerReadLock( Container.ContainerReference ))
         {
            modelInfoFile = UserData.ModelInfoFile;
            boundaryProfileFile = UserData.BoundaryProfileFile;
             meshRef = MeshReference;
             fileType = FileType;            
             otherInputFiles = UserData.OtherInputFiles;
            xmlString = PrirezaXmlString; //For EM Coupling            
            setupGeneratedCaseFile = SetupGeneratedCaseFile;
            upstreamConn = UpstreamConnectionObjects;
         }


         #endregion

         #region Register associated mesh file (if any)
         if( meshRef != null )
         {
             // Part-mesh and physics-definition provider references are not registered or copied.
             if(meshRef.Type != "AIMFluentPartMeshOutputProvider" && meshRef.Type != "AIMFluentPhysicsDefinitionOutputProvider")//Check for AIM mesh file type. If AIM just skip copying.           
            {
               RegisterMeshReferenceWithContainerOnFileDuplication( context, meshRef, fileType, oldSystemId, newWorkDir);
            }
         }
         #endregion
         #region copy upstreams data file if any (if any)

         if(upstreamConn != null)
         {
            // Runs when a mesh reference is set or when there is more than one upstream
            // connection.
            if(MeshReference != null || UpstreamConnectionObjects.Count > 1)
            {
               foreach(UpstreamObject curObj in upstreamConn)
               {
                  // The main mesh was registered above, so connections pointing at that same file
                  // are skipped.
                  if(meshRef != curObj.FileReference)
                  {
                     if(curObj.FileReference != null)
                     {
                        // Connections typed as mesh are registered directly; other connections are
                        // registered only when the data retrieved from upstream is named as a
                        // mesh.
                        if(curObj.ConnectionType == "FluentMesh")
                        {
                           RegisterMeshReferenceWithContainerOnFileDuplication(context, curObj.FileReference, fileType, oldSystemId, newWorkDir);
                        }
                        else
                        {
                           DataReference tempFileRef = RetrieveDataFromUpstream(context, curObj.UpstreamObjectReference, curObj.guid);
                           // RetrieveDataFromUpstream may return null; such a connection is
                           // skipped.
                           if(tempFileRef != null && tempFileRef.Name == "FluentMesh")
                              RegisterMeshReferenceWithContainerOnFileDuplication(context, curObj.FileReference, fileType, oldSystemId, newWorkDir);
                        }
                     }
                  }
               }
            }
         }
         #endregion

         #region Register associated file (if any)

         #region Handle EM file (if any)
         // The heat-loss branch needs both the Prireza XML text and a model info file; the model
         // info file's directory is where the loss files are looked up.
         if( xmlString != string.Empty && modelInfoFile != null)
         {
            string modelLocation = string.Empty;
            using(context.ContainerReadLock( modelInfoFile.Container ))
            {
               modelLocation = context.Project.GetProperty( modelInfoFile, EntityProperty.Location.ToString() ) as string;
            }
            DataContainerReference oldContainerRef = null;
            // Finds the old system's setup container by matching the system reference name against
            // oldSystemName; the first match wins, and with no match oldContainerRef stays null.
            foreach( DataContainerReference curContainer in context.Project.GetContainersByType( "Melmedex.Fluent.Addin:SetupContainer" ) )
            {
               DataReference inputRef = Utilities.GetSystemReferenceFromContainerReference(curContainer, context);
               if(inputRef!=null && inputRef.Name == oldSystemName)
               {
                  oldContainerRef = curContainer;
                  break;
               }
            }

            SetupData oldModel = Utilities.GetFluentSetupObject(oldContainerRef, context);

            // Loss files next to the old model info file are copied into the new working
            // directory, overwriting any files with the same names.
            foreach(string lossFile in get_loss_files_in_dir(Path.GetDirectoryName( modelLocation )))
            {
               if( File.Exists( lossFile ))
                  FileSystem.CopyFile( lossFile, Path.Combine( newWorkDir, Path.GetFileName( lossFile ) ), DuplicateFileResolvePolicy.Overwrite );
            }

            //handle EM AssocaitedFolder
            List<UpstreamObject> upstreamConnectionObjects = new List<UpstreamObject>();
            using(context.ContainerReadLock(oldModel.Container.ContainerReference))
            {
               upstreamConnectionObjects = oldModel.UpstreamConnectionObjects;
            }
            // Only connections with a non-empty guid are retrieved. For the heat-loss provider,
            // the results folder is the project files directory joined with the folder property,
            // and it is moved or copied into the new working directory.
            foreach(var curConnObj in upstreamConnectionObjects)
            {
               if(curConnObj.guid != Guid.Empty)
               {
                  DataReference tempRef = null;
                  tempRef = RetrieveDataFromUpstream(context, curConnObj.UpstreamObjectReference, curConnObj.guid);
                  if(tempRef!=null)
                  {
                     if(curConnObj.UpstreamObjectReference.Name == "AnsoftHeatLossProvider")
                     {
                        // The old model's container stays write-locked while the results folder is
                        // transferred.
                        using(context.ContainerWriteLock( oldModel.Container.ContainerReference ))
                        {
                           string projectResultsFolder = (string)GetEntityPropertyQuery.InvokeAndWait(context, tempRef,
                                 "AnsoftProjectResultsFolderAtCurrentDP");
                           var projectResultsFolderName = context.Project.FileManager.ProjectFilesDirectoryPath;
                           string oldProjectResultsFile = Path.Combine(projectResultsFolderName, projectResultsFolder);
                           if (Directory.Exists(oldProjectResultsFile))
                           {
                              var newProjectResultsFolder = newWorkDir;
                              // The target directory is created before the transfer when it does
                              // not exist yet.
                              if (!Directory.Exists(newProjectResultsFolder))
                                 Directory.CreateDirectory(newProjectResultsFolder);
                              FileSystem.MoveOrCopyDirectory(oldProjectResultsFile, newProjectResultsFolder, true, DuplicateFileResolvePolicy.Overwrite);
                           }
                        }
                     }
                  }
               }
            }            
         }
         #endregion         

         #region Handle scheme file or summary file or profiles (if any)
         // Each copied file is associated with this container before the model is updated; a null
         // source keeps its null value through the update below.
         if(modelInfoFile != null)
         {
            //Update file location
            modelInfoFile = Utilities.CopyFile( context,
                                                      modelInfoFile,
                                                      oldSystemName,
                                                      newSystemName,
                                                      newWorkDir);
            AssociateFileRefWithcontainer(context, modelInfoFile, Container.ContainerReference);
         }


         if(setupGeneratedCaseFile != null)
         {
            //Update file location
            setupGeneratedCaseFile = Utilities.CopyFile( context,
                                                           setupGeneratedCaseFile,
                                                           oldSystemName,
                                                           newSystemName,
                                                           newWorkDir );
            AssociateFileRefWithcontainer( context, setupGeneratedCaseFile, Container.ContainerReference );
         }

         using(context.ContainerWriteLock( Container.ContainerReference ))
         {
            
            //Update Model
            UserData.ModelInfoFile = modelInfoFile;
            SetupGeneratedCaseFile = setupGeneratedCaseFile;
         }
         #endregion

         #region Handle other input files (if any)

         // Duplicates every input-file list except monitor and report-definition files. Lists that
         // come out empty are not recorded.
         foreach(var inputFileType in otherInputFiles.Keys)
         {
            List<DataReference> otherInputList = new List<DataReference>();
            List<DataReference> oldFiles = new List<DataReference>();
            oldFiles = otherInputFiles[inputFileType];
            // Skipped types never enter newFilesDictionary, so they keep their old references
            // unless the dictionary is cleared below.
            if(inputFileType == FileType.VolumeMonitors || inputFileType == FileType.SurfaceMonitors || inputFileType == FileType.ReportDefFiles)
            {
               //do nothing as we don't duplicate volume-montitors on start-up
            }
            else
            {
               // A UDF library inside the current design-point directory is copied with its whole
               // system folder, three levels above the file. Example: for D/S/C/U/lib, folder D/S
               // is copied to newWorkDir/S and newWorkDir/S/C/U/lib is registered. A library
               // outside that directory is registered at its existing path and is not copied.
               if (inputFileType == FileType.Udflib)
               {
                  foreach (DataReference curFile in oldFiles)
                  {
                     var designPointDirectoryPath = context.Project.FileManager.GetDesignPointDirectoryPath(null, false);
                     string filePath = (string)GetEntityPropertyQuery.InvokeAndWait(context, curFile, "Location");

                     if (filePath.StartsWith(designPointDirectoryPath))
                     {
                        FileInfo fInfo = Utilities.GetFileInfo(filePath);
                        var oldUdfDirectory = Path.GetDirectoryName(filePath);
                        var oldUdfDirectoryName = Path.GetFileName(oldUdfDirectory);
                        var oldUdfParentDirectory = Path.GetDirectoryName(oldUdfDirectory);
                        var oldCaseDirectoryName = Path.GetFileName(oldUdfParentDirectory);
                        var oldSystemDirectory = Path.GetDirectoryName(oldUdfParentDirectory);
                        var oldSystemDirectoryName = Path.GetFileName(oldSystemDirectory);
                        var newUdfDirectory = Path.Combine(newWorkDir, Path.Combine(oldSystemDirectoryName, Path.Combine(oldCaseDirectoryName, oldUdfDirectoryName)));
                        var newFluentWorkDirectory = Path.Combine(newWorkDir, oldSystemDirectoryName);
                        if (!Directory.Exists(newWorkDir))
                           Directory.CreateDirectory(newWorkDir);

                        DirectoryInfo oldSystemDirInfo = new DirectoryInfo(oldSystemDirectory);
                        DirectoryInfo newFluentWorkDirInfo = new DirectoryInfo(newFluentWorkDirectory);
                        FileSystem.CopyDirectory(oldSystemDirInfo, newFluentWorkDirInfo, true, DuplicateFileResolvePolicy.Overwrite);

                        newFileRef = RegisterAndAssociateFile(context, Path.Combine(newUdfDirectory, Path.GetFileName(filePath)), FileTypeManager.Instance.GetFileTypeReference(inputFileType, context));

                     }
                     else
                     {
                        newFileRef = RegisterAndAssociateFile(context, filePath, FileTypeManager.Instance.GetFileTypeReference(inputFileType, context));
                     }

                     otherInputList.Add(newFileRef);
                  }
               }
               else
               {
                  // Files inside the current design-point directory are copied to newWorkDir under
                  // their file name. Files elsewhere are registered where they are, so both
                  // systems share them.
                  foreach(DataReference oldFileRef in oldFiles)
                  {
                     string oldFilePath;
                     using(context.ContainerReadLock( oldFileRef.Container ))
                     {
                        oldFilePath = context.Project.GetProperty( oldFileRef, EntityProperty.Location.ToString() ) as string;
                     }
                     string newFilePath = Path.Combine( newWorkDir, Path.GetFileName( oldFilePath ) );

                     string currentDPFileLocation = context.Project.FileManager.GetDesignPointDirectoryPath(null, false);
                     if (oldFilePath.StartsWith(currentDPFileLocation))
                        newFileRef = Utilities.CopyFile(context, oldFileRef, oldFilePath, newFilePath, newWorkDir);
                     else
                        newFileRef = RegisterFile(context, oldFilePath, null, FileTypeManager.Instance.GetFileTypeReference(inputFileType, context));

                     otherInputList.Add(newFileRef);
                     AssociateFileRefWithcontainer(context, newFileRef, Container.ContainerReference);
                  }
               }

               if (otherInputList.Count > 0)
               {
                  newFilesDictionary[inputFileType] = otherInputList;
               }
            }            
         }
         // New lists replace old ones per key; keys that were skipped keep their existing lists.
         foreach(var inputFileType in newFilesDictionary.Keys)
         {
            otherInputFiles[inputFileType] = newFilesDictionary[inputFileType];
         }
         //Update Model
         if(newFilesDictionary == null || newFilesDictionary.Count <= 0)
         {
            otherInputFiles.Clear();
         }
         using(context.ContainerWriteLock( Container.ContainerReference ))
         {
            UserData.OtherInputFiles = otherInputFiles;
         }
         #endregion

         #region Registering use boundary profile file for AsciiBoundaryFluxBC
         // The boundary profile is copied only when a profile file name is found, and the copy
         // starts from the reference read at the top of the method.
         string boundaryProfileFileName = getBoundaryProfileFileName( context );
         if( boundaryProfileFileName != null )
         {
            boundaryProfileFile = Utilities.CopyFile( context,
                                                boundaryProfileFile,
                                                oldSystemName,
                                                newSystemName,
                                                newWorkDir );
            AssociateFileRefWithcontainer( context, boundaryProfileFile, Container.ContainerReference );

            using(context.ContainerWriteLock( Container.ContainerReference ))
            {
               UserData.BoundaryProfileFile = boundaryProfileFile;
            }
         }
         #endregion
         #endregion
      }

      #endregion
      #region Register Scheme File for Startup
      /// <summary>
      /// An empty path together with an existing startup reference unregisters that file and clears
      /// the field. Any other call registers filePath, associates it with this container, and
      /// stores it as the startup scheme reference.
      /// </summary>
      public
      void
      RegisterSchemeFile( IFullContext context, string filePath )
      {
         if( string.IsNullOrEmpty( filePath ) && _startupSchemeFileRef != null )
         {
            UnregisterAndDisassociateFile( context, _startupSchemeFileRef, false, true );
            _startupSchemeFileRef = null;
         }
         else
         {
            DataReference newFileRef = null;
            newFileRef = RegisterAndAssociateFile( context, filePath, FileTypeManager.Instance.GetFileTypeReference(FileType.SchemeFile, context));
            _startupSchemeFileRef = newFileRef;
         }
      }
      #endregion
      #region Send Container Info
      public
      void
      SendContainerInfo( IFullContext context )
      {
         Output<int> setupState = new Output<int>();
         Output<int> updateType = new Output<int>();         
         Output<int> solutionState = new Output<int>();
         Output<bool> runModelExist = new Output<bool>();

         // The query fills the four output holders, which are passed to the communicator in the
         // same order: update type, setup state, solution state, then run-model presence.
         GetContainerInfo.InvokeAndWait( context, Container.ContainerReference, updateType, setupState, solutionState, runModelExist );
         GetCommunicator( context ).SendContainerInfo( updateType.Get(), setupState.Get(), solutionState.Get(), runModelExist.Get() );
      }
      #endregion

      public
      void
      RegisterProcess( int processId )
      {
         // Looks up the running process by id and hands it to the process monitor; an id with no
         // running process throws before registration.
         Process p = Process.GetProcessById( processId );
         Singleton<ProcessMonitor>.Instance.RegisterExternalProcess( p );

         // On Unix, with the environment variable set to "1", the Process object's finalizer is
         // suppressed and the object is held in a static list, so it stays reachable and is never
         // finalized.
         if (Environment.OSVersion.Platform == PlatformID.Unix &&
            Environment.GetEnvironmentVariable("FLUENT_WB_MONO_SKIP_FINALIZE") == "1")
         {
            GC.SuppressFinalize(p);
            Addin.LeakedProcessesToPreventMonoIssue.Add(p);
         }
      }
      public
      void
      AddJournalCommand( string cmd, IProtectedContext context )
      {
        // Builds a send command aimed at this container and passes it to PretendToInvoke rather
        // than invoking it.
        var newCommand = new Melmedex.Fluent.Commands.SendCommand();
        newCommand.SetContainer( Container.ContainerReference );
        newCommand.SetCommand( cmd );

        context.PretendToInvoke( newCommand );
      }

      public
      void
      JournalStopped( IProtectedContext context )
      {
         // The busy check runs before the editor-open test, so it happens even when no session is
         // open.
         CheckIfFluentBusy( context, true );

         if( IsEditorOpen( context ) )
         {
            FluentCommunicator communicator = GetCommunicator( context );
            // Journal commands held by the communicator are flushed only while the editor is open.
            communicator.FlushJournalCommands();
         }
      }

      /// <summary>
      /// Uses the communicator's journal context for the overload that takes one. It reads the
      /// _communicator field directly, and throws InvalidOperationException when that field is
      /// null.
      /// </summary>
      public
      void
      AddJournalCommand( string cmd )
      {
         IFullContext context = null;
         if(_communicator != null)
         {
            context = _communicator.JournalContext;
            AddJournalCommand( cmd, context);
         }
         else
         {
            throw new InvalidOperationException("Can't add journal command. No communicator available.");
         }         
      }
      #endregion
   }
}
