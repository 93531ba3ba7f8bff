/*
 * Defines a replicator subclass built from a source container, a destination container and a
 * project, all passed unchanged to StandardDataObjectReplicator.
 */
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Data
{
	internal class FluentDataObjectReplicator : StandardDataObjectReplicator
	{
		public FluentDataObjectReplicator(DataObjectContainer sourceContainer, DataObjectContainer destContainer, Project project) 
			: base(sourceContainer, destContainer, project)
		{
		}

		/// <summary>
		/// Overrides object creation but passes every argument unchanged to the base method.
		/// </summary>
		public override DataObject CreateDataObject(DataObjectContainer inContainer, string type, string name, DataObject fromObject)
		{
			return base.CreateDataObject(inContainer, type, name, fromObject);
		}
	}
}
