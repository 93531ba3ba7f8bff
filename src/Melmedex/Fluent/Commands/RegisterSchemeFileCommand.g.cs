using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Data;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Melmedex.Fluent.Commands
{
	public partial class RegisterSchemeFileCommand : ICommand
    {
        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public bool _IsArgListProcessed_;

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context,DataContainerReference Container,string FilePath)
        {
            RegisterSchemeFileCommand command = new RegisterSchemeFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            return context.InvokeAsync(command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static void InvokeAndWait(IProtectedContext context,DataContainerReference Container,string FilePath)
        {
            RegisterSchemeFileCommand command = new RegisterSchemeFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }
        
        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context,Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor,DataContainerReference Container,string FilePath)
        {
            RegisterSchemeFileCommand command = new RegisterSchemeFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            return context.InvokeAsync(progressMonitor,command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static void InvokeAndWait(IProtectedContext context,Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor,DataContainerReference Container,string FilePath)
        {
            RegisterSchemeFileCommand command = new RegisterSchemeFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            invokeConfiguration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }
        
        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context,InvokeConfiguration invokeConfiguration,DataContainerReference Container,string FilePath)
        {
            RegisterSchemeFileCommand command = new RegisterSchemeFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            return context.InvokeAsync(invokeConfiguration, command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static void InvokeAndWait(IProtectedContext context,InvokeConfiguration invokeConfiguration,DataContainerReference Container,string FilePath)
        {
            RegisterSchemeFileCommand command = new RegisterSchemeFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static CommandAsyncResult InvokeAsync(DataContainerReference Container,string FilePath)
        {
            RegisterSchemeFileCommand command = new RegisterSchemeFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            return CurrentContext.AsCommandContext.InvokeAsync(command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static void InvokeAndWait(DataContainerReference Container,string FilePath)
        {
            RegisterSchemeFileCommand command = new RegisterSchemeFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
        }
        
        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration,DataContainerReference Container,string FilePath)
        {
            RegisterSchemeFileCommand command = new RegisterSchemeFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static void InvokeAndWait(InvokeConfiguration invokeConfiguration,DataContainerReference Container,string FilePath)
        {
            RegisterSchemeFileCommand command = new RegisterSchemeFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
        }
        
        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static RegisterSchemeFileCommand Create()
        {
            return new RegisterSchemeFileCommand();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static RegisterSchemeFileCommand Create(DataContainerReference Container,string FilePath)
        {
            RegisterSchemeFileCommand command = new RegisterSchemeFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            return command;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public RegisterSchemeFileCommand SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public RegisterSchemeFileCommand SetFilePath(string new_FilePath)
        {
            FilePath = new_FilePath;
            _arguments_.Add("FilePath");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(this).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public void InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor , IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public CommandAsyncResult InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor , IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }
        
        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                return _argumentsList_;
            }
            set
            {
                _argumentsList_ = new List<string>(value);
            }
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            if(paramName.Length == 0)
            {
                return "<summary>\r\n Registers startup scheme file for Fluent editor\r\n </summary>";
            }
            if(paramName == "FilePath")
            {
                return @"Path of FLUENT File to be imported";
            }
            return null;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        private List<string> _argumentsList_;
        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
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
