/*
 * Declares the FluentMesh data entity, a plain holder for a mesh-file reference and its file type.
 * Both are public fields marked as specs, the file type being read-only through spec access, and
 * the type adds no behaviour beyond the base constructor.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataSpecs;
using Melviren.Core.Persistence;
using Melviren.Core.FileManagement.Commands;
using Melviren.Fluent.External;

namespace Melviren.Fluent.Data
{
    [DataEntity(EntityName)]
    public class FluentMesh : DataObject
    {
        #region Constants
        public const string EntityName = "FluentMesh";
        #endregion

        #region Properties
        [Spec]
        public DataReference MeshFile;

        [Spec(Access = SpecAccess.ReadOnly)]
        public FileType FileType;
        #endregion

        #region Constructor

        public FluentMesh(string name, DataObjectContainer container)
            : base(name, container)
        {
        }
        #endregion
    }
}
