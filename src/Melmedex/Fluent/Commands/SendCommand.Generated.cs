using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Fluent.Commands
{
	/// <summary>
	/// <para>
	///     Execute a scheme, FLUENT GUI, or FLUENT TUI command(s) in the currently 
	///     open FLUENT session.  FLUENT GUI commands cannot be run if the currently open 
	///     FLUENT session is running in no GUI mode. 
	/// </para>
	/// <para>
	///     If the FLUENT editor is not open, it will be opened in no GUI mode before 
	///     executing the command(s) and then closed after the command(s) is executed.
	/// </para>
	/// </summary>
	/// <example>
	/// <para>
	///     The following code shows how to execute the commands in a FLUENT journal file:
	/// </para>
	/// <code>
	///     >> setup1.SendCommand(Command="/file/read-journal \"E:\\WB Projects\\Fluent Case-Data Files\elbow.jou\" " )
	/// </code>
	/// </example>
	public partial class SendCommand : ICommand
	{
		[ParameterAttribute()]
		public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
		{ get; set; }
		
		[ParameterAttribute(DeprecatedAlias = "Message")]
		public string Command
		{ get; set; }
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public bool _IsArgListProcessed_;
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static CommandAsyncResult InvokeAsync(
			IProtectedContext context, 
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Command)
		{
			var command = new SendCommand();
			command.SetContainer(Container);
			command.SetCommand(Command);
    		
			return context.InvokeAsync(command);
		}
		
    	
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(
			IProtectedContext context, 
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Command)
		{
			var command = new SendCommand();
			command.SetContainer(Container);
			command.SetCommand(Command);
			var invokeConfiguration = new InvokeConfiguration();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, command).Wait();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static CommandAsyncResult InvokeAsync(
			IProtectedContext context,
			IProgressMonitor progressMonitor,

			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Command)
		{
			var command = new SendCommand();
			command.SetContainer(Container);
			command.SetCommand(Command);
    		
			return context.InvokeAsync(progressMonitor, command);
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(
			IProtectedContext context,
			IProgressMonitor progressMonitor,

			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Command)
		{
			var command = new SendCommand();
			command.SetContainer(Container);
			command.SetCommand(Command);
			var invokeConfiguration = new InvokeConfiguration();
			invokeConfiguration.WillBeWaitedFor = true;
			invokeConfiguration.ProgressMonitor = progressMonitor;
			context.InvokeAsync(invokeConfiguration, command).Wait();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static CommandAsyncResult InvokeAsync(
			IProtectedContext context,
			InvokeConfiguration invokeConfiguration, 
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Command)
		{
			var command = new SendCommand();
			command.SetContainer(Container);
			command.SetCommand(Command);
    		
			return context.InvokeAsync(invokeConfiguration, command);
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(
			IProtectedContext context,
			InvokeConfiguration invokeConfiguration, 
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Command)
		{
			var command = new SendCommand();
			command.SetContainer(Container);
			command.SetCommand(Command);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, command).Wait();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static CommandAsyncResult InvokeAsync(
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Command)
		{
			var command = new SendCommand();
			command.SetContainer(Container);
			command.SetCommand(Command);
    		
			return CurrentContext.AsCommandContext.InvokeAsync(command);
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Command)
		{
			var command = new SendCommand();
			command.SetContainer(Container);
			command.SetCommand(Command);
			var invokeConfiguration = new InvokeConfiguration();
			invokeConfiguration.WillBeWaitedFor = true;
			CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static CommandAsyncResult InvokeAsync(
			InvokeConfiguration invokeConfiguration, 
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Command)
		{
			var command = new SendCommand();
			command.SetContainer(Container);
			command.SetCommand(Command);
    		
			return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(
			InvokeConfiguration invokeConfiguration, 
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Command)
		{
			var command = new SendCommand();
			command.SetContainer(Container);
			command.SetCommand(Command);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
		}
		
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static SendCommand Create()
		{
			return new SendCommand();
		}
		
    	
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static SendCommand Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string Command)
		{
			var command = new SendCommand();
			command.SetContainer(Container);
			command.SetCommand(Command);
			return command;
		}
		
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public SendCommand SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
		{
			Container = new_Container;
			_arguments_.Add("Container");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public SendCommand SetCommand(string new_Command)
		{
			Command = new_Command;
			_arguments_.Add("Command");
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
		public IEnumerable<string> _SpecifiedArguments_
		{
			get { return _argumentsList_; }
			set { _argumentsList_ = new List<string>(value); }
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static string _GetDocumentation_(string paramName)
		{
			if (paramName.Length == 0)
			{
				return @"<summary>
     <para>
         Execute a scheme, FLUENT GUI, or FLUENT TUI command(s) in the currently 
         open FLUENT session.  FLUENT GUI commands cannot be run if the currently open 
         FLUENT session is running in no GUI mode. 
     </para>
     <para>
         If the FLUENT editor is not open, it will be opened in no GUI mode before 
         executing the command(s) and then closed after the command(s) is executed.
     </para>
 </summary>
 
 <example>
     <para>
         The following code shows how to execute the commands in a FLUENT journal file:
     </para>
     <code>
         >> setup1.SendCommand(Command=""/file/read-journal \""E:\\WB Projects\\Fluent Case-Data Files\elbow.jou\"" "" )
     </code>
 </example>";
			}
			else if (paramName == "Container")
			{
				return @"Reference to Setup or Solution container";
			}
			else if (paramName == "Command")
			{
				return @"String containing Scheme, FLUENT GUI or FLUENT TUI command(s)";
			}


			return null;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private List<string> _argumentsList_;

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
