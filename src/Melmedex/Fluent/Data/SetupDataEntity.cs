using System;
using System.Collections.Generic;

using Melmedex.Core;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.External;
using System.Windows.Forms;
using Melmedex.Core.Units;
using containsPair = System.Collections.Generic.Dictionary<string, object>;
using containsList = System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>;
using containsAll = System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>>;

namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class SetupDataEntityReader
    {
        public const string TypeString = "SetupData";
        protected readonly Melmedex.Core.DataModel.DataReference _entity;
        readonly Melmedex.Core.DataModel.ProjectSystem.IReadDataModel _project;
        public SetupDataEntityReader(Melmedex.Core.DataModel.DataReference entityReference, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            if (entityReference.Type != SetupDataEntityReader.TypeString)
                throw new System.ArgumentException("entityReference", "Expected entity of type SetupData, got " + entityReference.DataIdentifier);
            this._entity = entityReference;
            _project = project;
        }
    
        public System.String InputFileName
        {
            get { return (System.String)_project.GetProperty(_entity, "InputFileName"); }
        }

        public Melmedex.Core.DataModel.DataReference MeshReference
        {
            get { return (Melmedex.Core.DataModel.DataReference)_project.GetProperty(_entity, "MeshReference"); }
        }

        public System.Collections.Generic.List<Melmedex.Core.DataModel.DataReference> UpstreamMeshReferences
        {
            get { return (System.Collections.Generic.List<Melmedex.Core.DataModel.DataReference>)_project.GetProperty(_entity, "UpstreamMeshReferences"); }
        }

        public object FileType
        {
            get { return (object)_project.GetProperty(_entity, "FileType"); }
        }

        public Melmedex.Core.DataModel.DataReference ModelInfoFile
        {
            get { return (Melmedex.Core.DataModel.DataReference)_project.GetProperty(_entity, "ModelInfoFile"); }
        }

        public System.String MeshOperations
        {
            get { return (System.String)_project.GetProperty(_entity, "MeshOperations"); }
        }

        public Melmedex.Core.DataModel.DataReference BoundaryProfileFile
        {
            get { return (Melmedex.Core.DataModel.DataReference)_project.GetProperty(_entity, "BoundaryProfileFile"); }
        }

        public System.Boolean UsingSolutionStrategy
        {
            get { return (System.Boolean)_project.GetProperty(_entity, "UsingSolutionStrategy"); }
        }

        public System.Boolean InitializationValid
        {
            get { return (System.Boolean)_project.GetProperty(_entity, "InitializationValid"); }
        }

        public System.Boolean IterationsSpecified
        {
            get { return (System.Boolean)_project.GetProperty(_entity, "IterationsSpecified"); }
        }

        public System.Boolean ModelInfoCompatible
        {
            get { return (System.Boolean)_project.GetProperty(_entity, "ModelInfoCompatible"); }
        }

        public Melmedex.Core.DataModel.DataReference SetupGeneratedCaseFile
        {
            get { return (Melmedex.Core.DataModel.DataReference)_project.GetProperty(_entity, "SetupGeneratedCaseFile"); }
        }

        public System.Boolean IsCommandFromApplication
        {
            get { return (System.Boolean)_project.GetProperty(_entity, "IsCommandFromApplication"); }
        }

        public Melmedex.Core.DataModel.DataReference _fluentSolution
        {
            get { return (Melmedex.Core.DataModel.DataReference)_project.GetProperty(_entity, "_fluentSolution"); }
        }

        public object UserData
        {
            get { return (object)_project.GetProperty(_entity, "UserData"); }
        }

        public object SetupInfo
        {
            get { return (object)_project.GetProperty(_entity, "SetupInfo"); }
        }

        public object ConnectionKey
        {
            get { return (object)_project.GetProperty(_entity, "ConnectionKey"); }
        }

        public object InputEntities
        {
            get { return (object)_project.GetProperty(_entity, "InputEntities"); }
        }

        public System.String PrirezaXmlString
        {
            get { return (System.String)_project.GetProperty(_entity, "PrirezaXmlString"); }
        }

        public Melmedex.Core.DataModel.DataReference StartupSchemeFileRef
        {
            get { return (Melmedex.Core.DataModel.DataReference)_project.GetProperty(_entity, "StartupSchemeFileRef"); }
        }

        public System.Collections.Generic.Dictionary<System.String, System.String> PrirezaSelectedData
        {
            get { return (System.Collections.Generic.Dictionary<System.String, System.String>)_project.GetProperty(_entity, "PrirezaSelectedData"); }
        }

        public Melmedex.Core.DataModel.DataReference MeshEntity
        {
            get { return (Melmedex.Core.DataModel.DataReference)_project.GetProperty(_entity, "MeshEntity"); }
        }

        public System.Boolean GenerateSetupOutput
        {
            get { return (System.Boolean)_project.GetProperty(_entity, "GenerateSetupOutput"); }
        }

        public System.String CortexVarState
        {
            get { return (System.String)_project.GetProperty(_entity, "CortexVarState"); }
        }

        public System.String QueryResult
        {
            get { return (System.String)_project.GetProperty(_entity, "QueryResult"); }
        }

        public System.Int32 IsICESystem
        {
            get { return (System.Int32)_project.GetProperty(_entity, "IsICESystem"); }
        }

        public System.Boolean IsUpstreamMeshModified
        {
            get { return (System.Boolean)_project.GetProperty(_entity, "IsUpstreamMeshModified"); }
        }

        public containsAll aimDictionaryObj
        {
            get { return (containsAll)_project.GetProperty(_entity, "aimDictionaryObj"); }
        }

        public static System.String GetInputFileName(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).InputFileName;
        }

        public static void SetInputFileName(Melmedex.Core.DataModel.DataReference entity, System.String InputFileName, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).InputFileName = InputFileName;
        }

        public static Melmedex.Core.DataModel.DataReference GetMeshReference(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).MeshReference;
        }

        public static void SetMeshReference(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.DataReference MeshReference, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).MeshReference = MeshReference;
        }

        public static System.Collections.Generic.List<Melmedex.Core.DataModel.DataReference> GetUpstreamMeshReferences(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).UpstreamMeshReferences;
        }

        public static void SetUpstreamMeshReferences(Melmedex.Core.DataModel.DataReference entity, System.Collections.Generic.List<Melmedex.Core.DataModel.DataReference> UpstreamMeshReferences, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).UpstreamMeshReferences = UpstreamMeshReferences;
        }

        public static object GetFileType(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).FileType;
        }

        public static void SetFileType(Melmedex.Core.DataModel.DataReference entity, object FileType, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).FileType = FileType;
        }

        public static Melmedex.Core.DataModel.DataReference GetModelInfoFile(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).ModelInfoFile;
        }

        public static void SetModelInfoFile(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.DataReference ModelInfoFile, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).ModelInfoFile = ModelInfoFile;
        }

        public static System.String GetMeshOperations(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).MeshOperations;
        }

        public static void SetMeshOperations(Melmedex.Core.DataModel.DataReference entity, System.String MeshOperations, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).MeshOperations = MeshOperations;
        }

        public static Melmedex.Core.DataModel.DataReference GetBoundaryProfileFile(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).BoundaryProfileFile;
        }

        public static void SetBoundaryProfileFile(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.DataReference BoundaryProfileFile, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).BoundaryProfileFile = BoundaryProfileFile;
        }

        public static System.Boolean GetUsingSolutionStrategy(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).UsingSolutionStrategy;
        }

        public static void SetUsingSolutionStrategy(Melmedex.Core.DataModel.DataReference entity, System.Boolean UsingSolutionStrategy, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).UsingSolutionStrategy = UsingSolutionStrategy;
        }

        public static System.Boolean GetInitializationValid(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).InitializationValid;
        }

        public static void SetInitializationValid(Melmedex.Core.DataModel.DataReference entity, System.Boolean InitializationValid, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).InitializationValid = InitializationValid;
        }

        public static System.Boolean GetIterationsSpecified(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).IterationsSpecified;
        }

        public static void SetIterationsSpecified(Melmedex.Core.DataModel.DataReference entity, System.Boolean IterationsSpecified, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).IterationsSpecified = IterationsSpecified;
        }

        public static System.Boolean GetModelInfoCompatible(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).ModelInfoCompatible;
        }

        public static void SetModelInfoCompatible(Melmedex.Core.DataModel.DataReference entity, System.Boolean ModelInfoCompatible, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).ModelInfoCompatible = ModelInfoCompatible;
        }

        public static Melmedex.Core.DataModel.DataReference GetSetupGeneratedCaseFile(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).SetupGeneratedCaseFile;
        }

        public static void SetSetupGeneratedCaseFile(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.DataReference SetupGeneratedCaseFile, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).SetupGeneratedCaseFile = SetupGeneratedCaseFile;
        }

        public static System.Boolean GetIsCommandFromApplication(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).IsCommandFromApplication;
        }

        public static void SetIsCommandFromApplication(Melmedex.Core.DataModel.DataReference entity, System.Boolean IsCommandFromApplication, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).IsCommandFromApplication = IsCommandFromApplication;
        }

        public static Melmedex.Core.DataModel.DataReference Get_fluentSolution(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project)._fluentSolution;
        }

        public static void Set_fluentSolution(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.DataReference _fluentSolution, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project)._fluentSolution = _fluentSolution;
        }

        public static object GetUserData(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).UserData;
        }

        public static void SetUserData(Melmedex.Core.DataModel.DataReference entity, object UserData, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).UserData = UserData;
        }

        public static object GetSetupInfo(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).SetupInfo;
        }

        public static void SetSetupInfo(Melmedex.Core.DataModel.DataReference entity, object SetupInfo, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).SetupInfo = SetupInfo;
        }

        public static object GetConnectionKey(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).ConnectionKey;
        }

        public static void SetConnectionKey(Melmedex.Core.DataModel.DataReference entity, object ConnectionKey, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).ConnectionKey = ConnectionKey;
        }

        public static object GetInputEntities(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).InputEntities;
        }

        public static void SetInputEntities(Melmedex.Core.DataModel.DataReference entity, object InputEntities, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).InputEntities = InputEntities;
        }

        public static System.String GetPrirezaXmlString(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).PrirezaXmlString;
        }

        public static void SetPrirezaXmlString(Melmedex.Core.DataModel.DataReference entity, System.String PrirezaXmlString, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).PrirezaXmlString = PrirezaXmlString;
        }

        public static Melmedex.Core.DataModel.DataReference GetStartupSchemeFileRef(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).StartupSchemeFileRef;
        }

        public static void SetStartupSchemeFileRef(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.DataReference StartupSchemeFileRef, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).StartupSchemeFileRef = StartupSchemeFileRef;
        }

        public static System.Collections.Generic.Dictionary<System.String, System.String> GetPrirezaSelectedData(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).PrirezaSelectedData;
        }

        public static void SetPrirezaSelectedData(Melmedex.Core.DataModel.DataReference entity, System.Collections.Generic.Dictionary<System.String, System.String> PrirezaSelectedData, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).PrirezaSelectedData = PrirezaSelectedData;
        }

        public static Melmedex.Core.DataModel.DataReference GetMeshEntity(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).MeshEntity;
        }

        public static void SetMeshEntity(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.DataReference MeshEntity, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).MeshEntity = MeshEntity;
        }

        public static System.Boolean GetGenerateSetupOutput(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).GenerateSetupOutput;
        }

        public static void SetGenerateSetupOutput(Melmedex.Core.DataModel.DataReference entity, System.Boolean GenerateSetupOutput, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).GenerateSetupOutput = GenerateSetupOutput;
        }

        public static System.String GetCortexVarState(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).CortexVarState;
        }

        public static void SetCortexVarState(Melmedex.Core.DataModel.DataReference entity, System.String CortexVarState, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).CortexVarState = CortexVarState;
        }

        public static System.String GetQueryResult(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).QueryResult;
        }

        public static void SetQueryResult(Melmedex.Core.DataModel.DataReference entity, System.String QueryResult, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).QueryResult = QueryResult;
        }

        public static System.Int32 GetIsICESystem(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).IsICESystem;
        }

        public static void SetIsICESystem(Melmedex.Core.DataModel.DataReference entity, System.Int32 IsICESystem, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).IsICESystem = IsICESystem;
        }

        public static System.Boolean GetIsUpstreamMeshModified(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).IsUpstreamMeshModified;
        }

        public static void SetIsUpstreamMeshModified(Melmedex.Core.DataModel.DataReference entity, System.Boolean IsUpstreamMeshModified, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).IsUpstreamMeshModified = IsUpstreamMeshModified;
        }

        public static System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<System.Collections.Generic.Dictionary<System.String, System.Object>>> GetaimDictionaryObj(Melmedex.Core.DataModel.DataReference entity, Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            return new SetupDataEntityReader(entity, project).aimDictionaryObj;
        }

        public static void SetaimDictionaryObj(Melmedex.Core.DataModel.DataReference entity, System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<System.Collections.Generic.Dictionary<System.String, System.Object>>> aimDictionaryObj, Melmedex.Core.DataModel.ProjectSystem.Project project)
        {
            new SetupDataEntityWriter(entity, project).aimDictionaryObj = aimDictionaryObj;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class SetupDataEntityWriter : SetupDataEntityReader
    {
        readonly Melmedex.Core.DataModel.ProjectSystem.Project _project;
        public SetupDataEntityWriter(Melmedex.Core.DataModel.DataReference entityReference, Melmedex.Core.DataModel.ProjectSystem.Project project)
            : base(entityReference, project)
        {
            _project = project;
        }

        public new System.String InputFileName
        {
            get
            {
                return base.InputFileName;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("InputFileName", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new Melmedex.Core.DataModel.DataReference MeshReference
        {
            get
            {
                return base.MeshReference;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("MeshReference", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.Collections.Generic.List<Melmedex.Core.DataModel.DataReference> UpstreamMeshReferences
        {
            get
            {
                return base.UpstreamMeshReferences;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("UpstreamMeshReferences", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new object FileType
        {
            get
            {
                return base.FileType;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("FileType", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new Melmedex.Core.DataModel.DataReference ModelInfoFile
        {
            get
            {
                return base.ModelInfoFile;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("ModelInfoFile", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.String MeshOperations
        {
            get
            {
                return base.MeshOperations;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("MeshOperations", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new Melmedex.Core.DataModel.DataReference BoundaryProfileFile
        {
            get
            {
                return base.BoundaryProfileFile;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("BoundaryProfileFile", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.Boolean UsingSolutionStrategy
        {
            get
            {
                return base.UsingSolutionStrategy;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("UsingSolutionStrategy", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.Boolean InitializationValid
        {
            get
            {
                return base.InitializationValid;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("InitializationValid", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.Boolean IterationsSpecified
        {
            get
            {
                return base.IterationsSpecified;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("IterationsSpecified", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.Boolean ModelInfoCompatible
        {
            get
            {
                return base.ModelInfoCompatible;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("ModelInfoCompatible", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new Melmedex.Core.DataModel.DataReference SetupGeneratedCaseFile
        {
            get
            {
                return base.SetupGeneratedCaseFile;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("SetupGeneratedCaseFile", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.Boolean IsCommandFromApplication
        {
            get
            {
                return base.IsCommandFromApplication;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("IsCommandFromApplication", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new Melmedex.Core.DataModel.DataReference _fluentSolution
        {
            get
            {
                return base._fluentSolution;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("_fluentSolution", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new object UserData
        {
            get
            {
                return base.UserData;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("UserData", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new object SetupInfo
        {
            get
            {
                return base.SetupInfo;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("SetupInfo", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new object ConnectionKey
        {
            get
            {
                return base.ConnectionKey;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("ConnectionKey", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new object InputEntities
        {
            get
            {
                return base.InputEntities;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("InputEntities", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.String PrirezaXmlString
        {
            get
            {
                return base.PrirezaXmlString;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("PrirezaXmlString", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new Melmedex.Core.DataModel.DataReference StartupSchemeFileRef
        {
            get
            {
                return base.StartupSchemeFileRef;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("StartupSchemeFileRef", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.Collections.Generic.Dictionary<System.String, System.String> PrirezaSelectedData
        {
            get
            {
                return base.PrirezaSelectedData;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("PrirezaSelectedData", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new Melmedex.Core.DataModel.DataReference MeshEntity
        {
            get
            {
                return base.MeshEntity;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("MeshEntity", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.Boolean GenerateSetupOutput
        {
            get
            {
                return base.GenerateSetupOutput;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("GenerateSetupOutput", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.String CortexVarState
        {
            get
            {
                return base.CortexVarState;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("CortexVarState", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.String QueryResult
        {
            get
            {
                return base.QueryResult;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("QueryResult", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.Int32 IsICESystem
        {
            get
            {
                return base.IsICESystem;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("IsICESystem", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new System.Boolean IsUpstreamMeshModified
        {
            get
            {
                return base.IsUpstreamMeshModified;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("IsUpstreamMeshModified", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }

        public new containsAll aimDictionaryObj
        {
            get
            {
                return base.aimDictionaryObj;
            }
            set
            {
                var writableProperties = new Dictionary<string, object>();
                writableProperties.Add("aimDictionaryObj", value);
                _project.SetProperties(_entity, writableProperties);
            }
        }
    }
}
