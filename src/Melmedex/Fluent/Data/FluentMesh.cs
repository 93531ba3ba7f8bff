/*
 * Declares a data object registered as the "FluentMesh" entity, holding a mesh file reference and
 * that file's type, both exposed through Spec attributes.
 */
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;

namespace Melmedex.Fluent.Data
{
	[DataEntity("FluentMesh")]
	public class FluentMesh : DataObject
	{
		public const string EntityName = "FluentMesh";
		private FileType _filetype;
		private DataReference _meshfile;

		[Spec]
		public DataReference MeshFile
		{
			get { return _meshfile; }
			set { _meshfile = value; }
		}

		/// <summary>
		/// Read-only to the spec system, though the C# setter is public.
		/// </summary>
		[Spec(Access = SpecAccess.ReadOnly)]
		public FileType FileType
		{
			get { return _filetype; }
			set { _filetype = value; }
		}

		public FluentMesh(string name, DataObjectContainer container) : base(name, container)
		{
		}
	}
}
