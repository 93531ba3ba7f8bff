using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    ///  Command to do cleanup on Setup Cell Deletion
    /// </summary>
    [CommandAttribute("DeleteSetup",  Namespace = "Fluent")]
    public class DeleteSetupCommand : ICommand
    {

        /// <summary>
        /// The attribute sits above the doc comment; both apply to the Container field.
        /// </summary>
        [ParameterAttribute()]
        /// <summary>
        /// Setup Container Reference
        /// </summary>
        public DataContainerReference Container;

        /// <summary>
        /// handle cleanup during cell deletion
        /// </summary>
        /// <param name="context"></param>
        public void Execute(CommandContext context)
        {
            // A null result means there is no setup object for this container, and the command
            // does nothing.
            Data.SetupData setupData = Utilities.GetFluentSetupObject(Container, context);

            // The upstream mesh connection is released before the setup is reset.
            if (setupData != null)
            {
                //Reset Mesh Upstream Data Connection
                setupData.ReleaseUpstreamDataConnection(context);

                //Reset Setup
                setupData.ResetSetup(context); 
            }
           
        }
    }
}
