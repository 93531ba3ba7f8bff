/*
 * Configures the SolverTaskCreator base for Fluent. Sandboxing is enabled by default and forced
 * for DP via RSM, no persisted task data is used, "fluent" is the plugin and bootstrap plugin
 * name, and the application is bootstrapped without its arguments. The background, foreground and
 * RSM tasks are all built around the SolutionData given to the constructor. The start tag takes
 * its working directory from that data's setup object in the current context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Melmedex.Addins.Infrastructure.Interfaces;
using Melmedex.Addins.Infrastructure.Solving;
using Melmedex.Addins.Infrastructure.Solving.Data;
using Melmedex.Addins.Infrastructure.Solving.Sandboxing;
using Melmedex.Addins.Infrastructure.Solving.SolverTaskObjects;
using Melmedex.Core.Commands;
using Melmedex.Fluent.Data;
using Melmedex.Fluent.Rsm;
using Melmedex.ProjectSchematic.Update;
using Melmedex.Utilities;


namespace Melmedex.Fluent
{
    /// <summary>
    /// This class creates job required details (SolverTask).
    /// </summary>
    internal class FluentSolverTaskCreator : SolverTaskCreator
    {
        /// <summary>
        /// Rejects null up front, because every factory method and CreateStartTag use solutionData
        /// without checking it.
        /// </summary>
        internal FluentSolverTaskCreator(SolutionData solutionData)
        {
            if (solutionData == null)
                throw new ArgumentNullException("solutionData");

            this.solutionData = solutionData;
        }
        protected override bool ForceDefaultSandboxModeForDpViaRsm
        {
            get
            {
                // True forces DefaultSandboxMode, which is SandboxEnabled, when a DP runs through
                // RSM.
                return true;
            }
        }
        protected override SandboxMode DefaultSandboxMode
        {
            get
            {
                return SandboxMode.SandboxEnabled;
            }
        }

        protected override bool RequiresPersistedTaskData
        {
            get { return false; }
        }

        public override string SolverTag
        {
            get { return "Fluent"; }
        }

        public override IEnumerable<string> SecPluginNames
        {
            // The same single plugin name is used for both the plugin list and the bootstrap
            // plugin list.
            get { return ListOperations.Create<string>(new[] { "fluent" }); }
        }
        public override IEnumerable<string> SecBootstrapPluginNames
        {
            get { return ListOperations.Create<string>(new[] { "fluent" }); }
        }

        public override bool BootstrapApplication
        {
            get { return true; }
        }

        public override bool BootstrapArguments
        {
            get { return false; }
        }

        protected override PersistedTaskData CreatePersistedTaskData(SolverTask solverTask)
        {
            throw new NotSupportedException(); // RequiresPersistedTaskData is false
        }

        protected override SolverTaskSandboxInformation CreateSandboxInformation(SandboxMode sandboxMode)
        {
            return new SolverTaskSandboxInformation(sandboxMode);
        }

        protected override SolverTask CreateSolverTaskForBackground()
        {
            // The first argument names the task kind; the three factories differ only in the task
            // type and this name.
            return new SolverBackgroundTask("SolverBackgroundTask", solutionData, true /*persistData*/);
        }

        protected override SolverTask CreateSolverTaskForForeground()
        {
            return new SolverMultimodeForegroundTask("SolverForegroundTask", solutionData, true /*persistData*/);
        }

        protected override SolverTask CreateSolverTaskForRsm()
        {
            return new SolverRsmTask("SolverRsmTask", solutionData, true /*persistData*/);
        }

        protected override SolverTaskStartTag CreateStartTag(PersistedTaskData persistedTaskData, UpdateOptions updateOptions)
        {
            // The working directory is looked up each time a start tag is created, so it reflects
            // the setup object as it stands at that moment.
            return new FluentSolverTaskStartTag(solutionData.GetSetupObject(CurrentContext.AsQueryContext).GetWorkingDirectory(CurrentContext.AsQueryContext), updateOptions);
        }


        private readonly SolutionData solutionData;
    }
}
