/*
 * Integrates Fluent mesh, setup and solution components into the host project framework by
 * registering commands, templates, file types, event observers and migration handlers when loaded,
 * and by stopping Fluent sessions and unsubscribing observers when unloaded. Container creation,
 * loading, migration and the file-skip queries all branch on the type strings
 * "Melmedex.Fluent.Addin:SetupContainer" and "Melmedex.Fluent.Addin:SolutionContainer". The static
 * containerKey is shared state: OnContainerLoad rekeys each loaded container with it, and Migrate
 * and the add-in migrator read containers back through it. Design point update events feed a
 * static RSM-update flag on SetupData and can force open Fluent editors to save and exit.
 */
using System;
using System.IO;
using System.Globalization;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

using Melmedex.Addins.Infrastructure.Events;
using Melmedex.Addins.Infrastructure.Migration;
using Melmedex.Addins.Infrastructure.Solving;
using Melmedex.Addins.Infrastructure.Solving.Data;
using Melmedex.Addins.Infrastructure.AddinModel.DataTransfer;

using Melmedex.Core.Addins;
using Melmedex.Core.Commands;
using Melmedex.Core.Data;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Events;
using Melmedex.Core.FileManagement;
using Melmedex.Core.Locale;
using Melmedex.Core.Persistence;

using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Data;
using Melmedex.Fluent.Migration;
using Melmedex.Fluent.Query;

using Melmedex.ProjectSchematic.Events;
using Melmedex.Utilities;
using Melmedex.Utilities.Collections;

using AddinInfra = Melmedex.Addins.Infrastructure;

namespace Melmedex.Fluent
{
    /// <summary>
    /// Melmedex.Fluent Addin Class.
    /// </summary>
    public class Addin : PersistableAddinBase
    {
        /// <summary>
        /// Key shared by every container this add-in loads. OnContainerLoad rekeys containers with
        /// it, and Migrate passes it to GetContainerObject and PostStepMigration, so all three must
        /// use this same instance to reach the same containers.
        /// </summary>
        public static ContainerKey containerKey = new ContainerKey();
        /// <summary>
        /// Set once in the constructor and returned unchanged by the Version property.
        /// </summary>
        internal Version _fluentVersion;
        /// <summary>
        /// Created and subscribed in Load, then passed to Unsubscribe in Unload; the field keeps
        /// that same instance so it can be removed again.
        /// </summary>
        private ProjectReplaceEventObserver _projectReplaceHandler;
        private ProjectSaveEventObserver _projectSaveEventObserver;
        private ProjectAboutToRevertEventObserver _projectAboutToRevertEventObserver;
        private ProjectAboutToSaveEventObserver _projectAboutToSaveEventObserver;
        /// <summary>
        /// Journal close observer, subscribed in Load and unsubscribed in Unload by the same
        /// reference.
        /// </summary>
        private JournalAboutToCloseObserver _journalAboutToClose;
        /// <summary>
        /// Static, so one handler instance is shared by every Addin instance in the process; Load
        /// subscribes it to the "DesignPoint" topic.
        /// </summary>
        private static DesignPointEventHandler _dpHandler = new DesignPointEventHandler();
        /// <summary>
        /// Static handler that Load subscribes to the "Project" topic; also shared by every Addin
        /// instance.
        /// </summary>
        private static AboutToDeleteDesignPointFilesFromPartialUpdate _partialUpdateHandler = new AboutToDeleteDesignPointFilesFromPartialUpdate();
        /// <summary>
        /// Load uses it to register migration handlers, and Migrate uses it to run post-step
        /// migration with containerKey.
        /// </summary>
        private AddinMigratorBase migrator = new Melmedex.Fluent.Migration.AddinMigrator();
        /// <summary>
        /// Null until Load subscribes it. Unload disposes it and sets it back to null.
        /// </summary>
        private OutputsGeneratedListener outputsGeneratedListener;

        /// <summary>
        /// Initializes a new instance of the <see cref="Addin" /> class.
        /// </summary>
        public Addin()
        {
            _fluentVersion = new System.Version(18, 1, 0, 0); // Hard code version number of the add-in
        }

        internal static Set<Process> LeakedProcessesToPreventMonoIssue = new Set<Process>();

