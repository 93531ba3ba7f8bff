/*
 * Drives the solution cell of a Fluent system through a fresh Session per test. Each test builds a
 * connected setup and solution with CreateFluentSystem, then imports a sample from Samples.
 * Commands go through Session.Run by name, so outputs come back as a dictionary and failures
 * surface as the exceptions that Assert.Throws expects. The checks read back project properties,
 * the files the FileManager holds for the Solution container, and the schematic component state.
 * Disposing each session unloads the add-in and deletes its temporary folder.
 */
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.Data;
using Melmedex.ProjectSchematic;
using Xunit;

namespace Melmedex.Fluent.Tests
{
    /// <summary>The solution cell: a refused solve, a solution imported as final data, and the run settings it takes from its setup.</summary>
    public class SolutionTests
    {
        /// <summary>
        /// After the setup is updated from a dimension-3, 5-iteration case, both a solution update
        /// and a resume throw CortexCommException. The solution status must still differ from
        /// Finished afterwards.
        /// </summary>
        [Fact]
        public void SolveIsRefusedWithoutALicence()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                session.Run("Import", "SetupContainer=Setup", "FilePath=" + Samples.Case(session, 3, 5), "FileType=Case");
                session.Run("UpdateSetup", "Container=Setup");
                Assert.Throws<CortexCommException>(() => session.Run("UpdateSolution", "Container=Solution"));
                Assert.Throws<CortexCommException>(() => session.Run("ResumeSolution", "SolutionContainer=Solution"));
                Assert.NotEqual(SolutionStatus.Finished, session.Project.GetProperty(session.Entity("Solution", "FluentSolutionProperties"), "solutionStatus"));
            }
        }

        /// <summary>
        /// Opening the setup interactively, sending (wb-init-flow) and exiting is enough for a data
        /// file to appear among the Solution container's files. Its name joins the case name plate
        /// from Samples.Case with a -1-00000 suffix, while the loaded-solution test below expects
        /// -00001 after iteration 1.
        /// </summary>
        [Fact]
        public void DataTheSolverSavesIsRegisteredWithTheSolution()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                session.Run("Import", "SetupContainer=Setup", "FilePath=" + Samples.Case(session, 3, 5), "FileType=Case");
                session.Run("Edit", "Container=Setup", "Interactive=true");
                session.Run("SendCommand", "Container=Setup", "Command=(wb-init-flow)");
                session.Run("Exit", "Container=Setup");
                var files = session.Project.FileManager.GetFilesForContainer(session.Container("Solution"));
                Assert.Contains(files, f => ((string)session.Project.GetProperty(f, "Location")).EndsWith("plate-1-00000.dat.gz"));
            }
        }

        /// <summary>
        /// Imports final data that states iteration 1, opens the setup non-interactively, loads
        /// that iteration, then runs GetResults before checking files and solver state.
        /// </summary>
        [Fact]
        public void SavingALoadedSavedSolutionKeepsTheEarlierPointsFilesAndEachReplyInStep()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                session.Run("Import", "SetupContainer=Setup", "FilePath=" + Samples.Case(session, 2, 5), "FileType=Case");
                session.Run("UpdateSetup", "Container=Setup");
                session.Run("ImportFinalData", "Container=Solution", "FilePath=" + Samples.Write(session, "final.dat", "(33 (8 22 15))\n(37 ((flow-iteration 1) (run-number 1) (residual-names (\"continuity\"))))\n"));
                session.Run("Edit", "Container=Setup", "Interactive=false");
                session.Run("LoadSavedSolution", "Solution=Solution", "IterationNumber=1");
                session.Run("GetResults", "SolutionContainer=Solution");
                // The imported final.dat must stay registered at a location ending in
                // Fluent/final.dat rather than the session-folder path Samples.Write returned. A
                // new plate-1-00001.dat.gz must also sit in the Solution container.
                var registered = session.Project.FileManager.RegisteredFiles.Select(f => f.Location).ToList();
                Assert.Contains(registered, l => l.EndsWith("Fluent/final.dat"));
                Assert.Contains(session.Project.FileManager.GetFilesForContainer(session.Container("Solution")), f => ((string)session.Project.GetProperty(f, "Location")).EndsWith("plate-1-00001.dat.gz"));
                // A non-resume solution update is expected to fail with
                // CortexCommandFailedException. The solver must still answer afterwards and report
                // iteration 1 in wb-case-info.
                Assert.Throws<CortexCommandFailedException>(() => session.Run("StartSolutionUpdate", "Container=Solution", "Resume=false"));
                // ArgString= passes an empty string, since Run splits each argument on its first
                // '=' only.
                Assert.Contains("(iteration . 1)", (string)session.Run("SendFluentQuery", "Container=Setup", "Query=wb-case-info", "ArgString=", "AsyncExecution=false")["Result"]);
                // Exit closes the solver opened by Edit; SolverTests checks that its process ends
                // on this command.
                session.Run("Exit", "Container=Setup");
            }
        }

        /// <summary>
        /// Final data is imported over a mesh-only setup with no setup update, yet the solution
        /// reads as Finished with a restart available.
        /// </summary>
        [Fact]
        public void ImportedFinalDataIsAFinishedSolutionThatCanBeMarkedAndCleaned()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                session.Run("ImportMesh", "SetupContainer=Setup", "FilePath=" + Samples.Mesh(session), "FileType=Mesh");
                session.Run("ImportFinalData", "Container=Solution", "FilePath=" + Samples.Write(session, "final.dat", "(33 (8 36 27))\n"));
                var solution = session.Entity("Solution", "FluentSolutionProperties");
                Assert.Equal(SolutionStatus.Finished, session.Project.GetProperty(solution, "solutionStatus"));
                Assert.Equal(true, session.Run("IsRestartAvailable", "Container=Solution")["RestartAvailable"]);
                var schematic = Schematic.Of(session.Project);
                // Marking moves the schematic component to Modified and then back to UpToDate. The
                // calls run in this order so the second assertion shows a real change.
                session.Run("MarkSolutionUpdateRequired", "Container=Solution");
                Assert.Equal(State.Modified, schematic.ComponentOf(session.Container("Solution")).State);
                session.Run("MarkSolutionUpToDate", "Container=Solution");
                Assert.Equal(State.UpToDate, schematic.ComponentOf(session.Container("Solution")).State);
                // Cleaning leaves the FileManager with no files at all for the Solution container,
                // the imported final data included.
                session.Run("CleanSolution", "Container=Solution");
                Assert.Empty(session.Project.FileManager.GetFilesForContainer(session.Container("Solution")));
            }
        }

        [Fact]
        public void UpstreamLauncherSettingsKeepTheSolutionsOwnInitialization()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                var solution = session.Entity("Solution", "FluentLauncherSettings");
                session.Project.SetProperty(session.Entity("Setup", "FluentLauncherSettings"), "NumberOfProcessors", 6);
                // Initialization is set on the solution before UseUpstreamLauncherSettings is
                // switched on. Afterwards NumberOfProcessors reads the setup's 6, while
                // Initialization keeps the solution's SolverControlled value, so the upstream
                // settings replace only some properties.
                session.Project.SetProperty(solution, "Initialization", RunSettings.InitializationMethods.SolverControlled);
                session.Project.SetProperty(solution, "UseUpstreamLauncherSettings", true);
                Assert.Equal(6, session.Project.GetProperty(solution, "NumberOfProcessors"));
                Assert.Equal(RunSettings.InitializationMethods.SolverControlled, session.Project.GetProperty(solution, "Initialization"));
            }
        }
    }
}
