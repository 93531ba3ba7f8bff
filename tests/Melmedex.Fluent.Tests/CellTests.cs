/*
 * Exercises duplicating, sharing and deleting cells through commands run by a disposable Session.
 * Each test first builds a system with CreateFluentSystem. It then either calls Session.Run with a
 * command name and "Key=value" argument strings, or calls Schematic.Of(session.Project) for
 * schematic operations such as Duplicate, Delete and CreateSystem. Results are read back through
 * Project.GetProperty on entities that Session.Entity finds by container name and entity type.
 */
using System.IO;
using System.Linq;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.ProjectSchematic;
using Xunit;

namespace Melmedex.Fluent.Tests
{
    /// <summary>Cells created, read back, duplicated, shared and deleted through the templates' commands.</summary>
    public class CellTests
    {
        [Fact]
        public void SolutionConnectedToSetupFindsItsSetup()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                // The command takes the solution container by its name and returns a map of
                // outputs. The "SetupContainer" entry must be cast to DataContainerReference
                // before its name can be checked.
                var outputs = session.Run("GetSetupContainer", "SolutionContainer=Solution");
                Assert.Equal("Setup", ((DataContainerReference)outputs["SetupContainer"]).Name);
            }
        }

        [Fact]
        public void DuplicatedSystemCarriesTheSettingsUnderNewNames()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                var settings = session.Entity("Setup", "FluentLauncherSettings");
                // The value 4 is set before duplicating, so reading 4 from the copy shows that the
                // setting was carried over.
                session.Project.SetProperty(settings, "NumberOfProcessors", 4);
                var schematic = Schematic.Of(session.Project);
                schematic.Duplicate(session.Context, schematic.Systems.Single());
                // The duplicated containers get a " 1" suffix, giving "Setup 1" and "Solution 1".
                var copied = session.Entity("Setup 1", "FluentLauncherSettings");
                Assert.Equal(4, session.Project.GetProperty(copied, "NumberOfProcessors"));
                // This checks that the duplicated solution resolves to the duplicated setup and
                // not to the original one.
                var outputs = session.Run("GetSetupContainer", "SolutionContainer=Solution 1");
                Assert.Equal("Setup 1", ((DataContainerReference)outputs["SetupContainer"]).Name);
            }
        }

        [Fact]
        public void CaseSetOnASetupLeavesItsDuplicateWithoutOne()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                var schematic = Schematic.Of(session.Project);
                schematic.Duplicate(session.Context, schematic.Systems.Single());
                // The case is set only after duplicating, so the null CaseFile on "Setup 1" shows
                // that the two setups do not share their SetupData.
                session.Run("SetFluentCase", "SetupContainer=Setup", "FilePath=" + Samples.Case(session, 3, 10), "IsUpToDate=true");
                Assert.NotNull(session.Project.GetProperty(session.Entity("Setup", "SetupData"), "CaseFile"));
                Assert.Null(session.Project.GetProperty(session.Entity("Setup 1", "SetupData"), "CaseFile"));
            }
        }

        [Fact]
        public void DeletedSolutionLeavesTheProjectWithItsFiles()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                var data = Path.Combine(session.Folder, "final.dat");
                // File.WriteAllText does not create missing folders, so the folder has to exist
                // before the data file is written.
                Directory.CreateDirectory(session.Folder);
                File.WriteAllText(data, "(33 (8 36 27))\n");
                session.Run("ImportMesh", "SetupContainer=Setup", "FilePath=" + Samples.Mesh(session), "FileType=Mesh");
                session.Run("ImportFinalData", "Container=Solution", "FilePath=" + data);
                // This keeps only the files registered for the Solution container whose locations
                // contain "Project_files", which are the copies kept in the project.
                var copies = session.Project.FileManager.GetFilesForContainer(session.Container("Solution"))
                    .Select(f => (string)session.Project.GetProperty(f, "Location")).Where(l => l.Contains("Project_files")).ToList();
                // Without this check, an empty list would let the Assert.All below pass without
                // testing anything.
                Assert.NotEmpty(copies);
                Schematic.Of(session.Project).Delete(session.Context, session.Container("Solution"));
                Assert.DoesNotContain(session.Project.GetContainers(), c => c.Name == "Solution");
                Assert.All(copies, c => Assert.False(File.Exists(c)));
            }
        }

        [Fact]
        public void RemovingAShareKeepsTheSetupInItsOwnSystemOnly()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                var schematic = Schematic.Of(session.Project);
                var other = schematic.CreateSystem("Other", "OTH");
                // Adding the Setup component's data reference to a second system makes Setup
                // shared between two systems.
                other.Components.Add(schematic.ComponentOf(session.Container("Setup")).GetDataReference());
                session.Run("RemovePartiallySharedConnection", "Container=Setup");
                // After the share is removed, Setup must resolve only to its original system's
                // directory, "FLU", and "Other" must be left with no components.
                Assert.Equal("FLU", schematic.SystemDirectoryName(session.Container("Setup")));
                Assert.Empty(other.Components);
            }
        }
    }
}
