using System;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class MeshInfoDataEntityReader
    {
        public const string TypeString = "MeshInfoData";
        protected readonly DataReference _entity;
        private readonly IReadDataModel _project;
        
        public MeshInfoDataEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if(entityReference.Type != TypeString)
                throw new ArgumentException("entityReference", string.Format("Expected entity of type MeshInfoData, got {0}", entityReference.DataIdentifier));
            _entity = entityReference;
            _project = project;
        }
        
        /// <summary>
        /// return number of cell zones
        /// </summary>
        public object CellZoneCount
        {
            get
            {
                return _project.GetProperty(_entity, "CellZoneCount");
            }
        }
        
        /// <summary>
        /// return number of face zones
        /// </summary>
        public object FaceZoneCount
        {
            get
            {
                return _project.GetProperty(_entity, "FaceZoneCount");
            }
        }
        
        /// <summary>
        /// return number of nodes
        /// </summary>
        public object NodeCount
        {
            get
            {
                return _project.GetProperty(_entity, "NodeCount");
            }
        }
        
        /// <summary>
        /// return number of faces
        /// </summary>
        public object FaceCount
        {
            get
            {
                return _project.GetProperty(_entity, "FaceCount");
            }
        }
        
        /// <summary>
        /// return number of cells
        /// </summary>
        public object CellCount
        {
            get
            {
                return _project.GetProperty(_entity, "CellCount");
            }
        }
        
        /// <summary>
        /// return number of partitions
        /// </summary>
        public object PartitionCount
        {
            get
            {
                return _project.GetProperty(_entity, "PartitionCount");
            }
        }
        
        /// <summary>
        /// return list of cell zone ids
        /// </summary>
        public object CellZones
        {
            get
            {
                return _project.GetProperty(_entity, "CellZones");
            }
        }
        
        /// <summary>
        /// return list of face zone ids
        /// </summary>
        public object FaceZones
        {
            get
            {
                return _project.GetProperty(_entity, "FaceZones");
            }
        }
        
        /// <summary>
        /// return minimum x-extent of bounding box
        /// </summary>
        public double DomainMinX
        {
            get
            {
                return (double)_project.GetProperty(_entity, "DomainMinX");
            }
        }
        
        /// <summary>
        /// return minimum y-extent of bounding box
        /// </summary>
        public double DomainMinY
        {
            get
            {
                return (double)_project.GetProperty(_entity, "DomainMinY");
            }
        }
        
        /// <summary>
        /// return minimum z-extent of bounding box
        /// </summary>
        public double DomainMinZ
        {
            get
            {
                return (double)_project.GetProperty(_entity, "DomainMinZ");
            }
        }
        
        /// <summary>
        /// return maximum x-extent of bounding box
        /// </summary>
        public double DomainMaxX
        {
            get
            {
                return (double)_project.GetProperty(_entity, "DomainMaxX");
            }
        }
        
        /// <summary>
        /// return maximum y-extent of bounding box
        /// </summary>
        public double DomainMaxY
        {
            get
            {
                return (double)_project.GetProperty(_entity, "DomainMaxY");
            }
        }
        
        /// <summary>
        /// return maximum z-extent of bounding box
        /// </summary>
        public double DomainMaxZ
        {
            get
            {
                return (double)_project.GetProperty(_entity, "DomainMaxZ");
            }
        }
        
        /// <summary>
        /// return maximum cell squish
        /// </summary>
        public double MaxCellSquish
        {
            get
            {
                return (double)_project.GetProperty(_entity, "MaxCellSquish");
            }
        }
        
        /// <summary>
        /// return maximum aspect ratio
        /// </summary>
        public double MaxAspectRatio
        {
            get
            {
                return (double)_project.GetProperty(_entity, "MaxAspectRatio");
            }
        }
        
        /// <summary>
        /// return grid valid flag
        /// </summary>
        public bool GridValid
        {
            get
            {
                return (bool)_project.GetProperty(_entity, "GridValid");
            }
        }
        
        public bool Unsteady
        {
            get
            {
                return (bool)_project.GetProperty(_entity, "Unsteady");
            }
        }
        
        /// <summary>
        /// return number of cell zones
        /// </summary>
        public static object GetCellZoneCount(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.CellZoneCount;
        }
        
        /// <summary>
        /// return number of cell zones
        /// </summary>
        public static void SetCellZoneCount(DataReference entity, object CellZoneCount, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.CellZoneCount = CellZoneCount;
        }
        
        /// <summary>
        /// return number of face zones
        /// </summary>
        public static object GetFaceZoneCount(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.FaceZoneCount;
        }
        
        /// <summary>
        /// return number of face zones
        /// </summary>
        public static void SetFaceZoneCount(DataReference entity, object FaceZoneCount, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.FaceZoneCount = FaceZoneCount;
        }
        
        /// <summary>
        /// return number of nodes
        /// </summary>
        public static object GetNodeCount(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.NodeCount;
        }
        
        /// <summary>
        /// return number of nodes
        /// </summary>
        public static void SetNodeCount(DataReference entity, object NodeCount, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.NodeCount = NodeCount;
        }
        
        /// <summary>
        /// return number of faces
        /// </summary>
        public static object GetFaceCount(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.FaceCount;
        }
        
        /// <summary>
        /// return number of faces
        /// </summary>
        public static void SetFaceCount(DataReference entity, object FaceCount, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.FaceCount = FaceCount;
        }
        
        /// <summary>
        /// return number of cells
        /// </summary>
        public static object GetCellCount(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.CellCount;
        }
        
        /// <summary>
        /// return number of cells
        /// </summary>
        public static void SetCellCount(DataReference entity, object CellCount, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.CellCount = CellCount;
        }
        
        /// <summary>
        /// return number of partitions
        /// </summary>
        public static object GetPartitionCount(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.PartitionCount;
        }
        
        /// <summary>
        /// return number of partitions
        /// </summary>
        public static void SetPartitionCount(DataReference entity, object PartitionCount, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.PartitionCount = PartitionCount;
        }
        
        /// <summary>
        /// return list of cell zone ids
        /// </summary>
        public static object GetCellZones(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.CellZones;
        }
        
        /// <summary>
        /// return list of cell zone ids
        /// </summary>
        public static void SetCellZones(DataReference entity, object CellZones, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.CellZones = CellZones;
        }
        
        /// <summary>
        /// return list of face zone ids
        /// </summary>
        public static object GetFaceZones(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.FaceZones;
        }
        
        /// <summary>
        /// return list of face zone ids
        /// </summary>
        public static void SetFaceZones(DataReference entity, object FaceZones, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.FaceZones = FaceZones;
        }
        
        /// <summary>
        /// return minimum x-extent of bounding box
        /// </summary>
        public static double GetDomainMinX(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.DomainMinX;
        }
        
        /// <summary>
        /// return minimum x-extent of bounding box
        /// </summary>
        public static void SetDomainMinX(DataReference entity, double DomainMinX, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.DomainMinX = DomainMinX;
        }
        
        /// <summary>
        /// return minimum y-extent of bounding box
        /// </summary>
        public static double GetDomainMinY(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.DomainMinY;
        }
        
        /// <summary>
        /// return minimum y-extent of bounding box
        /// </summary>
        public static void SetDomainMinY(DataReference entity, double DomainMinY, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.DomainMinY = DomainMinY;
        }
        
        /// <summary>
        /// return minimum z-extent of bounding box
        /// </summary>
        public static double GetDomainMinZ(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.DomainMinZ;
        }
        
        /// <summary>
        /// return minimum z-extent of bounding box
        /// </summary>
        public static void SetDomainMinZ(DataReference entity, double DomainMinZ, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.DomainMinZ = DomainMinZ;
        }
        
        /// <summary>
        /// return maximum x-extent of bounding box
        /// </summary>
        public static double GetDomainMaxX(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.DomainMaxX;
        }
        
        /// <summary>
        /// return maximum x-extent of bounding box
        /// </summary>
        public static void SetDomainMaxX(DataReference entity, double DomainMaxX, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.DomainMaxX = DomainMaxX;
        }
        
        /// <summary>
        /// return maximum y-extent of bounding box
        /// </summary>
        public static double GetDomainMaxY(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.DomainMaxY;
        }
        
        /// <summary>
        /// return maximum y-extent of bounding box
        /// </summary>
        public static void SetDomainMaxY(DataReference entity, double DomainMaxY, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.DomainMaxY = DomainMaxY;
        }
        
        /// <summary>
        /// return maximum z-extent of bounding box
        /// </summary>
        public static double GetDomainMaxZ(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.DomainMaxZ;
        }
        
        /// <summary>
        /// return maximum z-extent of bounding box
        /// </summary>
        public static void SetDomainMaxZ(DataReference entity, double DomainMaxZ, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.DomainMaxZ = DomainMaxZ;
        }
        
        /// <summary>
        /// return maximum cell squish
        /// </summary>
        public static double GetMaxCellSquish(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.MaxCellSquish;
        }
        
        /// <summary>
        /// return maximum cell squish
        /// </summary>
        public static void SetMaxCellSquish(DataReference entity, double MaxCellSquish, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.MaxCellSquish = MaxCellSquish;
        }
        
        /// <summary>
        /// return maximum aspect ratio
        /// </summary>
        public static double GetMaxAspectRatio(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.MaxAspectRatio;
        }
        
        /// <summary>
        /// return maximum aspect ratio
        /// </summary>
        public static void SetMaxAspectRatio(DataReference entity, double MaxAspectRatio, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.MaxAspectRatio = MaxAspectRatio;
        }
        
        /// <summary>
        /// return grid valid flag
        /// </summary>
        public static bool GetGridValid(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.GridValid;
        }
        
        /// <summary>
        /// return grid valid flag
        /// </summary>
        public static void SetGridValid(DataReference entity, bool GridValid, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.GridValid = GridValid;
        }
        
        public static bool GetUnsteady(DataReference entity, IReadDataModel project)
        {
            var reader = new MeshInfoDataEntityReader(entity, project);
            return reader.Unsteady;
        }
        
        public static void SetUnsteady(DataReference entity, bool Unsteady, Project project)
        {
            var writer = new MeshInfoDataEntityWriter(entity, project);
            writer.Unsteady = Unsteady;
        }
    }
}
