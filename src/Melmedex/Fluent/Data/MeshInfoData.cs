using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Commands;

namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// DataEntityType attribute
    /// </summary>
    [DataEntity()]
    public class MeshInfoData : DataEntityBase
    {
        /// <summary>
        /// Cell zone count
        /// </summary>
        [Spec()]
        public long CellZoneCount;

        /// <summary>
        /// Face zone count
        /// </summary>
        [Spec()]
        public long FaceZoneCount;

        /// <summary>
        /// Node count
        /// </summary>
        [Spec()]
        public long NodeCount;

        /// <summary>
        /// Face count
        /// </summary>
        [Spec()]
        public long FaceCount;

        /// <summary>
        /// Cell count
        /// </summary>
        [Spec()]
        public long CellCount;

        /// <summary>
        /// Partition count
        /// </summary>
        [Spec()]
        public long PartitionCount;

        /// <summary>
        /// Cell zone list
        /// </summary>
        [Spec()]
        public List<ZoneInfoData> CellZones;

        /// <summary>
        /// Face zone list
        /// </summary>
        [Spec()]
        public List<FaceZoneInfoData> FaceZones;

        /// <summary>
        /// Minimum X domain extent
        /// </summary>
        [Spec()]
        public double DomainMinX;

        /// <summary>
        /// Minimum Y domain extent
        /// </summary>
        [Spec()]
        public double DomainMinY;

        /// <summary>
        /// Minimum Z domain extent
        /// </summary>
        [Spec()]
        public double DomainMinZ;

        /// <summary>
        /// Maximum X domain extent
        /// </summary>
        [Spec()]
        public double DomainMaxX;

        /// <summary>
        /// Maximum Y domain extent
        /// </summary>
        [Spec()]
        public double DomainMaxY;

        /// <summary>
        /// Maximum Z domain extent
        /// </summary>
        [Spec()]
        public double DomainMaxZ;

        /// <summary>
        /// Maximum cell squish
        /// </summary>
        [Spec()]
        public double MaxCellSquish;
        /// <summary>
        /// Maximum aspect ratio
        /// </summary>
        [Spec()]
        public double MaxAspectRatio;
        /// <summary>
        /// Grid Check Status
        /// </summary>
        [Spec()]
        public bool GridValid;
        /// <summary>
        /// Type of simulation in model Steady/Unsteady
        /// </summary>
        [Spec()]
        public bool Unsteady;

        /// <summary>
        /// Reset the values of the fields held in this instance.
        /// </summary>
        public void ResetInfo()
        {
            // The domain extents are not cleared here, unlike in the constructor, so they keep
            // their values after a reset.
            CellZoneCount = 0;
            FaceZoneCount = 0;
            NodeCount = 0;
            FaceCount = 0;
            CellCount = 0;
            PartitionCount = 0;
            // Clear runs on the existing lists, and it throws if a field has been set to null.
            CellZones.Clear();
            FaceZones.Clear();
            MaxCellSquish = 0;
            MaxAspectRatio = 0;

            GridValid = false;
            Unsteady = false;
        }

        /// <summary>
        /// constructor for this data object
        /// </summary>
        public MeshInfoData()
            : base()
        {
            CellZoneCount = 0;
            FaceZoneCount = 0;
            NodeCount = 0;
            FaceCount = 0;
            CellCount = 0;
            PartitionCount = 0;
            CellZones = new List<ZoneInfoData>();
            FaceZones = new List<FaceZoneInfoData>();

            DomainMinX = 0;
            DomainMinY = 0;
            DomainMinZ = 0;
            DomainMaxX = 0;
            DomainMaxY = 0;
            DomainMaxZ = 0;
            MaxCellSquish = 0;
            MaxAspectRatio = 0;

            GridValid = false;
            Unsteady = false;
        }

        /// <summary>
        /// constructor for this data object
        /// </summary>
        public MeshInfoData(MeshInfoData data)
            : base()
        {
            CellZoneCount = data.CellZoneCount;
            FaceZoneCount = data.FaceZoneCount;
            NodeCount = data.NodeCount;
            FaceCount = data.FaceCount;
            CellCount = data.CellCount;
            PartitionCount = data.PartitionCount;
            // The lists are shallow copies: adding or removing an entry is independent of the
            // source, but the zone entries themselves are shared.
            CellZones = new List<ZoneInfoData>(data.CellZones);
            FaceZones = new List<FaceZoneInfoData>(data.FaceZones);
            
            MaxCellSquish = data.MaxCellSquish;
            MaxAspectRatio = data.MaxAspectRatio;
            DomainMinX = data.DomainMinX;
            DomainMinY = data.DomainMinY;
            DomainMinZ = data.DomainMinZ;
            DomainMaxX = data.DomainMaxX;
            DomainMaxY = data.DomainMaxY;
            DomainMaxZ = data.DomainMaxZ;
            GridValid = data.GridValid;
            Unsteady = data.Unsteady;
        }

        /// <summary>
        /// Handles the data from the Fluent PE given a dictionary.
        /// </summary>
        /// <param name="context">Interface that provides the capability to execute commands/queries and to get the current simulation, generic read/write, selection and reporting queries.</param>
        /// <param name="gridInfo">Grid info Dictionary</param>
        public void HandleGridInfoData(IFullContext context, Dictionary<string, string> gridInfo)
        {
            // All counts are reset first, so any field missing from gridInfo stays at zero rather
            // than keeping an old value.
            ResetInfo();
            foreach (string infoString in gridInfo.Keys)
            {
                // The GridCheck key is skipped, so GridValid is never set from this dictionary.
                if (infoString == "GridCheck") { continue; }

                // FaceBC- and DomainExtent- keys are recognised but produce no data.
                if (infoString.StartsWith("Global-", System.StringComparison.Ordinal))
                {
                    // The prefix is stripped to give the field name; for example
                    // "Global-CellCount" sets CellCount. Keys with no matching field are ignored.
                    var field = infoString.Substring("Global-".Length);
                    if (IsField(field))
                        SetProperty(context, field, gridInfo[infoString]);
                }
                else if (infoString.StartsWith("FaceBC-", System.StringComparison.Ordinal)) { }
                else if (infoString.StartsWith("DomainExtent-", System.StringComparison.Ordinal)) { }
            }
        }

        /// <summary>
        /// Checks if grid sizes of two MeshInfo objects are same
        /// </summary>
        /// <param name="data">MeshInfoData to check against</param>
        /// <returns>bool value for number of face and cell zones</returns>
        public bool IsMeshCompatible(MeshInfoData data)
        {
            // Two meshes are compatible when these five counts are equal; partition count, extents
            // and quality values are not compared.
            if (CellCount == data.CellCount
            && FaceCount == data.FaceCount
            && NodeCount == data.NodeCount
            && FaceZoneCount == data.FaceZoneCount
            && CellZoneCount == data.CellZoneCount)
                return true;

            else
                return false;
        }
        /// <summary>
        /// This is a looser check than IsMeshCompatible: only the cell, face and node counts have
        /// to match, and zone counts are ignored.
        /// </summary>
        public bool IsMeshCompatibleCFN(MeshInfoData data)
        {
            if (CellCount == data.CellCount
           && FaceCount == data.FaceCount
           && NodeCount == data.NodeCount)
                return true;

            else
                return false;
        }
    }
}
