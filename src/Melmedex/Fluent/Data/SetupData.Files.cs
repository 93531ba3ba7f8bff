/*
 * Manages the files a setup container refers to and hands them to the solver. Each setter
 * registers a path, detaches any earlier file from the container, stores the new reference under a
 * container write lock and then reattaches it. The getters copy those references under a read
 * lock. The load and read methods drive the communicator and turn communication errors into
 * user-readable failures. Private writers build a Scheme-style settings text from nested
 * dictionaries through GetValueOfPath, and they share _settingWriter, so startSettingFile must run
 * before them. XML helpers turn an XML string into an association list, set
 * _fluentPrireza2waycoupling, and find the feedback file that CopyFeedbackFileToEM moves into the
 * project files directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Expressions;
using Melmedex.Core.FileManagement;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Core.Messaging;
using Melmedex.Core.Units;
using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.Query;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.Utilities;
namespace Melmedex.Fluent.Data
{
	/// <summary>
	/// Fluent setup data
	/// </summary>
	public partial class SetupData : SourceDataObject, IFluentApp, Melmedex.Fluent.Cortex.ICortexDrivenApp
	{
		#region FILE INFORMATION
		/// <summary>
		/// Set the CaseFile from the path given
		/// </summary>
		/// <param name="context">Command context</param>
		/// <param name="fileName">File name</param>
		public void SetCaseFile(IFullContext context, string fileName)
		{
			GetWorkingDirectory(context);
			System.IO.FileInfo fileInfo = Utilities.GetFileInfo(fileName);
			// An existing registration for the full path is reused. Only a path that has no
			// registration yet is registered and associated with the Case file type, so the same
			// file is not registered twice.
			DataReference caseFileRef = GetRegisteredFileQuery.InvokeAndWait(context, fileInfo.FullName);
			if (caseFileRef == null)
			{
				caseFileRef = RegisterAndAssociateFile(context, fileInfo.FullName, FileTypeManager.Instance.GetFileTypeReference(FileType.Case, context));
			}
			// The previous case file is detached before the property is replaced, so the container
			// is not left associated with a file it no longer refers to.
			if (this.UserData.CaseFile != null)
			{
				DisAssociateFileWithContainer(context, this.UserData.CaseFile, this.Container.ContainerReference);
			}
			using (context.ContainerWriteLock(Container.ContainerReference))
			{
				this.SetProperty("CaseFile", caseFileRef);
			}
			// Providers are repopulated after the write lock is released and before the property
			// change is signalled.
			PopulateProviders(context);
			SignalPropertyChanges("CaseFile");
		}

		/// <summary>
		/// Set the CaseFile from the path given
		/// </summary>
		/// <param name="context">Command context</param>
		/// <param name="file">File</param>
		public void SetCaseFile(IWriteLockContainer context, DataReference file)
		{
			// Stores the reference as given. There is no registration, association, provider
			// update or change signal, unlike the string overload.
			using (context.ContainerWriteLock(Container.ContainerReference))
			{
				this.UserData.CaseFile = file;
			}
		}
		/// <summary>
		/// Set the DataFile from the path given
		/// </summary>
		/// <param name="context">Command context</param>
		/// <param name="fileName">File name</param>
		public void SetDataFile(IProtectedContext context, string fileName)
		{
			// The path is registered without first checking for an existing registration. The
			// previous value is read through a property query rather than from UserData.
			DataReference dataFileRef = RegisterFile(context, fileName, null, FileTypeManager.Instance.GetFileTypeReference(FileType.Data, context));
			DataReference oldDataFileRef = (DataReference)GetEntityPropertyQuery.InvokeAndWait(context, this.GetDataReference(), "DataFile");
			if (oldDataFileRef != null)
			{
				DisAssociateFileWithContainer(context, oldDataFileRef, this.Container.ContainerReference);
			}
			// The property is set through a command, and the new file is associated with the
			// container only after that.
			SetEntityPropertyCommand.InvokeAndWait(context, this.GetDataReference(), "DataFile", dataFileRef);
			AssociateFileRefWithcontainer(context, dataFileRef, this.Container.ContainerReference);
		}

		/// <summary>
		/// Set model information file
		/// </summary>
		/// <param name="context">Context</param>
		/// <param name="bcFileName">File name</param>
		public void SetModelInfoFile(IFullContext context, string bcFileName)
		{
			// Registers the path with the Bc file type through the command that also takes the
			// container reference.
			var modelBCFileRef = CustomRegisterFileCommand.InvokeAndWait(context, Container.ContainerReference, bcFileName,
				FileTypeManager.Instance.GetFileTypeReference(FileType.Bc, context));

			DataReference oldModelBCFileRef;
			using (context.ContainerReadLock(Container.ContainerReference))
				oldModelBCFileRef = ModelInfoFile;

			bool fileNameChanged = false;
            // This compares references. When registration returns the same reference as before,
            // fileNameChanged stays false, the old file stays associated, and UnRegisterFile gets
            // false as its third argument.
            if (oldModelBCFileRef != modelBCFileRef)
            {
                fileNameChanged = true;
            }
			if (oldModelBCFileRef != null)
			{
				if(fileNameChanged)
				    DisAssociateFileWithContainer(context, oldModelBCFileRef, this.Container.ContainerReference);
				// UnRegisterFile runs whenever an old file existed, whether or not the reference
				// changed.
				UnRegisterFile(context, oldModelBCFileRef, fileNameChanged, false);
			}

			using (context.ContainerWriteLock(Container.ContainerReference))
			{
				this.UserData.ModelInfoFile = modelBCFileRef;
				// A newly set model info file is marked compatible and the unsaved-changes flag is
				// cleared, in the same lock as the reference update.
				this.UserData.ModelInfoCompatible = true;
				this.UnsavedChanges = false;
			}
			// Set CaseFile blank if a model info file is read
			ImportedFile caseFile = Utilities.GetImportedFileObject(Container.ContainerReference, context);
			// Any imported file object has its IsCaseFile flag cleared under that object's own
			// container lock, not this container's lock.
			if(caseFile != null)
			{
				using (context.ContainerWriteLock(caseFile.Container.ContainerReference))
					caseFile.IsCaseFile = false;
			}
			
			AssociateFileRefWithcontainer(context, this.ModelInfoFile, Container.ContainerReference);
			PopulateProviders(context);
			// Signals run only once the setup is complete. An incomplete setup just stores and
			// associates the file.
			if (IsSetupComplete(context))
			{
				using (context.ContainerWriteLock(Container.ContainerReference))
				{
					this.Container.SignalModified();
					this.Container.SignalOutputsGenerated();
				}
				SolutionData solution = GetSolutionObject(context);
				SolutionStatus solnStatus = solution.GetSolutionStatus(context);
				// The solution is refreshed only the first time a model info file is set while the
				// solution is Finished. For example, a first call with a Finished solution signals
				// it, and a later call (old reference present) does not.
				if(oldModelBCFileRef == null && solnStatus == SolutionStatus.Finished)
				{
					using (context.ContainerWriteLock(solution.Container.ContainerReference))
					{
						solution.Container.SignalRefreshed();
						solution.Container.SignalOutputsGenerated();
					}
				}
			}
		}

		/// <summary>
		/// Set boundary profile file
		/// </summary>
		/// <param name="context">Context</param>
		/// <param name="profileFileName">File name</param>
		public void SetBoundaryProfileFile(IFullContext context, string profileFileName)
		{
			// Follows the same register, detach, unregister and reassociate order as
			// SetModelInfoFile, but sets no compatibility flags and sends no signals.
			var profileFileRef = CustomRegisterFileCommand.InvokeAndWait(context, Container.ContainerReference, profileFileName,
				FileTypeManager.Instance.GetFileTypeReference(FileType.BoundaryProfile, context));
			DataReference oldProfileFileRef;
			using (context.ContainerReadLock(Container.ContainerReference))
				oldProfileFileRef = BoundaryProfileFile;

			bool fileNameChanged = false;
			if (oldProfileFileRef != profileFileRef)
			{
				fileNameChanged = true;
			}
			if (oldProfileFileRef != null)
			{
				if(fileNameChanged)
				    DisAssociateFileWithContainer(context, oldProfileFileRef, this.Container.ContainerReference);
				UnRegisterFile(context, oldProfileFileRef, fileNameChanged, false);
			}

			using (context.ContainerWriteLock(Container.ContainerReference))
			{
				this.UserData.BoundaryProfileFile = profileFileRef;
			}
			AssociateFileRefWithcontainer(context, this.BoundaryProfileFile, Container.ContainerReference);
		}

		/// <summary>
		/// Get case filename from container
		/// </summary>
		/// <param name="context">Context</param>
		/// <returns>Case filename</returns>
		public DataReference GetCaseFileRef(IReadLockContainer context)
		{
        	DataReference filename;
			// The reference is copied inside the read lock and returned after the lock is
			// released. The getters below follow the same pattern.
			using (context.ContainerReadLock(this.Container.ContainerReference))
				filename = this.UserData.CaseFile;

			return filename;
		}

		/// <summary>
		/// Get case filename from container
		/// </summary>
		/// <param name="context">Context</param>
		/// <returns>Case filename</returns>
		public string GetCaseFileName(IQueryContext context)
		{
            DataReference caseFileRef = GetCaseFileRef(context);

            // A setup with no case file yields null. Otherwise the Location property of the
            // referenced entity is returned as a string.
            if(caseFileRef == null)
                return null;
			
			string fileName;
            fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, caseFileRef, "Location");
			return fileName;
		}
		
		/// <summary>
		/// Get data filename from container
		/// </summary>
		/// <param name="context">Context</param>
		/// <returns>Data filename</returns>
		public DataReference GetDataFileRef(IReadLockContainer context)
		{
     		DataReference filename;
			using (context.ContainerReadLock(this.Container.ContainerReference))
				filename = this.UserData.DataFile;

			return filename;
		}

		/// <summary>
		/// Get data filename from container
		/// </summary>
		/// <param name="context">Context</param>
		/// <returns>Data filename</returns>
		public string GetDataFileName(IQueryContext context)
		{
            DataReference fileRef = GetDataFileRef(context);
            // Returns null when no data file is set. Otherwise the Location property is read
            // through a query.
            if(fileRef == null)
                return null;

            string fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, this.UserData.DataFile, "Location");

			return fileName;
		}
		
		/// <summary>
		/// Get model information file from container
		/// </summary>
		/// <param name="context">Context</param>
		/// <returns>Model information file</returns>
		public DataReference GetModelInfoFile(IReadLockContainer context)
		{
		    DataReference fileName;
			using (context.ContainerReadLock(this.Container.ContainerReference))
				fileName = this.ModelInfoFile;

			return fileName;
		}

		/// <summary>
		/// Get boundary profile file from container
		/// </summary>
		/// <param name="context">Context</param>
		/// <returns>Boundary profile file</returns>
		public DataReference GetBoundaryProfileFile(IReadLockContainer context)
		{
		    DataReference fileName;
			using (context.ContainerReadLock(this.Container.ContainerReference))
				fileName = this.BoundaryProfileFile;

			return fileName;
		}

		/// <summary>
		/// Check whether the solution data matches the mesh of this setup
		/// </summary>
		/// <param name="context">Context</param>
		/// <param name="solInfo">Solution information</param>
		/// <returns>True if the mesh is compatible</returns>
		public bool IsDataCompatible(IReadLockContainer context, SolutionInfoData solInfo)
		{
			MeshInfoData meshInfo;
			// SetupInfo.MeshInfo must be non-null. Only the read is locked, and the comparison
			// with the solution's mesh info runs after the lock is released.
			using (context.ContainerReadLock(this.Container.ContainerReference))
				meshInfo = this.SetupInfo.MeshInfo;

			return meshInfo.IsMeshCompatible(solInfo.MeshInfo);
		}

		/// <summary>
		/// Get the current input (mesh or case) file from container
		/// </summary>
		/// <param name="context">Context</param>
		/// <returns>Input file</returns>
		public DataReference GetCurrentInputFile(IReadLockContainer context)
		{
		    DataReference fileName;
			// Returns MeshReference, not the CaseFile reference held in UserData.
			using (context.ContainerReadLock(this.Container.ContainerReference))
				fileName = this.MeshReference;

			return fileName;
		}

		/// <summary>
		/// Read mesh and model information into the solver
		/// </summary>
		/// <param name="context">Context</param>
		public void LoadFiles(IFullContext context)
		{
			// Only CortexCommException is translated here. Any other exception propagates
			// unchanged.
			try
			{
				ReadMeshAndModelInfo(context);
			}
			catch (CortexCommException ex)
			{
				// Visibility is Error by default and drops to Warning only when the editor is open
				// outside batch mode. For example, an open editor in an interactive session gives
				// Warning, while batch mode gives Error even with the editor open.
				MessageType visibility = MessageType.Error;
				if (IsEditorOpen(context) && !IsInBatchMode(context))
					visibility = MessageType.Warning;

				UserReadableFailureException failure = new UserReadableFailureException(ex.ErrorMessage, ex);
				failure.OverrideVisibility(visibility);
				// IterationsSpecified is reset before the failure is thrown, so a failed load
				// leaves it false.
				IterationsSpecified = false;
				throw failure;
			}
		}

		/// <summary>
		/// Finish loading of files in the solver
		/// </summary>
		/// <param name="context">Context</param>
		public void PostLoadFiles(IFullContext context)
		{
			FluentCommunicator comm = GetCommunicator(context);
			SendPrirezaInfo(context, false);
			// The solver is told the setup needs refreshing only when the container state is
			// RefreshRequired.
			if (Query.GetContainerState.InvokeAndWait(context, Container.ContainerReference) == State.RefreshRequired)
				comm.SetSetupNeedsRefresh(true, false);

			// The local working directory is sent to the solver only when the connection is not
			// remote.
			if (comm.ConnectionMode != CommunicatorMode.Remote)
				comm.ChangeDirectory(GetWorkingDirectory(context));
		}

		/// <summary>
		/// Read case file into the solver
		/// </summary>
		/// <param name="context">Context</param>
		/// <param name="filePath">Case file path</param>
		public void ReadCase(IFullContext context, string filePath)
		{
			if (filePath != null)
			{
				// _readingCase is set just for the duration of the communicator's ReadCase call.
				// The grid check and the custom-file writing happen after it is cleared.
				_readingCase = true;
				PreReadSettingInfo(context);
				GetCommunicator(context).ReadCase(filePath);
				_readingCase = false;
				GetCommunicator(context).CheckGrid(false);
				// Custom files are written only when _isICEngineSystem equals 1.
				if (_isICEngineSystem == 1)
					GetCommunicator(context).WriteICEngineCustomFiles();
			}
			// The cortex state is updated even when filePath is null and nothing was read.
			UpdateCortexState(context);
		}

		/// <summary>
		/// Read data file into the solver
		/// </summary>
		/// <param name="context">Context</param>
		/// <param name="filePath">Data file path</param>
		public void ReadData(IReadLockContainer context, string filePath)
		{
			// A null path does nothing.
			if (filePath != null)
				GetCommunicator(context).ReadData(filePath);
		}

		/// <summary>
		/// Get the value at a slash-separated path in nested dictionaries
		/// </summary>
		/// <param name="path">Path of keys separated by '/'</param>
		/// <param name="dic">Dictionary holding the values</param>
		/// <param name="pos">Index used for array values</param>
		/// <returns>Value as string, or null if not found</returns>
		public static string GetValueOfPath(string path, Dictionary<string, object> dic, int pos = 0)
		{
			// The path is split at the first '/' and the method recurses into the nested
			// dictionary. For example, "TurbulenceModel/RANSModel/Option" descends into
			// "TurbulenceModel", then "RANSModel", and reads the leaf "Option". A path starting
			// with '/' has indexOf 0 and is treated as a leaf key.
			int indexOf = path.IndexOf("/");
			if(indexOf > 0)
			{
				// A missing key gives null. A nested value that is not a dictionary becomes null
				// through the as cast, so the next level also returns null.
				if(dic != null && dic.ContainsKey(path.Substring(0, indexOf)))
					return GetValueOfPath(path.Substring(indexOf + 1, path.Length - indexOf - 1), dic[path.Substring(0, indexOf)] as Dictionary<string, object>, pos);
				else
				{
					// Value Not Found
					return null;
				}
			}
			else
			{
				string value = null;
				if (dic != null && dic.ContainsKey(path))
				{
					// For an expression, the value is converted to the default unit only when the
					// path is in AimQuantity, the quantity has a unit, and FluentDefaultUnits maps
					// that quantity. Otherwise the raw numeric value is used, formatted with the
					// current culture.
					if (dic[path] is ExpressionCore)
					{
                        Quantity exValue = (dic[path] as ExpressionCore).Value as Quantity;
                        if (AimQuantity.ContainsKey(path) && exValue.HasUnit && FluentDefaultUnits.ContainsKey(AimQuantity[path]))
                        {
                            string unit = FluentDefaultUnits[AimQuantity[path]];
                            double convertedValue = exValue.GetConvertedValue(unit);
                            value = convertedValue.ToString();
                        }
                        else
                            value = ((dic[path] as ExpressionCore).Value as Quantity).Value.ToString();
					}
					else if (dic[path] is ExpressionCore[])
					{
                        // Arrays are indexed by pos under the same unit rule. A pos outside the
                        // array throws.
                        Quantity exValue = (dic[path] as ExpressionCore[])[pos].Value as Quantity;
                        if (AimQuantity.ContainsKey(path) && exValue.HasUnit && FluentDefaultUnits.ContainsKey(AimQuantity[path]))
                        {
                            string unit = FluentDefaultUnits[AimQuantity[path]];
                            double convertedValue = exValue.GetConvertedValue(unit);
                            value = convertedValue.ToString();
                        }
                        else
						    value = ((dic[path] as ExpressionCore[])[pos].Value as Quantity).Value.ToString();
					}
					else if (dic[path] is string[])
					{
						// String arrays are indexed directly by pos with no conversion.
						value = (dic[path] as string[])[pos];
					}
					else
					{
						value = dic[path].ToString();
					}
				}
				return value;
			}
		}

		private void startSettingFile()
		{
			// Creates or overwrites mesh.set in the working directory and keeps the writer in
			// _settingWriter, which all the write methods below use.
			_AIMbcFileName = Path.Combine(GetWorkingDirectory(CurrentContext.AsQueryContext), "mesh.set");
			_settingWriter = File.CreateText(_AIMbcFileName);
		}

		private static string GetBCType(Dictionary<string, object> dic)
		{
			// Inlet and Opening share one mapping. The Flow dictionary is checked for Velocity,
			// then Pressure, then MassFlow, so a Flow holding both Velocity and Pressure yields
			// velocity-inlet. Flow must exist and be a dictionary.
			if (GetValueOfPath("BoundaryType", dic) == "Inlet" || GetValueOfPath("BoundaryType", dic) == "Opening")
			{
				Dictionary<string, object> flow = dic["Flow"] as Dictionary<string, object>;
				if (flow.ContainsKey("Velocity"))
				{
					return "velocity-inlet";
				}
				else if (flow.ContainsKey("Pressure"))
				{
					return "pressure-inlet";
				}
				else if (flow.ContainsKey("MassFlow"))
				{
					return "mass-flow-inlet";
				}
			}
			else if (GetValueOfPath("BoundaryType", dic) == "Outlet")
			{
				Dictionary<string, object> flow = dic["Flow"] as Dictionary<string, object>;
				if (flow.ContainsKey("Velocity"))
				{
					return "velocity-outlet";
				}
				else if (flow.ContainsKey("Pressure"))
				{
					return "pressure-outlet";
				}
				else if (flow.ContainsKey("MassFlow"))
				{
					return "mass-flow-outlet";
				}
			}
			else if (GetValueOfPath("BoundaryType", dic) == "Symmetry")
			{
				return "symmetry";
			}
			else if (GetValueOfPath("BoundaryType", dic) == "Wall")
			{
				return "wall";
			}
			else if (GetValueOfPath("BoundaryType", dic) == "Solid")
			{
				// Solid maps to the same type as Wall.
				return "wall";
			}

			// An unknown BoundaryType, or an inlet or outlet whose Flow has none of the three
			// keys, yields an empty type string.
			return "";
		}

		private void writeBCHeader(Dictionary<string, object> dic)
		{
			// For example, a FluentLabel of inlet1 with a Velocity flow writes "(bc (inlet1
			// velocity-inlet mixture) (".
			_settingWriter.WriteLine("(bc (" + dic["FluentLabel"] + " " + GetBCType(dic) + " mixture) (");
		}

		private void writeBCEndTag()
		{
			_settingWriter.WriteLine(") )");
		}

		private void writeRegionBoundaryVars(Dictionary<string, object> dic)
		{
			// The zone variable map is built before the header is written. Null values are
			// skipped, and each remaining pair is written as "(key . value)" before the end tag
			// closes the block.
			Dictionary<string, string> result = GetZoneVarMAP(dic);
			writeBCHeader(dic);
			foreach (KeyValuePair<string, string> pair in result)
			{
				if (pair.Value != null)
				{
					var stringPair = "(" + pair.Key + " . " + pair.Value + ")";
					_settingWriter.WriteLine(stringPair);
				}
			}
			writeBCEndTag();
		}

		private void writeRpvars(Dictionary<string, object> dict)
		{
			// Wraps the case configuration between an opening "(rp" line and a closing "))" line.
			string rpVars = "(rp";
			_settingWriter.WriteLine(rpVars);
			writeCaseConfig(dict);
			_settingWriter.WriteLine("))");
		}

		private void writeCaseConfig(Dictionary<string, object> dict)
		{
			// This fixed flag list is left open so the model-dependent entries below can be
			// appended to the same line.
			string line = "((case-config ((rp-seg? . #t) (rp-atm? . #f) (rp-axi? . #f) (rp-des? . #f) (rp-dpm-cache? . #f) (rp-dpm-cache-serial? . #f) (rp-unsteady? . #f) (rp-dual-time? . #f) (rp-amg? . #f) (rf-energy? . #f) (rp-hvac? . #f) (rp-inviscid? . #f) (rp-kklw? . #f) (rp-les? . #f) (rp-lsf? . #f) (rp-net? . #f) (rp-react? . #f) (rp-sas? . #f) (rp-sge? . #f) (rp-spe? . #f) (rp-spe-part? . #f) (rp-potential? . #f) (rp-electro-chem? . #f) (rp-spe-site? . #f) (rp-spe-surf? . #f) (rp-trans-one-eqn? . #f) (rp-trans-sst? . #f) (rp-trb-scl? . #t) (rp-turb? . #t) (rp-absorbing-media? . #f) (rp-visc? . #t) (rp-v2f? . #f) (sg-cylindrical? . #f) (sg-disco? . #f) (sg-montecarlo? . #f) (sg-bee-gees? . #f) (sg-crev? . #f) (sg-dpm? . #f) (sg-dqmom-iem? . #f) (sg-dtrm? . #f) (sg-dynmesh? . #f) (sg-overset? . #f) (sg-ecfm? . #f) (sg-geqn? . #f) (sg-hg? . #f) (sg-inert? . #f) (sg-ignite? . #f) (sg-network? . #f) (sg-node-udm? . #f) (sg-noniterative? . #f) (sg-nox? . #f) (sg-melt? . #f) (sg-micro-mix? . #f) (sg-mphase? . #f) (sg-p1? . #f) (sg-par-premix? . #f) (sg-pb? . #f) (sg-pdf? . #f) (sg-pdf-transport? . #f) (sg-premixed? . #f) (sg-pull? . #f) (sg-rosseland? . #f) (sg-rsm? . #f) (sg-s2s? . #f) (sg-soot? . #f) (sg-sox? . #f) (sg-spark? . #f) (sg-swirl? . #f) (sg-udm? . #f) (sg-uds? . #f) (sg-addon? . #f) (sg-addon-loaded? . #f) (sg-vfr? . #f) (sg-solar? . #f) (sg-wetsteam? . #f) (sg-moistair? . #f) (sg-wallfilm? . #f) (hyb-init? . #f) (rp-spe-surf-rc? . #f) (rp-3d? . #t) (rp-double? . #f) (rp-graphics? . #t) (rp-host? . #f) (rp-thread? . #f) (dpm-cache? . #t) (rp-wallfilm? . #t)";
			// With TurbulenceModel/Option "ReynoldsAveragedNS" and RANSModel/Option "kOmegaSST",
			// the entries are rp-lam #f, rp-ke #f, rp-kw #t and rp-sa #f. A missing AcousticsModel
			// gives "correl)" and a missing EnergyModel gives "#t)", because null equals neither
			// "None" nor "Off". rp-sa writes "1)" rather than "#t)".
			Dictionary<string, string> acoustics = new Dictionary<string, string>
			{
				{"(rp-acoustics? .", GetValueOfPath("AcousticsModel/Option", dict) == "None" ? "#f)" : "correl)" },
				{"(rf-energy? .", GetValueOfPath("EnergyModel/Option", dict) == "Off" ? "#f)" : "#t)" },
				{"(rp-lam? .", GetValueOfPath("TurbulenceModel/Option", dict) == "ReynoldsAveragedNS" ? "#f)" : "#t)" },
				{"(rp-ke? .", GetValueOfPath("TurbulenceModel/Option", dict) == "ReynoldsAveragedNS" && GetValueOfPath("TurbulenceModel/RANSModel/Option", dict) == "kEpsilonStandard" ? "#t)"  : GetValueOfPath("TurbulenceModel/Option", dict) == "ReynoldsAveragedNS" && GetValueOfPath("TurbulenceModel/RANSModel/Option", dict) == "kEpsilonRealizable" ? "#t)" : "#f)" },
				{"(rp-kw? .", GetValueOfPath("TurbulenceModel/Option", dict) == "ReynoldsAveragedNS" && GetValueOfPath("TurbulenceModel/RANSModel/Option", dict) == "kOmegaSST" ? "#t)" : GetValueOfPath("TurbulenceModel/Option", dict) == "ReynoldsAveragedNS" && GetValueOfPath("TurbulenceModel/RANSModel/Option", dict) == "kOmegaBSL" ? "#t)" : GetValueOfPath("TurbulenceModel/Option", dict) == "ReynoldsAveragedNS" && GetValueOfPath("TurbulenceModel/RANSModel/Option", dict) == "EARSMRumseyGatskiKOmegaBSL" ? "#t)" : GetValueOfPath("TurbulenceModel/Option", dict) == "ReynoldsAveragedNS" && GetValueOfPath("TurbulenceModel/RANSModel/Option", dict) == "EARSMWallinJohanssonKOmegaBSL" ? "#t)" : "#f)" },
				{"(rp-sa? .", GetValueOfPath("TurbulenceModel/Option", dict) == "ReynoldsAveragedNS" && GetValueOfPath("TurbulenceModel/RANSModel/Option", dict) == "SpalartAllmaras" ? "1)" : "#f)" }
			};

			foreach (KeyValuePair<string, string> pair in acoustics)
			{
				line = line + " " + pair.Key + " " + pair.Value;
			}
			// Closes the flag list and the case-config entry after the appended pairs.
			line += "))";
			_settingWriter.WriteLine(line);

			// These flags match substrings of the RANS option. For example,
			// "EARSMRumseyGatskiKOmegaBSL" turns on only kw-bsl-on?. kw-std-on? is always #f, and
			// a missing option sets all four to #f. Each flag is written on its own line, as in
			// "(kw-sst-on? #t)".
			Dictionary<string, string> kwOn = new Dictionary<string, string>
			{
				{"(kw-std-on? ", "#f)" },
				{"(kw-sst-on? ", GetValueOfPath("TurbulenceModel/RANSModel/Option", dict) != null ? GetValueOfPath("TurbulenceModel/RANSModel/Option", dict).Contains("SST") ? "#t)" : "#f)" : "#f)" },
				{"(kw-bsl-on? ", GetValueOfPath("TurbulenceModel/RANSModel/Option", dict) != null ? GetValueOfPath("TurbulenceModel/RANSModel/Option", dict).Contains("BSL") ? "#t)" : "#f)" : "#f)" },
				{"(ke-realizability-on? ", GetValueOfPath("TurbulenceModel/RANSModel/Option", dict) != null ? GetValueOfPath("TurbulenceModel/RANSModel/Option", dict).Contains("Realizable") ? "#t)" : "#f)" : "#f)" }
			};
			
			foreach (KeyValuePair<string, string> pair in kwOn)
			{
				_settingWriter.WriteLine((pair.Key + pair.Value));
			}

		}

		/// <summary>
		/// Refresh the dataobject.
		/// </summary>
		public void Refresh(IFullContext context, bool forceMeshUpdate)
		{
			bool meshUpdated = false;

			bool editorOpen = IsEditorOpen(context);
			
			// With the editor open, the setup is saved before refreshing unless the imported file
			// is flagged as a case file. A missing imported file counts as not a case file.
			if (editorOpen)
			{
				ImportedFile caseFile;
				caseFile = Utilities.GetImportedFileObject(Container.ContainerReference, context);
				bool isCaseFile=false;
				
				if(caseFile != null)
				   isCaseFile = (bool)GetEntityPropertyQuery.InvokeAndWait(context, caseFile.GetDataReference(), "IsCaseFile");

				if (!isCaseFile)
					Save(context);

			}

			// Mesh info is cleared only when the upstream update reports a mesh change.
			meshUpdated = UpdateFromUpstreamContainers(context, forceMeshUpdate, true);

			if (meshUpdated)
			{
				using (context.ContainerWriteLock(Container.ContainerReference))
				{
					SetupInfo.ClearMeshInfo();
				}
			}

			//Check if the MELMEDEX Parameter workbench is connected and parameters removed or added
			bool updated = RefreshFluentParameters(context);

			using (context.ContainerWriteLock(Container.ContainerReference))
			{
				Container.SignalRefreshed();
				// The container is always signalled as refreshed, and also as modified when
				// PrirezaXmlString is non-empty.
				if(!String.IsNullOrEmpty(PrirezaXmlString))
					Container.SignalModified();
			}

			if (editorOpen)
			{
				// A mesh update takes precedence: the mesh is refreshed and the parameter update
				// is skipped. Parameters are pushed only when the mesh did not change.
				if (meshUpdated)
				{
					RefreshMesh(context);
				}
				else if(updated)
				{
					UpdateFluentParameters(context);
				}

				SendPrirezaInfo(context, false);
				GetCommunicator(context).SetSetupNeedsRefresh(false, false);

				// Completeness is evaluated before taking the write lock. It picks
				// outputs-generated for a complete setup and modified otherwise.
				bool setupComplete = IsSetupComplete(context);
				using (context.ContainerWriteLock(Container.ContainerReference))
				{
					if (setupComplete)
						context.Project.SignalOutputsGenerated(this.Container.ContainerReference);
					else
						context.Project.SignalModified(this.Container.ContainerReference);
				}
			}
		}

		public override void RefreshCell(IFullContext context, bool forceUpdate)
		{
			// forceUpdate is passed through as forceMeshUpdate.
			Refresh(context, forceUpdate);
		}

		public bool IsFluentPrireza2WayCouplingEnabled(IQueryContext context)
		{
			// Returns the flag set by ConvertXmlChildToAssocList when it meets a FEEDBACK node.
			// The context is not used.
			bool ret = _fluentPrireza2waycoupling;
			return ret;
		}

		/// <summary>
		/// Copy the FeedbackFile to Prireza Shared Location
		/// </summary>
		public void CopyFeedbackFileToEM(IFullContext context)
		{
			String tempFilePath = context.Project.FileManager.ProjectFilesDirectoryPath;
			SetupData setupData = this;

			FluentCommunicator comm = GetCommunicator(context);
			// The communicator writes the feedback file before the XML string is checked, so it is
			// written even when the method then returns early.
			comm.WriteAnsoftFeedbackFile();

			
			string PrirezaXmlString;
			Dictionary<string, string> PrirezaSelectedData;
			using (context.ContainerReadLock(setupData.Container.ContainerReference))
			{
				PrirezaXmlString = setupData.PrirezaXmlString;
				if (String.IsNullOrEmpty(PrirezaXmlString))
					return;

				PrirezaSelectedData = setupData.PrirezaSelectedData;
			}

			string solution_name = "";
			// An empty selection leaves the solution name empty, which selects the first entry in
			// GetTemperatureFilePath. A non-empty selection must contain "SolutionName".
			if(PrirezaSelectedData.Count > 0)
			{
				solution_name = PrirezaSelectedData["SolutionName"];
			}
			
            string tempath = GetTemperatureFilePath(solution_name, PrirezaXmlString);
			string tfile = Path.GetFileName(tempath);
			tfile = Path.Combine(GetWorkingDirectory(context), tfile);
			// The destination is the XML path combined with the project files directory, and the
			// file is looked for by name in the working directory.
			String emLocation = Path.Combine(tempFilePath, tempath);
			string dest_path = Path.GetDirectoryName(emLocation);
			if (File.Exists(tfile))
			{
				// A missing destination folder is reported as a warning and then created before
				// the move.
				if (!Directory.Exists(dest_path))
				{
                    CommonUtilities.PublishStandardMessage(MessageType.Warning, typeof(Addin).ToString(), Name
                        , "FLUENT: for transfering feedback data, destination folder:\" " + dest_path + "\" does not exists. Creating this folder..."
                        , "FLUENT: writing temperature feedback data in folder specified by PRIREZA application");
					Directory.CreateDirectory(dest_path);
				}
				FileSystem.MoveFile(tfile, emLocation);
				System.Console.WriteLine("Moved FLUENT generated Temperature feedback file " + tfile + " to " + emLocation);
			}
			else
			{
                // A missing feedback file only publishes a warning. Nothing is moved and no
                // exception is raised.
                CommonUtilities.PublishStandardMessage(MessageType.Warning, typeof(Addin).ToString(), Name
                    , "FLUENT: feedback data \"" + tfile + "\" does not exists.", "FLUENT: checking existance of feedback data in fluent's working folder");
			}
			
		}
        internal static string GetTemperatureFilePath(string sol_name, string emstr)
        {
            string path;
            XmlDocument xDoc = new XmlDocument();
            // A null resolver stops LoadXml from resolving external resources.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(emstr);
            XmlNode simnode;
            XmlNode topnode = null;
            XmlNode next;
            XmlAttribute prop;

            simnode = xDoc.FirstChild;
            simnode = simnode.FirstChild;

            // Without a solution name, the first child two levels below the document node is used.
            // Otherwise the child whose own first child has a matching name attribute is chosen,
            // and the last match wins.
            if (string.IsNullOrEmpty(sol_name))
            {
                simnode = simnode.FirstChild;
            }
            else
            {
                foreach (XmlNode child in simnode.ChildNodes)
                {
                    prop = child.FirstChild.Attributes["name"];
                    if (prop.Value == sol_name)
                        topnode = child;
                }
                simnode = topnode;
            }

            // The selected node must contain FEEDBACK/DATA with a path attribute. A missing node
            // or a solution name with no match throws NullReferenceException.
            topnode = simnode["FEEDBACK"];
            next = topnode["DATA"];
            prop = next.Attributes["path"];
            path = prop.Value;

            return path;
        }
		/// <summary>
		/// Recursively writes a node as "(name attributes children)". For example, &lt;A
		/// k="v"&gt;&lt;B/&gt;&lt;/A&gt; becomes "(A (k  \"v\")  (B  ))", with two spaces between
		/// each attribute name and its quoted value.
		/// </summary>
		internal string ConvertXmlChildToAssocList(XmlNode node)
		{
			string attribs = string.Empty;
			string child = string.Empty;
			if (node.Attributes != null)
			{
				foreach (XmlAttribute xa in node.Attributes)
				{
					attribs = attribs + "(" + xa.Name + "  \"" + xa.Value + "\")";
				}
			}
			foreach (XmlNode xn in node.ChildNodes)
			{
				if(xn.Name == "FEEDBACK")
				{
					// The coupling flag is set when a FEEDBACK child is met at any depth, and it
					// is never reset here.
					_fluentPrireza2waycoupling = true;
				}
				
				// These list-type children are not recursed into. Their attributes are appended,
				// then their children's inner texts are written as quoted strings, as in
				// "(TIMES(\"1\" \"2\" ))".
				if (xn.Name == "FREQUENCIES" || xn.Name == "TIMES" || xn.Name == "VOLUMES" || xn.Name == "SURFACES" || xn.Name == "FORCES")
				{
					if (xn.Attributes != null)
					{
						foreach (XmlAttribute xa in xn.Attributes)
						{
							child = child + "(" + xa.Name + "  \"" + xa.Value + "\")";
						}
					}
					child = child + "(" + xn.Name + "(";
					foreach (XmlNode n in xn.ChildNodes)
					{
						child = child + "\"" + n.InnerText + "\" ";
					}
					child = child + "))";
				}
				else
				{
					child = child + " " + ConvertXmlChildToAssocList(xn);
				}
			}
			return ("(" + node.Name + " " + attribs + " " + child + ")");
		}

		/// <summary>
		/// Converts the given xml string (node) to a Scheme Assoc List
		/// </summary>
		/// <param name="value">The xml string containing the data</param>
		/// <returns></returns>
		public string ConvertXmlStringToAssocList(string value)
		{
			XmlDocument xDoc = new XmlDocument();
			xDoc.XmlResolver = null;
			xDoc.LoadXml(value);
			// Converts only the document's first child node.
			return (ConvertXmlChildToAssocList(xDoc.FirstChild));
		}
        private bool isRefreshRequired(IFullContext context)
        {
            Output<SourceContainerDictionary> upstreamContainersOutput = new Output<SourceContainerDictionary>();
            // The modified upstream containers are collected into an output object and read back
            // after the query completes.
            GetModifiedUpstreamContainersQuery.InvokeAndWait(context, Container.ContainerReference, upstreamContainersOutput);
            var upstreamContainers = upstreamContainersOutput.Get();
            
            bool refreshRequired = false;

            foreach(var sourceContainers in upstreamContainers)
            {
                switch(sourceContainers.Key)
                {
                // For a generated mesh, the last update times of this container and of the first
                // source container are compared, so the value list must hold at least one entry.
                // The method returns true as soon as the mesh is newer.
                case("SimulationGeneratedMesh"):
	                long setupUpdateTime = context.Project.GetLastUpdateTime(Container.ContainerReference);
	                long meshUpdateTime =context.Project.GetLastUpdateTime(sourceContainers.Value[0]);
	                System.Console.WriteLine(" Times are {0}, {1}", setupUpdateTime, meshUpdateTime);
	                if (meshUpdateTime > setupUpdateTime)
		                return true;
	                break;
                default:
                    // Other upstream data types are only logged and do not affect the result.
                    System.Console.WriteLine("FLUENT does not care about the '" + sourceContainers.Key + "' Data Type");
		            break;
                }
            }

	        return refreshRequired;
        }
		#endregion
	}
}
