/*
 * Defines the command registered as SetImportedFile, marked obsolete, which attaches an imported
 * file to a Fluent setup container and updates that setup from it. Execute finds or creates the
 * container's ImportedFile, sets its file and detected type, and runs
 * SetInternallyProvidedDataCommand for "SimulationGeneratedMesh". It then writes the case
 * dimension and optional model-info flags under the container write lock, and afterwards refreshes
 * the setup's providers, base name and sources. The static and instance helpers build or submit an
 * instance through the Set methods, each of which appends its parameter name to a list exposed as
 * _SpecifiedArguments_.
 */
namespace Melmedex.Fluent.Commands
{
    #region Auto generated code
    [global::Melmedex.Core.Commands.CommandAttribute("SetImportedFile")]
    [global::System.Obsolete("This class is now obsolete")]
    public class SetImportedFileCommand : global::Melmedex.Core.Commands.ICommand
    {
        /// <summary>
        /// Fluent Setup Container
        /// </summary>
        [global::Melmedex.Core.Commands.Parameter]
        public global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer { get; set; }

        /// <summary>
        /// File Name of imported File
        /// </summary>
        [global::Melmedex.Core.Commands.Parameter(SpecType = typeof(global::Melmedex.Core.DataSpecs.FilePathSpec))]
        public string FilePath { get; set; }

        /// <summary>
        /// Use the new model info from imported file
        /// </summary>
        [global::Melmedex.Core.Commands.Parameter]
        public bool UseModelInfo { get; set; }

        /// <summary>
        ///  Specify whether a local copy should be made.
        /// By defaul, the imported file is copied over in project directory as SystemName.msh file
        /// </summary>
        [global::Melmedex.Core.Commands.Parameter(Default = true)]
        [global::Melmedex.Core.Commands.Optional]
        public bool CopyLocal { get; set; }

        public void Execute(global::Melmedex.Core.Commands.IFullContext context)
        {
            // The lookup happens before any lock is taken; a null result means the container has
            // no imported-file object yet.
            Melmedex.Fluent.Data.ImportedFile importedFile = Utilities.GetImportedFileObject(SetupContainer, context);
            // The write lock covers only the creation of a missing ImportedFile and is released
            // before the file is set.
            using (context.ContainerWriteLock(SetupContainer))
            {
                if (importedFile == null)
                {
                    // The new object is built on the DataObjectContainer that the project holds
                    // for SetupContainer under Addin.containerKey, and it takes the name
                    // "FluentImportable".
                    importedFile = new Melmedex.Fluent.Data.ImportedFile("FluentImportable", (Melmedex.Core.DataModel.DataObjects.DataObjectContainer)context.Project.GetContainerObject(SetupContainer, Addin.containerKey));
                }
            }
            // The file type is resolved from FilePath through the shared FileTypeManager instance,
            // so SetFile receives the type alongside the path.
            FileType fileType = FileTypeManager.Instance.GetFileType(context, FilePath);
            // The third argument is passed as null, and UseModelInfo is forwarded unchanged.
            importedFile.SetFile(context, FilePath, null, fileType, UseModelInfo);
            // This nested command is waited on synchronously, while this method holds no write
            // lock, and it receives a one-element list plus true for its last argument.
            Melmedex.ProjectSchematic.Commands.SetInternallyProvidedDataCommand.InvokeAndWait(context, SetupContainer, new System.Collections.Generic.List<string>(new string[] { "SimulationGeneratedMesh" }), true);
            // Setup and run settings are fetched after the file is set and the nested command has
            // finished, so both come from the container's current state.
            Melmedex.Fluent.Data.SetupData setup = Utilities.GetFluentSetupObject(SetupContainer, context);
            Melmedex.Fluent.Data.RunSettings settings = Utilities.GetRunSettings(SetupContainer, context);
            // Both the dimension setting and the model-info flags are written inside this single
            // write lock.
            using (context.ContainerWriteLock(SetupContainer))
            {
                // Dimension is read only after SetFile, so it reflects whatever SetFile left on
                // the object. Only the exact value 2 selects TwoD; 3, and any other value such as
                // 0 or 1, selects ThreeD.
                if (importedFile.Dimension == 2)
                {
                    settings.SetProperty("Dimension", CaseDimension.TwoD);
                }
                else
                {
                    settings.SetProperty("Dimension", CaseDimension.ThreeD);
                }
                setup.EditorOpen(); // -- needed for gui
                // When UseModelInfo is false, the four flags below keep their existing values on
                // the setup.
                if (UseModelInfo)
                {
                    setup.SetProperties(new System.Collections.Generic.Dictionary<string, object>() 
                    {
                        {"IterationsSpecified", true},
                        {"UsingSolutionStrategy", false},
                        {"InitializationValid", true },
                        {"ModelInfoCompatible", true }
                    }
                        );
                }
            }
            // These three calls run after the write lock is released, in this order: providers,
            // then base name from FilePath, then source-change handling with both flags true.
            setup.PopulateProviders(context);
            setup.SetBaseName(context, FilePath);
            setup.HandleSourceChanges(context, true, true);
        }

        /// <summary>
        /// Builds the command through the Set methods, so all four parameter names are recorded,
        /// and submits it without waiting for completion.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool UseModelInfo, bool CopyLocal)
        {
            var cmd = new global::Melmedex.Fluent.Commands.SetImportedFileCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            cmd.SetUseModelInfo(UseModelInfo);
            cmd.SetCopyLocal(CopyLocal);
            return context.InvokeAsync(cmd);
        }

