using System;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;

namespace Melviren.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class SetupInfoDataEntityReader
    {
        public const string TypeString = "SetupInfoData";
        protected readonly DataReference _entity;
        private readonly IReadDataModel _project;
        
        public SetupInfoDataEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if(entityReference.Type != TypeString)
                throw new ArgumentException("entityReference", string.Format("Expected entity of type SetupInfoData, got {0}", entityReference.DataIdentifier));
            _entity = entityReference;
            _project = project;
        }
        
        public object MeshInfo
        {
            get
            {
                return _project.GetProperty(_entity, "MeshInfo");
            }
        }
        
        public System.Collections.Generic.Dictionary<string, bool> ModelInfo
        {
            get
            {
                return (System.Collections.Generic.Dictionary<string, bool>)_project.GetProperty(_entity, "ModelInfo");
            }
        }
        
        public System.Collections.Generic.Dictionary<string, string> ModelSummary
        {
            get
            {
                return (System.Collections.Generic.Dictionary<string, string>)_project.GetProperty(_entity, "ModelSummary");
            }
        }
        
        public static object GetMeshInfo(DataReference entity, IReadDataModel project)
        {
            var reader = new SetupInfoDataEntityReader(entity, project);
            return reader.MeshInfo;
        }
        
        public static void SetMeshInfo(DataReference entity, object MeshInfo, Project project)
        {
            var writer = new SetupInfoDataEntityWriter(entity, project);
            writer.MeshInfo = MeshInfo;
        }
        
        public static System.Collections.Generic.Dictionary<string, bool> GetModelInfo(DataReference entity, IReadDataModel project)
        {
            var reader = new SetupInfoDataEntityReader(entity, project);
            return reader.ModelInfo;
        }
        
        public static void SetModelInfo(DataReference entity, System.Collections.Generic.Dictionary<string, bool> ModelInfo, Project project)
        {
            var writer = new SetupInfoDataEntityWriter(entity, project);
            writer.ModelInfo = ModelInfo;
        }
        
        public static System.Collections.Generic.Dictionary<string, string> GetModelSummary(DataReference entity, IReadDataModel project)
        {
            var reader = new SetupInfoDataEntityReader(entity, project);
            return reader.ModelSummary;
        }
        
        public static void SetModelSummary(DataReference entity, System.Collections.Generic.Dictionary<string, string> ModelSummary, Project project)
        {
            var writer = new SetupInfoDataEntityWriter(entity, project);
            writer.ModelSummary = ModelSummary;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class SolutionInfoDataEntityReader
    {
        public const string TypeString = "SolutionInfoData";
        protected readonly DataReference _entity;
        private readonly IReadDataModel _project;
        
        public SolutionInfoDataEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if(entityReference.Type != TypeString)
                throw new ArgumentException("entityReference", string.Format("Expected entity of type SolutionInfoData, got {0}", entityReference.DataIdentifier));
            _entity = entityReference;
            _project = project;
        }
        
        public System.Collections.Generic.Dictionary<string, double> Residuals
        {
            get
            {
                return (System.Collections.Generic.Dictionary<string, double>)_project.GetProperty(_entity, "Residuals");
            }
        }
        
        public int CurrentIteration
        {
            get
            {
                return (int)_project.GetProperty(_entity, "CurrentIteration");
            }
        }
        
        public double CurrentFlowTime
        {
            get
            {
                return (double)_project.GetProperty(_entity, "CurrentFlowTime");
            }
        }
        
        public object CurrentTimeStep
        {
            get
            {
                return _project.GetProperty(_entity, "CurrentTimeStep");
            }
        }
        
        public bool UnsteadyFlow
        {
            get
            {
                return (bool)_project.GetProperty(_entity, "UnsteadyFlow");
            }
        }
        
        public object NewSetupInfo
        {
            get
            {
                return _project.GetProperty(_entity, "NewSetupInfo");
            }
        }
        
        public object MeshInfo
        {
            get
            {
                return _project.GetProperty(_entity, "MeshInfo");
            }
        }
        
        public System.Collections.Generic.Dictionary<string, bool> ModelInfo
        {
            get
            {
                return (System.Collections.Generic.Dictionary<string, bool>)_project.GetProperty(_entity, "ModelInfo");
            }
        }
        
        public System.Collections.Generic.Dictionary<string, string> ModelSummary
        {
            get
            {
                return (System.Collections.Generic.Dictionary<string, string>)_project.GetProperty(_entity, "ModelSummary");
            }
        }
        
        public static System.Collections.Generic.Dictionary<string, double> GetResiduals(DataReference entity, IReadDataModel project)
        {
            var reader = new SolutionInfoDataEntityReader(entity, project);
            return reader.Residuals;
        }
        
        public static void SetResiduals(DataReference entity, System.Collections.Generic.Dictionary<string, double> Residuals, Project project)
        {
            var writer = new SolutionInfoDataEntityWriter(entity, project);
            writer.Residuals = Residuals;
        }
        
        public static int GetCurrentIteration(DataReference entity, IReadDataModel project)
        {
            var reader = new SolutionInfoDataEntityReader(entity, project);
            return reader.CurrentIteration;
        }
        
        public static void SetCurrentIteration(DataReference entity, int CurrentIteration, Project project)
        {
            var writer = new SolutionInfoDataEntityWriter(entity, project);
            writer.CurrentIteration = CurrentIteration;
        }
        
        public static double GetCurrentFlowTime(DataReference entity, IReadDataModel project)
        {
            var reader = new SolutionInfoDataEntityReader(entity, project);
            return reader.CurrentFlowTime;
        }
        
        public static void SetCurrentFlowTime(DataReference entity, double CurrentFlowTime, Project project)
        {
            var writer = new SolutionInfoDataEntityWriter(entity, project);
            writer.CurrentFlowTime = CurrentFlowTime;
        }
        
        public static object GetCurrentTimeStep(DataReference entity, IReadDataModel project)
        {
            var reader = new SolutionInfoDataEntityReader(entity, project);
            return reader.CurrentTimeStep;
        }
        
        public static void SetCurrentTimeStep(DataReference entity, object CurrentTimeStep, Project project)
        {
            var writer = new SolutionInfoDataEntityWriter(entity, project);
            writer.CurrentTimeStep = CurrentTimeStep;
        }
        
        public static bool GetUnsteadyFlow(DataReference entity, IReadDataModel project)
        {
            var reader = new SolutionInfoDataEntityReader(entity, project);
            return reader.UnsteadyFlow;
        }
        
        public static void SetUnsteadyFlow(DataReference entity, bool UnsteadyFlow, Project project)
        {
            var writer = new SolutionInfoDataEntityWriter(entity, project);
            writer.UnsteadyFlow = UnsteadyFlow;
        }
        
        public static object GetNewSetupInfo(DataReference entity, IReadDataModel project)
        {
            var reader = new SolutionInfoDataEntityReader(entity, project);
            return reader.NewSetupInfo;
        }
        
        public static void SetNewSetupInfo(DataReference entity, object NewSetupInfo, Project project)
        {
            var writer = new SolutionInfoDataEntityWriter(entity, project);
            writer.NewSetupInfo = NewSetupInfo;
        }
        
        public static object GetMeshInfo(DataReference entity, IReadDataModel project)
        {
            var reader = new SolutionInfoDataEntityReader(entity, project);
            return reader.MeshInfo;
        }
        
        public static void SetMeshInfo(DataReference entity, object MeshInfo, Project project)
        {
            var writer = new SolutionInfoDataEntityWriter(entity, project);
            writer.MeshInfo = MeshInfo;
        }
        
        public static System.Collections.Generic.Dictionary<string, bool> GetModelInfo(DataReference entity, IReadDataModel project)
        {
            var reader = new SolutionInfoDataEntityReader(entity, project);
            return reader.ModelInfo;
        }
        
        public static void SetModelInfo(DataReference entity, System.Collections.Generic.Dictionary<string, bool> ModelInfo, Project project)
        {
            var writer = new SolutionInfoDataEntityWriter(entity, project);
            writer.ModelInfo = ModelInfo;
        }
        
        public static System.Collections.Generic.Dictionary<string, string> GetModelSummary(DataReference entity, IReadDataModel project)
        {
            var reader = new SolutionInfoDataEntityReader(entity, project);
            return reader.ModelSummary;
        }
        
        public static void SetModelSummary(DataReference entity, System.Collections.Generic.Dictionary<string, string> ModelSummary, Project project)
        {
            var writer = new SolutionInfoDataEntityWriter(entity, project);
            writer.ModelSummary = ModelSummary;
        }
    }
}
