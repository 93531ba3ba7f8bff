/*
 * Opens the Fluent solver on a mesh-only setup and checks, through Session.Run, that it is listed
 * as the one open session and answers a synchronous query. It also checks that Exit ends its
 * process, empties the session list and makes later commands to the setup fail.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Xunit;

namespace Melmedex.Fluent.Tests
{
    /// <summary>The solver opened from a setup and driven with expressions.</summary>
    public class SolverTests
    {
        [Fact]
        public void EditorAnswersAQueryAndClosesOnExit()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                session.Run("ImportMesh", "SetupContainer=Setup", "FilePath=" + Samples.Mesh(session), "FileType=Mesh");
                session.Run("Edit", "Container=Setup", "Interactive=true");
                Assert.Equal(1, ((IDictionary)session.Run("GetOpenFluentSessions")["SessionDetails"]).Count);
                // The process is looked up while the solver is still running, so that HasExited
                // can be checked after Exit.
                var process = Process.GetProcessById(Convert.ToInt32(session.Run("GetCortexProcessID", "Container=Setup")["ProcessID"]));
                var result = (string)session.Run("SendFluentQuery", "Container=Setup", "Query=wb-case-info", "ArgString=", "AsyncExecution=false")["Result"];
                // For the Samples.Mesh input, the case-info reply must contain (cells . 8).
                Assert.Contains("(cells . 8)", result);
                session.Run("SendContainerInfo", "Container=Solution");
                session.Run("Exit", "Container=Setup");
                Assert.True(process.HasExited);
                Assert.Equal(0, ((IDictionary)session.Run("GetOpenFluentSessions")["SessionDetails"]).Count);
                // With no solver open, SendCommand fails with a UserReadableFailureException.
                Assert.Throws<Melmedex.Core.Commands.UserReadableFailureException>(() => session.Run("SendCommand", "Container=Setup", "Command=(display 2)"));
            }
        }
    }
}
