/*
 * Refreshes the FLUENT setup so that it takes in upstream mesh or parameter changes, and can force
 * a mesh reload. When the editor is open, the command first checks that FLUENT is not busy and
 * locks the application through the communicator. It then calls Refresh and releases the lock in a
 * finally block.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Commands
{
    [DataContainerMethod("Melviren.Fluent.Addin:SetupContainer", "Refresh")]
    [LocalizedUserNaming(Name = "RefreshSetup", Namespace = "Fluent")]
    [CustomDocumentation("Refresh FLUENT Setup. If upstream mesh is changed or any relevant input parameter value has changed consume the new mesh/values\n" +
                         "and push it to FLUENT if Application is open\n" +
                         "Can throw folowing exceptions\n" +
                         "    ApplicationBusy                 : exception if FLUENT is busy and can't respond to the request\n" +
                         "    CortexCommandFailedException    : If FLUENT failed during executing the command\n" +
                         "    CortexCommException             : If any other error happens during the communication to FLUENT")]
    public class RefreshSetupCommand
    {
        public RefreshSetupCommand()
        {
        }

        [CustomDocumentation("Reference to FLUENT Setup Container")]
        [Parameter]
        public DataContainerReference Container;

       [CustomDocumentation("If true, forces FLUENT to reload the data.\n (If new mesh is available, load that otherwise reload the current mesh itself discarding any data in FLUENT application.)")]
        [Parameter(IsOptional=true)]
        public bool ForceMeshUpdate;


        #region ICommand Members

        public void Execute(Melviren.Core.Commands.CommandContext context)
        {
            SetupData fluentSetup = Utilities.GetFluentSetupObject(Container, context);
            bool updateMesh = false;
            // When the optional parameter is not supplied, the field keeps its default of false,
            // and that value is passed to Refresh.
            updateMesh = ForceMeshUpdate;

            if (fluentSetup.IsEditorOpen(context))
            {
                // This check and the lock come before the try block. If either one throws, for
                // example with the ApplicationBusy exception the class documentation lists, the
                // finally block never runs, so no unlock is attempted.
                fluentSetup.CheckIfFluentBusy(context);
                fluentSetup.GetCommunicator(context).LockApplication();
            }
            try
            {
                fluentSetup.Refresh(context,updateMesh);
            }
            finally
            {
                // The editor-open check is repeated rather than reused from before the refresh.
                // Whether unlocking happens therefore depends on the editor's state after Refresh
                // returns or throws.
                if (fluentSetup.IsEditorOpen(context))
                    fluentSetup.GetCommunicator(context).UnlockApplication();
            }
        }
        #endregion
    }
}
