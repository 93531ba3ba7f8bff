using System;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Utilities;

namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Check if connection to Fluent Setup Cell as downstream is possible or not
    /// </summary>
    [Query(Label = "CanUseTransferData", Namespace = "Fluent", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Unsupported)]
    public class SetupCanUseTransferData : IQuery
    {
        /// <summary>
        /// The template of the upstream component.
        /// </summary>
        [Parameter(IsOptional = true)]
        public DataReference SourceComponentTemplate;
        /// <summary>
        /// The template of our component.
        /// </summary>
        [Parameter(IsOptional = true)]
        public DataReference TargetComponentTemplate;
        /// <summary>
        /// The name of the transfer.
        /// </summary>
        [Parameter(IsOptional = true)]
        public string TransferName;
        /// <summary>
        /// The properies of the upstream system.
        /// </summary>
        [Parameter]
        public Dictionary<string, List<string>> SourceSystemProperties;
        /// <summary>
        /// The properies of the downstream system.
        /// </summary>
        [Parameter]
        public Dictionary<string, List<string>> TargetSystemProperties;
        /// <summary>
        /// A list of possible transfers (as string array).
        /// </summary>
        [Parameter]
        public IEnumerable<string> TransferDataTypes;
        /// <summary>
        /// The result boolean that will indicate whether the link is possible or not.
        /// </summary>
        [Parameter(IsReturnValue = true)]
        public Output<List<String>> CanUseDataTypes;

        public void Execute(IQueryContext context)
        {
            // Works on a copy so the caller's TransferDataTypes sequence is never modified by the
            // removal below.
            List<string> dataTypes = new List<string>(TransferDataTypes);
            // Both templates are optional; when either is missing, no filtering happens and every
            // offered type is returned unchanged.
            if (SourceComponentTemplate != null && TargetComponentTemplate != null)
            {
                bool hasHeatLoss = ListOperations.Contains("AnsoftHeatLossDataObject", TransferDataTypes);
                if (TargetComponentTemplate.BaseName == "FluentSetupCellTemplate")
                {
                    // Heat-loss data is kept only when the upstream template is a 2D or 3D
                    // electromagnetic solution; any other source feeding a Fluent setup cell has
                    // it dropped.
                    if (hasHeatLoss && SourceComponentTemplate.BaseName != "Maxwell2DSolution" && SourceComponentTemplate.BaseName != "Maxwell3DSolution")
                    {
                        // List.Remove drops only the first match, so a duplicate entry of this
                        // type would still be returned.
                        dataTypes.Remove("AnsoftHeatLossDataObject");
                    }
                }
            }
            // The result is written only when an output slot was supplied.
            Output.SetIfNotNull(CanUseDataTypes, dataTypes);
        }
    }
}
