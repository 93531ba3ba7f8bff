/*
 * Tests how the solution container updates away from the interactive solver: through a remote
 * solve manager queue, in the background, during design point updates and with a coupling service.
 * WithMesh gives a fresh system with a mesh already imported, so the solver can be opened. A
 * GetCortexProcessID of -1 is how the tests check that no solver process remains. The update
 * option and queue are set on the solution's single ComponentSolveSettingsForAddin entity.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer;
using Melmedex.Core.Commands;
using Melmedex.Core.Events;
using Melmedex.Fluent.Data;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Events;
using Xunit;

namespace Melmedex.Fluent.Tests
{
    public class RemoteSolveTests
    {
        private static Session WithMesh()
        {
            var session = new Session();
            session.CreateFluentSystem();
            session.Run("ImportMesh", "SetupContainer=Setup", "FilePath=" + Samples.Mesh(session), "FileType=Mesh");
            return session;
        }

        private static void SetUpdateOption(Session session, string option)
        {
            session.Project.SetProperty(session.Project.GetDataReferencesByType(session.Container("Solution"), "ComponentSolveSettingsForAddin").Single(), "UpdateOption", option);
        }

        private static int SolverProcess(Session session)
        {
            return (int)session.Run("GetCortexProcessID", "Container=Setup")["ProcessID"];
        }

        [Fact]
        public void RemoteSolveManagerUpdateReportsItsQueue()
        {
            using (var session = WithMesh())
            {
                SetUpdateOption(session, "RemoteSolveManager");
                session.Project.SetProperty(session.Project.GetDataReferencesByType(session.Container("Solution"), "ComponentSolveSettingsForAddin").Single(), "ConfiguredQueue", "night");
                var outputs = session.Run("WillBeUpdatedViaRsmQuery", "Container=Solution");
                Assert.True((bool)outputs["WillBeUpdatedViaRsm"]);
                Assert.Equal("night", outputs["RsmQueue"]);
            }
        }

        [Fact]
        public void EnvironmentForRsmDesignPointUpdateHoldsTheSolverVariables()
        {
            using (var session = WithMesh())
            {
                // The variable is set for this process and removed in finally, so later tests do
                // not see it even when the assertion fails.
                Environment.SetEnvironmentVariable("FLUENT_ARCH", "lnamd64");
                try
                {
                    // The environment comes back as a read-only collection of NAME=value strings.
                    var environment = (ReadOnlyCollection<string>)session.Run("GetEnvironmentVariablesForRsmDpUpdate", "Container=Solution")["Environment"];
                    Assert.Contains("FLUENT_ARCH=lnamd64", environment);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("FLUENT_ARCH", null);
                }
            }
        }

        [Fact]
        public void BackgroundUpdateStopsAtTheLicenceCheckWithNoSolverLeft()
        {
            using (var session = WithMesh())
            {
                SetUpdateOption(session, "InBackground");
                // The background update throws, and afterwards no solver process is left.
                Assert.ThrowsAny<Exception>(() => session.Run("UpdateSolution", "Container=Solution"));
                Assert.Equal(-1, SolverProcess(session));
            }
        }

        [Fact]
        public void DesignPointUpdateViaRsmSavesAndClosesTheOpenSolver()
        {
            using (var session = WithMesh())
            {
                session.Run("Edit", "Container=Setup", "Interactive=false");
                // Raises a Starting update on the design point event source. The open solver is
                // closed, and block.cas.gz is written to the working folder. The static
                // IsDPRSMUpdateInProgress flag stays set until the Completed update clears it, and
                // every test in the process shares that flag.
                DesignPointEventSource.GetEventSource().RaiseUpdate(new UpdateEventArgs(session.Context, ActionState.Starting, true, true));
                Assert.Equal(-1, SolverProcess(session));
                Assert.True(File.Exists(Path.Combine(session.Folder, "Project_files", "dp0", "FLU", "Fluent", "block.cas.gz")));
                Assert.True(SetupData.IsDPRSMUpdateInProgress);
                DesignPointEventSource.GetEventSource().RaiseUpdate(new UpdateEventArgs(session.Context, ActionState.Completed, true, true));
                Assert.False(SetupData.IsDPRSMUpdateInProgress);
            }
        }

        [Fact]
        public void DesignPointAboutToChangeClosesTheOpenSolver()
        {
            using (var session = WithMesh())
            {
                session.Run("Edit", "Container=Setup", "Interactive=false");
                // Publishes DesignPointAboutToChange and waits for it, with the command context
                // attached. After the call returns, the solver is closed.
                session.Context.EventManager.PublishAndWait(new StandardEvent("DesignPoint", "DesignPointAboutToChange").With("CommandContext", session.Context));
                Assert.Equal(-1, SolverProcess(session));
            }
        }

        [Fact]
        public void UpdateWithCouplingStartsTheSolverAsACouplingParticipant()
        {
            using (var session = WithMesh())
            using (var service = new CouplingService(0))
            {
                // The port is taken from service.Port. The update itself throws, but the solver
                // has by then joined the service as the participant named Solution.
                Assert.ThrowsAny<Exception>(() => session.Run("UpdateWithCoupling", "Container=Solution", "CouplingServiceHost=127.0.0.1", "CouplingServicePort=" + service.Port));
                Assert.Equal(new[] { "Solution" }, service.Participants);
            }
        }

        [Fact]
        public void StopWithCouplingStopsTheSolver()
        {
            using (var session = WithMesh())
            {
                session.Run("Edit", "Container=Setup", "Interactive=false");
                session.Run("StopWithCoupling", "Container=Solution");
                Assert.Equal(-1, SolverProcess(session));
            }
        }

        [Fact]
        public void InvalidateCoupledUpdateMarksTheSolutionModified()
        {
            using (var session = WithMesh())
            {
                // Marking the solution up to date first means the Modified state afterwards comes
                // from InvalidateCoupledUpdate alone.
                session.Run("MarkSolutionUpToDate", "Container=Solution");
                session.Run("InvalidateCoupledUpdate", "Container=Solution");
                Assert.Equal(State.Modified, Schematic.Of(session.Project).ComponentOf(session.Container("Solution")).State);
            }
        }

        [Fact]
        public void InvalidateCoupledUpdateRefusesASetupContainer()
        {
            using (var session = WithMesh())
            {
                // Passing the setup container raises an ArgumentException whose message names the
                // required container type.
                var error = Assert.ThrowsAny<ArgumentException>(() => session.Run("InvalidateCoupledUpdate", "Container=Setup"));
                Assert.Contains("must be of type Melmedex.Fluent.Addin:SolutionContainer", error.Message);
            }
        }

        [Fact]
        public void CoupledUpdateWithNoServiceFailsAndClearsTheCouplingHost()
        {
            using (var session = WithMesh())
            {
                var error = Assert.ThrowsAny<Exception>(() => session.Run("UpdateWithCoupling", "Container=Solution", "CouplingServiceHost=127.0.0.1", "CouplingServicePort=1"));
                Assert.Contains("no coupling service at 127.0.0.1:1", error.Message);
                var setup = session.Project.Bind<SetupData>(session.Project.GetDataReferencesByType(session.Container("Setup"), "SetupData").Single());
                Assert.Equal(string.Empty, setup.CouplingServiceHost);
            }
        }
    }
}
