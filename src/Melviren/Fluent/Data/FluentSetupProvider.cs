/*
 * Implements the FluentSetup provider entity, whose CaseFile and ModelInfoFile specs are not
 * stored here. Both are read from the data source when that source implements IFluentCase, and are
 * null otherwise. GetCaseFileName turns the case-file reference into its Location string while
 * holding a read lock on the container that owns the file.
 */
using Melviren.Core.Commands;
using Melviren.Core.Commands.Standard;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataSpecs;
using Melviren.Fluent.External;
using Melviren.Fluent.Common;

namespace Melviren.Fluent.Data
{
    [DataEntity(EntityName)]
    public class FluentSetupProvider : ProviderDataObject, IFluentSetup
    {
        #region Constants
        public new const string EntityName = "FluentSetup";
        #endregion

        #region Properties
        [Spec(IsPersistent = false, Access = SpecAccess.ReadOnly)]
        public DataReference CaseFile
        {
            get 
            {
                // Evaluated on every read; a data source that is missing or is not an IFluentCase
                // gives null rather than an error.
                IFluentCase parent = DataSource as IFluentCase;
                if (parent != null)
                    return parent.CaseFile;
                else
                    return null;
            }
        }
        [Spec(IsPersistent = false, Access = SpecAccess.ReadOnly)]
        public DataReference ModelInfoFile
        {
            get 
            {
                IFluentCase parent = DataSource as IFluentCase;
                if (parent != null)
                    return parent.ModelInfoFile;
                else
                    return null;
            }
        }
        #endregion
        #region Constructor

        public FluentSetupProvider(DataReference sourceRef, DataObjectContainer container)
            : base(sourceRef, container)
        {
        }

        public FluentSetupProvider(string name, DataObjectContainer container)
            : base(name, container)
        {
        }
        #endregion
        #region IFluentSetup API
        /// <summary>
        /// CaseFile is read once for the null check and again inside the lock, and each read goes
        /// back to the data source. The Location property is read under a read lock on that file's
        /// own container, not on this object's container.
        /// </summary>
        public string GetCaseFileName(ICommandContext context)
        {
            if (CaseFile == null)
                return null;
            string location="";
            using (context.ContainerReadLock(CaseFile.Container))
            {
                location = (string)context.Project.GetProperty(CaseFile, "Location");
            }
            return location;
        }

        #endregion
    }
}
