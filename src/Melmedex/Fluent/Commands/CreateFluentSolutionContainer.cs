using System;
using System.CodeDom.Compiler;
using System.Reflection;
using Melmedex.Addins.Infrastructure.Solving.Data;
using Melmedex.Addins.Infrastructure.Solving.Utilities;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Preference.Queries;
using Melmedex.Fluent.Data;
using Melmedex.Utilities;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    ///     Creates new solution container command.
    /// </summary>
    [CommandAttribute("CreateSolutionContainer")]
    public class CreateFluentSolutionContainer : ICommand
    {
        /// <summary>
        /// Indicates whether the argument list has been processed.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;

        /// <summary>
        /// The list of specified arguments.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_;

        /// <summary>
        ///     Gets or sets the parameter containing the name of the solution container.
        /// </summary>
        [ParameterAttribute]
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets the output parameter containing the created FluentSolutionDataContainer.
        /// </summary>
        [OptionalAttribute]
        [ParameterAttribute(IsReturnValue = true)]
        public Output<DataContainerReference> CreatedContainer { get; set; }

        public void Execute(IFullContext context)
        {
            var dataContainer = new DataObjectContainer("Melmedex.Fluent.Addin:SolutionContainer");
            var containerRef = context.Project.AddContainer(dataContainer, Name, Addin.containerKey);

            dataContainer.AddEntityTypesFromAssembly(
                Assembly.GetAssembly(typeof(SolverTask))
                );
            SolutionData solutionData;
            using (context.ContainerWriteLock(containerRef))
            {
                solutionData = new SolutionData("SolutionData", dataContainer);
                var runSettings = new RunSettings("RunSettings", dataContainer)
                {
                    DisplayMesh = (bool)GetPreferenceValueQuery.InvokeAndWait(context, "DisplayMeshAfterReading"),
                    EmbedGraphicsWindows = (bool)GetPreferenceValueQuery.InvokeAndWait(context, "EmbedGraphicsWindows"),
                    WorkbenchColorScheme = (bool)GetPreferenceValueQuery.InvokeAndWait(context, "UseWorkbenchColorScheme"),
                    SetupCompilationEnvironment =
                        (bool)GetPreferenceValueQuery.InvokeAndWait(context, "SetupCompilationEnvironmentForUDF")
                };

                var Precision =
                    (string[])GetPreferenceValueQuery.InvokeAndWait(context, "SingleOrDoubleCasePrecision");
                if (Precision[0] == "Double")
                {
                    runSettings.Precision = CasePrecision.Double;
                }
                else
                {
                    runSettings.Precision = CasePrecision.Single;
                }

                new FluentCase("FluentCase", dataContainer);
                new FluentResultsProvider("SolutionData", dataContainer);
                new ComponentSolveSettingsEntityFactory().CreateWithDefaultEntityName(dataContainer);
                ExpertProperties.NewExpertProperties(dataContainer, JobManager.Data.JobRunMode.Local);
                ComponentSettingsForRsmDpUpdateHelpers.CreateNewInstance(dataContainer);
                solutionData.EnableSolutionMonitoring = (bool)GetPreferenceValueQuery.InvokeAndWait(context, "EnableConvergenceChart");
            }
            Output.SetIfNotNull(CreatedContainer, containerRef);
        }

        #region Invoking methods

        /// <summary>
        /// Invokes CreateFluentSolutionContainer asynchronously.
        /// </summary>
        /// <param name="context">Context in which to invoke the command.</param>
        /// <param name="Name">The parameter containing the name of the solution container.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(IProtectedContext context, string Name)
        {
            CreateFluentSolutionContainer command = new CreateFluentSolutionContainer();
            command.SetName(Name);
            var CreatedContainerOut = new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerOut);
            context.InvokeAsync(command);
            return CreatedContainerOut;
        }

        /// <summary>
        /// Invokes CreateFluentSolutionContainer and waits for the execution to finish.
        /// </summary>
        /// <param name="context">Context in which to invoke the command.</param>
        /// <param name="Name">The parameter containing the name of the solution container.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(IProtectedContext context, string Name)
        {
            CreateFluentSolutionContainer command = new CreateFluentSolutionContainer();
            command.SetName(Name);
            var CreatedContainerOut = new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerOut);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, command).Wait();
            return CreatedContainerOut.Get();
        }

        /// <summary>
        /// Invokes CreateFluentSolutionContainer asynchronously.
        /// </summary>
        /// <param name="context">Context in which to invoke the command.</param>
        /// <param name="progressMonitor">Monitor which receives progress updates.</param>
        /// <param name="Name">The parameter containing the name of the solution container.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, string Name)
        {
            CreateFluentSolutionContainer command = new CreateFluentSolutionContainer();
            command.SetName(Name);
            var CreatedContainerOut = new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerOut);
            context.InvokeAsync(progressMonitor, command);
            return CreatedContainerOut;
        }

        /// <summary>
        /// Invokes CreateFluentSolutionContainer and waits for the execution to finish.
        /// </summary>
        /// <param name="context">Context in which to invoke the command.</param>
        /// <param name="Name">The parameter containing the name of the solution container.</param>
        /// <param name="progressMonitor">Monitor which receives progress updates.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, string Name)
        {
            CreateFluentSolutionContainer command = new CreateFluentSolutionContainer();
            command.SetName(Name);
            var CreatedContainerOut = new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerOut);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, command).Wait();
            return CreatedContainerOut.Get();

        }

        /// <summary>
        /// Invokes CreateFluentSolutionContainer asynchronously.
        /// </summary>
        /// <param name="context">Context in which to invoke the command.</param>
        /// <param name="invokeConfiguration">Settings for invoking this command.</param>
        /// <param name="Name">The parameter containing the name of the solution container.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, string Name)
        {
            CreateFluentSolutionContainer command = new CreateFluentSolutionContainer();
            command.SetName(Name);
            var CreatedContainerOut = new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerOut);
            context.InvokeAsync(invokeConfiguration, command);
            return CreatedContainerOut;
        }

        /// <summary>
        /// Invokes CreateFluentSolutionContainer and waits for the execution to finish.
        /// </summary>
        /// <param name="context">Context in which to invoke the command.</param>
        /// <param name="invokeConfiguration">Settings for invoking this command.</param>
        /// <param name="Name">The parameter containing the name of the solution container.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, string Name)
        {
            CreateFluentSolutionContainer command = new CreateFluentSolutionContainer();
            command.SetName(Name);
            var CreatedContainerOut = new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerOut);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
            return CreatedContainerOut.Get();

        }

        /// <summary>
        /// Invokes CreateFluentSolutionContainer, with the current command context, asynchronously.
        /// </summary>
        /// <param name="Name">The parameter containing the name of the solution container.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(string Name)
        {
            CreateFluentSolutionContainer command = new CreateFluentSolutionContainer();
            command.SetName(Name);
            var CreatedContainerOut = new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerOut);
            CurrentContext.AsCommandContext.InvokeAsync(command);
            return CreatedContainerOut;
        }

        /// <summary>
        /// Invokes CreateFluentSolutionContainer and waits for the execution to finish.
        /// with the current command context.
        /// </summary>
        /// <param name="Name">The parameter containing the name of the solution container.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(string Name)
        {
            CreateFluentSolutionContainer command = new CreateFluentSolutionContainer();
            command.SetName(Name);
            var CreatedContainerOut = new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerOut);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(configuration, command).Wait();
            return CreatedContainerOut.Get();
        }

        /// <summary>
        /// Invokes CreateFluentSolutionContainer asynchronously.
        /// with the current command context.
        /// </summary>
        /// <param name="invokeConfiguration">Settings for invoking this command.</param>
        /// <param name="Name">The parameter containing the name of the solution container.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(InvokeConfiguration invokeConfiguration, string Name)
        {
            CreateFluentSolutionContainer command = new CreateFluentSolutionContainer();
            command.SetName(Name);
            var CreatedContainerOut = new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerOut);
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
            return CreatedContainerOut;
        }

        /// <summary>
        /// Invokes CreateFluentSolutionContainer and waits for the execution to finish.
        /// with the current command context.
        /// </summary>
        /// <param name="invokeConfiguration">Settings for invoking this command.</param>
        /// <param name="Name">The parameter containing the name of the solution container.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(InvokeConfiguration invokeConfiguration, string Name)
        {
            CreateFluentSolutionContainer command = new CreateFluentSolutionContainer();
            command.SetName(Name);
            var CreatedContainerOut = new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerOut);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
            return CreatedContainerOut.Get();
        }

        #endregion

        #region Fluent interface

        /// <summary>
        /// Creates a new command configured for chaining.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CreateFluentSolutionContainer Create()
        {
            return new CreateFluentSolutionContainer();
        }

        /// <summary>
        /// Creates a new command configured for chaining and sets the Name.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CreateFluentSolutionContainer Create(string Name)
        {
            CreateFluentSolutionContainer command = new CreateFluentSolutionContainer();
            command.SetName(Name);
            return command;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CreateFluentSolutionContainer SetName(string new_Name)
        {
            this.Name = new_Name;
            this._arguments_.Add("Name");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CreateFluentSolutionContainer SetCreatedContainer(Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> new_CreatedContainer)
        {
            this.CreatedContainer = new_CreatedContainer;
            this._arguments_.Add("CreatedContainer");
            return this;
        }

        /// <summary>
        /// Executes the command and returns the result of the CreatedContainer.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(IProtectedContext context)
        {
            if (CreatedContainer == null)
            {
                SetCreatedContainer(new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>());
            }
            context.InvokeAsync(this).Wait();
            return CreatedContainer.Get();
        }

        /// <summary>
        /// Instructs the command to be run in the provided context.
        /// </summary>
        /// <returns> Values associated with the Output type.</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(IProtectedContext context)
        {
            if (CreatedContainer == null)
            {
                SetCreatedContainer(new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>());
            }
            context.InvokeAsync(this);
            return CreatedContainer;
        }

        /// <summary>
        /// Executes the command and returns the result of the CreatedContainer.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
        {
            if (CreatedContainer == null)
            {
                SetCreatedContainer(new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return CreatedContainer.Get();
        }

        /// <summary>
        /// Instructs the command to be run in the provided context.
        /// </summary>
        /// <returns> Values associated with the Output type.</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
        {
            if (CreatedContainer == null)
            {
                SetCreatedContainer(new Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>());
            }
            context.InvokeAsync(progressMonitor, this);
            return CreatedContainer;
        }

        #endregion

        #region Support

        /// <summary>
        /// The list of specified arguments.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_ { get { return _argumentsList_; } set { _argumentsList_ = new System.Collections.Generic.List<string>(value); } }

        /// <summary>
        /// Gets the documentation for this command.
        /// </summary>
        /// <param name="paramName">The name of parameter or null to get general command documentation.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            return null;
        }

        /// <summary>
        /// The list of specified arguments.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                if (_argumentsList_ == null)
                    _argumentsList_ = new System.Collections.Generic.List<string>();
                return _argumentsList_;
            }
        }

        #endregion
    }
}
