using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Commands;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
   /// <summary>
   /// Refresh FLUENT Setup. If upstream mesh is changed or any relevant input parameter value has changed consume the new mesh/values
   /// and push it to FLUENT if Application is open
   /// Can throw folowing exceptions
   ///     ApplicationBusyException        : exception if FLUENT is busy and can't respond to the request
   ///     CortexCommandFailedException    : If FLUENT failed during executing the command
   ///     CortexCommException             : If any other error happens during the communication to FLUENT
   /// </summary>
   [Command("RefreshSetup",
            Namespace = "Fluent",
            Exposure = ExposureLevel.Advanced)]
   [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer",
                                     "Refresh")]
   public class RefreshSetupCommand : ICommand
   {
      /// <summary>
      /// Reference to FLUENT Setup Container
      /// </summary>
      [Parameter]
      public DataContainerReference Container { get; set; }
      
      /// <summary>
      /// If true, forces FLUENT to reload the data.
      /// (If new mesh is available, load that otherwise reload the current mesh itself discarding any data in FLUENT application.)
      /// </summary>
      [Parameter(IsOptional = true)]
      public bool ForceMeshUpdate { get; set; }

      public void Execute(IFullContext context)
      {
         // Latch the appropriate Setup
         SetupData setup = Utilities.GetFluentSetupObject(Container, context);
         bool forceMesh = ForceMeshUpdate;

         // The lock is taken only when the editor is open; with it closed, the refresh runs
         // without touching the solver application.
         if (setup.IsEditorOpen(context))
         {
            // This check runs before locking, so a busy solver stops the command before any lock
            // is taken.
            setup.CheckIfFluentBusy(context);
            setup.GetCommunicator(context).LockApplication();
         }
         
         try
         {
            // When forceMesh is true, the data is reloaded even if the mesh is unchanged.
            setup.Refresh(context, forceMesh);
         }
         finally
         {
            // Editor state is checked again rather than remembered, so unlocking happens only if
            // the editor is open when the refresh finishes or throws.
            if (setup.IsEditorOpen(context))
            {
               setup.GetCommunicator(context).UnlockApplication();
            }
         }
      }
   }
}
