using System;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Data;
using Melmedex.Core.Commands;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// Command to acquire connection to Fluent Solution cell
    /// Takes reference to FluentResultProvider DataEntity and returns a GUID as connection key
    /// </summary>
    [Command("AcquireSolutionConnection", AutoStaticMethod = true)]
    [DataEntityMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "FluentSolution", "AcquireDataConnection")]
    [DataEntityMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "FluentCase", "AcquireDataConnection")]
    public class AcquireSolutionConnectionCommand : ICommand
    {
        /// <summary>
        /// DataReference to Entity (of type FluentResultProvider ) to which connection is to be made
        /// </summary>
        [Parameter]
        public DataReference Entity { get; set; }

        /// <summary>
        /// Returns a GUID as Connection Key
        /// </summary>
        [Parameter(IsReturnValue = true, IsOptional = true)]
        public Output<Guid> ConnectionKey { get; set; }

        public void Execute(IFullContext context)
        {
            Guid t = Guid.Empty;

            // A meshing (TGrid) container takes a different path from solution containers; any
            // other container type is treated as a solution container.
            if (Entity.Container.Type == "Melmedex.Fluent.Addin:TGridContainer")
            {
                TGridData tData = Utilities.GetFluentTGridObject(Entity.Container, context);
                // For meshing cells the key is a fresh random GUID on each call, not one obtained
                // from the container data.
                t = Guid.NewGuid();
            }
            else
            {
                SolutionData fData = Utilities.GetFluentSolutionObject(Entity.Container, context);
                // Entity.Type is passed through, so the FluentSolution and FluentCase journal
                // methods go through this same call.
                t = fData.AcquireSolutionConnection(context, Entity.Type);
            }
            // ConnectionKey is optional, so the key is written only when the caller supplied an
            // output.
            Output.SetIfNotNull(ConnectionKey, t);
        }

    }
    /// <summary>
    /// Stops any attached solver session, then clears the mesh data of a TGrid container.
    /// </summary>
    [Command("CleanMeshCommand",AutoStaticMethod = true)]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:TGridContainer", "Clean")]
    public class CleanMeshCommand : ICommand
    {
        [Parameter]
        public DataContainerReference Container { get; set; }

        public void Execute(IFullContext context)
        {
            TGridData tData = Utilities.GetFluentTGridObject(Container, context);
            SetupData setupData = tData.GetSetupDataObject(context);
            // No setup data means there is no session to stop, and cleaning still proceeds.
            if (setupData != null)
            {
                setupData.StopFluent(context);
            }
            // Runs after the session stop, so the mesh is cleared only once any attached session
            // has been told to stop.
            tData.CleanMesh(context);
        }
    }
}
