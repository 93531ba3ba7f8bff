using System;
using System.Data;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Core.Units;

using Melmedex.Fluent.Data;

using Melmedex.Addins.Infrastructure.Events;

using Melmedex.JobManager.Data;


using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Data;



using Melmedex.Utilities;

using Fluent.Framework;

using Melmedex.Fluent.Common;
using Melmedex.Fluent.External;


namespace Melmedex.Fluent.Commands
{
    #region RsmSetupLauncher

    [Command("Start", Namespace = "Fluent")]
    [Obsolete("This class should not be used")]
    public class StartCommand : ICommand
    {
        [Parameter("Setup/Solution Container")]
        public DataContainerReference Container { get; set; }

        [Parameter("Boolean: Open FLUENT in batch mode if true.")]
        public bool batchMode { get; set; }

        public void Execute(IFullContext context)
        {
            // The flag is inverted on purpose: batch mode means the editor is not shown
            // interactively.
            EditInvoker.InvokeAndWait(context, Container, !batchMode);
            return;
        }
    }

    #endregion

    [CommandAttribute(Name = "UpdateImportedFile")]
    public class UpdateImportedFileCommand: ICommand
    {
        [Parameter]
        public DataContainerReference Container { get; set; }

        #region ICommand Members
        /// <summary>
        /// The command must exist and be callable even though it does nothing.
        /// </summary>
        public void Execute(IFullContext context)
        {
            // Nothing to do. Required because of behaviour required by derived adapters.
            return;
        }
        #endregion
    }

    #region UpdateSetupForNewMeshCommand
    /// <summary>
    /// UpdateSources=true can be used to indicate upstream has changed to notify Fluent
    /// If false, then just signal Flunet to read/write model information (if available and as needed )
    /// on top of loaded mesh file.
    /// </summary>
    [Command(Name="UpdateSetupForNewMesh")]
    public class UpdateSetupForNewMeshCommand : ICommand
    {
        [Parameter]
        public DataContainerReference SetupContainer { get; set; }

        public void Execute(IFullContext context)
        {
            SetupData setup = Utilities.GetFluentSetupObject(SetupContainer, context);
            // The setup is fetched again on each run, so changes made to the container since the
            // last call are seen.
            setup.HandleSourceChanges(context, true, false);
        }
    }
    #endregion
    #region UpdateSetupUsingParametersCommand
    /// <summary>
    /// Create Fluent Parameter in Fluent Addin
    /// </summary>
    [Command(Name="UpdateSetupUsingParameters")]
    public class UpdateSetupUsingParametersCommand : ICommand
    {
        [Parameter("Fluent Setup container reference")]
        public DataContainerReference Container { get; set; }

        public void Execute(IFullContext context)
        {
            SetupData setup = Utilities.GetFluentSetupObject(Container, context);
            // Parameter values are pushed to the setup loaded now; nothing here checks whether the
            // upstream source changed.
            setup.UpdateFluentParameters(context);
        }
    }
    #endregion
}

namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// Data entity which refers to two data files accepted by fluent
    /// </summary>
    [DataEntity("FluentResultTransfer")]
    public class FluentResultTransfer : DataObject
    {
        /// <summary>
        /// Hides the base EntityName so the type-specific name matches the DataEntity attribute.
        /// </summary>
        public new const string EntityName = "FluentResultTransfer";

        private SolutionData _Solution; 

        /// <summary>
        /// The mesh file associated with the solution
        /// </summary>
        [Spec(IsPersistent = false, Access = SpecAccess.ReadOnly)]
        public DataReference MeshFile
        {
            get
            {
                // Throws a NullReferenceException when the object came from the public
                // constructor, since no solution is set there.
                return _Solution.CaseFile;
            }
        }

        /// <summary>
        /// The results file associated with the solution
        /// </summary>
        [Spec(IsPersistent = false, Access = SpecAccess.ReadOnly)]
        public DataReference ResultsFile
        {
            get
            {
                return _Solution.DataFile;
            }
        }



        /// <summary>
        /// The solution is held by reference, so both file properties reflect its current case and
        /// data files at each read.
        /// </summary>
        internal FluentResultTransfer(string name, DataObjectContainer container, SolutionData solution):
            base(name, container)
        {
            _Solution = solution;
        }

        public FluentResultTransfer(string name, DataObjectContainer container):
            base(name, container)
        {
            // Made through this constructor, the object has no solution, so MeshFile and
            // ResultsFile cannot be read.
            _Solution = null;
        }
    }

    public class FluentSolutionSettingsFactory : SolutionSettingsEntityFactory
    {
        public override SolutionSettingsEntity Create(string entityName, DataObjectContainer container)
        {
            // Both extra flags are always true for Fluent solution settings; only the supported
            // run modes differ between the overloads.
            return new SolutionSettingsEntity(entityName, container, true, true);
        }
        public override SolutionSettingsEntity Create(string entityName, DataObjectContainer container, JobRunMode supportedRunModes)
        {
            return new SolutionSettingsEntity(entityName, container, supportedRunModes, true, true);
        }
    }
    class UseSetupLauncherSettingsObserver
    {
        /// <summary>
        /// Event Handler to detect when the launcher settings of a solution container have been modified
        /// </summary>
        static internal void InstanceEntityModified(object sender, FrameworkEventArgs e)
        {
            // Events for every other entity type also arrive here, so anything that is not a
            // launcher settings reference returns early.
            DataReference entityReference = e.EventInformation.GetData("Entity") as DataReference;
            if (entityReference == null || entityReference.Type != "FluentLauncherSettings")
            {
                return;
            }

            // Only launcher settings held in a Fluent solution container are handled; a change to
            // setup-side launcher settings never copies anything.
            if (entityReference.Container.Type != "Melmedex.Fluent.Addin:SolutionContainer")
            {
                return;
            }

            // A direct cast, so a non-null "Properties" value of any other type throws here
            // instead of being skipped.
            ReadOnlyCollection<string> properties = (ReadOnlyCollection<string>)e.EventInformation.GetData("Properties");
            if (properties == null || !properties.Contains("UseUpstreamLauncherSettings"))
            {
                // This is not a modification to the UseUpstreamLauncherSettings property
                return;
            }

            // Copy setup run settings to solution
            DataContainerReference solutionContainer = (DataContainerReference)entityReference.Container;
            // The copy runs each time the property appears in the change list, whether it was
            // switched on or off.
            Utilities.CopySetupRunSettingsToSolution(e.Context, solutionContainer);
        }
    }
}
