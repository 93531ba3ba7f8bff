using System.Collections.Generic;
using System.Reflection;
using System.CodeDom.Compiler;
using System.Resources;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.Preference.Queries;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Core.DataModel.ProjectSystem;
using static Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.SystemCouplingDataTransferProvider;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
    [Command("CreateSetupContainer")]
    public class CreateSetupContainerCommand : ICommand, ICommandBase
    {
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;

        [Parameter]
        public string Name { get; set; }

        [Parameter(IsReturnValue = true)]
        [Optional]
        public Output<DataContainerReference> CreatedContainer { get; set; }

        public CreateSetupContainerCommand()
        {
        }

        public void Execute(IFullContext context)
        {
            var setupContainer = new FluentSetupContainer("Melmedex.Fluent.Addin:SetupContainer");
            var setupData = new SetupData("SetupData", setupContainer);
            new RunSettings("RunSettings", setupContainer);
            new FluentSetupProvider("SetupData", setupContainer);
            setupContainer.AddEntityTypesFromAssembly(Assembly.GetAssembly(typeof(SystemCouplingSetupDataTransferProvider)));
            new SystemCouplingSetupDataTransferProvider("Setup Coupling Data", setupContainer);

            var newSetupContainer = context.Project.AddContainer(setupContainer, Name, Addin.containerKey);
            setupData.SetPreferencesForLauncher(context);
            if (DoesPreferenceExistQuery.InvokeAndWait(context, "EnableSetupOutputData"))
            {
                setupData.GenerateSetupOutput = (bool)GetPreferenceValueQuery.InvokeAndWait(context, "EnableSetupOutputData");
            }
            else
            {
                setupData.GenerateSetupOutput = false;
            }
            Output.SetIfNotNull(CreatedContainer, newSetupContainer);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(IProtectedContext context, string Name)
        {
            var command = Create(Name);
            var output = new Output<DataContainerReference>();
            command.SetCreatedContainer(output);
            context.InvokeAsync(command);
            return output;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(IProtectedContext context, string Name)
        {
            var command = Create(Name);
            var output = new Output<DataContainerReference>();
            command.SetCreatedContainer(output);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, command).Wait();
            return output.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(IProtectedContext context, IProgressMonitor progressMonitor, string Name)
        {
            var command = Create(Name);
            var output = new Output<DataContainerReference>();
            command.SetCreatedContainer(output);
            context.InvokeAsync(progressMonitor, command);
            return output;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(IProtectedContext context, IProgressMonitor progressMonitor, string Name)
        {
            var command = Create(Name);
            var output = new Output<DataContainerReference>();
            command.SetCreatedContainer(output);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, command).Wait();
            return output.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, string Name)
        {
            var command = Create(Name);
            var output = new Output<DataContainerReference>();
            command.SetCreatedContainer(output);
            context.InvokeAsync(invokeConfiguration, command);
            return output;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, string Name)
        {
            var command = Create(Name);
            var output = new Output<DataContainerReference>();
            command.SetCreatedContainer(output);
            var configuration = invokeConfiguration.Clone();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, command).Wait();
            return output.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(string Name)
        {
            var command = Create(Name);
            var output = new Output<DataContainerReference>();
            command.SetCreatedContainer(output);
            CurrentContext.AsCommandContext.InvokeAsync(command);
            return output;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(string Name)
        {
            var command = Create(Name);
            var output = new Output<DataContainerReference>();
            command.SetCreatedContainer(output);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(configuration, command).Wait();
            return output.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(InvokeConfiguration invokeConfiguration, string Name)
        {
            var command = Create(Name);
            var output = new Output<DataContainerReference>();
            command.SetCreatedContainer(output);
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
            return output;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(InvokeConfiguration invokeConfiguration, string Name)
        {
            var command = Create(Name);
            var output = new Output<DataContainerReference>();
            command.SetCreatedContainer(output);
            var configuration = invokeConfiguration.Clone();
            configuration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(configuration, command).Wait();
            return output.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CreateSetupContainerCommand Create()
        {
            return new CreateSetupContainerCommand();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CreateSetupContainerCommand Create(string Name)
        {
            var command = new CreateSetupContainerCommand();
            command.SetName(Name);
            return command;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CreateSetupContainerCommand SetName(string new_Name)
        {
            Name = new_Name;
            _arguments_.Add("Name");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CreateSetupContainerCommand SetCreatedContainer(Output<DataContainerReference> new_CreatedContainer)
        {
            CreatedContainer = new_CreatedContainer;
            _arguments_.Add("CreatedContainer");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DataContainerReference InvokeAndWait(IProtectedContext context)
        {
            EnsureCreatedContainer();
            context.InvokeAsync(this).Wait();
            return CreatedContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<DataContainerReference> InvokeAsync(IProtectedContext context)
        {
            EnsureCreatedContainer();
            context.InvokeAsync(this);
            return CreatedContainer;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DataContainerReference InvokeAndWait(IProgressMonitor progressMonitor, IProtectedContext context)
        {
            EnsureCreatedContainer();
            context.InvokeAsync(progressMonitor, this).Wait();
            return CreatedContainer.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<DataContainerReference> InvokeAsync(IProgressMonitor progressMonitor, IProtectedContext context)
        {
            EnsureCreatedContainer();
            context.InvokeAsync(progressMonitor, this);
            return CreatedContainer;
        }

        private void EnsureCreatedContainer()
        {
            if (CreatedContainer == null)
            {
                SetCreatedContainer(new Output<DataContainerReference>());
            }
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public IEnumerable<string> _SpecifiedArguments_
        {
            get { return _argumentsList_; }
            set { _argumentsList_ = new List<string>(value); }
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            return null;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _arguments_
        {
            get
            {
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new List<string>();
                }
                return _argumentsList_;
            }
        }
    }
}
