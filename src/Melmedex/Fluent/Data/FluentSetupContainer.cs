using Melmedex.Addins.Infrastructure.StaticHelpers;
using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Events;
using Melmedex.Core.Persistence;
using Melmedex.Core.Units;
using Melmedex.Fluent;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.External;
using Melmedex.ParameterManager.Queries;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Queries;

namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// container class that holds user data specified in the PE
    /// </summary>
    internal class FluentSetupContainer : DataObjectContainer
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="typeString">The type of the container</param>
        public FluentSetupContainer(string typeString)
            : base(typeString)
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        public FluentSetupContainer()
            : base()
        {
        }

        /// <summary>
        /// Save function for the container
        /// </summary>
        /// <param name="projectStorage">Storage place for the project</param>
        /// <param name="context">Provides information and access to project data for persistence</param>
        public override void Save(IStorageObjectWriter projectStorage, PersistenceContext context)
        {
            // Both flags stay false unless the editor is open, and then only the base save runs.
            bool saveCase = false;
            bool isCortexServerMode = false;
            // Get the FluentSetup object
            SetupData setupObject =
                Utilities.GetFluentSetupObject(this.ContainerReference, context.CommandContext);
            //Only if the Editing is open this will be called
            if (setupObject.IsEditorOpen(context.CommandContext))
            {
                // Only Save Copy As counts as a case save; a plain save leaves saveCase false.
                saveCase = context.ContextUsage == PersistenceContextUsage.SaveCopyAs;
                isCortexServerMode = setupObject.GetCommunicator(context.CommandContext).ConnectionMode ==
                    CommunicatorMode.ExternalServer;
                // A communicator attached to an external server is not given a working directory
                // or a system directory from here; it is only told to save.
                if (!isCortexServerMode)
                {
                    // Set the PE's working directory to the project directory before calling PE routines
                    setupObject.GetCommunicator(context.CommandContext).ChangeDirectory(
                        setupObject.GetWorkingDirectory(context.CommandContext));

                    // Settings are read before the system directory changes, so that boundary
                    // conditions and materials can be written out again under the new location.
                    if (saveCase)
                    {
                        //to save as we need load bc and mat to write them with new name
                        setupObject.PreReadSettingInfo(context.CommandContext);
                        //for Save As...
                        setupObject.GetCommunicator(context.CommandContext).SetSystemDir(
                            setupObject.GetWorkingDirectory(context.CommandContext));
                    }
                }
                // Save the "fluent setups"
                setupObject.GetCommunicator(context.CommandContext).Save();
            }
            // Calling base.Save is necessary
            // This calls our core dataobject's implementation
            // for LoadData and Save.
            base.Save(projectStorage, context);
        }
    }
}
