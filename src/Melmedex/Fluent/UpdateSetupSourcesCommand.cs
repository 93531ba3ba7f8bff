#region Using
using System.Linq;
using Melmedex.ProjectSchematic;
using Melmedex.Core.Commands;
using Melmedex.Fluent.Data;
#endregion
namespace Melmedex.Fluent
{
    namespace Commands
    {
        /// <summary>
        /// This is the callback function called when the upstream dependencies change
        /// for Fluent Solution/Setup Cell.
        /// </summary>
        [Melmedex.Core.Commands.CommandAttribute("UpdateFluentSetupSources", Namespace = "Fluent")]
        public partial class UpdateSetupSourcesCommand : ICommand
        {
            /// <summary>
            /// Data Container.
            /// </summary>
            [ParameterAttribute]
            public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container { set; get; }
            /// <summary>
            /// Source containers dictionary containing property name and value pairs for upstream connections.
            /// </summary>
            [ParameterAttribute]
            public SourceContainerDictionary SourceContainers { set; get; }
            /// <summary>
            /// Updates Fluent solution on upstream changes.
            /// </summary>
            /// <param name="context">Command context.</param>
            public void Execute(Melmedex.Core.Commands.IFullContext context)
            {
                // A null setup is skipped, so the command does nothing when the container has no
                // Fluent setup.
                SetupData fluent = Utilities.GetFluentSetupObject(Container, context); //Get the fluentsetup
                if (fluent != null)
                {
                    // Connections are applied before UpstreamChanged so the dependent settings are
                    // recomputed from the new sources, such as a changed mesh.
                    fluent.UpdateUpstreamConnection(context, SourceContainers); //update the fluentsetup from each upstream connection in SourceContainers
                    fluent.UpstreamChanged(context); //update the settings that are dependent to specific upstream connection
                }
            }
        }
    }
}
