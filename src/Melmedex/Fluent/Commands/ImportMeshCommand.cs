namespace Melmedex.Fluent.Commands
{
	using Melmedex.Core.Commands;
	using System.CodeDom.Compiler;
	using ProtoCommand = Melmedex.Fluent.Commands.ImportMeshCommand;
	using Melmedex.Core.DataModel.ProjectSystem;
	using Melmedex.Core.ProgressMonitoring;
	using Melmedex.Core.DataSpecs;
	using System.Collections.Generic;
	
	/// <summary>
	///  Import mesh retaining case settings if any
	/// </summary>
	[Command("ImportMesh")]
	[DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "ImportMesh")]
	public class ImportMeshCommand : ICommand
	{
		/// <summary>
		/// Fluent Setup Container
		/// </summary>
		[Parameter]
		public DataContainerReference SetupContainer {get;set;}
		/// <summary>
		/// File Name of imported File
		/// </summary>
		[Parameter(SpecType=typeof(FilePathSpec))]
		public string FilePath {get;set;}
		/// <summary>
		/// File Type of imported File
		/// </summary>
		[Parameter]
		public FileType FileType {get;set;}
		public void Execute(IFullContext context)
		{
			ImportMeshOrCaseInvoker.InvokeAndWait(context as IProtectedContext, SetupContainer, FilePath, FileType, false);
		}
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public  bool _IsArgListProcessed_ = false;
		
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private List<string> _argumentsList_;
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference SetupContainer, string FilePath, FileType FileType)
		{
			var cmdObj = new ProtoCommand();
			cmdObj.SetSetupContainer(SetupContainer);
			cmdObj.SetFilePath(FilePath);
			cmdObj.SetFileType(FileType);
			return context.InvokeAsync(cmdObj);
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(IProtectedContext context, DataContainerReference SetupContainer, string FilePath, FileType FileType)
		{
			var cmdObj = new ProtoCommand();
			cmdObj.SetSetupContainer(SetupContainer);
			cmdObj.SetFilePath(FilePath);
			cmdObj.SetFileType(FileType);
			var invokeConfiguration = new InvokeConfiguration();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, cmdObj).Wait();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static CommandAsyncResult InvokeAsync(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference SetupContainer, string FilePath, FileType FileType)
		{
			var cmdObj = new ProtoCommand();
			cmdObj.SetSetupContainer(SetupContainer);
			cmdObj.SetFilePath(FilePath);
			cmdObj.SetFileType(FileType);
			return context.InvokeAsync(progressMonitor, cmdObj);
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference SetupContainer, string FilePath, FileType FileType)
		{
			var cmdObj = new ProtoCommand();
			cmdObj.SetSetupContainer(SetupContainer);
			cmdObj.SetFilePath(FilePath);
			cmdObj.SetFileType(FileType);
			var invokeConfiguration = new InvokeConfiguration();
			invokeConfiguration.WillBeWaitedFor = true;
			invokeConfiguration.ProgressMonitor = progressMonitor;
			context.InvokeAsync(invokeConfiguration, cmdObj).Wait();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static CommandAsyncResult InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference SetupContainer, string FilePath, FileType FileType)
		{
			var cmdObj = new ProtoCommand();
			cmdObj.SetSetupContainer(SetupContainer);
			cmdObj.SetFilePath(FilePath);
			cmdObj.SetFileType(FileType);
			return context.InvokeAsync(invokeConfiguration, cmdObj);
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference SetupContainer, string FilePath, FileType FileType)
		{
			var cmdObj = new ProtoCommand();
			cmdObj.SetSetupContainer(SetupContainer);
			cmdObj.SetFilePath(FilePath);
			cmdObj.SetFileType(FileType);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, cmdObj).Wait();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static CommandAsyncResult InvokeAsync(DataContainerReference SetupContainer, string FilePath, FileType FileType)
		{
			var cmdObj = new ProtoCommand();
			cmdObj.SetSetupContainer(SetupContainer);
			cmdObj.SetFilePath(FilePath);
			cmdObj.SetFileType(FileType);
			return CurrentContext.AsCommandContext.InvokeAsync(cmdObj);
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(DataContainerReference SetupContainer, string FilePath, FileType FileType)
		{
			var cmdObj = new ProtoCommand();
			cmdObj.SetSetupContainer(SetupContainer);
			cmdObj.SetFilePath(FilePath);
			cmdObj.SetFileType(FileType);
			var invokeConfiguration = new InvokeConfiguration();
			invokeConfiguration.WillBeWaitedFor = true;
			CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, cmdObj).Wait();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference SetupContainer, string FilePath, FileType FileType)
		{
			var cmdObj = new ProtoCommand();
			cmdObj.SetSetupContainer(SetupContainer);
			cmdObj.SetFilePath(FilePath);
			cmdObj.SetFileType(FileType);
			return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, cmdObj);
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference SetupContainer, string FilePath, FileType FileType)
		{
			var cmdObj = new ProtoCommand();
			cmdObj.SetSetupContainer(SetupContainer);
			cmdObj.SetFilePath(FilePath);
			cmdObj.SetFileType(FileType);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, cmdObj).Wait();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static ProtoCommand Create()
		{
			return new ProtoCommand();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static ProtoCommand Create(DataContainerReference SetupContainer, string FilePath, FileType FileType)
		{
			var cmdObj = new ProtoCommand();
			cmdObj.SetSetupContainer(SetupContainer);
			cmdObj.SetFilePath(FilePath);
			cmdObj.SetFileType(FileType);
			return cmdObj;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public ProtoCommand SetSetupContainer(DataContainerReference new_SetupContainer)
		{
			SetupContainer = new_SetupContainer;
			_arguments_.Add("SetupContainer");
			return this;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public ProtoCommand SetFilePath(string new_FilePath)
		{
			FilePath = new_FilePath;
			_arguments_.Add("FilePath");
			return this;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public ProtoCommand SetFileType(FileType new_FileType)
		{
			FileType = new_FileType;
			_arguments_.Add("FileType");
			return this;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public void InvokeAndWait(IProtectedContext context)
		{
			context.InvokeAsync(this).Wait();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public CommandAsyncResult InvokeAsync(IProtectedContext context)
		{
			return context.InvokeAsync(this);
		}
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public void InvokeAndWait(IProgressMonitor progressMonitor, IProtectedContext context)
		{
			context.InvokeAsync(progressMonitor, this).Wait();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, IProtectedContext context)
		{
			return context.InvokeAsync(progressMonitor, this);
		}
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public IEnumerable <string> _SpecifiedArguments_
		{
			get {return _argumentsList_;}
			set {_argumentsList_ = new List <string>(value);}
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static string _GetDocumentation_(string paramName)
		{
			if (paramName.Length == 0)
			{
				return "<summary>\r\n Import mesh retaining case settings if any\r\n </summary>";
			}
			
			if (paramName == @"SetupContainer")
			{
				return @"Fluent Setup Container";
			}
			
			if (paramName == @"FilePath")
			{
				return @"File Name of imported File";
			}
			
			if (paramName == @"FileType")
			{
				return @"File Type of imported File";
			}
			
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
