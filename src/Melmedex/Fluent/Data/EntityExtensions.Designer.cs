using System;

namespace Melmedex.Fluent.Data
{
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using Melmedex.Core.DataModel;
    using Melmedex.Core.DataModel.ProjectSystem;

    [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
    public class FaceZoneInfoDataEntityReader
    {
        public const string TypeString = "FaceZoneInfoData";
        protected readonly DataReference _entity;
        private readonly IReadDataModel _project;

        public FaceZoneInfoDataEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if ( entityReference.Type != TypeString )
            {
                throw new ArgumentException("Expected entity of type FaceZoneInfoData, got " + entityReference.DataIdentifier, "entityReference");
            }
            _entity = entityReference;
            _project = project;
        }
        public string BoundaryType
        {
            get
            {
                return ((string)_project.GetProperty(_entity, "BoundaryType"));
            }
        }
        public static string GetBoundaryType(DataReference entity, IReadDataModel project)
        {
            return new FaceZoneInfoDataEntityReader(entity, project).BoundaryType;
        }
        public static void SetBoundaryType(DataReference entity, string BoundaryType, Project project)
        {
            new FaceZoneInfoDataEntityWriter(entity, project).BoundaryType = BoundaryType;
        }
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
    public class FaceZoneInfoDataEntityWriter : FaceZoneInfoDataEntityReader
    {
        private readonly Project _project;
        public FaceZoneInfoDataEntityWriter(DataReference entityReference, Project project) : base(entityReference, project)
        {
            _project = project;
        } 

        public new string BoundaryType
        {
            get
            {
                return base.BoundaryType;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("BoundaryType", value);
                _project.SetProperties(_entity, properties);
            }
        }

    }
}
