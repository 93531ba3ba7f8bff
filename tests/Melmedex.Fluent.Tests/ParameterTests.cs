/*
 * Tests the parameter commands of the setup and solution containers. WithParameters gives each
 * test a fresh system with one input parameter on the setup and one output parameter on the
 * solution. Tests create, change, duplicate or delete parameters through named commands. They then
 * check the container's adapters, which GetParameters returns keyed by parameter ID, and the host
 * parameters bound to them through the entity property query. Tests that need a running solver
 * import a mesh, open the solver non-interactively, act, exit, and read the transcript.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Units;
using Melmedex.Fluent.Data;
using Melmedex.ParameterManager.Queries;
using Melmedex.ProjectSchematic;
using Xunit;

namespace Melmedex.Fluent.Tests
{
    public class ParameterTests
    {
        /// <summary>
        /// The caller owns the returned session and must dispose it; every test wraps it in a using
        /// block. Values are passed as text with the unit in brackets.
        /// </summary>
        private static Session WithParameters()
        {
            var session = new Session();
            session.CreateFluentSystem();
            session.Run("CreateParameter", "Container=Setup", "Name=velocity", "ParameterID=in1", "Access=input", "Type=eFluentParameterDouble", "Value=2 [m s^-1]");
            session.Run("CreateParameter", "Container=Solution", "Name=drag", "ParameterID=out1", "Access=output", "Type=eFluentParameterDouble", "Value=0 [N]");
            return session;
        }

        /// <summary>
        /// The command returns its outputs by name. The Parameters entry is cast to a dictionary
        /// from parameter ID to the adapter's data reference.
        /// </summary>
        private static Dictionary<string, DataReference> Parameters(Session session, string container)
        {
            return (Dictionary<string, DataReference>)session.Run("GetParameters", "Container=" + container)["Parameters"];
        }

        [Fact]
        public void CreateParameterGivesTheContainerAnAdapterAndTheHostAParameter()
        {
            using (var session = WithParameters())
            {
                var adapter = Parameters(session, "Setup")["in1"];
                Assert.Equal("input", session.Project.GetProperty(adapter, "Access"));
                // Exactly one host parameter is bound to the adapter's Value property.
                Assert.Single(GetParametersForEntityPropertyQuery.InvokeAndWait(session.Context, adapter, "Value"));
                Assert.Equal(new[] { "out1" }, Parameters(session, "Solution").Keys);
            }
        }

        [Fact]
        public void ChangedInputValueMakesTheParametersOutOfDate()
        {
            using (var session = WithParameters())
            {
                Assert.False((bool)session.Run("IsParameterOutOfDate", "Container=Setup")["IsOutOfDate"]);
                // Changing the input from 2 to 3.5 m s^-1 is what turns IsOutOfDate from false to
                // true.
                session.Project.SetProperty(Parameters(session, "Setup")["in1"], "Value", new Quantity(3.5, "m s^-1"));
                Assert.True((bool)session.Run("IsParameterOutOfDate", "Container=Setup")["IsOutOfDate"]);
            }
        }

        /// <summary>
        /// A mesh must be imported before the solver can be opened. The action runs while the
        /// solver is open, so its effects reach the transcript. The transcript file is read after
        /// Exit, from the working folder dp0/FLU/Fluent.
        /// </summary>
        private static string WithOpenSolver(Session session, Action action)
        {
            session.Run("ImportMesh", "SetupContainer=Setup", "FilePath=" + Samples.Mesh(session), "FileType=Mesh");
            session.Run("Edit", "Container=Setup", "Interactive=false");
            action();
            session.Run("Exit", "Container=Setup");
            return File.ReadAllText(Path.Combine(session.Folder, "Project_files", "dp0", "FLU", "Fluent", "Setup.trn"));
        }

        [Fact]
        public void UpdateSetupUsingParametersSendsTheInputValueToTheSolver()
        {
            using (var session = WithParameters())
            {
                var transcript = WithOpenSolver(session, () => session.Run("UpdateSetupUsingParameters", "Container=Setup"));
                // The created input value 2 must appear in exponent form, 2.000000e+000, together
                // with the parameter name and ID.
                Assert.Contains("(wb-set-input-parameter-value \"velocity\" 'in1 2.000000e+000 )", transcript);
            }
        }

        [Fact]
        public void ChangedInputValueIsAnnouncedToTheOpenSolver()
        {
            using (var session = WithParameters())
            {
                var transcript = WithOpenSolver(session, () => session.Project.SetProperty(Parameters(session, "Setup")["in1"], "Value", new Quantity(3.5, "m s^-1")));
                Assert.Contains("(wb-on-upstream-change #f #t )", transcript);
            }
        }

        private static void SolverParameterUpdate(Session session, string id, string access, string value)
        {
            var setup = session.Project.Bind<SetupData>(session.Project.GetDataReferencesByType(session.Container("Setup"), "SetupData").Single());
            // Imitates a solver ParameterUpdate event with the given ID, access, value text and
            // unit N, handed straight to the setup container's single SetupData entity.
            setup.HandleEvent(new Dictionary<string, string> { { "EventName", "ParameterEvent" }, { "EventType", "ParameterUpdate" }, { "ParameterId", id }, { "Access", access }, { "Value", value }, { "FluentUnits", "N" } }, session.Context);
        }

        [Fact]
        public void SolverParameterUpdateSetsTheOutputValue()
        {
            using (var session = WithParameters())
            {
                // The value text 12.5 for output out1 ends up as the Quantity value 12.5 on the
                // solution's adapter.
                SolverParameterUpdate(session, "out1", "output", "12.5");
                Assert.Equal(12.5, ((Quantity)session.Project.GetProperty(Parameters(session, "Solution")["out1"], "Value")).Value);
            }
        }

        [Fact]
        public void SolverParameterUpdateLeavesAnInputAlone()
        {
            using (var session = WithParameters())
            {
                // An update for an input is ignored, so in1 keeps its created value 2 rather than
                // 7.
                SolverParameterUpdate(session, "in1", "input", "7");
                Assert.Equal(2, ((Quantity)session.Project.GetProperty(Parameters(session, "Setup")["in1"], "Value")).Value);
            }
        }

        [Fact]
        public void DuplicateParametersPutsEachCopyOnItsOwnAdapterAndKeepsOutputs()
        {
            using (var session = WithParameters())
            {
                session.Run("CreateParameter", "Container=Setup", "Name=temperature", "ParameterID=in2", "Access=input", "Type=eFluentParameterDouble", "Value=300 [K]");
                // Duplicating the only system produces containers named Setup 1 and Solution 1.
                // Their adapters are gathered before DuplicateParameters runs.
                Schematic.Of(session.Project).Duplicate(session.Context, Schematic.Of(session.Project).Systems.Single());
                var copies = Parameters(session, "Setup 1").Concat(Parameters(session, "Solution 1")).ToList();
                Func<DataReference, List<DataReference>> parametersOf = adapter => GetParametersForEntityPropertyQuery.InvokeAndWait(session.Context, adapter, "Value").ToList();
                // Counts the host parameters bound to each copied adapter beforehand, so the
                // assertion can require exactly one more afterwards.
                var before = copies.ToDictionary(c => c.Key, c => parametersOf(c.Value).Count);
                session.Run("DuplicateParameters", "SourceContainer=Setup", "DestinationContainer=Setup 1");
                session.Run("DuplicateParameters", "SourceContainer=Solution", "DestinationContainer=Solution 1");
                Assert.All(copies, c => Assert.Equal(before[c.Key] + 1, parametersOf(c.Value).Count));
                // The newest host parameter on the copied out1 adapter must still be flagged as an
                // output.
                var outputCopy = parametersOf(Parameters(session, "Solution 1")["out1"]).Last();
                Assert.True((bool)session.Project.GetProperty(outputCopy, "IsOutput"));
            }
        }

        [Fact]
        public void DeleteParameterRemovesTheAdapterAndItsHostParameter()
        {
            using (var session = WithParameters())
            {
                var adapter = Parameters(session, "Setup")["in1"];
                session.Run("DeleteParameter", "ParameterID=in1", "Container=Setup");
                Assert.Empty(Parameters(session, "Setup"));
                // The adapter reference was taken before the delete, so the query can confirm that
                // no host parameter stays bound to it.
                Assert.Empty(GetParametersForEntityPropertyQuery.InvokeAndWait(session.Context, adapter, "Value"));
            }
        }

        [Fact]
        public void DeleteAllParametersEmptiesTheContainer()
        {
            using (var session = WithParameters())
            {
                session.Run("CreateParameter", "Container=Setup", "Name=p", "ParameterID=in2", "Access=input", "Type=eFluentParameterDouble", "Value=1 [Pa]");
                session.Run("DeleteAllParameters", "Container=Setup");
                Assert.Empty(Parameters(session, "Setup"));
                Assert.Single(Parameters(session, "Solution"));
            }
        }

        [Fact]
        public void SecondCreateWithTheSameIdKeepsTheFirstParameter()
        {
            using (var session = WithParameters())
            {
                // Reusing the ID in1 with a different name and value leaves the first adapter,
                // still named velocity, as the only one.
                session.Run("CreateParameter", "Container=Setup", "Name=other", "ParameterID=in1", "Access=input", "Type=eFluentParameterDouble", "Value=9 [m s^-1]");
                var adapter = Parameters(session, "Setup")["in1"];
                Assert.Equal("velocity", session.Project.GetProperty(adapter, "ParameterName"));
                Assert.Single(Parameters(session, "Setup"));
            }
        }

        [Fact]
        public void UnknownUnitMakesTheParameterDimensionless()
        {
            using (var session = WithParameters())
            {
                session.Run("CreateParameter", "Container=Setup", "Name=odd", "ParameterID=in2", "Access=input", "Type=eFluentParameterDouble", "Value=4 [furlong]");
                // Binding as a dynamic data object exposes the type spec. The unrecognized unit
                // furlong makes the Value member's quantity name Dimensionless.
                var adapter = (DynamicDataObject)session.Project.Bind<DataObject>(Parameters(session, "Setup")["in2"]);
                Assert.Equal("Dimensionless", adapter.TypeSpec.GetMember("Value").Properties["QuantityName"]);
            }
        }

        [Fact]
        public void UpdateSetupUsingParametersWithoutASolverFails()
        {
            using (var session = WithParameters())
            {
                // No solver was opened here, so the command throws. ToString is used so the
                // expected message is found even inside inner exceptions.
                var error = Assert.ThrowsAny<Exception>(() => session.Run("UpdateSetupUsingParameters", "Container=Setup"));
                Assert.Contains("There is no application to communicate with.", error.ToString());
            }
        }
    }
}
