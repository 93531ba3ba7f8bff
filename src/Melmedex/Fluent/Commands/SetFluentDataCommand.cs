namespace Melmedex.Fluent.Commands
{
    #region Auto generated code
    /// <summary>
    /// A command for setting the data file on a Fluent data object
    /// </summary>
    [global::Melmedex.Core.Commands.CommandAttribute("SetFluentData")]
    public class SetFluentDataCommand : global::Melmedex.Core.Commands.ICommand
    {
        /// <summary>
        /// The fluent setup to set the data file on
        /// </summary>
        [global::Melmedex.Core.Commands.Parameter]
        public global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer { get; set; }

        /// <summary>
        /// The path to the file. Relative paths are relative to the model
        /// </summary>
        [global::Melmedex.Core.Commands.Parameter(SpecType = typeof(global::Melmedex.Core.DataSpecs.FilePathSpec))]
        public string FilePath { get; set; }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        public void Execute(global::Melmedex.Core.Commands.IFullContext context)
        {
            // Resolved the same way as in SetFluentCaseCommand, so a bad SetupContainer fails here
            // before any file is touched.
            Melmedex.Fluent.Data.SetupData setup = Utilities.GetFluentSetupObject(SetupContainer, context);
            // This command has no up-to-date option, so it never signals the container as updated.
            setup.SetDataFile(context, FilePath);
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath)
        {
            // Each setter records its parameter name, so both arguments of this overload count as
            // specified.
            var cmd = new global::Melmedex.Fluent.Commands.SetFluentDataCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            return context.InvokeAsync(cmd);
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath)
        {
            // The progress monitor goes straight to the context, not through an
            // InvokeConfiguration.
            var cmd = new global::Melmedex.Fluent.Commands.SetFluentDataCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            return context.InvokeAsync(progressMonitor, cmd);
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath)
        {
            // WillBeWaitedFor tells the context the caller blocks; Wait() holds this thread until
            // the command ends.
            var cmd = new global::Melmedex.Fluent.Commands.SetFluentDataCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            global::Melmedex.Core.Commands.InvokeConfiguration config = new global::Melmedex.Core.Commands.InvokeConfiguration();
            config.WillBeWaitedFor = true;
            context.InvokeAsync(config, cmd).Wait();
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath)
        {
            // The monitor is carried inside the configuration because this InvokeAsync overload
            // takes a single configuration object.
            var cmd = new global::Melmedex.Fluent.Commands.SetFluentDataCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            global::Melmedex.Core.Commands.InvokeConfiguration config = new global::Melmedex.Core.Commands.InvokeConfiguration();
            config.WillBeWaitedFor = true;
            config.ProgressMonitor = progressMonitor;
            context.InvokeAsync(config, cmd).Wait();
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Fluent.Commands.SetFluentDataCommand Create()
        {
            // No arguments are recorded, so _SpecifiedArguments_ stays null until a setter runs.
            var cmd = new global::Melmedex.Fluent.Commands.SetFluentDataCommand();
            return cmd;
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Fluent.Commands.SetFluentDataCommand Create(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath)
        {
            // Both setters run, so both parameter names are in the specified-argument list.
            var cmd = new global::Melmedex.Fluent.Commands.SetFluentDataCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            return cmd;
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Commands.SetFluentDataCommand SetSetupContainer(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_SetupContainer)
        {
            // The name is appended on every call, so repeated calls produce duplicate entries.
            SetupContainer = new_SetupContainer;
            _arguments_.Add("SetupContainer");
            return this;
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Commands.SetFluentDataCommand SetFilePath(string new_FilePath)
        {
            FilePath = new_FilePath;
            _arguments_.Add("FilePath");
            return this;
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context)
        {
            // No configuration is passed, so WillBeWaitedFor stays unset even though this call
            // blocks.
            context.InvokeAsync(this).Wait();
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public global::System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                // Hands out the backing list itself, null when nothing has been recorded.
                return _argumentsList_;
            }

            set
            {
                // Copies into a fresh list; a null value throws from the List constructor.
                _argumentsList_ = new global::System.Collections.Generic.List<string>(value);
            }
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            // No per-parameter documentation exists for this command, so every name yields null.
            return null;
        }

        /// <summary>
        /// A command for setting the data file on a Fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                // Lazy creation keeps an argument-free command reporting null rather than an empty
                // list.
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new global::System.Collections.Generic.List<string>();
                }
                return _argumentsList_;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_ = null;
    }
    #endregion
}
