using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using Melmedex.Core.Commands;
using Melmedex.Core.DataSpecs;

namespace Melmedex.Fluent.Commands {
    [CommandAttribute("CreateSolutionTransferCell", Namespace = "Fluent", Exposure = Core.DataSpecs.ExposureLevel.Experimental)]
    public class CreateSolutionTransferCellCommand : ICommand {

        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_;

        [ParameterAttribute()]
        public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container { get; set; }

        [ParameterAttribute()]
        public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference TransferComponentName { get; set; }
        
        public void Execute(IFullContext context)
        {
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference TransferComponentName)
        {
            CreateSolutionTransferCellCommand command_ = new CreateSolutionTransferCellCommand();
            command_.SetContainer(Container);
            command_.SetTransferComponentName(TransferComponentName);
            return context.InvokeAsync(command_);
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference TransferComponentName)
        {
            CreateSolutionTransferCellCommand command_ = new CreateSolutionTransferCellCommand();
            command_.SetContainer(Container);
            command_.SetTransferComponentName(TransferComponentName);
            return context.InvokeAsync(progressMonitor, command_);
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference TransferComponentName)
        {
            CreateSolutionTransferCellCommand command_ = new CreateSolutionTransferCellCommand();
            command_.SetContainer(Container);
            command_.SetTransferComponentName(TransferComponentName);
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration_ = new Melmedex.Core.Commands.InvokeConfiguration();
            invokeConfiguration_.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration_, command_).Wait();
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference TransferComponentName)
        {
            CreateSolutionTransferCellCommand command_ = new CreateSolutionTransferCellCommand();
            command_.SetContainer(Container);
            command_.SetTransferComponentName(TransferComponentName);
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration_ = new Melmedex.Core.Commands.InvokeConfiguration();
            invokeConfiguration_.WillBeWaitedFor = true;
            invokeConfiguration_.ProgressMonitor = progressMonitor;
            context.InvokeAsync(invokeConfiguration_, command_).Wait();
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static CreateSolutionTransferCellCommand Create()
        {
            return new CreateSolutionTransferCellCommand();
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static CreateSolutionTransferCellCommand Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference TransferComponentName)
        {
            CreateSolutionTransferCellCommand command_ = new CreateSolutionTransferCellCommand();
            command_.SetContainer(Container);
            command_.SetTransferComponentName(TransferComponentName);
            return command_;
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public CreateSolutionTransferCellCommand SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
        {
            this.Container = new_Container;
            this._arguments_.Add("Container");
            return this;
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public CreateSolutionTransferCellCommand SetTransferComponentName(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_TransferComponentName)
        {
            this.TransferComponentName = new_TransferComponentName;
            this._arguments_.Add("TransferComponentName");
            return this;
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(this).Wait();
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                return this._argumentsList_;
            }
            set
            {
                this._argumentsList_ = new System.Collections.Generic.List<string>(value);
            }
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            return null;
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                if ((this._argumentsList_ == null))
                {
                    this._argumentsList_ = new System.Collections.Generic.List<string>();
                }
                return this._argumentsList_;
            }
        }
    }
}
