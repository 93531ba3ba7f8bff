namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class MeshInfoDataEntityWriter : MeshInfoDataEntityReader
    {
        private readonly Melmedex.Core.DataModel.ProjectSystem.Project _project;
        public MeshInfoDataEntityWriter(Melmedex.Core.DataModel.DataReference entityReference, Melmedex.Core.DataModel.ProjectSystem.Project project) : base(entityReference, project)
        {
            _project = project;
        }

        public new object CellZoneCount
        {
            get { return base.CellZoneCount; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("CellZoneCount", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new object FaceZoneCount
        {
            get { return base.FaceZoneCount; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("FaceZoneCount", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new object NodeCount
        {
            get { return base.NodeCount; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("NodeCount", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new object FaceCount
        {
            get { return base.FaceCount; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("FaceCount", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new object CellCount
        {
            get { return base.CellCount; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("CellCount", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new object PartitionCount
        {
            get { return base.PartitionCount; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("PartitionCount", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new object CellZones
        {
            get { return base.CellZones; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("CellZones", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new object FaceZones
        {
            get { return base.FaceZones; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("FaceZones", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new double DomainMinX
        {
            get { return base.DomainMinX; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("DomainMinX", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new double DomainMinY
        {
            get { return base.DomainMinY; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("DomainMinY", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new double DomainMinZ
        {
            get { return base.DomainMinZ; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("DomainMinZ", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new double DomainMaxX
        {
            get { return base.DomainMaxX; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("DomainMaxX", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new double DomainMaxY
        {
            get { return base.DomainMaxY; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("DomainMaxY", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new double DomainMaxZ
        {
            get { return base.DomainMaxZ; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("DomainMaxZ", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new double MaxCellSquish
        {
            get { return base.MaxCellSquish; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("MaxCellSquish", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new double MaxAspectRatio
        {
            get { return base.MaxAspectRatio; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("MaxAspectRatio", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new bool GridValid
        {
            get { return base.GridValid; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("GridValid", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new bool Unsteady
        {
            get { return base.Unsteady; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("Unsteady", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

    }
}
