using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Common;
using Melmedex.Utilities;
using System;

namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get value of attribute property ACTION by calling GetDxRomQuery
    /// </summary>
    [Query("GetDxRomAction", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Hidden)]
    public class GetDxRomActionQuery : IQuery
    {
        /// <summary>Reference to the data container of the system reference</summary>
        [Parameter]
        public DataContainerReference DataContainer;

        /// <summary>Attribute property value</summary>
        [Parameter(IsReturnValue = true)]
        public Output<string> Value;

        public void Execute(IQueryContext context)
        {
            // Attributes live on the system reference, not the container passed in, so the
            // container is resolved first.
            DataReference dataRef = Utilities.GetSystemReferenceFromContainerReference(DataContainer, context);
            string val = GetDxRomAttributeInvoker.InvokeAndWait(context, dataRef, "ACTION");
            Output.SetIfNotNull(Value, val);
        }
    }

    /// <summary>
    /// Get snapshot file name by calling GetDxRomQuery
    /// </summary>
    [Query("GetDxRomSnapshotName", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Hidden)]
    public class GetDxRomSnapshotNameQuery : IQuery
    {
        /// <summary>Reference to the data container of the system reference</summary>
        [Parameter]
        public DataContainerReference DataContainer;

        /// <summary>Attribute property value</summary>
        [Parameter(IsReturnValue = true)]
        public Output<string> Value;

        public void Execute(IQueryContext context)
        {
            DataReference dataRef = Utilities.GetSystemReferenceFromContainerReference(DataContainer, context);
            // Folder, prefix and extension are separate stored attributes, each read with its own
            // blocking call.
            string snapshotDir = GetDxRomAttributeInvoker.InvokeAndWait(context, dataRef, "SNAPSHOT_DIR");
            string snapshotName = GetDxRomAttributeInvoker.InvokeAndWait(context, dataRef, "SNAPSHOT_PREFIX");
            string snapshotExt = GetDxRomAttributeInvoker.InvokeAndWait(context, dataRef, "SNAPSHOT_EXTENSION");
            // The file name follows the current design point's work directory name, so each design
            // point maps to its own snapshot file.
            string designPointName = context.Project.FileManager.DesignPointWorkDirectoryName;

            // The prefix and design point name are joined with no separator, then the extension is
            // appended as stored, so a dot must already be part of it. Example: prefix "snap_",
            // design point "dp0", extension ".dat" gives "snap_dp0.dat" inside the snapshot
            // folder. If the stored folder is absolute, Path.Combine returns the result rooted
            // there; a null folder or file part makes Path.Combine throw.
            string val = System.IO.Path.Combine(snapshotDir, snapshotName + designPointName + snapshotExt);
            Output.SetIfNotNull(Value, val);
        }
    }
}
