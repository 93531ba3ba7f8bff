using System;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.Attributes;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Attributes;
using System.Collections.Generic;


namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// Read-only typed view of one SolutionInfoData entity. Each property fetches from the data
    /// model on every access with no caching, so two reads can differ if the entity changes in
    /// between.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public class SolutionInfoDataEntityReader
    {
        
        /// <summary>
        /// Must equal the entity's Type exactly. The != comparison is ordinal string equality, so
        /// case matters.
        /// </summary>
        public const string TypeString = "SolutionInfoData";
        
        /// <summary>
        /// Protected so the writer subclass can pass the same reference to SetProperties.
        /// </summary>
        protected readonly Melmedex.Core.DataModel.DataReference _entity;

        /// <summary>
        /// Private, so subclasses cannot reach it. The writer keeps its own Project field for
        /// writes.
        /// </summary>
        private readonly IReadDataModel _project;
        
        public SolutionInfoDataEntityReader(global::Melmedex.Core.DataModel.DataReference entityReference, IReadDataModel project)
        {
            // The check runs before either field is set. A reference of any other type throws
            // ArgumentException, and no reader is produced.
            if ((entityReference.Type != SolutionInfoDataEntityReader.TypeString))
            {
                // The text reports the reference's DataIdentifier, not the type that was found.
                throw new global::System.ArgumentException("entityReference", ("Expected entity of type SolutionInfoData, got " + entityReference.DataIdentifier));
            }
            _entity = entityReference;
            // project is not null-checked. A null project fails only at the first property read,
            // with a NullReferenceException from GetProperty.
            _project = project;
        }

        public global::System.Collections.Generic.Dictionary<string, double> Residuals
        {
            get
            {
                // A stored null comes back as null. A stored value of any other type throws
                // InvalidCastException.
                return ((global::System.Collections.Generic.Dictionary<string, double>)(this._project.GetProperty(this._entity, "Residuals")));
            }
        }
        
        public int CurrentIteration
        {
            get
            {
                // This is an unbox. A stored null throws NullReferenceException, and a value boxed
                // as anything but int (a long, say) throws InvalidCastException.
                return ((int)(this._project.GetProperty(this._entity, "CurrentIteration")));
            }
        }
        
        public double CurrentFlowTime
        {
            get
            {
                // Unboxing needs an exact double. A value stored as a boxed int such as 5 does not
                // read as 5.0; it throws InvalidCastException.
                return ((double)(this._project.GetProperty(this._entity, "CurrentFlowTime")));
            }
        }
        
        public object CurrentTimeStep
        {
            get
            {
                // Returned uncast, so callers must check the runtime type themselves.
                return this._project.GetProperty(this._entity, "CurrentTimeStep");
            }
        }
        
        public bool UnsteadyFlow
        {
            get
            {
                // A stored null throws NullReferenceException here instead of reading as false.
                return ((bool)(this._project.GetProperty(this._entity, "UnsteadyFlow")));
            }
        }
        
        public object NewSetupInfo
        {
            get
            {
                return this._project.GetProperty(this._entity, "NewSetupInfo");
            }
        }
        
        public object MeshInfo
        {
            get
            {
                return this._project.GetProperty(this._entity, "MeshInfo");
            }
        }
        
        public global::System.Collections.Generic.Dictionary<string, bool> ModelInfo
        {
            get
            {
                // Follows the same rule as Residuals: null passes through, and a map of another
                // key or value type throws InvalidCastException.
                return ((global::System.Collections.Generic.Dictionary<string, bool>)(this._project.GetProperty(this._entity, "ModelInfo")));
            }
        }
        
        public global::System.Collections.Generic.Dictionary<string, string> ModelSummary
        {
            get
            {
                // Only a Dictionary<string, string> passes this cast. A map holding other value
                // types throws InvalidCastException.
                return ((global::System.Collections.Generic.Dictionary<string, string>)(this._project.GetProperty(this._entity, "ModelSummary")));
            }
        }
        
        /// <summary>
        /// Convenience function to return 'Residuals' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'Residuals' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static global::System.Collections.Generic.Dictionary<string, double> GetResiduals(DataReference entity, IReadDataModel project)
        {
            // Each helper builds a fresh reader, so the type check and a data-model read run on
            // every call.
            return new SolutionInfoDataEntityReader(entity, project).Residuals;
        }
        
        /// <summary>
        /// Convenience function to set 'Residuals' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'Residuals' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetResiduals(DataReference entity, global::System.Collections.Generic.Dictionary<string, double> Residuals, Project project)
        {
            // Setting needs a Project, not just IReadDataModel, because the writer's constructor
            // requires one.
            new SolutionInfoDataEntityWriter(entity, project).Residuals = Residuals;
        }
        
        /// <summary>
        /// Convenience function to return 'CurrentIteration' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'CurrentIteration' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static int GetCurrentIteration(DataReference entity, IReadDataModel project)
        {
            return new SolutionInfoDataEntityReader(entity, project).CurrentIteration;
        }
        
        /// <summary>
        /// Convenience function to set 'CurrentIteration' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'CurrentIteration' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetCurrentIteration(DataReference entity, int CurrentIteration, Project project)
        {
            new SolutionInfoDataEntityWriter(entity, project).CurrentIteration = CurrentIteration;
        }
        
        /// <summary>
        /// Convenience function to return 'CurrentFlowTime' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'CurrentFlowTime' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static double GetCurrentFlowTime(DataReference entity, IReadDataModel project)
        {
            return new SolutionInfoDataEntityReader(entity, project).CurrentFlowTime;
        }
        
        /// <summary>
        /// Convenience function to set 'CurrentFlowTime' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'CurrentFlowTime' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetCurrentFlowTime(DataReference entity, double CurrentFlowTime, Project project)
        {
            // The double reaches the writer unchanged, which matches the unbox the CurrentFlowTime
            // getter performs.
            new SolutionInfoDataEntityWriter(entity, project).CurrentFlowTime = CurrentFlowTime;
        }
        
        /// <summary>
        /// Convenience function to return 'CurrentTimeStep' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'CurrentTimeStep' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static object GetCurrentTimeStep(DataReference entity, IReadDataModel project)
        {
            return new SolutionInfoDataEntityReader(entity, project).CurrentTimeStep;
        }
        
        /// <summary>
        /// Convenience function to set 'CurrentTimeStep' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'CurrentTimeStep' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetCurrentTimeStep(DataReference entity, object CurrentTimeStep, Project project)
        {
            new SolutionInfoDataEntityWriter(entity, project).CurrentTimeStep = CurrentTimeStep;
        }
        
        /// <summary>
        /// Convenience function to return 'UnsteadyFlow' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'UnsteadyFlow' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static bool GetUnsteadyFlow(DataReference entity, IReadDataModel project)
        {
            return new SolutionInfoDataEntityReader(entity, project).UnsteadyFlow;
        }
        
        /// <summary>
        /// Convenience function to set 'UnsteadyFlow' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'UnsteadyFlow' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetUnsteadyFlow(DataReference entity, bool UnsteadyFlow, Project project)
        {
            new SolutionInfoDataEntityWriter(entity, project).UnsteadyFlow = UnsteadyFlow;
        }
        
        /// <summary>
        /// Convenience function to return 'NewSetupInfo' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'NewSetupInfo' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static object GetNewSetupInfo(DataReference entity, IReadDataModel project)
        {
            return new SolutionInfoDataEntityReader(entity, project).NewSetupInfo;
        }
        
        /// <summary>
        /// Convenience function to set 'NewSetupInfo' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'NewSetupInfo' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetNewSetupInfo(DataReference entity, object NewSetupInfo, Project project)
        {
            new SolutionInfoDataEntityWriter(entity, project).NewSetupInfo = NewSetupInfo;
        }
        
        /// <summary>
        /// Convenience function to return 'MeshInfo' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'MeshInfo' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static object GetMeshInfo(DataReference entity, IReadDataModel project)
        {
            return new SolutionInfoDataEntityReader(entity, project).MeshInfo;
        }
        
        /// <summary>
        /// Convenience function to set 'MeshInfo' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'MeshInfo' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetMeshInfo(DataReference entity, object MeshInfo, Project project)
        {
            new SolutionInfoDataEntityWriter(entity, project).MeshInfo = MeshInfo;
        }
        
        /// <summary>
        /// Convenience function to return 'ModelInfo' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'ModelInfo' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static global::System.Collections.Generic.Dictionary<string, bool> GetModelInfo(DataReference entity, IReadDataModel project)
        {
            return new SolutionInfoDataEntityReader(entity, project).ModelInfo;
        }
        
        /// <summary>
        /// Convenience function to set 'ModelInfo' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'ModelInfo' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetModelInfo(DataReference entity, global::System.Collections.Generic.Dictionary<string, bool> ModelInfo, Project project)
        {
            new SolutionInfoDataEntityWriter(entity, project).ModelInfo = ModelInfo;
        }
        
        /// <summary>
        /// Convenience function to return 'ModelSummary' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'ModelSummary' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static global::System.Collections.Generic.Dictionary<string, string> GetModelSummary(DataReference entity, IReadDataModel project)
        {
            return new SolutionInfoDataEntityReader(entity, project).ModelSummary;
        }
        
        /// <summary>
        /// Convenience function to set 'ModelSummary' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'ModelSummary' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetModelSummary(DataReference entity, global::System.Collections.Generic.Dictionary<string, string> ModelSummary, Project project)
        {
            new SolutionInfoDataEntityWriter(entity, project).ModelSummary = ModelSummary;
        }
    }
}
