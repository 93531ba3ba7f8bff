using System;

namespace Melmedex.Fluent.Data
{
    using System.Collections.Generic;
    using Melmedex.Core.DataModel;
    using Melmedex.Core.DataModel.ProjectSystem;
    using System.CodeDom.Compiler;

    [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
    public class FluentCaseEntityReader
    {
        public const string TypeString = "FluentCase";
        protected readonly DataReference _entity;
        private readonly IReadDataModel _project;

        public FluentCaseEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if ( entityReference.Type != TypeString )
            {
                throw new ArgumentException("Expected entity of type FluentCase, got " + entityReference.DataIdentifier, "entityReference");
            }
            _entity = entityReference;
            _project = project;
        }
        public DataReference MeshFile
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "MeshFile"));
            }
        }
        public DataReference TransferFile
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "TransferFile"));
            }
        }
        public static DataReference GetMeshFile(DataReference entity, IReadDataModel project)
        {
            return new FluentCaseEntityReader(entity, project).MeshFile;
        }
        public static void SetMeshFile(DataReference entity, DataReference MeshFile, Project project)
        {
            new FluentCaseEntityWriter(entity, project).MeshFile = MeshFile;
        }
        public static DataReference GetTransferFile(DataReference entity, IReadDataModel project)
        {
            return new FluentCaseEntityReader(entity, project).TransferFile;
        }
        public static void SetTransferFile(DataReference entity, DataReference TransferFile, Project project)
        {
            new FluentCaseEntityWriter(entity, project).TransferFile = TransferFile;
        }
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
    public class FluentCaseEntityWriter : FluentCaseEntityReader
    {
        private readonly Project _project;
        public FluentCaseEntityWriter(DataReference entityReference, Project project) : base(entityReference, project)
        {
            _project = project;
        } 

        public new DataReference MeshFile
        {
            get
            {
                return base.MeshFile;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("MeshFile", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference TransferFile
        {
            get
            {
                return base.TransferFile;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("TransferFile", value);
                _project.SetProperties(_entity, properties);
            }
        }

    }
}
