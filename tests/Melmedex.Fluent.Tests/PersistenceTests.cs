/*
 * Tests saving, reopening and migrating projects. BuildSolvedSystem writes a small mesh file and
 * data file, imports both, and changes the setup's processor count. A save, then a reopen in a
 * second session over the same folder, can then be checked for containers, settings, registered
 * files and solution state. OpenSaved fills the SavedProject template with an add-in version and
 * entity type names, so each migration test chooses which renames and updates opening must apply.
 * One test checks which files the add-in asks to leave out of a project archive.
 */
using System;
using System.IO;
using System.Linq;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.FileManagement;
using Melmedex.Core.Persistence;
using Melmedex.Fluent.Data;
using Xunit;

namespace Melmedex.Fluent.Tests
{
    /// <summary>Save, reopen and migrate a project, through the host's persistence and the add-in's calls.</summary>
    public class PersistenceTests
    {
        /// <summary>A project an older version saved: {0} add-in version, {1} run settings type, {2} MPI type, {3} solution type.</summary>
        private const string SavedProject = @"<Project Name='Project' AddinVersion='{0}'>
  <StaticContainer Name='Schematic'>
    <Entity Type='Component' Id='Component:10' Name='Setup'><Property Name='DataContainer' Kind='Container' Container='Setup' />
      <Property Name='Template' Kind='Reference' Container='Schematic' Entity='ComponentTemplate:2' /></Entity>
    <Entity Type='Component' Id='Component:11' Name='Solution'><Property Name='DataContainer' Kind='Container' Container='Solution' />
      <Property Name='Template' Kind='Reference' Container='Schematic' Entity='ComponentTemplate:3' /></Entity>
  </StaticContainer>
  <Container Name='Setup' Type='Melmedex.Fluent.Addin:SetupContainer'>
    <Entity Type='SetupData' Id='SetupData:1' Name='SetupData'><Property Name='BaseName' T='System.String'>elbow</Property></Entity>
    <Entity Type='{1}' Id='{1}:2' Name='RunSettings'>
      <Property Name='NumberOfProcessors' T='System.Int32'>6</Property>
      <Property Name='MpiType' T='System.String'>{2}</Property>
      <Property Name='EnvPath' T='System.Collections.Generic.Dictionary`2[[System.String],[System.String]]' Kind='Dictionary' />
    </Entity>
  </Container>
  <Container Name='Solution' Type='Melmedex.Fluent.Addin:SolutionContainer'>
    <Entity Type='{3}' Id='{3}:1' Name='SolutionData'>
      <Property Name='RunNumber' T='System.Int32'>3</Property>
      <Property Name='Setup' Kind='Reference' Container='Setup' Entity='SetupData:1' />
    </Entity>
    <Entity Type='{1}' Id='{1}:2' Name='RunSettings'>
      <Property Name='UseUpstreamLauncherSettings' T='System.Boolean'>True</Property>
      <Property Name='NumberOfProcessors' T='System.Int32'>1</Property>
      <Property Name='MpiType' T='System.String'>default</Property>
      <Property Name='EnvPath' T='System.Collections.Generic.Dictionary`2[[System.String],[System.String]]' Kind='Dictionary' />
    </Entity>
  </Container>
  <Connection Source='Setup' Target='Solution' />
</Project>";

        /// <summary>
        /// Reads one property of the single entity of the given type in the container. Single
        /// throws if opening left zero or several entities of that type.
        /// </summary>
        private static object Value(Session session, string container, string entityType, string property)
        {
            var entity = session.Project.GetDataReferencesByType(session.Container(container), entityType).Single();
            return session.Project.GetProperty(entity, property);
        }

        /// <summary>
        /// Creates the folder first so the write succeeds in a fresh session. string.Format fills
        /// {0} to {3}; the template contains no other braces. The project is then opened through
        /// the session's load context and add-in.
        /// </summary>
        private static void OpenSaved(Session session, string version, string runSettingsType, string mpiType, string solutionType)
        {
            Directory.CreateDirectory(session.Folder);
            File.WriteAllText(Path.Combine(session.Folder, "Project.wbpj"), string.Format(SavedProject, version, runSettingsType, mpiType, solutionType));
            ProjectStorage.Open(ProjectStorage.FindProjectFile(session.Folder), session.LoadContext, session.Addin);
        }

        /// <summary>A system with an imported mesh, changed run settings and imported final data.</summary>
        private static void BuildSolvedSystem(Session session)
        {
            Directory.CreateDirectory(session.Folder);
            File.WriteAllText(Path.Combine(session.Folder, "box.msh"), "(0 \"mesh\")\n(2 3)\n");
            File.WriteAllText(Path.Combine(session.Folder, "box.dat"), "(0 \"data\")\n");
            session.CreateFluentSystem();
            session.Run("ImportMesh", "SetupContainer=Setup", "FilePath=" + Path.Combine(session.Folder, "box.msh"), "FileType=Mesh");
            var runSettings = session.Project.GetDataReferencesByType(session.Container("Setup"), "FluentLauncherSettings").Single();
            session.Project.SetProperty(runSettings, "NumberOfProcessors", 4);
            session.Run("ImportFinalData", "Container=Solution", "FilePath=" + Path.Combine(session.Folder, "box.dat"));
        }