        /// <summary>
        /// Same as the previous overload, but passes the progress monitor to the context with the
        /// command.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool UseModelInfo, bool CopyLocal)
        {
            var cmd = new global::Melmedex.Fluent.Commands.SetImportedFileCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            cmd.SetUseModelInfo(UseModelInfo);
            cmd.SetCopyLocal(CopyLocal);
            return context.InvokeAsync(progressMonitor, cmd);
        }

        /// <summary>
        /// Sets WillBeWaitedFor before submitting, then blocks the calling thread on Wait until the
        /// command finishes.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool UseModelInfo, bool CopyLocal)
        {
            var cmd = new global::Melmedex.Fluent.Commands.SetImportedFileCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            cmd.SetUseModelInfo(UseModelInfo);
            cmd.SetCopyLocal(CopyLocal);
            global::Melmedex.Core.Commands.InvokeConfiguration config = new global::Melmedex.Core.Commands.InvokeConfiguration();
            config.WillBeWaitedFor = true;
            context.InvokeAsync(config, cmd).Wait();
        }

        /// <summary>
        /// Like the blocking overload above, but the progress monitor travels inside the
        /// InvokeConfiguration and is not passed as a separate argument.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool UseModelInfo, bool CopyLocal)
        {
            var cmd = new global::Melmedex.Fluent.Commands.SetImportedFileCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            cmd.SetUseModelInfo(UseModelInfo);
            cmd.SetCopyLocal(CopyLocal);
            global::Melmedex.Core.Commands.InvokeConfiguration config = new global::Melmedex.Core.Commands.InvokeConfiguration();
            config.WillBeWaitedFor = true;
            config.ProgressMonitor = progressMonitor;
            context.InvokeAsync(config, cmd).Wait();
        }

        /// <summary>
        /// Returns an instance with no parameters set and an empty argument list, so
        /// _SpecifiedArguments_ stays null until a Set method is called.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Fluent.Commands.SetImportedFileCommand Create()
        {
            var cmd = new global::Melmedex.Fluent.Commands.SetImportedFileCommand();
            return cmd;
        }

        /// <summary>
        /// This overload leaves CopyLocal unset and keeps "CopyLocal" out of the recorded argument
        /// list.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Fluent.Commands.SetImportedFileCommand Create(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool UseModelInfo)
        {
            var cmd = new global::Melmedex.Fluent.Commands.SetImportedFileCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            cmd.SetUseModelInfo(UseModelInfo);
            return cmd;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Fluent.Commands.SetImportedFileCommand Create(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool UseModelInfo, bool CopyLocal)
        {
            var cmd = new global::Melmedex.Fluent.Commands.SetImportedFileCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            cmd.SetUseModelInfo(UseModelInfo);
            cmd.SetCopyLocal(CopyLocal);
            return cmd;
        }

        /// <summary>
        /// Each Set method returns this, so calls can be chained, and appends the name on every
        /// call. Calling SetFilePath twice therefore records "FilePath" twice.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Commands.SetImportedFileCommand SetSetupContainer(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_SetupContainer)
        {
            SetupContainer = new_SetupContainer;
            _arguments_.Add("SetupContainer");
            return this;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Commands.SetImportedFileCommand SetFilePath(string new_FilePath)
        {
            FilePath = new_FilePath;
            _arguments_.Add("FilePath");
            return this;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Commands.SetImportedFileCommand SetUseModelInfo(bool new_UseModelInfo)
        {
            UseModelInfo = new_UseModelInfo;
            _arguments_.Add("UseModelInfo");
            return this;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Commands.SetImportedFileCommand SetCopyLocal(bool new_CopyLocal)
        {
            CopyLocal = new_CopyLocal;
            _arguments_.Add("CopyLocal");
            return this;
        }

        /// <summary>
        /// Unlike the static InvokeAndWait overloads, this passes no InvokeConfiguration, so
        /// WillBeWaitedFor is not set even though the call blocks.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(this).Wait();
        }

        /// <summary>
        /// Submits this instance as it is; only the parameters already given to Set methods appear
        /// in the argument list.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }

        /// <summary>
        /// The progress monitor goes first here, while in the static overloads the context comes
        /// first.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }

        /// <summary>
        /// The getter and setter exchange the set of parameter names that were explicitly given.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public global::System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                // Returns the live list, or null if no Set method has run and nothing has been
                // assigned.
                return _argumentsList_;
            }

            set
            {
                // Copies the given names into a new list, replacing any earlier ones; a null value
                // makes the List constructor throw ArgumentNullException.
                _argumentsList_ = new global::System.Collections.Generic.List<string>(value);
            }
        }

        /// <summary>
        /// Returns the help text for a parameter name through exact, case-sensitive comparisons.
        /// For example, "FilePath" yields "File Name of imported File", while "filepath" or an
        /// unknown name yields null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            if (paramName == "SetupContainer") return "Fluent Setup Container";
            if (paramName == "FilePath") return "File Name of imported File";
            if (paramName == "UseModelInfo") return "Use the new model info from imported file";
            if (paramName == "CopyLocal") return "Specify whether a local copy should be made.\r\n By defaul, the imported file is copied over in project directory as SystemName.msh file";
            return null;
        }

        /// <summary>
        /// Lazily creates the backing list so that the Set methods can always append, even on an
        /// instance made by Create().
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new global::System.Collections.Generic.List<string>();
                }
                return _argumentsList_;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;

        /// <summary>
        /// Stays null until a Set method or the _SpecifiedArguments_ setter fills it; it is the
        /// single store behind both properties.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_ = null;
    }
    #endregion
}
