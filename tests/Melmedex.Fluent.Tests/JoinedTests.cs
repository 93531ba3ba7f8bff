/*
 * Tests that named commands run through a session move data the way the tests expect. Launcher
 * settings are copied between the setup and solution containers of one system, in both directions.
 * Preferences are exported to an XML file in the temporary folder. Each test builds its own
 * session and disposes it at the end.
 */
using System.IO;
using System.Linq;
using Melmedex.Core.DataModel;
using Xunit;

namespace Melmedex.Fluent.Tests
{
    /// <summary>The commands joined from the other version (src/Melviren), run by name as the host runs them.</summary>
    public class JoinedTests
    {
        /// <summary>
        /// Finds the launcher settings entity of the named container by its type name, so the test
        /// writes and reads the same entity the copy command touches.
        /// </summary>
        private static DataReference LauncherSettings(Session session, string container)
        {
            return session.Entity(container, "FluentLauncherSettings");
        }

        [Fact]
        public void CopyLauncherSettingsFromSetupReachesItsSolution()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                session.Project.SetProperty(LauncherSettings(session, "Setup"), "NumberOfProcessors", 4);
                session.Run("CopyLauncherSettings", "FromContainer=Setup");
                Assert.Equal(4, session.Project.GetProperty(LauncherSettings(session, "Solution"), "NumberOfProcessors"));
            }
        }

        [Fact]
        public void CopyLauncherSettingsFromSolutionReachesItsSetup()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                session.Project.SetProperty(LauncherSettings(session, "Solution"), "MachineList", "node1:2");
                session.Run("CopyLauncherSettings", "FromContainer=Solution");
                Assert.Equal("node1:2", session.Project.GetProperty(LauncherSettings(session, "Setup"), "MachineList"));
            }
        }

        [Fact]
        public void CreateFluentPreferencesExportsThePromptPreference()
        {
            using (var session = new Session())
            {
                var file = Path.Combine(Path.GetTempPath(), "FluentPreferences.xml");
                // The test deletes the file first so the later read sees only what this run wrote.
                // File.Delete does not throw when the file is absent.
                File.Delete(file);
                session.Run("CreateFluentPreferences");
                var text = File.ReadAllText(file);
                Assert.Contains("Name=\"PromptOnSetupEdit\"", text);
                Assert.Contains("Default=\"True\"", text);
            }
        }
    }
}
