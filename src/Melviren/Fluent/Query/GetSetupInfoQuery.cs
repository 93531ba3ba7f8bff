using System.Collections.Generic;
using Melviren.Core.Locale;
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Query
{
    [Query("GetSetupInfo")]
    [DataContainerMethod("Melviren.Fluent.Addin:SetupContainer", "GetInfo")]
    public class GetSetupInfoQuery
    {
        [Parameter]
        public DataContainerReference Container;

        [Parameter(IsOptional=true,IsReturnValue=true)]
        public Output<SetupInfoData> SetupInfo;

        public void Execute(QueryContext context)
        {
            // Unlike the solution query, there is no null check here, so a non-setup container
            // fails at the copy below.
            SetupData data = Utilities.GetFluentSetupObject(this.Container, context);
            // Stays null only if the copy throws, in which case nothing is set.
            SetupInfoData info = null;
            // The setup details are copied while the read lock is held, so the snapshot reflects
            // one consistent state even if the container changes after the lock is released.
            using (context.ContainerReadLock(this.Container))
            {
                info = new SetupInfoData(data.SetupInfo);
            }
            // The output is optional, so a caller may omit it; the snapshot is still built in that
            // case.
            if (this.SetupInfo != null)
            {
                this.SetupInfo.Set(info);
            }
        }

        /// <summary>
        /// <pi>
        /// <p>
        /// Returns an object containing Setup Information Details
        /// Available Quantities are
        /// Dictionary<string,bool> ModelInfo
        ///     ModelInfo : Dictionary of boolean rp/sg-vars 
        ///     MeshInfo  : Contains Mesh details. (Node count, number of face/cell zones etc)
        ///                 
        /// </p>
        /// </pi>
        /// <param name="Container">Setup Container whose status is needed</param>
        /// <param name="SetupInfo">Output is a dictionary of quantities like CurrentIteration, Residuals etc.</param>
        /// </summary>
        public static string _GetDocumentation_(string paramName)
        {
            // An empty name asks for the summary of the whole query; the text should stay in step
            // with the XML comment above.
            if (paramName.Length == 0) return @"<summary>
 Returns an object containing Setup Information Details
 Available Quantities are
 Dictionary<string,bool> ModelInfo
     ModelInfo : Dictionary of boolean rp/sg-vars 
     MeshInfo  : Contains Mesh details. (Node count, number of face/cell zones etc)
 
 </summary>";
            else if (paramName =="Container") return "Setup Container whose status is needed";
            else if (paramName == "SetupInfo") return "Output is a dictionary of quantities like CurrentIteration, Residuals etc.";
            // Any name other than the two parameters has no documentation and yields null.
            return null;
        }
    }
}
