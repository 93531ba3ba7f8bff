/*
 * Tests the report commands and the DxRom query commands. Report builds a Report on an HTML path,
 * invokes GenerateFluentReportContent with it and the solution container, and waits. Tests can
 * then inspect the sections it added. The DxRom tests either write rombuilder.info into the
 * project files folder or set VOLATILE:DX_ROM_BUILDER attributes on the system, then read them
 * back through the queries. The post container test commands are checked only for their fixed
 * failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melmedex.ProjectSchematic;
using Melmedex.ReportUtility.Interop;
using Xunit;

namespace Melmedex.Fluent.Tests
{
    public class ReportTests
    {
        /// <summary>Runs the add-in's report command for the solution, as the host's report builder does.</summary>
        private static Report Report(Session session)
        {
            var report = new Report(Path.Combine(session.Folder, "report.html"));
            var arguments = new Dictionary<string, object> { { "ReportObject", report }, { "Container", session.Container("Solution") } };
            // The command is built from an object dictionary that holds the report itself, then
            // invoked and waited on.
            session.Context.InvokeAsync(session.Manager.Create("GenerateFluentReportContent", arguments)).Wait();
            return report;
        }

        /// <summary>The ROM builder's info file: the field names line, then the zone names line.</summary>
        private static void WriteRomInfo(Session session)
        {
            // CreateDirectory does nothing if the folder exists, so this also works in a fresh
            // session.
            Directory.CreateDirectory(session.Project.FileManager.ProjectFilesDirectoryPath);
            File.WriteAllLines(Path.Combine(session.Project.FileManager.ProjectFilesDirectoryPath, "rombuilder.info"), new[] { "pressure temperature", "inlet wall" });
        }

        [Fact]
        public void ReportHasASectionForTheRunNamedBySystemAndSolution()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                var section = (ReportSection)Report(session).GetRootSection().Children.Single();
                // The title joins the system FLU, the container Solution and the design point dp0.
                // With no report.xml, the section has no children.
                Assert.Equal("FLU : Solution : dp0", section.Title);
                Assert.Empty(section.Children);
            }
        }

        [Fact]
        public void AReportXmlLeftInTheWorkingFolderBecomesTheRunsText()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                var working = Path.Combine(session.Project.FileManager.ProjectFilesDirectoryPath, "dp0", "FLU", "Fluent");
                Directory.CreateDirectory(working);
                // The setup and solution texts become one text block with three newlines before,
                // between and after them, and the block's Id is Solution.
                File.WriteAllText(Path.Combine(working, "report.xml"), "<report><setup>Viscous: laminar</setup><solution>Iterations: 20</solution></report>");
                var text = (ReportText)((ReportSection)Report(session).GetRootSection().Children.Single()).Children.Single();
                Assert.Equal("\n\n\nViscous: laminar\n\n\nIterations: 20\n\n\n", text.Text);
                Assert.Equal("Solution", text.Id);
            }
        }

        [Fact]
        public void DxRomQueriesReadTheInfoFile()
        {
            using (var session = new Session())
            {
                WriteRomInfo(session);
                // UserSelection holds both lines as an array; the field and zone queries return
                // the first and second line.
                Assert.Equal(new[] { "pressure temperature", "inlet wall" }, (string[])session.Run("GetDxRomInfoFile")["UserSelection"]);
                Assert.Equal("pressure temperature", session.Run("GetDxRomFieldsNames")["FieldNames"]);
                Assert.Equal("inlet wall", session.Run("GetDxRomZoneNames")["ZoneNames"]);
            }
        }

        [Fact]
        public void WithoutAnInfoFileTheRomSelectionIsNull()
        {
            using (var session = new Session())
            {
                // With no info file written, the selection is null, not an empty array.
                Assert.Null(session.Run("GetDxRomInfoFile")["UserSelection"]);
            }
        }

        [Fact]
        public void DxRomAttributesOfTheSystemGiveTheActionAndTheSnapshotName()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                Assert.Null(session.Run("GetDxRomAction", "DataContainer=Solution")["Value"]);
                var attributes = Schematic.Of(session.Project).Systems.Single().Attributes;
                attributes["VOLATILE:DX_ROM_BUILDER:ACTION"] = "SaveSnapshot";
                attributes["VOLATILE:DX_ROM_BUILDER:SNAPSHOT_DIR"] = "snapshots";
                attributes["VOLATILE:DX_ROM_BUILDER:SNAPSHOT_PREFIX"] = "snap_";
                attributes["VOLATILE:DX_ROM_BUILDER:SNAPSHOT_EXTENSION"] = ".rsnap";
                // The key is given without the VOLATILE:DX_ROM_BUILDER: prefix, and the system by
                // its path.
                Assert.Equal("snap_", session.Run("GetDxRomAttribute", "System=Schematic/Fluent", "Key=SNAPSHOT_PREFIX")["Value"]);
                Assert.Equal("SaveSnapshot", session.Run("GetDxRomAction", "DataContainer=Solution")["Value"]);
                // The directory is joined with prefix, design point dp0 and extension, giving
                // snapshots/snap_dp0.rsnap.
                Assert.Equal(Path.Combine("snapshots", "snap_dp0.rsnap"), session.Run("GetDxRomSnapshotName", "DataContainer=Solution")["Value"]);
            }
        }

        [Theory]
        [InlineData("TestCreateFluentPostContainer", "Name", "Post")]
        [InlineData("TestUpdateFluentPostCommand", "Container", "Solution")]
        [InlineData("TestUpdateFluentPostSourcesCommand", "Container", "Solution")]
        public void PostContainerTestCommandsAreNotImplemented(string command, string argument, string value)
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                // Each command gets its one named argument plus the solution's source containers.
                var arguments = new Dictionary<string, object> { { argument, value }, { "SourceContainers", Schematic.Of(session.Project).Sources(session.Container("Solution")) } };
                var failure = Assert.Throws<InvalidOperationException>(() => session.Context.InvokeAsync(session.Manager.Create(command, arguments)).Wait());
                Assert.Equal("The method or operation is not implemented.", failure.Message);
            }
        }
    }
}
