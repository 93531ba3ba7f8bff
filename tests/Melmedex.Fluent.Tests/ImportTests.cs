/*
 * Imports mesh, case and data files into a setup through commands, then checks what the setup's
 * entities hold. After each import the tests read properties from the "Setup" container's
 * FluentImportable, FluentLauncherSettings and SetupData entities. Samples writes the input files;
 * the tests expect Samples.Case(session, 2, 20) to yield dimension 2 with iterations set, and a
 * last argument of 0 to yield no iterations.
 */
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Fluent.Data;
using Xunit;

namespace Melmedex.Fluent.Tests
{
    /// <summary>Mesh, case and data files imported into a setup, and what the scanners read from them.</summary>
    public class ImportTests
    {
        [Fact]
        public void ImportedCaseGivesTheSetupItsDimensionAndIterations()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                var path = Samples.Case(session, 2, 20);
                session.Run("Import", "SetupContainer=Setup", "FilePath=" + path, "FileType=Case");
                // The same dimension is stored in two forms: as the integer 2 on FluentImportable
                // and as CaseDimension.TwoD on the launcher settings.
                Assert.Equal(2, session.Project.GetProperty(session.Entity("Setup", "FluentImportable"), "Dimension"));
                Assert.Equal(CaseDimension.TwoD, session.Project.GetProperty(session.Entity("Setup", "FluentLauncherSettings"), "Dimension"));
                Assert.Equal(true, session.Project.GetProperty(session.Entity("Setup", "SetupData"), "IterationsSpecified"));
            }
        }

        [Fact]
        public void CaseSetAsTheImportedFileGivesTheSetupItsDimension()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                // With UseModelInfo=true and CopyLocal=false, the file is used where it lies, and
                // the test expects the dimension to be read from it just as with Import.
                session.Run("SetImportedFile", "SetupContainer=Setup", "FilePath=" + Samples.Case(session, 2, 20), "UseModelInfo=true", "CopyLocal=false");
                Assert.Equal(CaseDimension.TwoD, session.Project.GetProperty(session.Entity("Setup", "FluentLauncherSettings"), "Dimension"));
            }
        }

        [Fact]
        public void CaseWithoutIterationsLeavesTheSetupNotSpecified()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                // A last argument of 0 is expected to leave IterationsSpecified false.
                session.Run("Import", "SetupContainer=Setup", "FilePath=" + Samples.Case(session, 3, 0), "FileType=Case");
                Assert.Equal(false, session.Project.GetProperty(session.Entity("Setup", "SetupData"), "IterationsSpecified"));
            }
        }

        [Fact]
        public void MeshImportTakesTheDimensionFromTheSetupNotTheFile()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                // Importing the 2D case first gives the setup dimension 2.
                session.Run("Import", "SetupContainer=Setup", "FilePath=" + Samples.Case(session, 2, 20), "FileType=Case");
                session.Run("ImportMesh", "SetupContainer=Setup", "FilePath=" + Samples.Mesh(session), "FileType=Mesh");
                // Dimension is still 2 after the mesh import, whatever the mesh sample holds, so
                // the mesh import keeps the setup's dimension.
                Assert.Equal(2, session.Project.GetProperty(session.Entity("Setup", "FluentImportable"), "Dimension"));
            }
        }

        [Fact]
        public void RepositoryFileImportsFromItsLocation()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                var mesh = Samples.Mesh(session);
                // Registering the mesh returns its DataReference under "FileReference", which is
                // then used to check that the import reuses that same reference.
                var file = (DataReference)session.Run("CustomRegisterFile", "Container=Setup", "FilePath=" + mesh, "FileType=FileTypes/FLUENTMesh")["FileReference"];
                // The repository path "Files/block.msh" must match the mesh registered above for
                // MeshFile to equal that reference.
                session.Run("ImportRepositoryFile", "SetupContainer=Setup", "File=Files/block.msh", "FileType=Mesh");
                Assert.Equal(file, session.Project.GetProperty(session.Entity("Setup", "FluentImportable"), "MeshFile"));
            }
        }

        [Fact]
        public void FluentCaseAndDataAreKeptInTheSetupUserData()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                var path = Samples.Case(session, 3, 20);
                var data = Samples.Write(session, "plate.dat", "(33 (8 22 15))\n");
                session.Run("SetFluentCase", "SetupContainer=Setup", "FilePath=" + path, "IsUpToDate=true");
                session.Run("SetFluentData", "SetupContainer=Setup", "FilePath=" + data);
                // Bind gives typed access to the SetupData entity so that its UserData file
                // references can be read.
                var setup = session.Project.Bind<SetupData>(session.Entity("Setup", "SetupData"));
                // The stored locations equal the paths passed in, so these two commands keep the
                // files where they are instead of copying them.
                Assert.Equal(path, session.Project.GetProperty(setup.UserData.CaseFile, "Location"));
                Assert.Equal(data, session.Project.GetProperty(setup.UserData.DataFile, "Location"));
            }
        }

        [Fact]
        public void FinalDataFromTheRepositoryIsCopiedIntoTheWorkingFolder()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                session.Run("ImportMesh", "SetupContainer=Setup", "FilePath=" + Samples.Mesh(session), "FileType=Mesh");
                var data = Samples.Write(session, "final.dat", "(33 (8 36 27))\n");
                // The data file must be registered with Solution first, so that "Files/final.dat"
                // names a repository file.
                session.Run("CustomRegisterFile", "Container=Solution", "FilePath=" + data, "FileType=FileTypes/FLUENTData");
                session.Run("ImportRepositoryFinalData", "Container=Solution", "File=Files/final.dat");
                // A registered file whose location ends in "/Fluent/final.dat" and that exists on
                // disk shows that the data was copied into the working folder.
                Assert.Contains(session.Project.FileManager.RegisteredFiles, f => f.Location.EndsWith("/Fluent/final.dat") && System.IO.File.Exists(f.Location));
            }
        }
    }
}
