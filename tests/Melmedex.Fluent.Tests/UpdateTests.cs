/*
 * Updates a setup from the sample case or mesh, reads its state back through the GetSetupStatus
 * command, and checks which files the project registers. A case carrying an iteration count leaves
 * the setup Unmodified with its compressed case registered. A reset returns it to NeedsUpdate and
 * drops every registered .cas.gz, and a mesh alone still leaves the setup needing an update.
 */
using System.Linq;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Queries;
using Xunit;

namespace Melmedex.Fluent.Tests
{
    /// <summary>Setup updates through the solver, and the status the setup reports.</summary>
    public class UpdateTests
    {
        /// <summary>
        /// GetSetupStatus returns a ComponentState under the State key, and only its State is
        /// compared.
        /// </summary>
        private static State SetupState(Session session)
        {
            return ((ComponentState)session.Run("GetSetupStatus", "Container=Setup")["State"]).State;
        }

        [Fact]
        public void UpdatedSetupRegistersItsCaseAndResetDropsIt()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                session.Run("Import", "SetupContainer=Setup", "FilePath=" + Samples.Case(session, 3, 20), "FileType=Case");
                session.Run("UpdateSetup", "Container=Setup");
                Assert.Equal(State.Unmodified, SetupState(session));
                // The plate.cas imported from the session folder is registered as plate.cas.gz
                // under a Fluent folder.
                Assert.Contains(session.Project.FileManager.RegisteredFiles, f => f.Location.EndsWith("/Fluent/plate.cas.gz"));
                session.Run("ResetSetup", "Container=Setup");
                Assert.Equal(State.NeedsUpdate, SetupState(session));
                Assert.DoesNotContain(session.Project.FileManager.RegisteredFiles, f => f.Location.EndsWith(".cas.gz"));
            }
        }

        [Fact]
        public void MeshWithoutIterationsStillNeedsAnUpdate()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                // Samples.Mesh carries no number-of-iterations entry, unlike Samples.Case, and the
                // update still leaves NeedsUpdate.
                session.Run("ImportMesh", "SetupContainer=Setup", "FilePath=" + Samples.Mesh(session), "FileType=Mesh");
                session.Run("UpdateSetup", "Container=Setup");
                Assert.Equal(State.NeedsUpdate, SetupState(session));
            }
        }
    }
}
