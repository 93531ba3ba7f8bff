using System;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Data
{
    #region ZoneInfoData
    /// <summary>
    /// Class that reads ZoneInfoData from DataModel.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
    public class ZoneInfoDataEntityReader
    {
        /// <summary>
        /// Constant holding the type name of this entity.
        /// </summary>
        public const string TypeString = "ZoneInfoData";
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
        /// <param name="entityReference">Reference to ZoneInfoData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        public ZoneInfoDataEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if (entityReference.Type != TypeString)
            {
                throw new ArgumentException("Expected entity of type ZoneInfoData, got " + entityReference.DataIdentifier, "entityReference");
            }
            _entity = entityReference;
            _project = project;
        }
        /// <summary>
        /// Get the ID.
        /// </summary>
        public object ID
        {
            get
            {
                return (object)_project.GetProperty(_entity, "ID");
            }
        }
        /// <summary>
        /// Get the Count.
        /// </summary>
        public object Count
        {
            get
            {
                return (object)_project.GetProperty(_entity, "Count");
            }
        }
        /// <summary>
        /// Get the ElementType.
        /// </summary>
        public string ElementType
        {
            get
            {
                return (string)_project.GetProperty(_entity, "ElementType");
            }
        }
        /// <summary>
        /// Get ID of ZoneInfoData entities.
        /// </summary>
        /// <param name="entity">Reference to ZoneInfoData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for ID</returns>
        public static object GetID(DataReference entity, IReadDataModel project)
        {
            return new ZoneInfoDataEntityReader(entity, project).ID;
        }

        /// <summary>
        /// Set ID of ZoneInfoData entities.
        /// </summary>
        /// <param name="entity">Reference to ZoneInfoData entity.</param>
        /// <param name="ID">Value for ID</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetID(DataReference entity, object ID, Project project)
        {
            new ZoneInfoDataEntityWriter(entity, project).ID = ID;
        }
        /// <summary>
        /// Get Count of ZoneInfoData entities.
        /// </summary>
        /// <param name="entity">Reference to ZoneInfoData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for Count</returns>
        public static object GetCount(DataReference entity, IReadDataModel project)
        {
            return new ZoneInfoDataEntityReader(entity, project).Count;
        }

        /// <summary>
        /// Set Count of ZoneInfoData entities.
        /// </summary>
        /// <param name="entity">Reference to ZoneInfoData entity.</param>
        /// <param name="Count">Value for Count</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetCount(DataReference entity, object Count, Project project)
        {
            new ZoneInfoDataEntityWriter(entity, project).Count = Count;
        }
        /// <summary>
        /// Get ElementType of ZoneInfoData entities.
        /// </summary>
        /// <param name="entity">Reference to ZoneInfoData entity.</param>
        /// <param name="project">IReadDataModel that contains the entity.</param>
        /// <returns>Value for ElementType</returns>
        public static string GetElementType(DataReference entity, IReadDataModel project)
        {
            return new ZoneInfoDataEntityReader(entity, project).ElementType;
        }

        /// <summary>
        /// Set ElementType of ZoneInfoData entities.
        /// </summary>
        /// <param name="entity">Reference to ZoneInfoData entity.</param>
        /// <param name="ElementType">Value for ElementType</param>
        /// <param name="project">Project that contains the entity.</param>
        public static void SetElementType(DataReference entity, string ElementType, Project project)
        {
            new ZoneInfoDataEntityWriter(entity, project).ElementType = ElementType;
        }
    }
    #endregion
}
