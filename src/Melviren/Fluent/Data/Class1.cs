using System;
using System.Collections.Generic;
using System.Linq;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;

namespace Melviren.Fluent.Data
{
    #region SetupData
    /// <summary>
    /// Class that reads SetupData from DataModel.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
    public class SetupDataEntityReader
    {
        /// <summary>
        /// Constant holding the type name of this entity.
        /// </summary>
        public const string TypeString = "SetupData";
        /// <summary>
        /// Data reference to this entity.
        /// </summary>
        protected readonly DataReference _entity;
        /// <summary>
        /// Data model the entity reader reads from.
        /// </summary>
        private readonly IReadDataModel _project;
        /// <summary>
        /// Create a new entity reader.
        /// </summary>
        /// <param name="entityReference">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        public SetupDataEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if (entityReference.Type != TypeString)
            {
                throw new ArgumentException("Expected entity of type SetupData, got " + entityReference.DataIdentifier, "entityReference");
            }
            _entity = entityReference;
            _project = project;
        }
        /// <summary>
        /// Get the IsWarningsEnabled.
        /// </summary>
        public bool IsWarningsEnabled
        {
            get
            {
                return (bool)_project.GetProperty(_entity, "IsWarningsEnabled");
            }
        }
        /// <summary>
        /// Get the BaseName.
        /// </summary>
        public string BaseName
        {
            get
            {
                return (string)_project.GetProperty(_entity, "BaseName");
            }
        }
        /// <summary>
        /// Get the MeshReference.
        /// </summary>
        public DataReference MeshReference
        {
            get
            {
                return (DataReference)_project.GetProperty(_entity, "MeshReference");
            }
        }
        /// <summary>
        /// Get the FileType.
        /// </summary>
        public object FileType
        {
            get
            {
                return (object)_project.GetProperty(_entity, "FileType");
            }
        }
        /// <summary>
        /// Get the inBatchMode.
        /// </summary>
        public bool inBatchMode
        {
            get
            {
                return (bool)_project.GetProperty(_entity, "inBatchMode");
            }
        }
        /// <summary>
        /// Get the ModelInfoFile.
        /// </summary>
        public DataReference ModelInfoFile
        {
            get
            {
                return (DataReference)_project.GetProperty(_entity, "ModelInfoFile");
            }
        }
        /// <summary>
        /// Get the BoundaryProfileFile.
        /// </summary>
        public DataReference BoundaryProfileFile
        {
            get
            {
                return (DataReference)_project.GetProperty(_entity, "BoundaryProfileFile");
            }
        }
        /// <summary>
        /// Get the UsingSolutionStrategy.
        /// </summary>
        public bool UsingSolutionStrategy
        {
            get
            {
                return (bool)_project.GetProperty(_entity, "UsingSolutionStrategy");
            }
        }
        /// <summary>
        /// Get the InitializationValid.
        /// </summary>
        public bool InitializationValid
        {
            get
            {
                return (bool)_project.GetProperty(_entity, "InitializationValid");
            }
        }
        /// <summary>
        /// Get the IterationsSpecified.
        /// </summary>
        public bool IterationsSpecified
        {
            get
            {
                return (bool)_project.GetProperty(_entity, "IterationsSpecified");
            }
        }
        /// <summary>
        /// Get the ModelInfoCompatible.
        /// </summary>
        public bool ModelInfoCompatible
        {
            get
            {
                return (bool)_project.GetProperty(_entity, "ModelInfoCompatible");
            }
        }
        /// <summary>
        /// Get the IsCommandFromApplication.
        /// </summary>
        public bool IsCommandFromApplication
        {
            get
            {
                return (bool)_project.GetProperty(_entity, "IsCommandFromApplication");
            }
        }
        /// <summary>
        /// Get the CheckGridOnLoad.
        /// </summary>
        public bool CheckGridOnLoad
        {
            get
            {
                return (bool)_project.GetProperty(_entity, "CheckGridOnLoad");
            }
        }
        /// <summary>
        /// Get the _fluentSolution.
        /// </summary>
        public DataReference _fluentSolution
        {
            get
            {
                return (DataReference)_project.GetProperty(_entity, "_fluentSolution");
            }
        }
        /// <summary>
        /// Get the UserData.
        /// </summary>
        public object UserData
        {
            get
            {
                return (object)_project.GetProperty(_entity, "UserData");
            }
        }
        /// <summary>
        /// Get the SetupInfo.
        /// </summary>
        public object SetupInfo
        {
            get
            {
                return (object)_project.GetProperty(_entity, "SetupInfo");
            }
        }
        /// <summary>
        /// Get the ConnectionKey.
        /// </summary>
        public object ConnectionKey
        {
            get
            {
                return (object)_project.GetProperty(_entity, "ConnectionKey");
            }
        }
        /// <summary>
        /// Get the MeshEntity.
        /// </summary>
        public DataReference MeshEntity
        {
            get
            {
                return (DataReference)_project.GetProperty(_entity, "MeshEntity");
            }
        }
        /// <summary>
        /// Get the CortexVarState.
        /// </summary>
        public string CortexVarState
        {
            get
            {
                return (string)_project.GetProperty(_entity, "CortexVarState");
            }
        }
        /// <summary>
        /// Get IsWarningsEnabled of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for IsWarningsEnabled</returns>
        public static bool GetIsWarningsEnabled(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).IsWarningsEnabled;
        }

        /// <summary>
        /// Set IsWarningsEnabled of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="IsWarningsEnabled">Value for IsWarningsEnabled</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetIsWarningsEnabled(DataReference entity, bool IsWarningsEnabled, Project project)
        {
            new SetupDataEntityWriter(entity, project).IsWarningsEnabled = IsWarningsEnabled;
        }
        /// <summary>
        /// Get BaseName of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for BaseName</returns>
        public static string GetBaseName(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).BaseName;
        }

        /// <summary>
        /// Set BaseName of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="BaseName">Value for BaseName</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetBaseName(DataReference entity, string BaseName, Project project)
        {
            new SetupDataEntityWriter(entity, project).BaseName = BaseName;
        }
        /// <summary>
        /// Get MeshReference of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for MeshReference</returns>
        public static DataReference GetMeshReference(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).MeshReference;
        }

        /// <summary>
        /// Set MeshReference of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="MeshReference">Value for MeshReference</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetMeshReference(DataReference entity, DataReference MeshReference, Project project)
        {
            new SetupDataEntityWriter(entity, project).MeshReference = MeshReference;
        }
        /// <summary>
        /// Get FileType of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for FileType</returns>
        public static object GetFileType(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).FileType;
        }

        /// <summary>
        /// Set FileType of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="FileType">Value for FileType</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetFileType(DataReference entity, object FileType, Project project)
        {
            new SetupDataEntityWriter(entity, project).FileType = FileType;
        }
        /// <summary>
        /// Get inBatchMode of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for inBatchMode</returns>
        public static bool GetinBatchMode(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).inBatchMode;
        }

        /// <summary>
        /// Set inBatchMode of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="inBatchMode">Value for inBatchMode</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetinBatchMode(DataReference entity, bool inBatchMode, Project project)
        {
            new SetupDataEntityWriter(entity, project).inBatchMode = inBatchMode;
        }
        /// <summary>
        /// Get ModelInfoFile of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for ModelInfoFile</returns>
        public static DataReference GetModelInfoFile(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).ModelInfoFile;
        }

        /// <summary>
        /// Set ModelInfoFile of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="ModelInfoFile">Value for ModelInfoFile</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetModelInfoFile(DataReference entity, DataReference ModelInfoFile, Project project)
        {
            new SetupDataEntityWriter(entity, project).ModelInfoFile = ModelInfoFile;
        }
        /// <summary>
        /// Get BoundaryProfileFile of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for BoundaryProfileFile</returns>
        public static DataReference GetBoundaryProfileFile(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).BoundaryProfileFile;
        }

        /// <summary>
        /// Set BoundaryProfileFile of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="BoundaryProfileFile">Value for BoundaryProfileFile</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetBoundaryProfileFile(DataReference entity, DataReference BoundaryProfileFile, Project project)
        {
            new SetupDataEntityWriter(entity, project).BoundaryProfileFile = BoundaryProfileFile;
        }
        /// <summary>
        /// Get UsingSolutionStrategy of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for UsingSolutionStrategy</returns>
        public static bool GetUsingSolutionStrategy(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).UsingSolutionStrategy;
        }

        /// <summary>
        /// Set UsingSolutionStrategy of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="UsingSolutionStrategy">Value for UsingSolutionStrategy</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetUsingSolutionStrategy(DataReference entity, bool UsingSolutionStrategy, Project project)
        {
            new SetupDataEntityWriter(entity, project).UsingSolutionStrategy = UsingSolutionStrategy;
        }
        /// <summary>
        /// Get InitializationValid of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for InitializationValid</returns>
        public static bool GetInitializationValid(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).InitializationValid;
        }

        /// <summary>
        /// Set InitializationValid of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="InitializationValid">Value for InitializationValid</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetInitializationValid(DataReference entity, bool InitializationValid, Project project)
        {
            new SetupDataEntityWriter(entity, project).InitializationValid = InitializationValid;
        }
        /// <summary>
        /// Get IterationsSpecified of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for IterationsSpecified</returns>
        public static bool GetIterationsSpecified(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).IterationsSpecified;
        }

        /// <summary>
        /// Set IterationsSpecified of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="IterationsSpecified">Value for IterationsSpecified</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetIterationsSpecified(DataReference entity, bool IterationsSpecified, Project project)
        {
            new SetupDataEntityWriter(entity, project).IterationsSpecified = IterationsSpecified;
        }
        /// <summary>
        /// Get ModelInfoCompatible of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for ModelInfoCompatible</returns>
        public static bool GetModelInfoCompatible(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).ModelInfoCompatible;
        }

        /// <summary>
        /// Set ModelInfoCompatible of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="ModelInfoCompatible">Value for ModelInfoCompatible</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetModelInfoCompatible(DataReference entity, bool ModelInfoCompatible, Project project)
        {
            new SetupDataEntityWriter(entity, project).ModelInfoCompatible = ModelInfoCompatible;
        }
        /// <summary>
        /// Get IsCommandFromApplication of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for IsCommandFromApplication</returns>
        public static bool GetIsCommandFromApplication(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).IsCommandFromApplication;
        }

        /// <summary>
        /// Set IsCommandFromApplication of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="IsCommandFromApplication">Value for IsCommandFromApplication</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetIsCommandFromApplication(DataReference entity, bool IsCommandFromApplication, Project project)
        {
            new SetupDataEntityWriter(entity, project).IsCommandFromApplication = IsCommandFromApplication;
        }
        /// <summary>
        /// Get CheckGridOnLoad of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for CheckGridOnLoad</returns>
        public static bool GetCheckGridOnLoad(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).CheckGridOnLoad;
        }

        /// <summary>
        /// Set CheckGridOnLoad of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="CheckGridOnLoad">Value for CheckGridOnLoad</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetCheckGridOnLoad(DataReference entity, bool CheckGridOnLoad, Project project)
        {
            new SetupDataEntityWriter(entity, project).CheckGridOnLoad = CheckGridOnLoad;
        }
        /// <summary>
        /// Get _fluentSolution of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for _fluentSolution</returns>
        public static DataReference Get_fluentSolution(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project)._fluentSolution;
        }

        /// <summary>
        /// Set _fluentSolution of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="_fluentSolution">Value for _fluentSolution</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void Set_fluentSolution(DataReference entity, DataReference _fluentSolution, Project project)
        {
            new SetupDataEntityWriter(entity, project)._fluentSolution = _fluentSolution;
        }
        /// <summary>
        /// Get UserData of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for UserData</returns>
        public static object GetUserData(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).UserData;
        }

        /// <summary>
        /// Set UserData of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="UserData">Value for UserData</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetUserData(DataReference entity, object UserData, Project project)
        {
            new SetupDataEntityWriter(entity, project).UserData = UserData;
        }
        /// <summary>
        /// Get SetupInfo of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for SetupInfo</returns>
        public static object GetSetupInfo(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).SetupInfo;
        }

        /// <summary>
        /// Set SetupInfo of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="SetupInfo">Value for SetupInfo</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetSetupInfo(DataReference entity, object SetupInfo, Project project)
        {
            new SetupDataEntityWriter(entity, project).SetupInfo = SetupInfo;
        }
        /// <summary>
        /// Get ConnectionKey of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for ConnectionKey</returns>
        public static object GetConnectionKey(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).ConnectionKey;
        }

        /// <summary>
        /// Set ConnectionKey of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="ConnectionKey">Value for ConnectionKey</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetConnectionKey(DataReference entity, object ConnectionKey, Project project)
        {
            new SetupDataEntityWriter(entity, project).ConnectionKey = ConnectionKey;
        }
        /// <summary>
        /// Get MeshEntity of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for MeshEntity</returns>
        public static DataReference GetMeshEntity(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).MeshEntity;
        }

        /// <summary>
        /// Set MeshEntity of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="MeshEntity">Value for MeshEntity</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetMeshEntity(DataReference entity, DataReference MeshEntity, Project project)
        {
            new SetupDataEntityWriter(entity, project).MeshEntity = MeshEntity;
        }
        /// <summary>
        /// Get CortexVarState of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for CortexVarState</returns>
        public static string GetCortexVarState(DataReference entity, IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).CortexVarState;
        }

        /// <summary>
        /// Set CortexVarState of SetupData entities.
        /// </summary>
        /// <param name="entity">Reference to SetupData entity.</param>
        /// <param name="CortexVarState">Value for CortexVarState</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetCortexVarState(DataReference entity, string CortexVarState, Project project)
        {
            new SetupDataEntityWriter(entity, project).CortexVarState = CortexVarState;
        }
    }
    #endregion

    #region FaceZoneInfoData
    /// <summary>
    /// Class that reads FaceZoneInfoData from DataModel.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
    public class FaceZoneInfoDataEntityReader
    {
        /// <summary>
        /// Constant holding the type name of this entity.
        /// </summary>
        public const string TypeString = "FaceZoneInfoData";
        /// <summary>
        /// Data reference to this entity.
        /// </summary>
        protected readonly DataReference _entity;
        /// <summary>
        /// Data model the entity reader reads from.
        /// </summary>
        private readonly IReadDataModel _project;
        /// <summary>
        /// Create a new entity reader.
        /// </summary>
        /// <param name="entityReference">Reference to FaceZoneInfoData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        public FaceZoneInfoDataEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if (entityReference.Type != TypeString)
            {
                throw new ArgumentException("Expected entity of type FaceZoneInfoData, got " + entityReference.DataIdentifier, "entityReference");
            }
            _entity = entityReference;
            _project = project;
        }
        /// <summary>
        /// Get the BoundaryType.
        /// </summary>
        public string BoundaryType
        {
            get
            {
                return (string)_project.GetProperty(_entity, "BoundaryType");
            }
        }
        /// <summary>
        /// Get BoundaryType of FaceZoneInfoData entities.
        /// </summary>
        /// <param name="entity">Reference to FaceZoneInfoData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for BoundaryType</returns>
        public static string GetBoundaryType(DataReference entity, IReadDataModel project)
        {
            return new FaceZoneInfoDataEntityReader(entity, project).BoundaryType;
        }

        /// <summary>
        /// Set BoundaryType of FaceZoneInfoData entities.
        /// </summary>
        /// <param name="entity">Reference to FaceZoneInfoData entity.</param>
        /// <param name="BoundaryType">Value for BoundaryType</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetBoundaryType(DataReference entity, string BoundaryType, Project project)
        {
            new FaceZoneInfoDataEntityWriter(entity, project).BoundaryType = BoundaryType;
        }
    }

    /// <summary>
    /// Class that writes FaceZoneInfoData to DataModel.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
    public class FaceZoneInfoDataEntityWriter : FaceZoneInfoDataEntityReader
    {
        /// <summary>
        /// Keep reference to the project that contains the entity.
        /// </summary>
        private readonly Project _project;
        /// <summary>
        /// Create a new entity writer.
        /// </summary>
        /// <param name="entityReference">Reference to FaceZoneInfoData entity.</param>
        /// <param name="project">Project that contains the entity.</param>
        public FaceZoneInfoDataEntityWriter(DataReference entityReference, Project project)
            : base(entityReference, project)
        {
            _project = project;
        }
        /// <summary>
        /// Get/Set the BoundaryType.
        /// </summary>
        public new string BoundaryType
        {
            get
            {
                return base.BoundaryType;
            }
            set
            {
                var properties = new Dictionary<string, object>();
                properties.Add("BoundaryType", value);
                _project.SetProperties(_entity, properties);
            }
        }

    }
    #endregion

}