        /// <summary>
        /// Reports whether a Fluent license source can be found, checking in order: a non-empty
        /// FLUENTLM_LICENSE_FILE variable, then a license.dat file under the Fluent root.
        /// RegisterTemplates calls this twice, and a false result adds validation codes to the mesh
        /// and setup templates. Each call reads the environment and the file system again.
        /// </summary>
        public static bool IsFluentLicenseManagerAvailable()
        {
            // If Fluent license file is set in environment variable then license manager 
            // is registered on this entity
            string fluentBaseLicenseFile = System.Environment.GetEnvironmentVariable("FLUENTLM_LICENSE_FILE");

            // Any non-empty value counts as available; the path it names is not checked for
            // existence.
            if (!String.IsNullOrEmpty(fluentBaseLicenseFile))
            {
                return true;
            }

            // Otherwise, try to find Fluent installation folder:
            // Priority 1: FLUENT_WB_ROOT
            // Priority 2: $AWP_ROOT + "/fluent"
            string fluentBasePath = System.Environment.GetEnvironmentVariable("FLUENT_WB_ROOT");

            if (string.IsNullOrEmpty(fluentBasePath))
            {
                // FLUENT_WB_ROOT is unset or empty, so the AWP root is taken from the application
                // configuration instead of directly from the environment.
                var awpBasePath = ApplicationConfiguration.DefaultConfiguration.AwpRootEnvironmentVariableValue;

                if (string.IsNullOrEmpty(awpBasePath))
                {
                    // Neither root is known, so there is no folder to search and no license can be
                    // found.
                    return false;
                }

                // Example: an AWP root of "/opt/app" gives "/opt/app/fluent", and the file checked
                // below becomes "/opt/app/fluent/license/license.dat".
                fluentBasePath = Path.Combine(awpBasePath, "fluent");
            }

            string fluentLicenseFolder = Path.Combine(fluentBasePath, "license");
            string fluentLicenseFile = Path.Combine(fluentLicenseFolder, "license.dat");
            // File.Exists returns false for a missing file and also when the path cannot be
            // accessed, so both cases report no license manager.
            if (System.IO.File.Exists(fluentLicenseFile))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the specified add-in.
        /// </summary>
        /// <param name="context">The addin load context.</param>
        public override void Load(AddinLoadContext context)
        {
            // Load order: translations, features and commands first, then templates and file
            // types, then event subscriptions, migration handlers and the output listener.
            System.Console.WriteLine("Melmedex.Fluent: Load Started");

            // Loads the add-in's UI translations before any Message.Format call in
            // RegisterTemplates builds display text.
            TranslationFile.LoadTranslation("Addins/Fluent");

            // Reads feature definitions from the XML resource embedded in this assembly under that
            // manifest name.
            Features.Current.LoadFeaturesFromAssembly(Assembly.GetExecutingAssembly(), "Melmedex.Fluent.Fluent.features.xml");
            // Registers this assembly's commands before RegisterTemplates, whose templates refer
            // to those command types.
            context.CommandManager.RegisterAllFromExecutingAssembly();

            // Adds every component and system template this add-in supplies to the context's
            // template repository.
            RegisterTemplates(context);
            FileTypeManager.Instance.RegisterFileTypes(context);

            // New observer instances are created on each Load and stored in fields, because Unload
            // must pass the same references to Unsubscribe.
            _projectReplaceHandler = new ProjectReplaceEventObserver();
            _projectSaveEventObserver = new ProjectSaveEventObserver();
            _projectAboutToRevertEventObserver = new ProjectAboutToRevertEventObserver();
            _projectAboutToSaveEventObserver = new ProjectAboutToSaveEventObserver();

            // Each observer is passed as both arguments of Subscribe.
            EventManager.FrameworkInstance.Subscribe(_projectReplaceHandler, _projectReplaceHandler);
            EventManager.FrameworkInstance.Subscribe(_projectSaveEventObserver, _projectSaveEventObserver);
            EventManager.FrameworkInstance.Subscribe(_projectAboutToRevertEventObserver, _projectAboutToRevertEventObserver);
            EventManager.FrameworkInstance.Subscribe(_projectAboutToSaveEventObserver, _projectAboutToSaveEventObserver);
            // Attaches a static method directly to the EntityModified event, so no Addin instance
            // state is involved.
            FrameworkEvents.Instance.EntityModified += new EventHandler<FrameworkEventArgs>(ContainerPropertyModifiedObserver.InstanceEntityModified);

            _journalAboutToClose = new JournalAboutToCloseObserver();
            EventManager.FrameworkInstance.Subscribe(_journalAboutToClose, _journalAboutToClose);
            
            // Subscribe to topic DesignPoint.
            EventManager.FrameworkInstance.SubscribeTopic(_dpHandler, "DesignPoint");
            // The partial-update handler listens on the "Project" topic, while the design point
            // handler above listens on "DesignPoint".
            EventManager.FrameworkInstance.SubscribeTopic(_partialUpdateHandler, "Project");

            // Routes design point update notifications to HandleDesignPointsAboutToUpdate, which
            // can close Fluent editors and sets SetupData's RSM flag.
            Melmedex.ProjectSchematic.Events.DesignPointEventSource.GetEventSource().Update += HandleDesignPointsAboutToUpdate;

            // Lets the add-in migrator register its handlers with the load context; Migrate later
            // runs this same migrator's post-step migration.
            migrator.RegisterMigrationHandlers(context);

            // Monitor for output generation from external providers for Fluentmesh containers
            this.outputsGeneratedListener = OutputsGeneratedListener.Subscribe("SimulationGeneratedMesh", "FluentMesh", "Melmedex.Fluent.Addin:SetupContainer");

            // Marks successful completion of Load on the console; it is reached only when no
            // earlier step throws.
            System.Console.WriteLine("Melmedex.Fluent: Load Finished");
        }

        /// <summary>
        /// Unloads the specified add-in.
        /// </summary>
        /// <param name="context">The unload context.</param>
        public override void Unload(AddinUnloadContext context)
        {
            // Unload first stops Fluent for every setup container, then unsubscribes observers and
            // unregisters commands. All of it runs inside one try block, so an exception is
            // printed and the remaining steps in the block are skipped.
            System.Console.WriteLine("Melmedex.Fluent: Unload Started");
            try
            {
                // The root command context supplies both the project for the container queries and
                // the read lock used below.
                IProtectedContext protectedContext = context.CommandManager.RootContext;

                // Visits every setup container in the project; a project without setup containers
                // leaves the loop with nothing to stop.
                foreach (DataContainerReference adref in protectedContext.Project.GetContainersByType("Melmedex.Fluent.Addin:SetupContainer"))
                {
                    DataReference file = null;
                    // The read lock covers only the lookup of the data reference and is released
                    // before StopFluent runs.
                    using (IDisposable rdLock = ((IReadLockContainer)protectedContext).ContainerReadLock(adref))
                    {
                        foreach (DataReference datum in protectedContext.Project.GetDataReferencesByType(adref, "SetupData"))
                        {
                            // Only the first SetupData reference in the container is used; the
                            // break ends the search.
                            file = datum;
                            break;
                        }
                    }

                    // Containers that hold no SetupData reference are skipped, so StopFluent is
                    // called only where setup data exists.
                    if (file != null)
                    {
                        // Resolves the setup object from the container that owns the found
                        // reference, using the same protected context.
                        var tempSetupObject = Utilities.GetFluentSetupObject(file.Container, protectedContext);
                        tempSetupObject.StopFluent(protectedContext);
                    }
                }

                
                // Un-subscribe for event for FluentSetup component
                EventManager.FrameworkInstance.Unsubscribe(_projectReplaceHandler);
                EventManager.FrameworkInstance.Unsubscribe(_projectSaveEventObserver);
                EventManager.FrameworkInstance.Unsubscribe(_projectAboutToRevertEventObserver);
                EventManager.FrameworkInstance.Unsubscribe(_projectAboutToSaveEventObserver);
                EventManager.FrameworkInstance.Unsubscribe(_journalAboutToClose);

                // The null check and reset mean the listener is disposed at most once, even if
                // Unload runs again.
                if (outputsGeneratedListener != null)
                {
                    outputsGeneratedListener.Dispose();
                    outputsGeneratedListener = null;
                }

                // Removes the commands Load registered from this assembly.
                context.CommandManager.UnregisterAllFromExecutingAssembly();
            }
            catch (Exception e)
            {
                // The exception is printed rather than rethrown, so Unload always returns and
                // prints its finish message.
                System.Console.WriteLine(e.ToString());
            }
            System.Console.WriteLine("Melmedex.Fluent: Unload Finished");
        }

        /// <summary>
        /// Gets the add-in version.
        /// </summary>
        /// <value>The add-in version.</value>
        public override Version Version
        {
            get
            {
                // Returns the fixed version set in the constructor.
                return _fluentVersion;
            }
        }

        /// <summary>
        /// Creates the container.
        /// </summary>
        /// <param name="containerType">The data container type to create.</param>
        /// <returns>Container of type containerType</returns>
        public override IDataContainer CreateContainer(string containerType)
        {
            // Setup containers get a FluentSetupContainer loaded with entity types from the
            // assembly that defines the system coupling setup transfer provider. Solution
            // containers get a DataObjectContainer with entity types from SolverTask's assembly.
            // Any other type string returns a plain DataObjectContainer with no extra entity types
            // added.
            if (containerType == "Melmedex.Fluent.Addin:SetupContainer")
            {
                FluentSetupContainer sysCouplingData = new FluentSetupContainer(containerType);
                sysCouplingData.AddEntityTypesFromAssembly(Assembly.GetAssembly(typeof(AddinInfra.SystemCouplingDataTransfer.SystemCouplingDataTransferProvider.SystemCouplingSetupDataTransferProvider)));
                return sysCouplingData;
            }
            else if (containerType == "Melmedex.Fluent.Addin:SolutionContainer")
            {
                DataObjectContainer container = new DataObjectContainer(containerType);
                container.AddEntityTypesFromAssembly(Assembly.GetAssembly(typeof(SolverTask)));
                return container;
            }
            return new DataObjectContainer(containerType);
        }

        /// <summary>
        /// Migrates version data.
        /// </summary>
        /// <param name="context">Migration Context</param>
        /// <param name="scope">Scope</param>
        // Please refer to the documentation for PersistableAddinBase
        public override void Migrate(PersistenceContext context, PersistenceScope scope)
        {
            // Runs the base migration first, then system coupling migration for each setup
            // container, then the add-in migrator's post step, then the fixed series of migrators
            // below in the order written, each given this add-in.
            base.Migrate(context, scope);

            foreach (DataContainerReference dataContainer in context.CommandContext.Project.GetContainersByType("Melmedex.Fluent.Addin:SetupContainer"))
            {
                // The container is fetched with containerKey, the same key OnContainerLoad
                // assigns; the cast below throws InvalidCastException if the object is not a
                // DataObjectContainer.
                var container = context.CommandContext.Project.GetContainerObject(dataContainer, containerKey);

                AddinInfra.SystemCouplingDataTransfer.SystemCouplingOnContainerLoadMigrator.Migrate(context, (DataObjectContainer)container);
            }

            // Post-step migration receives both this add-in and containerKey, so it reads
            // containers through the same key.
            this.migrator.PostStepMigration(context, scope, this, containerKey);

            //Migration of RunSettings from FluentSetupData to FluentSolutionData
            RunSettingsFromSetupToSolutionMigrator.Migrate(context, this);

            // Each of these migrators takes the persistence context and this add-in, and they run
            // one after another in the order shown.
            SetupRunSettingsToTGridMigrator.Migrate(context, this);

            HpMpiTypeToPcMpiTypeMigrator.Migrate(context, this);
            //Migration of UpstreamObjectSetupDataToSourceData from FluentSetupData to FluentSolutionData
            UpstreamObjectSetupDataToSourceDataMigrator.Migrate(context, this);

            //Migration of UpstreamObjectSolutionDataToSourceData from FluentSetupData to FluentSolutionData
            UpstreamObjectSolutionDataToSourceDataMigrator.Migrate(context, this);

            // Runs the data interpolation flag migration, then the run number migration.
            DataInterPolationFlagMigrate.Migrate(context, this);
            // Runs after the data interpolation flag migration and before the parameter value and
            // solution file migrations.
            RunNumberMigrator.Migrate(context, this);
            // Migration of the CEI ParameterValue properties to be not prompted as hour glass.
            ParameterValueUsageSpecMigration.Migrate(context, this);

            // Solution container operations
            NonDataSolutionFilesMigrate.Migrate(context, this);
        }

        /// <summary>
        ///  Called after a data container has been loaded.
        /// </summary>
        /// <param name="container">The data container loaded.</param>
        /// <param name="reference">The data container reference loaded.</param>
        /// <param name="context">The persistence context in which the container was loaded</param>
        // Please refer to the documentation for PersistableAddinBase
        public override void OnContainerLoad(IDataContainer container, DataContainerReference reference, PersistenceContext context)
        {
            // Every loaded container is rekeyed to containerKey, whatever its type, before the
            // type-specific handling below.
            context.ReKeyContainer(reference, containerKey);

            if (reference.Type == "Melmedex.Fluent.Addin:SolutionContainer")
            {
                // Solution containers hand control to their SolutionData object, which receives
                // the command context.
                SolutionData solutionData = Utilities.GetFluentSolutionObject(reference, context.CommandContext);
                solutionData.OnContainerLoad(context.CommandContext);
            }
            else if (reference.Type == "Melmedex.Fluent.Addin:SetupContainer")
            {
                // Setup containers hand control to their SetupData object in the same way.
                SetupData setupData = Utilities.GetFluentSetupObject(reference, context.CommandContext);
                setupData.OnContainerLoad(context.CommandContext);
            }
        }

        /// <summary>
        /// Gets the container persistence scope that this addin expects to use for the given container type.
        /// </summary>
        /// <param name="containerType">Container type identifier</param>
        /// <returns>Persistence Scope</returns>
        // Please refer to the documentation for PersistableAddinBase
        public override PersistenceScope GetContainerPersistenceScope(string containerType)
        {
            // Every container type gets CommandContext scope; the containerType argument does not
            // affect the result.
            return PersistenceScope.CommandContext;
        }

        /// <summary>
        /// Add-in specified files/directories that should not be part of design point copy.
        /// </summary>
        /// <param name="sourceRootDirectory">Directory that contains files that have been duplicated. </param>
        /// <param name="context">Query context</param>
        /// <returns>A collection of file and/or directory paths to exclude from copying to a new design point's working directory</returns>
        // Please refer to the documentation for PersistableAddinBase
        public override IEnumerable<string> GetFilesToSkipForDesignPointDuplication(IQueryContext context, string sourceRootDirectory)
        {
            // Collects skip rules from every Fluent solution container in the project by asking
            // each container's solution list. With no solution containers the result is an empty
            // list.
            var skipFilesRules = new List<string>();
            // Search through all containers to find Fluent Solution container
            DataContainerReference dataContainer = null;
            SolutionData solutionData = null;
            // Scans every container in the project, not only Fluent ones; the type test below
            // keeps just the solution containers.
            var SolutionContainers = context.Project.GetContainers();

            foreach (var dataContainerItem in SolutionContainers)
            {
                if (dataContainerItem.Type == "Melmedex.Fluent.Addin:SolutionContainer")
                {
                    dataContainer = dataContainerItem;
                    if (dataContainer != null)
                    {
                        // The solution object is resolved through the same query context passed to
                        // this method.
                        solutionData = Utilities.GetFluentSolutionObject(dataContainer, context);
                    }

                    if (solutionData != null)
                    {
                        // Reads the list through GetSolutionList with no explicit read lock,
                        // unlike the archive query below, which locks before reading solutionList
                        // directly.
                        skipFilesRules.AddRange(solutionData.GetSolutionList(context).FilesToSkipForDesignPointDuplication(context, solutionData));
                    }
                }
            }

            // Rules from several solution containers are concatenated in project order; duplicates
            // are kept.
            return skipFilesRules;
        }

        /// <summary>
        /// Add-in specified file/directory names that should not be part of a project archive.
        /// </summary>
        /// <param name="fileKind">The kind of files available to archive.</param>
        /// <param name="sourceRootDirectory">Project directory. </param>
        /// <param name="context">Query context.</param>
        /// <returns>A collection of file and/or directory paths to exclude from copying to a project archive</returns>
        // Please refer to the documentation for PersistableAddinBase
        public override IEnumerable<string> GetFilesToSkipForProjectArchive(IQueryContext context, FileCategory fileKind, string sourceRootDirectory)
        {
            // Follows the same scan as the design point query, but filters by the requested file
            // category and reads under a container lock. An empty list results when no solution
            // container exists.
            var skipFilesRules = new List<string>();


            // Search through all containers to find Fluent Solution container
            DataContainerReference dataContainer = null;
            SolutionData solutionData = null;
            var SolutionContainers = context.Project.GetContainers();

            foreach (var dataContainerItem in SolutionContainers)
            {
                if (dataContainerItem.Type == "Melmedex.Fluent.Addin:SolutionContainer")
                {
                    dataContainer = dataContainerItem;

                    if (dataContainer != null)
                    {
                        solutionData = Utilities.GetFluentSolutionObject(dataContainer, context);
                    }

                    if (solutionData != null)
                    {
                        // The read lock is held only while the solutionList field is read and its
                        // rules are added.
                        using (((IReadLockContainer)context).ContainerReadLock(dataContainer)) //read lock the container while reading the property.
                        {
                            skipFilesRules.AddRange(solutionData.solutionList.FilesToSkipForProjectArchive(context, fileKind));
                        }
                    }
                }
            }

            // The rules of all solution containers are returned together, with duplicates kept.
            return skipFilesRules;
        }

        /// <summary>
        /// Builds the RequiredInput lists first, then three component templates (mesh, setup,
        /// solution) and four system templates that combine those components by template name. Each
        /// RequiredInput pairs an input type name with a number.
        /// </summary>
        private static void RegisterTemplates(AddinLoadContext context)
        {
            // An empty list passed to SetRequiredInputTypes next to the other alternatives for the
            // mesh and setup templates.
            List<RequiredInput> noRequiredInput = new List<RequiredInput>();

            List<RequiredInput> validInputTypeForMesh = new List<RequiredInput>()
            {
                new RequiredInput("FluentMesh", 1)
            };

            List<RequiredInput> validInputTypeForSetSetup = new List<RequiredInput>()
            {
                new RequiredInput("Geometry", 1) 
            };

            List<RequiredInput> validInputTypeForMeshSourceCell = new List<RequiredInput>()
            {
                new RequiredInput("SimulationGeneratedMesh", 20)
            };
            List<RequiredInput> validInputTypeForMeshFLUENTMeshProviderCell = new List<RequiredInput>()
            {
                new RequiredInput("AIMFluentMeshOutputProvider", 20)
            };
            List<RequiredInput> validInputTypeForMeshFLUENTPartMeshProviderCell = new List<RequiredInput>()
            {
                new RequiredInput("AIMFluentPartMeshOutputProvider", 1)
            };
            List<RequiredInput> validInputTypeForMeshFluentPartMeshFileProviderCell = new List<RequiredInput>()
            {
                new RequiredInput("AIMFluentPartMeshFileOutputProvider", 1)
            };
            List<RequiredInput> validInputTypeForMeshFLUENTPhysicsDefinitionProviderCell = new List<RequiredInput>()
            {
                new RequiredInput("AIMFluentPhysicsDefinitionOutputProvider", 1)
            };
            List<RequiredInput> validInputTypeForTGridMesh = new List<RequiredInput>()
            {
                new RequiredInput("FluentTGridMesh", 1)
            };
            List<RequiredInput> aIsconheatlossinput = new List<RequiredInput>()
            {
                new RequiredInput("PrirezaHeatLossDataObject", 1)
            };
            // Two-entry lists require both input types together in one alternative; for example,
            // this one pairs FluentMesh with the heat-loss data object.
            List<RequiredInput> aIsconheatlossmeshinput = new List<RequiredInput>()
            {
                new RequiredInput("FluentMesh", 1), new RequiredInput("PrirezaHeatLossDataObject", 1)  
            };
            List<RequiredInput> aIsconheatlosssetupinput = new List<RequiredInput>()
            {
                new RequiredInput("FluentCase", 1), new RequiredInput("PrirezaHeatLossDataObject", 1)
            };
            List<RequiredInput> aIsconheatlossmeshingmeshinput = new List<RequiredInput>()
            {
                new RequiredInput("SimulationGeneratedMesh", 1), new RequiredInput("PrirezaHeatLossDataObject", 1)
            };
            List<RequiredInput> aIsconThermalInput = new List<RequiredInput>()
            {
                new RequiredInput("FluentImportable", 1), new RequiredInput("PrirezaHeatLossDataObject", 1)
            };
            List<RequiredInput> validInputTypeForSetup = new List<RequiredInput>()
            {
                new RequiredInput("FluentImportable", 1)
            };
            List<RequiredInput> validInputTypeForRsmSync = new List<RequiredInput>()
            {
                new RequiredInput("FluentCase", 1)
            };
            List<RequiredInput> validInputTypeForSetupInSolution = new List<RequiredInput>()
            {
                new RequiredInput("FluentSetup", 1)
            };
            List<RequiredInput> validInputTypeForSolution = new List<RequiredInput>()
            {
                new RequiredInput("FluentSetup", 1), new RequiredInput("FluentSolution", 1)
            };
            List<RequiredInput> validInputTypeForTransfer = new List<RequiredInput>()
            {
                new RequiredInput("ICEData", 1), new RequiredInput("ICESetupData", 1), new RequiredInput("SimulationGeneratedMesh", 1)
            };

            // The mesh component, registered as "FluentTGridCellTemplate", is shareable and refers
            // to its own create, refresh, update, reset, clean and delete commands.
            var componentTemplate = context.TemplateRepository.AddComponentTemplate("FluentTGridCellTemplate");
            componentTemplate.
                SetCreatingCommand(typeof(CreateTGridContainerCommand)).
                SetComponentTypeAbbreviation("Mesh").
                SetDisplayName(Message.Format("Mesh")).
                SetIsShareable(true).
                SetRefreshCommand(typeof(RefreshTGridCommand)).
                SetUpdateCommand(typeof(UpdateTGridCommand)).
                SetResetCommand(typeof(ResetTGridCommand)).
                SetCleanCommand(typeof(CleanMeshCommand)).
                SetDeletingCommand(typeof(DeleteTGridCommand)).
                SetRequiredInputTypes(validInputTypeForMesh, validInputTypeForSetSetup, noRequiredInput).
                SetDataSourceListChangedCommand(typeof(UpdateTGridSourceCommand));

            // Continues configuring the same template object; the builder returned is kept so
            // validation codes can be added when no license is found.
            var fluentTGridCellTemplates = componentTemplate.
                SetOutputTypes("FluentTGridMesh").
                SetComponentStatusQuery(typeof(GetTGridStatusQuery)).
                SetComponentPropertyDataQuery(typeof(GetTGridContainerProperties)).
                SetDuplicateContainerCommand(typeof(DuplicateTGridContainerCommand)).
                SetComponentImageName("meshobj");

            // Without a license source, the template gets a validation-code string formatted with
            // the invariant culture, which yields "10016 or 10198 or 10192".
            if (!IsFluentLicenseManagerAvailable())
            {
                fluentTGridCellTemplates.SetValidationCodes(string.Format(CultureInfo.InvariantCulture, "{0} or {1} or {2}", 10016, 10198, 10192));
            }

            // The setup component is not shareable and accepts any of the input alternatives
            // listed, from heat-loss combinations to a bare FluentCase or no input at all.
            var fluentSetupCellTemplates = context.TemplateRepository.AddComponentTemplate("FluentSetupCellTemplate");
                fluentSetupCellTemplates.SetCreatingCommand(typeof(CreateSetupContainerCommand)).
                SetComponentTypeAbbreviation("Setup").
                SetDisplayName(Message.Format("Setup")).
                SetIsShareable(false).
                SetUpdateCommand(typeof(UpdateSetupCommand)).
                SetCleanCommand(typeof(CleanSetUpCommand)).
                SetResetCommand(typeof(ResetSetupCommand)).
                SetRefreshCommand(typeof(RefreshSetupCommand)).
                SetDeletingCommand(typeof(DeleteSetupCommand)).
                SetDataSourceListChangedCommand(typeof(UpdateSetupSourcesCommand)).
                SetRequiredInputTypes(aIsconThermalInput, aIsconheatlossmeshinput, aIsconheatlosssetupinput, aIsconheatlossmeshingmeshinput,
                                      validInputTypeForTransfer, aIsconheatlossinput, validInputTypeForTGridMesh, validInputTypeForMeshSourceCell, validInputTypeForMeshFLUENTPartMeshProviderCell,
                                      validInputTypeForMeshFluentPartMeshFileProviderCell, validInputTypeForMeshFLUENTMeshProviderCell, validInputTypeForMeshFLUENTPhysicsDefinitionProviderCell, validInputTypeForMesh, validInputTypeForSetup, validInputTypeForRsmSync, noRequiredInput);

            // Setup publishes both "FluentSetup" and "SystemCouplingSetupData"; the first is the
            // input the solution template requires.
            var fluentCellTemplates = fluentSetupCellTemplates.
                SetOutputTypes("FluentSetup", "SystemCouplingSetupData").
                SetCanUseTransferDataQuery(typeof(SetupCanUseTransferData)).
                SetComponentStatusQuery(typeof(GetSetupStatusQuery)).
                SetComponentPropertyDataQuery(typeof(GetSetupContainerProperties)).
                SetDuplicateContainerCommand(typeof(DuplicateSetupContainerCommand)).
                SetDuplicateUserDataCommand(typeof(DuplicateSetupUserDataCommand)).
                SetComponentImageName("setup");

            // Checks the license again, reading the environment and file system a second time;
            // when nothing is found the codes format to "10016 or 10015".
            if (!IsFluentLicenseManagerAvailable())
            {
                fluentCellTemplates.SetValidationCodes(string.Format(CultureInfo.InvariantCulture, "{0} or {1}", 10016, 10015));
            }

            // The solution component requires either a FluentSetup together with a FluentSolution,
            // or a FluentSetup alone.
            var fluentResultsCellTemplates = context.TemplateRepository.AddComponentTemplate("FluentResultsCellTemplate");
            fluentResultsCellTemplates.
                SetCreatingCommand(typeof(CreateFluentSolutionContainer)).
                SetComponentTypeAbbreviation("Solution").
                SetDisplayName(Message.Format("Solution")).
                SetUpdateCommand(typeof(UpdateSolutionCommand)).
                SetCleanCommand(typeof(CleanSolutionCommand)).
                SetResetCommand(typeof(ResetSolutionCommand)).
                SetRefreshCommand(typeof(RefreshSolutionCommand)).
                SetDeletingCommand(typeof(DeleteSolutionCommand)).
                SetDataSourceListChangedCommand(typeof(UpdateSolutionDataSourcesCommand)).
                SetRequiredInputTypes(validInputTypeForSolution, validInputTypeForSetupInSolution);

            // The template outputs "FluentSolution", which its first input alternative can
            // consume.
            var fluentSolutionCellTemplates = fluentResultsCellTemplates.
                SetOutputTypes("FluentSolution").
                SetComponentStatusQuery(typeof(GetSolutionStatusQuery)).
                SetComponentPropertyDataQuery(typeof(GetSolutionContainerProperties));
            
            // The transfer component accepts FluentCase data.
            fluentSolutionCellTemplates.AddTransferComponent("SolutionMeshTransferCell", 
                Message.Format("Mesh Data"), 
                new[] { "FluentCase" }, 
                null).SetDefaultTransferName(
                Message.Format("Solution Data")).SetDuplicateContainerCommand(typeof(DuplicateSolutionContainerCommand)).SetSolver("FLUENT").
                SetReportContentCreationCommand(typeof(GenerateFluentReportContentCommand)).SetComponentImageName("solution").
                SetIsShareable(false).SetWillBeUpdatedViaRsmQueryName(typeof(WillBeUpdatedViaRsmQuery)).SetGetEnvironmentForRsmDpUpdateQueryName(typeof(GetEnvironmentForRsmDpUpdateQuery));

            // Fluent with Fluent Meshing: mesh, setup and solution components referenced by
            // template name. Only setup and solution are marked required.
            var pdDPSFluentCfdPostSystemTemplate = context.TemplateRepository.AddSystemTemplate("FLTG");
            pdDPSFluentCfdPostSystemTemplate.
                SetCategory("Component Systems").
                SetPhysics("Fluids").
                SetAttribute("PhysicsTypeDisplayString", Message.Format("Fluids")).
                SetToolboxGroup("Component Systems").
                SetSystemType("Fluent (with Fluent Meshing)").
                SetDefaultSystemName("Fluent (with Fluent Meshing)").
                SetToolboxDisplayText(Message.Format("Fluent (with Fluent Meshing)")).
                SetSystemTypeAbbreviation("FLTG").
                SetImage("fluent").
                AddComponent(Message.Format("Mesh"), "FluentTGridCellTemplate").
                AddComponent(Message.Format("Setup"), "FluentSetupCellTemplate").
                AddComponent(Message.Format("Solution"), "FluentResultsCellTemplate");
            pdDPSFluentCfdPostSystemTemplate.SetRequiredComponentTemplateNames(new[] {"FluentSetupCellTemplate", "FluentResultsCellTemplate"});

            // The Fluent with CFD-Post system is flagged beta and adds a Results component from
            // "CFDPostTemplate", which this method does not add to the repository.
            var dpsFluentSystemTemplate = context.TemplateRepository.AddSystemTemplate("FluentCFDPost");
            dpsFluentSystemTemplate.
                SetCategory("Component Systems").
                SetPhysics("Fluids").
                SetAttribute("PhysicsTypeDisplayString", Message.Format("Fluids")).
                SetToolboxGroup("Component Systems").
                SetSystemType("Fluent (with CFD-Post)").
                SetDefaultSystemName("Fluent (with CFD-Post)").
                SetToolboxDisplayText(Message.Format("Fluent (with CFD-Post) (Beta)")).
                SetSystemTypeAbbreviation("FLCFDPost").
                SetImage("fluent").
                SetIsBeta(true).
                AddComponent(Message.Format("Setup"), "FluentSetupCellTemplate").
                AddComponent(Message.Format("Solution"), "FluentResultsCellTemplate").
                AddComponent(Message.Format("Results"), "CFDPostTemplate");

            // As in the other systems, only setup and solution are required; Results is not in the
            // required list.
            dpsFluentSystemTemplate.SetRequiredComponentTemplateNames(new[] {"FluentSetupCellTemplate", "FluentResultsCellTemplate"});

            // The plain Fluent system groups setup and solution with AddComponentGroup instead of
            // adding them one by one.
            var pdDPSFluentSystemTemplate = context.TemplateRepository.AddSystemTemplate("FLUENT");
            var fluentSystemTemplateVar3 = pdDPSFluentSystemTemplate.
                SetCategory("Component Systems").
                SetPhysics("Fluids").
                SetAttribute("PhysicsTypeDisplayString", Message.Format("Fluids")).
                SetToolboxGroup("Component Systems").
                SetDefaultSystemName(Message.Format("Fluent")).
                SetToolboxDisplayText(Message.Format("Fluent")).
                SetSystemType("FLUENT").
                SetSystemTypeAbbreviation("FLU").
                SetSystemHelpId("wb2sb_fluentapp").
                SetImage("fluent");

            // Display names are matched by position to the template names passed next: "Setup"
            // goes with the setup template and "Solution" with the solution template.
            var componentTemplates = new[] { Message.Format("Setup"), Message.Format("Solution") };

            var dpsFluentSystemTemplate1 = fluentSystemTemplateVar3.AddComponentGroup(componentTemplates, new[] { "FluentSetupCellTemplate", "FluentResultsCellTemplate" });
            dpsFluentSystemTemplate1.SetRequiredComponentTemplateNames(new[] { "FluentSetupCellTemplate", "FluentResultsCellTemplate" });

            // The Fluid Flow analysis system chains geometry, meshing, setup, solution and results
            // components. Only the two Fluent templates are required.
            var pdDPSFluentFluidFlowSystemTemplate = context.TemplateRepository.AddSystemTemplate("Fluid Flow");
            var fluentPhysicsFluid = pdDPSFluentFluidFlowSystemTemplate.
                SetCategory("Analysis Systems").
                SetPhysics("Fluids").
                SetAttribute("PhysicsTypeDisplayString", Message.Format("Fluids")).
                SetToolboxGroup("Analysis Systems").
                SetSystemType("Fluid Flow (FLUENT)").
                SetToolboxDisplayText(Message.Format("Fluid Flow (Fluent)")).
                SetDefaultSystemName(Message.Format("Fluid Flow (Fluent)")).
                SetSystemTypeAbbreviation("FFF").
                SetSystemHelpId("wb2sb_ffFLUENT").
                SetImage("fluid").
                SetAttribute("Start from available data", "True").
                SetAttribute("SolverTypeDisplayString", "FLUENT").
                AddComponent(Message.Format("Geometry"), "GeometryCellTemplate").
                AddComponent(Message.Format("Mesh"), "SimulationMeshingModelCellTemplate").
                AddComponent(Message.Format("Setup"), "FluentSetupCellTemplate").
                AddComponent(Message.Format("Solution"), "FluentResultsCellTemplate").
                AddComponent(Message.Format("Results"), "CFDPostTemplate");

            pdDPSFluentFluidFlowSystemTemplate.SetRequiredComponentTemplateNames(new[] {"FluentSetupCellTemplate","FluentResultsCellTemplate"}).SetToolTipText(Message.Format("Fluid Flow analysis using FLUENT solver"));
        }

        /// <summary>
        /// Event handler for DesignPoint related activity
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event data</param>
        private void HandleDesignPointsAboutToUpdate(object sender, UpdateEventArgs e)
        {
            // When a framework update through RSM is starting, open Fluent editors are saved and
            // closed before the update proceeds.
            if (AddinInfra.StaticHelpers.UpdateEventHelper.IsFrameworkUpdateViaRsmStarting(e))
            {
                CloseFluentEditors(e.Context);
            }

            // The static flag is cleared on Completed or Cancelled and otherwise copies
            // e.IsRsmUpdate. Example: a Started state with IsRsmUpdate true sets it to true, and a
            // later Completed event clears it again.
            SetupData.IsDPRSMUpdateInProgress = e.ActionState == ActionState.Completed ||
                                                e.ActionState == ActionState.Cancelled
                                                    ? false
                                                    : e.IsRsmUpdate;
        }

        /// <summary>
        /// Closes all Fluent editors. 
        /// </summary>
        /// <param name="context">context for which should the Fluent should be closed.</param>
        private void CloseFluentEditors(IProtectedContext context)
        {
            // Visits every setup container in the project and acts only on those whose editor is
            // open.
            foreach (DataContainerReference dataContainer in context.Project.GetContainersByType("Melmedex.Fluent.Addin:SetupContainer"))
            {
                var setupObject = Utilities.GetFluentSetupObject(dataContainer, context);

                // Save runs before ExitFluent, so editor changes are written to the project before
                // the Fluent session ends.
                if (setupObject.IsEditorOpen(context))
                {
                    setupObject.Save(context);
                    setupObject.ExitFluent(context);
                }
            }
        }
    }
}