        [Fact]
        public void SavedProjectReopensWithItsCellsSettingsFilesAndSolution()
        {
            using (var first = new Session())
            {
                BuildSolvedSystem(first);
                // Registered file locations are captured before saving, so the reopened project
                // can be compared against them in the same order.
                var files = first.Project.FileManager.RegisteredFiles.Select(f => f.Location).ToList();
                ProjectStorage.Save(first.Context, first.Addin);
                // The second session is given the first one's folder, so FindProjectFile locates
                // the project that was just saved there.
                using (var second = new Session(first.Folder))
                {
                    ProjectStorage.Open(ProjectStorage.FindProjectFile(second.Folder), second.LoadContext, second.Addin);
                    Assert.Equal(new[] { "Setup", "Solution" }, second.Project.GetContainers().Select(c => c.Name));
                    Assert.Equal("Setup", ((DataContainerReference)second.Run("GetSetupContainer", "SolutionContainer=Solution")["SetupContainer"]).Name);
                    Assert.Equal(4, Value(second, "Setup", "FluentLauncherSettings", "NumberOfProcessors"));
                    Assert.Equal(files, second.Project.FileManager.RegisteredFiles.Select(f => f.Location));
                    Assert.Equal(SolutionStatus.Finished, Value(second, "Solution", "FluentSolutionProperties", "solutionStatus"));
                    Assert.Single(((SolutionListManager)Value(second, "Solution", "FluentSolutionProperties", "solutionList")).SolutionPoints);
                }
            }
        }

        [Fact]
        public void ProjectOfVersion12IsMigratedOnOpen()
        {
            using (var session = new Session())
            {
                OpenSaved(session, "12.0.0.0", "RunSettings", "hp", "SolutionData");
                // Renamed entity types and property, the setup's run settings copied to the solution, MPI type and update number updated.
                Assert.Equal("elbow", Value(session, "Setup", "SetupData", "InputFileName"));
                Assert.Equal(6, Value(session, "Solution", "FluentLauncherSettings", "NumberOfProcessors"));
                Assert.Equal("ibmmpi", Value(session, "Solution", "FluentLauncherSettings", "MpiType"));
                Assert.Equal(3, Value(session, "Solution", "FluentSolutionProperties", "UpdateNumber"));
                // Opening also adds one solve settings entity to the solution container.
                Assert.Single(session.Project.GetDataReferencesByType(session.Container("Solution"), "ComponentSolveSettingsForAddin"));
            }
        }

        [Fact]
        public void RunSettingsAreCopiedOnlyBefore14_0_6AndMpiTypeIsMatchedWithoutCase()
        {
            using (var session = new Session())
            {
                // At 14.0.7 nothing is copied, so the solution keeps its own 1 processor rather
                // than the setup's 6. PcMpi still becomes ibmmpi, and UpdateNumber still comes out
                // as the saved RunNumber 3.
                OpenSaved(session, "14.0.7.0", "FluentLauncherSettings", "PcMpi", "FluentSolutionProperties");
                Assert.Equal(1, Value(session, "Solution", "FluentLauncherSettings", "NumberOfProcessors"));
                Assert.Equal("ibmmpi", Value(session, "Setup", "FluentLauncherSettings", "MpiType"));
                Assert.Equal(3, Value(session, "Solution", "FluentSolutionProperties", "UpdateNumber"));
            }
        }

        [Fact]
        public void ProjectOfVersion17KeepsMpiTypeAndUpdateNumber()
        {
            using (var session = new Session())
            {
                OpenSaved(session, "17.0.0.0", "FluentLauncherSettings", "hp", "FluentSolutionProperties");
                Assert.Equal("hp", Value(session, "Setup", "FluentLauncherSettings", "MpiType"));
                Assert.Equal(0, Value(session, "Solution", "FluentSolutionProperties", "UpdateNumber"));
            }
        }

        [Fact]
        public void ArchiveSkipsTheFilesOfOlderSolutionPointsAndForCaseDataTheCurrentOnes()
        {
            using (var session = new Session())
            {
                BuildSolvedSystem(session);
                // With one solution point, the full archive skips nothing, while the case-data
                // category skips the current data file box.dat.
                Assert.Empty(session.Addin.GetFilesToSkipForProjectArchive(session.Context, FileCategory.All, session.Folder));
                Assert.Contains(session.Addin.GetFilesToSkipForProjectArchive(session.Context, FileCategory.CaseData, session.Folder), f => f.EndsWith("box.dat", StringComparison.Ordinal));
                var solutionList = (SolutionListManager)Value(session, "Solution", "FluentSolutionProperties", "solutionList");
                // After every solution point is cleared, box.dat is among the files skipped for
                // the full archive too.
                solutionList.ClearAllPoints(session.Context, false, session.Container("Solution"));
                var skipped = session.Addin.GetFilesToSkipForProjectArchive(session.Context, FileCategory.All, session.Folder).ToList();
                Assert.Contains(skipped, f => f.EndsWith("box.dat", StringComparison.Ordinal));
            }
        }

        [Fact]
        public void OpeningAFolderWithoutAProjectSaysSo()
        {
            // The appended name is a folder that is expected not to exist, so FindProjectFile
            // throws FileNotFoundException.
            var error = Assert.Throws<FileNotFoundException>(() => ProjectStorage.FindProjectFile(Path.GetTempPath() + "no-such-project"));
            Assert.Contains("holds no saved project", error.Message);
        }

        [Fact]
        public void SavedEntityTypeNotRenamedForItsVersionIsReported()
        {
            using (var session = new Session())
            {
                var error = Assert.Throws<InvalidDataException>(() => OpenSaved(session, "12.1.1.0", "RunSettings", "hp", "FluentSolutionProperties"));
                Assert.Contains("RunSettings", error.Message);
            }
        }
    }
}
