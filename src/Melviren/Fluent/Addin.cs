/*
 * Plugs the Fluent add-in into the host framework. Load registers commands, cell and system
 * templates, file types, project event observers, a design-point topic handler and two persistence
 * migration handlers. Unload stops the Fluent session held by each setup container, then removes
 * the observers and commands. Between those two calls the framework uses the add-in to build
 * containers by type name and to re-key loaded containers under one shared static key. A static
 * environment and license-file check decides whether the Setup cell template carries validation
 * codes. FileTypeInfo pairs a file type name with a read-command format and reads that type's
 * properties through queries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Melviren.Core.Addins;
using Melviren.Core.Commands;
using Melviren.Core.Commands.Standard;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Events;
using Melviren.Core.Locale;
using Melviren.Core.Persistence;
using Melviren.Core.Persistence.Migration;
using Melviren.Core.Xml.Serialization;
using Melviren.ParameterManager.Commands;
using Melviren.ParameterManager.ParameterSystem;
using Melviren.Utilities;
using Melviren.UI;
using Melviren.ProjectSchematic;
using Melviren.Fluent;
using Melviren.Fluent.Common;
using Melviren.Fluent.Commands;
using Melviren.Fluent.Data;
using Melviren.Fluent.Query;

namespace Melviren.Fluent
{
    public class Addin : PersistableAddinBase
    {
        #region Private Members

        /// <summary>
        /// Every container loaded through OnContainerLoad is re-keyed with this one object, so all
        /// Addin instances share the same key.
        /// </summary>
        static internal object containerKey = new object();

        /// <summary>
        /// Created once per type and subscribed to the "DesignPoint" topic in Load; the
        /// DesingPointHandler property hands this same instance to other code in the assembly.
        /// </summary>
        static DesignPointEventHandler _dpHandler = new DesignPointEventHandler();
        internal static DesignPointEventHandler DesingPointHandler
        {
            get
            {
                return _dpHandler;
            }
        }
        
        internal System.Version _fluentVersion;

        /// <summary>
        /// The observers are created in Load and kept in fields so that Unload can unsubscribe the
        /// very instances that were subscribed.
        /// </summary>
        private ProjectReplaceEventObserver _projectReplaceHandler;

        private ProjectSaveEventObserver _projectSaveEventObserver;
        private ProjectAboutToRevertEventObserver _projectAboutToRevertEventObserver;
        private ProjectAboutToSaveEventObserver _projectAboutToSaveEventObserver;
        
        #endregion Private Members

        #region PublicMethods

        /// <summary>
        /// Returns true as soon as FLUENTLM_LICENSE_FILE is non-empty, without checking any file.
        /// Otherwise it picks a Fluent root directory and requires &lt;root&gt;/license/license.dat
        /// to exist. For example, with FLUENT_WB_ROOT unset and AWP_ROOT121 = R, it checks
        /// R/fluent/license/license.dat. With both variables unset or empty, it returns false
        /// without touching the disk.
        /// </summary>
        public static bool IsFluentLicenseManagerAvailable()
        {
            string LicensePath;

            //see if we have a specific license file set then that license is to be used, so assume license manager is availible.
            string fluentLicenseManagerFile = Environment.GetEnvironmentVariable("FLUENTLM_LICENSE_FILE");
            if (!string.IsNullOrEmpty(fluentLicenseManagerFile))
            {
                return true;
            }

            //since this environment variable is left by workbench install this probably is not set, so see if we have its value.
            string fluentWorkbenchFileLocation = Environment.GetEnvironmentVariable("FLUENT_WB_ROOT");
            string fluentPath;

            // FLUENT_WB_ROOT takes precedence; AWP_ROOT121 is consulted only when it is null or
            // empty, and then a "fluent" subfolder is appended.
            if (String.IsNullOrEmpty(fluentWorkbenchFileLocation))
            {
                string AWP_ROOT121 = Environment.GetEnvironmentVariable("AWP_ROOT121");

                if (String.IsNullOrEmpty(AWP_ROOT121))
                {
                    return false;
                }

                fluentPath = Path.Combine(AWP_ROOT121, "fluent");                

            }
            else
            {
                fluentPath = fluentWorkbenchFileLocation;
            }

            // Two separate Combine calls build root/license/license.dat one segment at a time.
            LicensePath = Path.Combine(fluentPath, "license");
            LicensePath = Path.Combine(LicensePath, "license.dat");
            if (!File.Exists(LicensePath))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IAddin Members   

        /// <summary>
        /// Registers two cell templates by name, then two system templates that refer to those
        /// cells only by their template names. Renaming "FluentSetupCellTemplate" or
        /// "FluentResultsCellTemplate" therefore means changing every string that uses it.
        /// </summary>
        private void RegisterTemplates(AddinLoadContext context)
        {            
            #region FluentSetup  Templates

            // Left empty; it is passed as the last of the Setup cell's alternative input sets.
            List<RequiredInput> geomdatainputs = new List<RequiredInput>();            

            // Each list is one alternative set of inputs. Every entry pairs a data type name with
            // 1, and only the Solution's reference set holds two entries.
            List<RequiredInput> fMeshData = new List<RequiredInput>(new RequiredInput[] { new RequiredInput("FluentMesh", 1) });
            List<RequiredInput> meshdatainputs = new List<RequiredInput>(new RequiredInput[] { new RequiredInput("SimulationGeneratedMesh", 1) });
            List<RequiredInput> fluentMeshInputs = new List<RequiredInput>(new RequiredInput[] { new RequiredInput("FluentImportable", 1) });
            List<RequiredInput> fluentSetupInputs = new List<RequiredInput>(new RequiredInput[] { new RequiredInput("FluentCase", 1) });
            List<RequiredInput> fluentSolutionsetupInputs = new List<RequiredInput>(new RequiredInput[] { new RequiredInput("FluentSetup", 1) });
            List<RequiredInput> fluentSolutionreferenceInputs = new List<RequiredInput>(new RequiredInput[] { new RequiredInput("FluentSetup", 1), new RequiredInput("FluentSolution", 1) });


            // FluentSetup cell
            #region FluentSetup Cell

            CellTemplateRecord fluentSetup = context.TemplateRepository.AddCellTemplate("FluentSetupCellTemplate");
            // The chained setters return the record, and csep keeps it so the validation codes can
            // be added conditionally afterwards. The "FluentSetup" output type is the same name
            // the Solution cell lists as its required input, which is what links the two cells.
            CellTemplateRecord csep = fluentSetup.SetCreatingCommand(typeof(CreateSetupContainerCommand))
                        .SetCellTypeAbbreviation("Setup")
                        .SetDisplayName(Message.Format("Setup"))
                        .SetIsShareable(false)
                        .SetUpdateCommand(typeof(UpdateSetupCommand))
                        .SetResetCommand(typeof(ResetSetupCommand))
                        .SetRefreshCommand(typeof(RefreshSetupCommand))
                        .SetDeletingCommand(typeof(DeleteSetupCommand))
                        .SetDataSourceListChangedCommand(typeof(UpdateSetupSourcesCommand))
                        .SetRequiredInputTypes(new IEnumerable<RequiredInput>[] { meshdatainputs, fMeshData, fluentMeshInputs, fluentSetupInputs, geomdatainputs })
                        .SetOutputTypes(new string[] { "FluentSetup" })
                        .SetCellStatusQuery(typeof(GetSetupStatusQuery))
                        .SetCellPropertyDataQuery(typeof(GetContainerProperties))
                        .SetDuplicateContainerCommand(typeof(DuplicateSetupContainerCommand))
                        .SetDuplicateUserDataCommand(typeof(DuplicateSetupUserDataCommand))
                        .SetCellImageName("setup");
            // Checked once, while templates are registered. If a license appears or disappears
            // after Load, the template keeps whatever codes it got here.
            if (!Addin.IsFluentLicenseManagerAvailable())
            {
                csep.SetValidationCodes(string.Format("{0} or {1}", 10016, 10015));
            }                    
                        
            #endregion FluentSetup Cell

           
            #region CommBased Fluent Results Cell

            CellTemplateRecord fluentResultTemplateRecord =  context.TemplateRepository.AddCellTemplate("FluentResultsCellTemplate");
            // The Solution cell accepts either FluentSetup together with FluentSolution, or
            // FluentSetup alone, and it outputs "FluentSolution".
            CellTemplateRecord temp  =fluentResultTemplateRecord.SetCreatingCommand(typeof(CreateFluentSolutionContainer))
                       .SetCellTypeAbbreviation("Solution")
                       .SetDisplayName(Message.Format("Solution"))
                       .SetUpdateCommand(typeof(UpdateSolutionCommand))
                       .SetCleanCommand(typeof(CleanSolutionCommand))
                       .SetResetCommand(typeof(ResetSolutionCommand))
                       .SetRefreshCommand(typeof(RefreshSolutionCommand))
                       .SetDeletingCommand(typeof(DeleteSolutionCommand))
                       .SetDataSourceListChangedCommand(typeof(UpdateSolutionDataSourcesCommand))
                       .SetRequiredInputTypes(new IEnumerable<RequiredInput>[] { fluentSolutionreferenceInputs, fluentSolutionsetupInputs })
                       .SetOutputTypes(new string[] { "FluentSolution" })
                       .SetCellStatusQuery(typeof(GetSolutionStatusQuery))
                       .SetCellPropertyDataQuery(typeof(GetContainerProperties));

           
            // Adds a transfer cell named SolutionMeshTransferCell that carries "FluentCase" data.
            // The setters chained after it apply to whatever record AddTransferCell returns.
            temp.AddTransferCell("SolutionMeshTransferCell", Message.Format("Mesh Data"), new string[] { "FluentCase" }, null)
                .SetDefaultTransferName(Message.Format("Solution Data"))
                .SetDuplicateContainerCommand(typeof(DuplicateSolutionContainerCommand))
                .SetSolver("FLUENT")
                .SetCellImageName("solution")
                .SetIsShareable(false);
         

            #endregion CommBased Fluent Results Cell

         #endregion FluentSetup  Templates

            #region FluentComponentSystem Templates
            // Component system "FLUENT", made of just the Setup and Solution cells grouped below.
            SystemTemplateRecord systemBuilder = context.TemplateRepository.AddSystemTemplate("FLUENT")
                .SetCategory("Component Systems")
                .SetPhysics("Fluids")
                .SetToolboxGroup("Component Systems")
                .SetDefaultSystemName(Message.Format("FLUENT"))                
                .SetToolboxDisplayText(Message.Format("FLUENT"))
                .SetSystemType("FLUENT")
                .SetSystemTypeAbbreviation("FLU")
                .SetSystemHelpId("wb2sb_fluentapp")               
                .SetImage("fluent");
                            
            // The display names line up by position with the template names passed in the next
            // call, so both arrays must keep the same order.
            string[] groupNames = new string[] { Message.Format("Setup"), Message.Format("Solution") };

            SystemTemplateRecord cellGroup = systemBuilder.AddCellGroup(groupNames,
                new string[] { "FluentSetupCellTemplate", "FluentResultsCellTemplate" });
                                                         
            cellGroup.SetRequiredCellTemplateNames("FluentSetupCellTemplate", "FluentResultsCellTemplate");
            
            #endregion FluentComponentSystem Templates

            #region FluentSystem Templates

            // Analysis system that chains five cells. Geometry, Mesh and Results use templates
            // referred to here only by name.
            SystemTemplateRecord fluentSystemBuilder = context.TemplateRepository.AddSystemTemplate("Fluid Flow")
                    .SetCategory("Analysis Systems")
                    .SetPhysics("Fluids")
                    .SetToolboxGroup("Analysis Systems")
                    .SetSystemType("Fluid Flow (FLUENT)")
                    .SetToolboxDisplayText(Message.Format("Fluid Flow (FLUENT)"))
                    .SetDefaultSystemName(Message.Format("Fluid Flow (FLUENT)"))
                    .SetSystemTypeAbbreviation("FFF")
                    .SetSystemHelpId("wb2sb_ffFLUENT");
            
            // Cells are added in flow order: Geometry, Mesh, Setup, Solution, Results.
            SystemTemplateRecord elt = fluentSystemBuilder.SetPhysics("Fluids")
                .SetImage("fluid")
                .SetAttribute("Start from available data", "True")
                .AddCell(Message.Format("Geometry"), "GeometryCellTemplate")
                .AddCell(Message.Format("Mesh"), "SimulationMeshingModelCellTemplate")
                .AddCell(Message.Format("Setup"), "FluentSetupCellTemplate")
                .AddCell(Message.Format("Solution"), "FluentResultsCellTemplate")
                .AddCell(Message.Format("Results"), "CFDPostTemplate");

            // Only the Setup and Solution cells are marked required, as in the component system.
            elt.SetRequiredCellTemplateNames("FluentSetupCellTemplate", "FluentResultsCellTemplate")
               .SetToolTipHelpId("wb2tt6");
            
            #endregion FluentSystem Templates            
        }

        public Addin()
        {
            _fluentVersion =  new System.Version(12, 1, 2, 0);
        }

        /// <summary>
        /// Runs these steps in order: translations, commands, templates, file types, event
        /// subscriptions, then migration handlers. It writes a console line at the start and the
        /// end.
        /// </summary>
        public override void Load(AddinLoadContext context)
        {            
            System.Console.WriteLine("Melviren.Fluent: Load Started");
            TranslationFile.LoadTranslation("Addins/Fluent");

            //register the commands in the dll
            context.CommandManager.RegisterAllFromExecutingAssembly();

            //register the templates
            RegisterTemplates(context);

            // Uses the shared FileTypeManager instance rather than per-add-in state.
            FileTypeManager.Instance.RegisterFileTypes(context);

            //register the event handler
            _projectReplaceHandler = new ProjectReplaceEventObserver();
            _projectSaveEventObserver = new ProjectSaveEventObserver();
            _projectAboutToRevertEventObserver = new ProjectAboutToRevertEventObserver();
            _projectAboutToSaveEventObserver = new ProjectAboutToSaveEventObserver();

            // Each observer is passed as both arguments to Subscribe.
            EventManager.FrameworkInstance.Subscribe(_projectReplaceHandler, _projectReplaceHandler);
            EventManager.FrameworkInstance.Subscribe(_projectSaveEventObserver, _projectSaveEventObserver);
            EventManager.FrameworkInstance.Subscribe(_projectAboutToRevertEventObserver, _projectAboutToRevertEventObserver);
            EventManager.FrameworkInstance.Subscribe(_projectAboutToSaveEventObserver, _projectAboutToSaveEventObserver);
            
            EventManager.FrameworkInstance.SubscribeTopic(_dpHandler, "DesignPoint");



            EntityTypeMigrationHandler runFluentLauncherSchema1 = new EntityTypeMigrationHandler("Melviren.Fluent.Addin:RunSettings_Migration", PersistenceScope.Addin,
                                ListOps.Create( "Melviren.Fluent.Addin:SetupContainer", "Melviren.Fluent.Addin:SolutionContainer"),
                                "RunSettings", "FluentLauncherSettings");

            runFluentLauncherSchema1.TargetPersistableModelVersion = new Version(12, 1, 1, 0);
            runFluentLauncherSchema1.TargetFrameworkVersion = new Version(12, 1, 106, 0);
            context.MigrationManager.RegisterMigrationHandler(runFluentLauncherSchema1);

            GetFrameworkBuildVersionQuery.InvokeAndWait(context.CommandManager.RootContext);
            EntityTypeMigrationHandler fluentSolutionDataMigrationSchema1= new EntityTypeMigrationHandler("Melviren.Fluent.Addin:SolutionData_Migration", 
                                                                             PersistenceScope.Addin,
                                                                            ListOps.Create("Melviren.Fluent.Addin:SolutionContainer"),
                                                                            "SolutionData", "FluentSolutionProperties");

			fluentSolutionDataMigrationSchema1.TargetPersistableModelVersion = new Version(12, 1, 2, 0);
            fluentSolutionDataMigrationSchema1.TargetFrameworkVersion = new Version(12, 1, 112, 0);

            context.MigrationManager.RegisterMigrationHandler(fluentSolutionDataMigrationSchema1);

            System.Console.WriteLine("Melviren.Fluent: Load Finished");
        }

        /// <summary>
        /// Everything runs inside one try block, and any exception is only printed. If stopping one
        /// container's Fluent session throws, the remaining containers, the unsubscriptions and the
        /// command unregistration are all skipped for that call.
        /// </summary>
        public override void Unload(AddinUnloadContext context)
        {            
            System.Console.WriteLine("Melviren.Fluent: Unload Started");

             try
             {
                    //We need to notify the server if a solution is running and will patched, and need to close it

                    ProtectedCommandContext cntxt = context.CommandManager.RootContext;
                    // Only setup containers are visited, since the running session is reached
                    // through their SetupData.
                    DataContainerReference [] containers = cntxt.Project.GetContainersByType("Melviren.Fluent.Addin:SetupContainer");

                    DataReference dr =  null;
                    foreach (DataContainerReference c in containers)
                    {
                        // Reset for each container so a reference found in an earlier container
                        // cannot be reused for this one.
                        dr = null;
                        // The read lock covers only the lookup. It is released before StopFluent
                        // runs, so stopping does not happen under this lock.
                        using (cntxt.ContainerReadLock(c))
                        {                            
                            DataReference[] drs = cntxt.Project.GetDataReferencesByType(c, "SetupData");                            

                            //read the container which stores our setup
                            foreach (DataReference d in drs)
                            {
                                // Only the first SetupData reference is used; any others in the
                                // same container are ignored.
                                dr = d; break;
                            }
                        }

                        if (dr != null)
                        {                            
                            // A cast failure here throws InvalidCastException, which lands in the
                            // outer catch.
                            SetupData fluentSetup = (SetupData)Utilities.GetFluentSetupObject(dr.Container, cntxt);
                            fluentSetup.StopFluent(cntxt);
                        }                            
                    }                
             
                // These unsubscribe the same instances created in Load.
                EventManager.FrameworkInstance.Unsubscribe(_projectReplaceHandler);
                EventManager.FrameworkInstance.Unsubscribe(_projectSaveEventObserver);
                EventManager.FrameworkInstance.Unsubscribe(_projectAboutToRevertEventObserver);
                EventManager.FrameworkInstance.Unsubscribe(_projectAboutToSaveEventObserver);
                
                //unregister the commands in the dll
                context.CommandManager.UnregisterAllFromExecutingAssembly();
            }
            catch (Exception e)
            {
                // Exceptions are reported only on the console, and Unload still continues to its
                // final message.
                System.Console.WriteLine(e.ToString());
            }
            
            System.Console.WriteLine("Melviren.Fluent: Unload Finished");
        }

        public override Version Version
        {
            get
            {
                return _fluentVersion;
            }
        }
        /// <summary>
        /// Only the setup container type gets the specialised FluentSetupContainer. Every other
        /// name, including the solution container type, gets a generic DataObjectContainer.
        /// </summary>
        public override IDataContainer CreateContainer( string typeToCreate)
        {
            if (typeToCreate == "Melviren.Fluent.Addin:SetupContainer")
            {
                return new FluentSetupContainer(typeToCreate);
            }

            return new DataObjectContainer(typeToCreate);
        }

        public override void OnContainerLoad(IDataContainer container, DataContainerReference reference, 
                                            PersistenceContext context)
        {
            // Re-keys each loaded container with the shared static key, whatever its type.
            context.ReKeyContainer(reference, Addin.containerKey);
        }

        public override PersistenceScope GetContainerPersistenceScope(string containerType)
        {
            // Ignores containerType and returns Addin scope for every container type.
            return PersistenceScope.Addin;
        }

        #endregion
    }

    /// <summary>
    /// Holds only a file type name and a read-command format; extensions and description are
    /// fetched from the framework on each request.
    /// </summary>
    class FileTypeInfo
    {
        private string _readCommandFormat;
        private string _name;

        /// <summary>
        /// Re-runs the file type lookup on every property read, so each call reflects the
        /// framework's current file type entry.
        /// </summary>
        private object GetProperty(IQueryContext context, string property)
        {
            return GetEntityPropertyQuery.InvokeAndWait(context, GetFileTypeRef(context), property);
        }

        public DataReference GetFileTypeRef(IQueryContext context)
        {
            return Melviren.Core.FileManagement.Queries.GetFileTypeQuery.InvokeAndWait(context, _name);
        }

        public IEnumerable<string> GetExtensions(IQueryContext context)
        {
            // Direct casts: if the property holds a value of another type, this throws instead of
            // returning null.
            return (IEnumerable<string>)GetProperty(context, "Extensions");
        }

        public string GetDescription(IQueryContext context)
        {
            return (string)GetProperty(context, "Description");
        }

        /// <summary>
        /// Kept as given to the constructor; this class never formats or runs it itself.
        /// </summary>
        public string ReadCommandFormat
        {
            get
            {
                return _readCommandFormat;
            }
        }

        public FileTypeInfo(string name, string readCommandFormat)
        {
            _name = name;
            _readCommandFormat = readCommandFormat;
        }
    }

}
