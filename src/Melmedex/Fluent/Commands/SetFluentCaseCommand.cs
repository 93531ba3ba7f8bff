namespace Melmedex.Fluent.Commands
{
    #region Auto generated code
    /// <summary>
    /// A command for setting the case file on a fluent data object
    /// </summary>
    [global::Melmedex.Core.Commands.CommandAttribute("SetFluentCase")]
    public class SetFluentCaseCommand : global::Melmedex.Core.Commands.ICommand
    {
        /// <summary>
        /// The fluent setup to set the case on
        /// </summary>
        [global::Melmedex.Core.Commands.Parameter]
        public global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer { get; set; }

        /// <summary>
        /// The path to the file. Relative paths are relative to the model
        /// </summary>
        [global::Melmedex.Core.Commands.Parameter(SpecType = typeof(global::Melmedex.Core.DataSpecs.FilePathSpec))]
        public string FilePath { get; set; }

        /// <summary>
        /// Whether to mark the mutable as updated in the file management system
        /// </summary>
        [global::Melmedex.Core.Commands.Parameter]
        public bool IsUpToDate { get; set; }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        public void Execute(global::Melmedex.Core.Commands.IFullContext context)
        {
            // The setup is resolved from SetupContainer on every run, so a command object can be
            // replayed against a different container by changing that property alone.
            Melmedex.Fluent.Data.SetupData setup = Utilities.GetFluentSetupObject(SetupContainer, context);
            // The case file is set before any update signal, so the container is only marked up to
            // date once the setup already holds the new path.
            setup.SetCaseFile(context, FilePath);
            // When IsUpToDate is false the container is left as SetCaseFile left it; nothing here
            // clears an existing up-to-date mark.
            if (IsUpToDate)
            {
                ((Melmedex.Core.DataModel.DataObjects.DataObjectContainer)context.Project.GetContainerObject(SetupContainer, Addin.containerKey)).SignalUpdated();
            }
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool IsUpToDate)
        {
            // Each setter below also records its parameter name, so every argument passed to this
            // overload counts as specified, even a false IsUpToDate.
            var cmd = new global::Melmedex.Fluent.Commands.SetFluentCaseCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            cmd.SetIsUpToDate(IsUpToDate);
            return context.InvokeAsync(cmd);
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool IsUpToDate)
        {
            // Same as the overload above, with the progress monitor handed straight to the context
            // rather than through an InvokeConfiguration.
            var cmd = new global::Melmedex.Fluent.Commands.SetFluentCaseCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            cmd.SetIsUpToDate(IsUpToDate);
            return context.InvokeAsync(progressMonitor, cmd);
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool IsUpToDate)
        {
            // WillBeWaitedFor tells the context the caller blocks on the result; Wait() then holds
            // this thread until the command finishes.
            var cmd = new global::Melmedex.Fluent.Commands.SetFluentCaseCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            cmd.SetIsUpToDate(IsUpToDate);
            global::Melmedex.Core.Commands.InvokeConfiguration config = new global::Melmedex.Core.Commands.InvokeConfiguration();
            config.WillBeWaitedFor = true;
            context.InvokeAsync(config, cmd).Wait();
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool IsUpToDate)
        {
            // Here the progress monitor travels inside the configuration, because this InvokeAsync
            // overload takes one configuration object instead of a separate monitor argument.
            var cmd = new global::Melmedex.Fluent.Commands.SetFluentCaseCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            cmd.SetIsUpToDate(IsUpToDate);
            global::Melmedex.Core.Commands.InvokeConfiguration config = new global::Melmedex.Core.Commands.InvokeConfiguration();
            config.WillBeWaitedFor = true;
            config.ProgressMonitor = progressMonitor;
            context.InvokeAsync(config, cmd).Wait();
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Fluent.Commands.SetFluentCaseCommand Create()
        {
            // Returns a command with no recorded arguments; _SpecifiedArguments_ stays null until
            // a setter runs or the list is assigned.
            var cmd = new global::Melmedex.Fluent.Commands.SetFluentCaseCommand();
            return cmd;
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Fluent.Commands.SetFluentCaseCommand Create(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool IsUpToDate)
        {
            // Runs the three setters, so all three parameter names end up in the
            // specified-argument list.
            var cmd = new global::Melmedex.Fluent.Commands.SetFluentCaseCommand();
            cmd.SetSetupContainer(SetupContainer);
            cmd.SetFilePath(FilePath);
            cmd.SetIsUpToDate(IsUpToDate);
            return cmd;
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Commands.SetFluentCaseCommand SetSetupContainer(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_SetupContainer)
        {
            // The name is added on every call, so calling the same setter twice lists
            // "SetupContainer" twice.
            SetupContainer = new_SetupContainer;
            _arguments_.Add("SetupContainer");
            return this;
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Commands.SetFluentCaseCommand SetFilePath(string new_FilePath)
        {
            FilePath = new_FilePath;
            _arguments_.Add("FilePath");
            return this;
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Commands.SetFluentCaseCommand SetIsUpToDate(bool new_IsUpToDate)
        {
            // Recording the name matters for a bool, because a recorded false is kept apart from
            // an unset property that merely holds the default false.
            IsUpToDate = new_IsUpToDate;
            _arguments_.Add("IsUpToDate");
            return this;
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context)
        {
            // The instance overloads pass no InvokeConfiguration, so WillBeWaitedFor is not set
            // even though this method blocks.
            context.InvokeAsync(this).Wait();
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public global::System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                // Returns the backing list itself, which is null when no argument has been
                // recorded or assigned.
                return _argumentsList_;
            }

            set
            {
                // Copies the incoming sequence into a new list, so later changes to the caller's
                // collection are not seen; a null value throws from the List constructor.
                _argumentsList_ = new global::System.Collections.Generic.List<string>(value);
            }
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            // No parameter documentation is given for this command, so every name yields null.
            return null;
        }

        /// <summary>
        /// A command for setting the case file on a fluent data object
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                // Created lazily, so a command that never had an argument set reports null, not an
                // empty list, through _SpecifiedArguments_.
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new global::System.Collections.Generic.List<string>();
                }
                return _argumentsList_;
            }
        }

        /// <summary>
        /// A public field with no reader in this class; it starts false on each new command.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_ = null;
    }
    #endregion
}
