using System;
using System.Collections.Generic;
using Melmedex.Addins.Infrastructure.StaticHelpers;
using Melmedex.Core;
using Melmedex.Core.Commands;
using Melmedex.Core.Messaging;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Data;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Commands;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.Utilities.Collections;

namespace Melmedex.Fluent.Commands
{
	/// <summary>
	/// Set ImportedFile reference for Fluent Setup. Input to Setup is marked to be provided internally in Setup.
	/// Upstream cells (if any) in project schematic will be deleted. Previous ModelInformation if available will be
	/// applied on this new Mesh. 
	/// </summary>
	[Command("ImportMeshOrCase")]
	public partial class ImportMeshOrCaseCommand : ICommand
	{
		[Parameter]
		public DataContainerReference SetupContainer
		{
			set;
			get;
		}

		[Parameter(SpecType = typeof(FilePathSpec))]
		public string FilePath
		{
			set;
			get;
		}

		[Parameter]
		public FileType FileType
		{
			set;
			get;
		}

		[Parameter]
		public bool ImportModelSettings
		{
			set;
			get;
		}

		public void Execute(IFullContext context)
		{
			Execute(context, SetupContainer, FilePath, null, FileType, ImportModelSettings);
		}

		public static void Execute(IFullContext context, DataContainerReference container, string localFile, DataReference repoFile, FileType fileType, bool importModelSettings)
		{
			SetupData setup = Utilities.GetFluentSetupObject(container, context);
			ImportedFile importedFileObject = Utilities.GetImportedFileObject(container, context);

			// Passes whether a first import is under way (no ImportedFile yet) and whether a case
			// file is coming in, so existing upstream links are reset before new ones are made.
			setup.ResetUpstreamReference(context, importedFileObject == null, fileType == FileType.Case);

			///Create new upstream connections after we have deleted previous one.
			DataReference upstreamSrcRef = null;
			DataContainerReference upstreamContainerRef = null;
			DataReference selfRef = null;

			// Sources are read after the reset, so only the containers still feeding this setup
			// are considered for reconnection.
			SourceContainerDictionary sources = GetSourcesForContainerQuery.InvokeAndWait(context, container);

			// Held true only while the internal-input and reconnection commands run; each branch
			// clears it in finally, so a failed command never leaves it set.
			setup.isImportingMeshOrCase = true;
			if (sources.ContainsKey("AnsoftHeatLossDataObject"))
			{
				try
				{
					upstreamContainerRef = sources["AnsoftHeatLossDataObject"][0];

					// Both lookups take the first component, so the container and the upstream
					// container must each own at least one; an empty list throws, and the catch
					// leaves the setup without the upstream link.
					upstreamSrcRef = GetComponentsForContainerQuery.InvokeAndWait(context, upstreamContainerRef, false)[0];
					selfRef = GetComponentsForContainerQuery.InvokeAndWait(context, container, false)[0];

					// Input is marked as provided internally before the heat loss source is
					// re-added, so the setup no longer waits on a schematic upstream cell for its
					// mesh.
					SetInternallyProvidedDataCommand.InvokeAndWait(context, container, new List<string>(new string[] { "FluentImportable" }), true);

					setup.SetForceUpdateNeededForImportedMesh(true);

					AddSourceToComponentCommand.InvokeAndWait(context, selfRef, upstreamSrcRef);
				}
				catch
				{
				}
				finally
				{
					setup.isImportingMeshOrCase = false;
				}
			}
			else
			{
				try
				{
					SetInternallyProvidedDataCommand.InvokeAndWait(context, container, new List<string>(new string[] { "FluentImportable" }), true);
				}
				catch
				{
				}
				finally
				{
					setup.isImportingMeshOrCase = false;
				}
			}

			using (context.ContainerWriteLock(container))
			{
				if (importedFileObject == null)
				{
					importedFileObject = new ImportedFile("FluentImportable", context.Project.GetContainerObject(container, Addin.containerKey) as
					                                                                            DataObjectContainer);
				}
				else
				{
					// An existing ImportedFile is kept, but its old mesh is cleared before SetFile
					// loads the new file.
					importedFileObject.MeshFile = null;
				}
			}

			FluentFileScanner ffs = importedFileObject.SetFile(context, localFile, repoFile, fileType, importModelSettings);

			RunSettings runSettings = Utilities.GetRunSettings(container, context);

			List<UpstreamObject> upstreamConnections = null;

			// The base name is the local path, or the repository file's LocalLocation property
			// when a repository reference is given.
			string baseName = repoFile == null ? localFile : DataModelHelper.GetProperty<string>(CurrentContext.AsQueryContext, repoFile,
				                                                                               "LocalLocation");
			using (context.ContainerWriteLock(container))
			{
				// Any dimension other than 2 is recorded as 3D.
				if (importedFileObject.Dimension == 2)
				{
					runSettings.SetProperty("Dimension", CaseDimension.TwoD);
				}
				else
				{
					runSettings.SetProperty("Dimension", CaseDimension.ThreeD);
				}

				if (fileType == FileType.Case)
				{
					// Setting Iterations specified as true, so as to be consistent with behaviour of 
					// having a blank MeshModel.Settings.cas
					// The case file does not have Iterations/timestep info to determine whether they were Specified. 
					// If they were not Specified, we should Remove the Json node, allowing/forcing the next Update Out to Recalculate.

					if (importModelSettings)
					{
						Dictionary<string, object> properties = new Dictionary<string, object>();

						// When SetFile returned no scanner, the file is scanned again from the
						// base name so the iteration and timestep counts are still available.
						if (ffs == null)
							ffs = new FluentFileScanner(baseName);

						// For example, 0 iterations and 0 timesteps give false, so outputs are not
						// signalled and an information message is published.
						properties["IterationsSpecified"] = ffs.NumIterations > 0 || ffs.NumTimeSteps > 0;
						properties["UsingSolutionStrategy"] = false;
						properties["InitializationValid"] = true;
						properties["ModelInfoCompatible"] = true;
						properties["CortexVarState"] = String.Empty;
						properties["MeshOperations"] = String.Empty;

						setup.SetProperties(properties);

						if ((bool)properties["IterationsSpecified"])
						{
							setup.Container.SignalOutputsGenerated();
						}
						else
						{
							CommonUtilities.PublishStandardMessage(
								MessageType.Information, "Information",
								setup.Name,
								"Setup needs non zero number of Iterations or Timesteps to be marked as UpToDate", "",
								"");
						}
					}
				}

				//Update Output of Mesh Reference
				setup.MeshReference = importedFileObject.MeshFile;
				// Cleared both before and after CleanSetup, so whatever CleanSetup sets here does
				// not outlast this import.
				setup.IsUpstreamMeshModified = false;
				setup.CleanSetup(context);
				upstreamConnections = setup.UpstreamConnectionObjects;
				setup.IsUpstreamMeshModified = false;
			}

			//populate parameterized properties only if the case is na offs and no upstream connections are there.
			//In case of upstream connection, set up will be updated by load meta data command if upstream data is available at setup update time
			// If upstream connection is not there then setup command uses at build command to update parameterized properties
			if (ffs != null && ffs.Parameters != null)
			{
				// Parameters are applied here only when nothing is connected upstream.
				if(upstreamConnections == null || upstreamConnections.Count == 0)
				{ 
					foreach (var parameter in ffs.Parameters)
					{
						setup.HandleParameterEvent(parameter, context);
					}
				}
			}

			setup.PopulateProviders(context);

			setup.SetBaseName(context, baseName);


			// A setup connected to SC is marked modified under its own container's write lock.
			if (setup.IsConnectedToSC())
			{
				using (context.ContainerWriteLock(setup.Container.ContainerReference))
				{
					setup.Container.SignalModified();
				}
			}
		}
	}
}
