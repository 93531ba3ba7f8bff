/*
 * Builds a mesh, setup and solution chain by hand and connects the three containers in that order.
 * It registers a journal that reads a sample mesh into the mesh container. The mesh component must
 * be up to date before the setup update, and the setup then reports the cell count it took from
 * that mesh.
 */
using Melmedex.Fluent.Data;
using Melmedex.ProjectSchematic;
using Xunit;

namespace Melmedex.Fluent.Tests
{
    /// <summary>A mesh cell whose update journal reads a mesh, feeding a setup.</summary>
    public class MeshTests
    {
        [Fact]
        public void SetupTakesTheMeshItsMeshCellGenerated()
        {
            using (var session = new Session())
            {
                var schematic = Schematic.Of(session.Project);
                schematic.CreateSystem("Meshing", "FLTG");
                session.Run("CreateTGridContainer", "Name=Mesh");
                session.Run("CreateSetupContainer", "Name=Setup");
                session.Run("CreateSolutionContainer", "Name=Solution");
                schematic.Connect(session.Context, session.Container("Mesh"), session.Container("Setup"));
                schematic.Connect(session.Context, session.Container("Setup"), session.Container("Solution"));
                // The journal holds a single read-case command naming the sample mesh, and the
                // path of that journal file is passed as the argument.
                session.Run("RegisterUpdateJournalFile", "Container=Mesh", "FilePath=" + Samples.Write(session, "mesh.jou", "/file/read-case " + Samples.Mesh(session) + "\n"));
                session.Run("UpdateTGrid", "Container=Mesh");
                Assert.Equal(State.UpToDate, schematic.ComponentOf(session.Container("Mesh")).State);
                session.Run("UpdateSetup", "Container=Setup");
                Assert.Equal(8, ((SetupInfoData)session.Run("GetSetupInfo", "Container=Setup")["SetupInfo"]).MeshInfo.CellCount);
            }
        }
    }
}
