/*
 * Saves the Fluent setup data tied to this container whenever the container itself is saved. The
 * SetupData object is looked up from the container's reference and the persistence context's
 * command context, saved through that command context, and only then does the base container write
 * to project storage.
 */
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.Commands;
using Melviren.Fluent.External;
using Melviren.Core.Persistence;


namespace Melviren.Fluent.Data
{
    class FluentSetupContainer : DataObjectContainer
    {
        #region Constructors
        public FluentSetupContainer(string typeString)
            : base(typeString)
        {
        }

        public FluentSetupContainer() : base()
        {
        }
        #endregion

        #region Serialization
        public override void Save(IStorageObjectWriter projectStorage, PersistenceContext context)
        {
            SetupData setupData = Utilities.GetFluentSetupObject(ContainerReference, context.CommandContext);
            setupData.Save(context.CommandContext);
            base.Save(projectStorage, context);
        }
        #endregion
    }
}
