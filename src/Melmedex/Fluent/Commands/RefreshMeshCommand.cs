/*
 * Looks up the setup object behind the given data reference's container and asks it to refresh,
 * passing along whether a mesh update should be forced.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Data;
using System.Xml.Schema;
using Melmedex.Fluent.Common;

namespace Melmedex.Fluent.Commands
{
    [Command("RefreshMesh")]
    public class RefreshMeshCommand : ICommand
    { 
        [Parameter]
        public DataReference Setup { get; set; }

        /// <summary>
        /// Because this is optional, an omitted value keeps the bool default of false.
        /// </summary>
        [Parameter(IsOptional = true)]
        public bool ForceMeshUpdate { get; set; } 

        public void Execute(IFullContext context)
        {
            var SetupData = Utilities.GetFluentSetupObject(Setup.Container, context);
            SetupData.Refresh(context, ForceMeshUpdate);
        }
    }
}
