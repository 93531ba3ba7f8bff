using System.IO;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// Custom command to register files
    /// If relative path is given and it doesn't exist, then it will try to look for the files 
    /// in the Addin working directory and expand it accordingly.
    /// </summary>
    [Command("CustomRegisterFile",
             Exposure = ExposureLevel.Protected)]
    public class CustomRegisterFileCommand : ICommand
    {
        /// <summary>
        /// This should be either FLUENT Setup or Solution container reference
        /// </summary>
        [Parameter]
        public DataContainerReference Container { get; set; }

        [Parameter]
        public string FilePath { get; set; }

        [Parameter]
        public DataReference FileType { get; set; }

        [Parameter(IsOptional = true, IsReturnValue = true)]
        public Output<DataReference> FileReference { get; set; }

        /// <summary>
        /// Executes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        public void Execute(IFullContext context)
        {
            string filePath = FilePath;
            //1. Find Fluent setup object
            if (!Path.IsPathRooted(FilePath) && !File.Exists(FilePath))
            {
                SetupData setupObj = Utilities.GetFluentSetupObject(Container, context);
                if (setupObj == null)
                {
                    SolutionData solutionObj = Utilities.GetFluentSolutionObject(Container, context);
                    setupObj = solutionObj.GetSetupObject(context);
                }

                //2. Get working directory and expand path
                if (setupObj != null)
                {
                    filePath = Path.Combine(setupObj.GetWorkingDirectory(context), filePath);
                }
            }

            DataReference outputRef = SourceDataObject.RegisterFile(context, filePath, null, FileType);
            Output.SetIfNotNull(FileReference, outputRef);
        }

        #region Distributed Scheduler Invocation Methods

        /// <summary>
        /// Invokes the Command using the specified context and arguments without requiring adoption.
        /// Argument adoption must be done to invoke this method.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataReference> InvokeAsync(IProtectedContext context, DataContainerReference Container, string FilePath, DataReference FileType)
        {
            CustomRegisterFileCommand command = new CustomRegisterFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            command.SetFileType(FileType);
            Output<DataReference> FileReference = new Output<DataReference>();
            command.SetFileReference(FileReference);
            context.InvokeAsync(command);
            return FileReference;
        }

        /// <summary>
        /// Invokes the Command using the specified context and arguments and waits synchronously for the result without requiring adoption.
        /// Argument adoption must be done to invoke this method.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataReference InvokeAndWait(IProtectedContext context, DataContainerReference Container, string FilePath, DataReference FileType)
        {
            CustomRegisterFileCommand command = new CustomRegisterFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            command.SetFileType(FileType);
            Output<DataReference> FileReference = new Output<DataReference>();
            command.SetFileReference(FileReference);
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
            return FileReference.Get();
        }

        /// <summary>
        /// Invokes the Command using the specified context, progress monitor, and arguments without requiring adoption.
        /// Argument adoption must be done to invoke this method.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataReference> InvokeAsync(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container, string FilePath, DataReference FileType)
        {
            CustomRegisterFileCommand command = new CustomRegisterFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            command.SetFileType(FileType);
            Output<DataReference> FileReference = new Output<DataReference>();
            command.SetFileReference(FileReference);
            context.InvokeAsync(progressMonitor, command);
            return FileReference;
        }

        /// <summary>
        /// Invokes the Command using the specified context, progress monitor, and arguments and waits synchronously for the result without requiring adoption.
        /// Argument adoption must be done to invoke this method.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataReference InvokeAndWait(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container, string FilePath, DataReference FileType)
        {
            CustomRegisterFileCommand command = new CustomRegisterFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            command.SetFileType(FileType);
            Output<DataReference> FileReference = new Output<DataReference>();
            command.SetFileReference(FileReference);
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            invokeConfiguration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(invokeConfiguration, command).Wait();
            return FileReference.Get();
        }

        /// <summary>
        /// Invokes the Command using the specified context and arguments without requiring adoption.
        /// Argument adoption must be done to invoke this method.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataReference> InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container, string FilePath, DataReference FileType)
        {
            CustomRegisterFileCommand command = new CustomRegisterFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            command.SetFileType(FileType);
            Output<DataReference> FileReference = new Output<DataReference>();
            command.SetFileReference(FileReference);
            context.InvokeAsync(invokeConfiguration, command);
            return FileReference;
        }

        /// <summary>
        /// Invokes the Command using the specified context and arguments and waits synchronously for the result without requiring adoption.
        /// Argument adoption must be done to invoke this method.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataReference InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container, string FilePath, DataReference FileType)
        {
            CustomRegisterFileCommand command = new CustomRegisterFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            command.SetFileType(FileType);
            Output<DataReference> FileReference = new Output<DataReference>();
            command.SetFileReference(FileReference);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
            return FileReference.Get();
        }

        /// <summary>
        /// Invokes the Command using the current context without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataReference> InvokeAsync(DataContainerReference Container, string FilePath, DataReference FileType)
        {
            CustomRegisterFileCommand command = new CustomRegisterFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            command.SetFileType(FileType);
            Output<DataReference> FileReference = new Output<DataReference>();
            command.SetFileReference(FileReference);
            CurrentContext.AsCommandContext.InvokeAsync(command);
            return FileReference;
        }

        /// <summary>
        /// Invokes the Command using the current context and waits synchronously for the result without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataReference InvokeAndWait(DataContainerReference Container, string FilePath, DataReference FileType)
        {
            CustomRegisterFileCommand command = new CustomRegisterFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            command.SetFileType(FileType);
            Output<DataReference> FileReference = new Output<DataReference>();
            command.SetFileReference(FileReference);
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
            return FileReference.Get();
        }

        /// <summary>
        /// Invokes the Command using the current context and arguments without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataReference> InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container, string FilePath, DataReference FileType)
        {
            CustomRegisterFileCommand command = new CustomRegisterFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            command.SetFileType(FileType);
            Output<DataReference> FileReference = new Output<DataReference>();
            command.SetFileReference(FileReference);
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
            return FileReference;
        }

        /// <summary>
        /// Invokes the Command using the current context and arguments and waits synchronously for the result without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataReference InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container, string FilePath, DataReference FileType)
        {
            CustomRegisterFileCommand command = new CustomRegisterFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            command.SetFileType(FileType);
            Output<DataReference> FileReference = new Output<DataReference>();
            command.SetFileReference(FileReference);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
            return FileReference.Get();
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// A generated method for creating and initializing an instance of this type of Command.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CustomRegisterFileCommand Create()
        {
            return new CustomRegisterFileCommand();
        }

        /// <summary>
        /// A generated method for creating and initializing an instance of this type of Command.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CustomRegisterFileCommand Create(DataContainerReference Container, string FilePath, DataReference FileType)
        {
            CustomRegisterFileCommand command = new CustomRegisterFileCommand();
            command.SetContainer(Container);
            command.SetFilePath(FilePath);
            command.SetFileType(FileType);
            return command;
        }

        /// <summary>
        /// A generated method for setting the argument
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CustomRegisterFileCommand SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        /// <summary>
        /// A generated method for setting the argument
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CustomRegisterFileCommand SetFilePath(string new_FilePath)
        {
            FilePath = new_FilePath;
            _arguments_.Add("FilePath");
            return this;
        }

        /// <summary>
        /// A generated method for setting the argument
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CustomRegisterFileCommand SetFileType(DataReference new_FileType)
        {
            FileType = new_FileType;
            _arguments_.Add("FileType");
            return this;
        }

        /// <summary>
        /// A generated method for setting the argument
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CustomRegisterFileCommand SetFileReference(Output<DataReference> new_FileReference)
        {
            FileReference = new_FileReference;
            _arguments_.Add("FileReference");
            return this;
        }

        /// <summary>
        /// Invokes the Command using the specified context and returns the result synchronously without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DataReference InvokeAndWait(IProtectedContext context)
        {
            if (FileReference == null)
            {
                SetFileReference(new Output<DataReference>());
            }
            context.InvokeAsync(this).Wait();
            return FileReference.Get();
        }

        /// <summary>
        /// Invokes the Command using the specified context without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<DataReference> InvokeAsync(IProtectedContext context)
        {
            if (FileReference == null)
            {
                SetFileReference(new Output<DataReference>());
            }
            context.InvokeAsync(this);
            return FileReference;
        }

        /// <summary>
        /// Invokes the Command using the specified context and progress monitor and returns the result synchronously without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DataReference InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
        {
            if (FileReference == null)
            {
                SetFileReference(new Output<DataReference>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return FileReference.Get();
        }

        /// <summary>
        /// Invokes the Command using the specified context and progress monitor without requiring adoption.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<DataReference> InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
        {
            if (FileReference == null)
            {
                SetFileReference(new Output<DataReference>());
            }
            context.InvokeAsync(progressMonitor, this);
            return FileReference;
        }

        #endregion

        #region ICommand Members

        /// <summary>
        /// A generated member for accessing the list of user-specified arguments.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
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

        /// <summary>
        /// A generated method returning the documentation string for this type of Command.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            if (paramName.Length == 0)
            {
                return "<summary>\r\n Custom command to register files\r\n If relative path is given and it doesn't exist, then it will try to look for the files \r\n in the Addin working directory and expand it accordingly.\r\n </summary>";
            }
            if (paramName == "Container")
            {
                return @"This should be either FLUENT Setup or Solution container reference";
            }
            return null;
        }

        #endregion

        #region Implementation

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_ = null;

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

        #endregion
    }
}
