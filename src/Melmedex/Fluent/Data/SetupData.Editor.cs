/*
 * Connects the setup data object to a running solver session through the _communicator field,
 * which GetCommunicator returns only when it is set and the command has not been cancelled.
 * ReadMeshAndModelInfo drives loading: PreReadSettingInfo gathers input file locations, model
 * information is read and saved, an IC engine case is set up when needed, and the session is then
 * told the settings were read. The IC helpers find ICEData and ICESetupData containers among this
 * container's sources and pass file paths, resolved against the active design point directory, to
 * the communicator. Several accessors wrap field reads and writes in container read or write
 * locks.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;

using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.Data;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataModel.ProjectSystem.Events;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Events;
using Melmedex.Core.Locale;
using Melmedex.Core.Preference.Queries;
using Melmedex.Core.ProgressMonitoring;

using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.External;


using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Queries;


using Melmedex.Utilities.Collections;


#endregion

namespace Melmedex.Fluent.Data
{
	/// <summary>
	/// Data in the <see cref="SetupData"/> object model.
	/// </summary>
	public partial class SetupData : SourceDataObject, IFluentApp, ICortexDrivenApp
	{
		#region Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public SetupData(string name, DataObjectContainer container)
			: base(name, container)
		{
			_communicator = null;
			_inbatchmode = false;

			// Warnings start disabled, and grid checking on load starts enabled;
			// ReadMeshAndModelInfo copies _checkGridOnLoad into the checkmesh argument it sends
			// after reading settings.
			IsWarningsEnabled = false;

            SetupInfo = new SetupInfoData();

			_checkGridOnLoad = true;

			// Each observer gets this instance. SuspendUpstreamObserver and ResumeUpstreamObserver
			// act on _upstreamObserver through the framework event manager.
			_upstreamObserver = new UpstreamChangedObserver(this);
			_parameterObserver = new ParameterObserver(this);
			_systemRenamedObserver = new SystemRenamedObserver(this);
			SetupTranscriptName = "Setup.trn";
			SolutionTranscriptName = "Solution.trn";
			_userData = new SetupUserData();

			_cxVarState = string.Empty;
			_queryResult = string.Empty;

			_inputEntities = new Dictionary<DataReference, Guid>();
			_ansoftstring = string.Empty;
			_fluentPrireza2waycoupling = false;
			_appHasUpdatedEMLossData = true;
			_prirezaSelectedData = new Dictionary<string,string>();
			// Starts at -1. In this file only the value 1 turns on the IC engine steps in
			// PreReadSettingInfo and ReadMeshAndModelInfo.
			_isICEngineSystem = -1;
			_forceUpdateForImportedMesh = false;
			_errorMessage = string.Empty;
			_setupGeneratedCaseFile = null;

			UpstreamMeshReferences = new List<DataReference>();
		}

		#endregion
 
		#region Methods

		public void PreReadSettingInfo(IFullContext context)
		{
			Dictionary<string, List<string>> fileList = new Dictionary<string,List<string>>();
			List<string> nonExistntFiles = new List<string>();
			// Cortex connection mode counts as commercial. The flag is passed to each
			// UpdateAndGetLocation call when input file locations are resolved.
			bool isCommercial = GetCommunicator(context).ConnectionMode == CommunicatorMode.Cortex;
			bool isCaseFile = false;
			
			ImportedFile importedFileObject = Utilities.GetImportedFileObject (Container.ContainerReference,context);
			if (importedFileObject != null)
			{
				isCaseFile = (bool)GetEntityPropertyQuery.InvokeAndWait(context,
					importedFileObject.GetDataReference(),"IsCaseFile");
			}
			// With no model info file, or an imported case file, fileList is null, so no pre-read
			// file settings are sent later. The missing-file warning can still fire in that case,
			// but its list stays empty.
			if(GetModelInfoFile(context) == null || isCaseFile)
			{
				fileList = null;
			}
			// Changes are required in this method if more floder type are added to Setup task
			else
			{
				Dictionary<FileType, List<DataReference>> inputFiles = null;
				using(context.ContainerReadLock(Container.ContainerReference))
				{
					// Only the dictionary reference is read under the lock. The loop below walks
					// it after the lock is released.
					inputFiles = UserData.OtherInputFiles;
				}
				foreach(FileType fType in inputFiles.Keys)
				{
					List<DataReference> fileRef = inputFiles[fType];
					List<string> fileLocationList = new List<string>();
					List<string> uniqueLocation = new List<string>();

					foreach(DataReference fre in fileRef)
					{
						if(fre != null)
						{
							if(fre.IsAlive)
							{
								// UDF library entries count only when they end in ".dll" or ".so".
								// Any other Udflib entry is skipped by the continue, so it adds
								// neither a location nor a missing-file entry.
								if(fType == FileType.Udflib)
								{
									string fileLocation;
									using(context.ContainerReadLock(fre.Container))
									{
										fileLocation = (string)context.Project.GetProperty(fre,
															"Location");
									}
									if(fileLocation.EndsWith(".dll",StringComparison.Ordinal) ||
										fileLocation.EndsWith(".so",StringComparison.Ordinal))
									{
										// Goes up three directory levels from the library file.
										// For example, "/w/libudf/lnamd64/2d/libudf.so" gives
										// "/w/libudf". Several compiled libraries under one root
										// then add that root only once.
										string uniqueUDFFile = Path.GetDirectoryName(Path.GetDirectoryName(
										                       Path.GetDirectoryName(fileLocation)));
										if(!uniqueLocation.Contains(uniqueUDFFile))
										{
											uniqueLocation.Add(uniqueUDFFile);
											string parentFldrLoc = Utilities.UpdateAndGetLocation(context,
																		uniqueUDFFile,isCommercial,
			                                                            GetSolutionObject(context));
											if(!fileLocationList.Contains(parentFldrLoc))
												fileLocationList.Add(parentFldrLoc);
										}
									}
									continue;
								}
								// Non-UDF types add one resolved location per live reference, with
								// no duplicate check.
								string location = Utilities.UpdateAndGetLocation(context,fre,isCommercial,
			                                                             	GetSolutionObject(context));
								fileLocationList.Add(location);
							}
							else if(fType != FileType.SurfaceMonitors &&
							        fType != FileType.VolumeMonitors &&
							        fType != FileType.ReportDefFiles)
							{
								nonExistntFiles.Add(fType.ToString());
							}
						}
					}
					// Each type in OtherInputFiles gets a key, even when its location list ends up
					// empty.
					fileList[fType.ToString()] = fileLocationList;
				}
			}
			if(_isICEngineSystem == 1)
			{
				SetupICVar(context);
			}
			if(fileList != null && fileList.Count > 0)
				GetCommunicator(context).UpdatePreReadCaseSettings(fileList);
			if(nonExistntFiles.Count > 0)
			{
				// Details list one missing type name per line under the header, for example
				// "…missing\nUdflib". The warning is published once, after all types have been
				// scanned.
				string details = "Reference of following input files are missing";
				foreach(string type in nonExistntFiles)
				{
					details += ("\n" +  type);
				}
				CommonUtilities.PublishStandardWarning(typeof(Addin).ToString(),
				                                       "FLUENT was not able to find some supporting input files.",
				                                       details);
			}
		}

		private void CleanICEngineData(IFullContext context)
		{
			// Does nothing unless an "ICEData" source exists. Only the first container of that
			// source and the first ICEData reference in it are used.
			SourceContainerDictionary sources = GetSourcesForContainerQuery.InvokeAndWait(context,Container.ContainerReference);
			if(sources.ContainsKey("ICEData"))
			{
				context.ProgressMonitor.TaskDetails = Message.Format("Setting up IC Engine Case");
				DataContainerReference icDataContainer = sources["ICEData"][0];
				DataReference icData = null;
                string newFilePath, reportPath;
				List<string> reportFileNames;
				using(context.ContainerReadLock(icDataContainer))
				{
					icData = context.Project.GetDataReferencesByType(icDataContainer, @"ICEData")[0];
                    if(icData != null)
                    {
						try
						{
                            newFilePath = (string)context.Project.GetProperty(icData, "DyMSettingsFilePath");
                            if (!string.IsNullOrEmpty(newFilePath))
	                        {
		                     newFilePath = Path.Combine(context.Project.FileManager.GetActiveDesignPointDirectoryPath(),
												newFilePath);
		                     // The report folder sits beside the settings file's grandparent. For
		                     // example, "<dp>/a/b/s.txt" gives "<dp>/a/Report". Every file in it
		                     // matching "ice-*" is deleted.
		                     reportPath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(newFilePath)),"Report");
		                     if(Directory.Exists(reportPath))
		                     {
		                     	reportFileNames = new List<string>();
		                     	reportFileNames.AddRange(Directory.GetFiles(reportPath,"ice-*"));
		                     	foreach(string fileName in reportFileNames)
		                        {
		                        	File.Delete(fileName);		                        	
		                        }		                     	
		                     }
	                        }
						}
						catch
						{}
					}
				}			
			}		
		}

		private void SetICEDefaults(IFullContext context)
		{
            SourceContainerDictionary sources = GetSourcesForContainerQuery.InvokeAndWait(context, Container.ContainerReference);
            if (sources.ContainsKey("ICEData"))
			{
                DataContainerReference icDataContainer = sources["ICEData"][0];
				DataReference icData = null;			
				using(context.ContainerReadLock(icDataContainer))
				{
                    icData = context.Project.GetDataReferencesByType(icDataContainer, @"ICEData")[0];				
					if (icData != null)
					{												
						Dictionary<string, object> valueMap = new Dictionary<string, object>();						
						// Fixed launcher defaults for IC engine systems: double precision,
						// parallel run, four processors. They are written to the container's
						// FluentLauncherSettings entity in one command.
						valueMap["Precision"] = CasePrecision.Double;
						valueMap["RunParallel"] = true;
						valueMap["NumberOfProcessors"] = 4;
						SetEntityPropertiesCommand.InvokeAndWait(context, Utilities.GetReferenceByType(context, 
																 Container.ContainerReference,
																 "FluentLauncherSettings"), 
						                                         valueMap);																							
					}
				}
			}
		}
		
		
		/// <summary>
		/// Perform the read of mesh and model information.
		/// </summary>
		public void ReadMeshAndModelInfo(IFullContext context)
		{
			bool checkmesh = false;
			bool setupICCase = false;
			using (((IReadLockContainer)context).ContainerReadLock(Container.ContainerReference))
			{
				// Without a mesh reference nothing is loaded and no progress task is started.
				if (MeshReference == null)
				{
					return;
				}
			}

			// Child monitor worth 10 units of the parent's progress. The finally block disposes it
			// on every exit path after this point.
			IProgressMonitor pm = Utilities.GetChildProgressMonitor(context.ProgressMonitor, true, false, 10.0);
			try
			{
			pm.BeginTask(Message.Format("Loading Mesh and Model Information"), 10.0, null);
			pm.TaskDetails = Message.Format("Loading Mesh and Model Information");		
			PreReadSettingInfo(context);
				
			ReadCaseModelInfo(context);
			if(_isICEngineSystem == 1)
			{
				bool isCommercial = GetCommunicator(context).ConnectionMode == CommunicatorMode.Cortex;
				// A null location for the model info file marks a fresh IC case. Only then is
				// SetupICCase run, and setupICCase records that the define-parameters command must
				// be sent after settings are posted.
				string modelInfoFile = Utilities.UpdateAndGetLocation(context, getModelInfoFileName(context), isCommercial, 
				                                                      GetSolutionObject(context));
				
				if(modelInfoFile == null)
				{
					SetupICCase(context);
					setupICCase = true;
				}
			}		
			
			SaveModelInfo(context);			
			
			UpdateCortexState(context);
			UpdateFluentParameters(context);

			checkmesh = _checkGridOnLoad;

			// Marks the mesh as refreshed under the write lock, before the session is told that
			// reading finished. AppHasRefreshedMesh reads this flag.
			using (((IWriteLockContainer)context).ContainerWriteLock(Container.ContainerReference))
			{
				_appHasRefreshedMesh = true;
			}
			int updateNumber = -1;
			updateNumber = (int)GetEntityPropertyQuery.InvokeAndWait(context,GetSolutionReference(context),"UpdateNumber");
			// An update number of 0 is sent as 1; any other value passes through unchanged. For
			// example, 0 sends 1 and 3 sends 3.
			GetCommunicator(context).PostReadSettingsInfo(true, updateNumber == 0 ? 1 : updateNumber,
			                                              checkmesh, false);
			if(_isICEngineSystem == 1)
			{
				if(setupICCase)
				{
					// Sent asynchronously, then the thread blocks for 30 seconds before the method
					// continues.
					string cmd = "(wb-setup-ic-define-parameters)";
					SendCommand.InvokeAsync(Container.ContainerReference,cmd);
					Thread.Sleep(30000);
					setupICCase = false;
				}
			}			
			if (context.ProgressMonitor.ProgressStatus == ProgressStatus.Cancelling)
			{
				// When the parent monitor is cancelling, the task is advanced by 5 units before
				// returning.
				context.ProgressMonitor.UpdateTask(5.0, null);
			}
			}
			finally
			{
				if(pm != null)
					pm.Dispose();
			}
		}		

		public void SetupICVar(IFullContext context)
		{
            SourceContainerDictionary sources = GetSourcesForContainerQuery.InvokeAndWait(context, Container.ContainerReference);
            if (sources.ContainsKey("ICEData"))
			{
				context.ProgressMonitor.TaskDetails = Message.Format("Setting up IC Variables");
				string filePath = "";
                DataContainerReference icDataContainer = sources["ICEData"][0];
                DataContainerReference icSetupContainer = null;
                // The IC setup container comes from an "ICESetupData" source if present. Otherwise
                // it is found through the ICEData container's master component, that component's
                // system, and the system's "ICE Solver Setup" component. If none is found, nothing
                // is sent.
                if (!sources.ContainsKey("ICESetupData"))
                {
                    DataReference componentRef = null;
                    DataReference systemRef = null;
                    componentRef = GetMasterComponentForContainerQuery.InvokeAndWait(context, icDataContainer);
                    if (componentRef != null)
                    {
                        systemRef = GetSystemForComponentQuery.InvokeAndWait(context, componentRef);
                    }
                    if (systemRef != null)
                    {
                        icSetupContainer = GetContainerForSystemComponentQuery.InvokeAndWait(context, systemRef, "ICE Solver Setup");
                    }
                }
                else
                {
                    icSetupContainer = sources["ICESetupData"][0];
                }
                if (icSetupContainer == null)
					return;
				DataReference icData = null;
				DataReference icSetupData = null;
				using(context.ContainerReadLock(icDataContainer))
				{
					icData = context.Project.GetDataReferencesByType(icDataContainer, @"ICEData")[0];
					if (icData != null)
					{
						filePath = (string)context.Project.GetProperty(icData, "DyMSettingsFilePath");
						if (!String.IsNullOrEmpty(filePath))
						{
							filePath = Path.Combine(context.Project.FileManager.GetActiveDesignPointDirectoryPath(), filePath);
							
							// Dynamic-mesh and user boundary-condition files are passed only when
							// the ICE_SCHEME environment variable equals "1". When it does not,
							// the pre-exec scheme method below runs instead.
							if (Environment.GetEnvironmentVariable("ICE_SCHEME") == "1")
							{
                                GetCommunicator(context).SetICEngineDyMeshSettingFile(filePath);                               
							}
						}
						
						filePath = (string)context.Project.GetProperty(icData, "UserSettingsFilePath");
						if (!String.IsNullOrEmpty(filePath))
						{
							filePath = Path.Combine(context.Project.FileManager.GetActiveDesignPointDirectoryPath(), filePath);
							
							if (Environment.GetEnvironmentVariable("ICE_SCHEME") == "1")
							{
								GetCommunicator(context).SetICEngineUserBCFile(filePath);
							}
						}                     
					}
				}
				using(context.ContainerReadLock(icSetupContainer))
				{
					icSetupData = context.Project.GetDataReferencesByType(icSetupContainer, @"ICESetupData")[0];					
					if (icSetupData != null)
					{
						filePath = "";
						filePath = (string)context.Project.GetProperty(icSetupData, "PreIterationJournal");
						if (!String.IsNullOrEmpty(filePath))
						{
							filePath = Path.Combine(context.Project.FileManager.GetActiveDesignPointDirectoryPath(), filePath);
                            GetCommunicator(context).SetICEnginePreIterationJournalFile(filePath);						
						}
						string postIterationJournal = "";
						postIterationJournal = (string)context.Project.GetProperty(icSetupData, "PostIterationJournal");
						if (!String.IsNullOrEmpty(postIterationJournal))
						{
							postIterationJournal = Path.Combine(context.Project.FileManager.GetActiveDesignPointDirectoryPath(), postIterationJournal);
                            GetCommunicator(context).SetICEnginePostIterationJournalFile(postIterationJournal);		
						}
						// Registration runs whenever setup data exists, even when neither journal
						// path is set.
						GetCommunicator(context).RegisterICEnginePostIterationJournalFile();
						if (Environment.GetEnvironmentVariable("ICE_SCHEME") != "1")
						{
							GetCommunicator(context).ExecuteSchemeMethod("wb-ice-pre-exec-method");	
						}
					}						
				}
			}   
		}
		
		/// <summary>
		/// Like SetupICVar, it resolves the IC setup container through sources or the "ICE Solver
		/// Setup" component, and returns if none is found. Each non-empty path is resolved against
		/// the active design point directory. Profiles are read first, then case and solver
		/// settings, then user settings and the pre-iteration journal.
		/// </summary>
		public void SetupICCase(IFullContext context)
		{
            SourceContainerDictionary sources = GetSourcesForContainerQuery.InvokeAndWait(context, Container.ContainerReference);
			if (sources.ContainsKey("ICEData"))
			{
				context.ProgressMonitor.TaskDetails = Message.Format("Setting up IC Engine Case");
				string filePath = "";
				string setupFilePath = "";
				string setupFilePath1 = "";
				string liftCurveFile = "";
				string userProfileFile = "";
				string postIterationFile = "";
                DataContainerReference icDataContainer = sources["ICEData"][0];
                DataContainerReference icSetupContainer = null;
                if (!sources.ContainsKey("ICESetupData"))
                {
                    DataReference componentRef = null;
                    DataReference systemRef = null;
                    componentRef = GetMasterComponentForContainerQuery.InvokeAndWait(context, icDataContainer);
                    if (componentRef != null)
                    {
                        systemRef = GetSystemForComponentQuery.InvokeAndWait(context, componentRef);
                    }
                    if (systemRef != null)
                    {
                        icSetupContainer = GetContainerForSystemComponentQuery.InvokeAndWait(context, systemRef, "ICE Solver Setup");
                    }
                }
                else
                {
                    icSetupContainer = sources["ICESetupData"][0];
                }
                if (icSetupContainer == null)
                    return;
				DataReference icData = null;
				DataReference icSetupData = null;
				using(context.ContainerReadLock(icDataContainer))
				{
					icData = context.Project.GetDataReferencesByType(icDataContainer, @"ICEData")[0];
					if (icData != null)
					{
						liftCurveFile = (string)context.Project.GetProperty(icData, "LiftCurvePath");
						if (!String.IsNullOrEmpty(liftCurveFile))
						{
							liftCurveFile = Path.Combine(context.Project.FileManager.GetActiveDesignPointDirectoryPath(), liftCurveFile);
                            GetCommunicator(context).ReadProfileFile(liftCurveFile);
						}
						userProfileFile = (string)context.Project.GetProperty(icData, "UserBCProfileFile");
						if (!String.IsNullOrEmpty(userProfileFile))
						{
							userProfileFile = Path.Combine(context.Project.FileManager.GetActiveDesignPointDirectoryPath(), userProfileFile);
                            GetCommunicator(context).ReadProfileFile(userProfileFile);
						}
						postIterationFile = (string)context.Project.GetProperty(icData, "IcEngineProfileFile");
						if (!String.IsNullOrEmpty(postIterationFile))
						{
							postIterationFile = Path.Combine(context.Project.FileManager.GetActiveDesignPointDirectoryPath(), postIterationFile);
                            GetCommunicator(context).ReadProfileFile(postIterationFile);
						}

						filePath = (string)context.Project.GetProperty(icData, "DyMSettingsFilePath");
						if (!String.IsNullOrEmpty(filePath))
						{
							filePath = Path.Combine(context.Project.FileManager.GetActiveDesignPointDirectoryPath(), filePath);
                            GetCommunicator(context).SetupICEngineCase(filePath);
						}

						setupFilePath = (string)context.Project.GetProperty(icData, "BcSettingsFilePath");
						if (!String.IsNullOrEmpty(setupFilePath))
						{
							setupFilePath = Path.Combine(context.Project.FileManager.GetActiveDesignPointDirectoryPath(), setupFilePath);
                            GetCommunicator(context).SetupICEngineSystemSolverSettings(setupFilePath);
						}
					}
				}
				using(context.ContainerReadLock(icSetupContainer))
				{
					icSetupData = context.Project.GetDataReferencesByType(icSetupContainer, @"ICESetupData")[0];					
					if (icSetupData != null)
					{
						setupFilePath1 = (string)context.Project.GetProperty(icSetupData, "UserSettingsFilePath");
						if (!String.IsNullOrEmpty(setupFilePath1))
						{
							setupFilePath1 = Path.Combine(context.Project.FileManager.GetActiveDesignPointDirectoryPath(), setupFilePath1);
							// Unlike the other paths, the user settings file is checked for
							// existence before use.
							if (File.Exists(setupFilePath1))
							{
                                GetCommunicator(context).SetupICEngineUserSolverSettings(setupFilePath1);
							}
						}
						filePath = "";
						filePath = (string)context.Project.GetProperty(icSetupData, "PreIterationJournal");
						if (!String.IsNullOrEmpty(filePath))
						{
							filePath = Path.Combine(context.Project.FileManager.GetActiveDesignPointDirectoryPath(), filePath);
                            GetCommunicator(context).ReadFluentJournalFile(filePath);
						}
					}
					// Runs whenever the setup container lock is taken, even when no ICESetupData
					// reference was found.
					GetCommunicator(context).WriteICEngineCustomFiles();
				}   
			}   
		}		
		
		private static string PrirezaInstallPath(IProtectedContext context, string value)
		{
			string path = string.Empty;
			string type = string.Empty;			
			string bn = string.Empty;
			string exe = "ansysedt";
	     
	        	XmlDocument doc = new XmlDocument();
		  	doc.LoadXml(value);
		      
		  	// The type string comes from the "product" attribute of the document's first child. It
		  	// also forms the preference key "<type> Install Path" that supplies the directory.
		  	type = doc.FirstChild.Attributes["product"].Value;
	        	if (type == "Maxwell")
	       		{
		           	exe = "maxwell";
	      	}
	        	else if (type == "HFSS")
	        	{
		           	exe = "hfss";
	   		}
	        	else if (type == "q3dextr")
	        	{
		           	exe = "q3dextr";
	      	}
	     		exe = "ansysedt";
	      	// The separator and extension follow the OS. On Unix the result is "<path>/ansysedt";
	      	// elsewhere it is "<path>\ansysedt.exe".
	      	if (System.Environment.OSVersion.Platform == PlatformID.Unix)
	      	{
		           	bn = "/"+ exe;
		     	}
		  	else
		  	{
		           	bn = "\\"+ exe + ".exe";
		     	}
	     		path = (string)GetPreferenceValueQuery.InvokeAndWait(context,type + " Install Path");
		  	
		  	return path + bn;
        	}
		
		/// <summary>
		/// Do the work of passing input file locations to the application.
		/// </summary>
		public void SendPrirezaInfo(IProtectedContext context, bool generate)
		{
			string strXml = string.Empty;
			Dictionary<string, string> ansoftinfo = new Dictionary<string, string>();
			using (context.ContainerReadLock(Container.ContainerReference))
			{
				// XML and selection are taken under the read lock; the calls below run after the
				// lock is released.
				strXml = PrirezaXmlString;
				ansoftinfo = PrirezaSelectedData; 
			}
			// An empty or null XML string sends "#f" and a disabled message, then returns before
			// any selection is sent.
			if (string.IsNullOrEmpty(strXml))
			{
				// _communicator is used directly, so callers must ensure a session exists before
				// calling this method.
				_communicator.UpdateEMLossData("#f", "<EM-copling disabled>", false);
				return;
			}
	     		_communicator.UpdateAnsoftSelection(ansoftinfo);
	      	// The selection is sent before the EM loss data. The XML is converted to an
	      	// association list, and PrirezaInstallPath resolves the executable path from the same
	      	// XML.
	      	_communicator.UpdateEMLossData(ConvertXmlStringToAssocList(strXml), PrirezaInstallPath(context, strXml), generate);


		}
		#endregion
           #region Aim methods

        private string _AIMbcFileName = "";

        #endregion

		#region Communicator and editor

		/// <summary>
		/// Gets the object used to communicate with the application.
		/// </summary>
		public FluentCommunicator GetCommunicator(IReadLockContainer context)
		{
			IFullContext fullContext = context as IFullContext;
			FluentCommunicator communicator;
			using(context.ContainerReadLock(Container.ContainerReference))
			{
				// Cancellation is checked before availability. A cancelled full context throws
				// CommandCancelledException even when a communicator exists.
				if(fullContext != null && fullContext.CancellationStatus == CommandCancellationStatus.Cancelled)
				{
					throw new CommandCancelledException();
				}
				if(_communicator == null)
				{
					throw new CortexNotAvailableException(Message.Format("There is no application to communicate with."));
				}
				communicator = _communicator;
			}
			return communicator;
		}

		/// <summary>
		/// Gets the process id of the application, or -1 if no editor is open.
		/// </summary>
		public int GetCortexID(IReadLockContainer context)
		{
			int processId;
			if(IsEditorOpen(context))
			{
				using(context.ContainerReadLock(Container.ContainerReference))
				{
					// IsEditorOpen has already confirmed a communicator, so the process id is read
					// from it under the read lock.
					processId = _communicator.GetCortexProcessId;
				}
			}
			else
			{
				return -1;
			}
			return processId;
		}

		public CaseDimension GetDimension(IQueryContext context)
		{
			// Run settings are fetched outside the lock; only the Dimension property read is
			// locked.
			RunSettings runSettings = Utilities.GetRunSettings(Container.ContainerReference, context);
			CaseDimension dimension;
			using(((IReadLockContainer)context).ContainerReadLock(Container.ContainerReference))
			{
				dimension = (CaseDimension)runSettings.GetProperty("Dimension");
			}
			return dimension;
		}

		public bool AppHasRefreshedMesh(IReadLockContainer context)
		{
			bool hasRefreshedMesh;
			using(context.ContainerReadLock(Container.ContainerReference))
			{
				hasRefreshedMesh = _appHasRefreshedMesh;
			}
			return hasRefreshedMesh;
		}

		public void SetAppHasRefreshedMesh(IWriteLockContainer context, bool value)
		{
			using(context.ContainerWriteLock(Container.ContainerReference))
			{
				_appHasRefreshedMesh = value;
			}
		}

		public bool IsEditorOpen(IReadLockContainer context)
		{
			// Reads _communicator without a container lock. A missing container reference always
			// reports the editor as closed.
			if(Container.ContainerReference == null)
			{
				return false;
			}
			return _communicator != null;
		}

		/// <summary>
		/// Closes the application if it was started from here.
		/// </summary>
		public void CloseEditorIfNeeded(IProtectedContext context)
		{
			bool startedInternally = false;
			DataReference systemRef = Utilities.GetSystemReferenceFromContainerReference(Container.ContainerReference, context);
			// Falls back to the system reference's name. With a live reference, the
			// UniqueSystemDirectoryName property replaces it before the cache lookup.
			string systemDirectoryName = systemRef != null ? systemRef.Name : null;
			if(systemRef != null)
			{
				using(((IReadLockContainer)context).ContainerReadLock(systemRef.Container))
				{
					systemDirectoryName = (string)context.Project.GetProperty(systemRef, "UniqueSystemDirectoryName");
				}
			}
			// With no local session, and with design-point editor reuse enabled, this adopts the
			// globally cached communicator for the same system directory. A later ExitInvoker can
			// then close it.
			if(_communicator == null && GlobalCommunicatorCache.reuseEditorSessionForDP &&
			   GlobalCommunicatorCache.GetGlobalCommunicator(systemDirectoryName) != null)
			{
				_communicator = GlobalCommunicatorCache.GetGlobalCommunicator(systemDirectoryName);
			}
			using(((IReadLockContainer)context).ContainerReadLock(Container.ContainerReference))
			{
				if(_communicator != null)
				{
					startedInternally = _communicator.StartedInternally;
				}
			}
			// Only sessions that report being started internally are exited; otherwise the session
			// is left running.
			if(startedInternally)
			{
				ExitInvoker.InvokeAndWait(context, Container.ContainerReference);
			}
		}

		public void ProjectAboutToSave(IProtectedContext context)
		{
			// Without a session there is nothing to notify, so the call is a no-op.
			if(_communicator != null)
			{
				_communicator.ProjectAboutToSave();
			}
		}

		public string GetSystemType(DataContainerReference fromContainer, IQueryContext context)
		{
			DataReference systemRef = Utilities.GetSystemReferenceFromContainerReference(fromContainer, context);
			string systemType = string.Empty;
			if(systemRef != null)
			{
				using(((IReadLockContainer)context).ContainerReadLock(systemRef.Container))
				{
					systemType = (string)context.Project.GetProperty(systemRef, "SystemTypeAbbreviation");
				}
			}
			else
			{
				// Returns an empty string when the container has no owning system.
				systemType = "";
			}
			return systemType;
		}

		/// <summary>
		/// Gets the working directory of this system, creating it when it does not exist.
		/// </summary>
		public string GetWorkingDirectory(IQueryContext context)
		{
			DataReference systemRef = Utilities.GetSystemReferenceFromContainerReference(Container.ContainerReference, context);
			string systemDirectoryName;
			if(systemRef != null)
			{
				using(((IReadLockContainer)context).ContainerReadLock(systemRef.Container))
				{
					systemDirectoryName = (string)context.Project.GetProperty(systemRef, "UniqueSystemDirectoryName");
				}
			}
			else if(!string.IsNullOrEmpty(SystemId))
			{
				systemDirectoryName = SystemId;
				SystemId = "";
			}
			else
			{
				systemDirectoryName = GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait(context, Container.ContainerReference);
			}
			string workingDirectory = context.Project.FileManager.GetActiveAddinDirectoryPath(systemDirectoryName, "Fluent");
			if(!Directory.Exists(workingDirectory))
			{
				// Creates the Fluent add-in directory on first use, so callers always get an
				// existing path.
				Directory.CreateDirectory(workingDirectory);
			}
			return workingDirectory;
		}

		public void SuspendUpstreamObserver(IProtectedContext context, SuspendBehavior behavior)
		{
			EventManager.FrameworkInstance.Suspend(_upstreamObserver, behavior);
		}

		public void ResumeUpstreamObserver(IProtectedContext context)
		{
			EventManager.FrameworkInstance.Resume(_upstreamObserver);
		}

		internal void SetSolutionReference(IProtectedContext context, DataReference solutionRef)
		{
			// Stored without taking a container lock.
			_fluentSolution = solutionRef;
		}

		#endregion
    }
}
