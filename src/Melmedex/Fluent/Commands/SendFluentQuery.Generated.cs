using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Fluent.Commands
{
	/// <summary>
	///   <para>
	///         Execute a scheme command(s) in the currently 
	///         open FLUENT session and returns the result of that scheme command as string in WB
	///     </para>
	///     <para>
	///         If the FLUENT editor is not open, it will be opened in no GUI mode before 
	///         executing the command(s) and then closed after the command(s) is executed.
	///     </para>
	/// </summary>
	/// <example>
	///     <para>
	///         The following code shows how to execute the commands in a FLUENT journal file:
	///     </para>
	///     <code>
	///         >> res = setup1.SendFluentQuery(Query="scheme-function-name")
	///     </code>
	/// </example>
	public partial class SendFluentQuery : ICommand
	{
		[ParameterAttribute()]
		public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
		{ get; set; }
		
		[ParameterAttribute()]
		public string Query
		{ get; set; }
		
		[ParameterAttribute(IsOptional=true)]
		public string ArgString
		{ get; set; }
		
		[ParameterAttribute(IsOptional=true, Default=false)]
		public bool AsyncExecution
		{ get; set; }
		
		[OptionalAttribute()]
		[ParameterAttribute(IsOptional=true, IsReturnValue=true)]
		public Melmedex.Core.Commands.Output<System.String> Result
		{ get; set; }
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public bool _IsArgListProcessed_;
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.Output<System.String> InvokeAsync(
			IProtectedContext context, 
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Query, 
			string ArgString, 
			bool AsyncExecution)
		{
			var command = new SendFluentQuery();
			command.SetContainer(Container);
			command.SetQuery(Query);
			command.SetArgString(ArgString);
			command.SetAsyncExecution(AsyncExecution);
			var resultOutput = new Melmedex.Core.Commands.Output<System.String>();
			command.SetResult(resultOutput);
			
			context.InvokeAsync(command);
			return resultOutput;
		}
		
    	
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static System.String InvokeAndWait(
			IProtectedContext context, 
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Query, 
			string ArgString, 
			bool AsyncExecution)
		{
			var command = new SendFluentQuery();
			command.SetContainer(Container);
			command.SetQuery(Query);
			command.SetArgString(ArgString);
			command.SetAsyncExecution(AsyncExecution);
			var resultOutput = new Melmedex.Core.Commands.Output<System.String>();
			command.SetResult(resultOutput);
			var invokeConfiguration = new InvokeConfiguration();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, command).Wait();
			return resultOutput.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.Output<System.String> InvokeAsync(
			IProtectedContext context,
			IProgressMonitor progressMonitor,

			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Query, 
			string ArgString, 
			bool AsyncExecution)
		{
			var command = new SendFluentQuery();
			command.SetContainer(Container);
			command.SetQuery(Query);
			command.SetArgString(ArgString);
			command.SetAsyncExecution(AsyncExecution);
			var resultOutput = new Melmedex.Core.Commands.Output<System.String>();
			command.SetResult(resultOutput);
			
			context.InvokeAsync(progressMonitor, command);
			return resultOutput;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static System.String InvokeAndWait(
			IProtectedContext context,
			IProgressMonitor progressMonitor,

			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Query, 
			string ArgString, 
			bool AsyncExecution)
		{
			var command = new SendFluentQuery();
			command.SetContainer(Container);
			command.SetQuery(Query);
			command.SetArgString(ArgString);
			command.SetAsyncExecution(AsyncExecution);
			var resultOutput = new Melmedex.Core.Commands.Output<System.String>();
			command.SetResult(resultOutput);
			var invokeConfiguration = new InvokeConfiguration();
			invokeConfiguration.WillBeWaitedFor = true;
			invokeConfiguration.ProgressMonitor = progressMonitor;
			context.InvokeAsync(invokeConfiguration, command).Wait();
			return resultOutput.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.Output<System.String> InvokeAsync(
			IProtectedContext context,
			InvokeConfiguration invokeConfiguration, 
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Query, 
			string ArgString, 
			bool AsyncExecution)
		{
			var command = new SendFluentQuery();
			command.SetContainer(Container);
			command.SetQuery(Query);
			command.SetArgString(ArgString);
			command.SetAsyncExecution(AsyncExecution);
			var resultOutput = new Melmedex.Core.Commands.Output<System.String>();
			command.SetResult(resultOutput);
			
			context.InvokeAsync(invokeConfiguration, command);
			return resultOutput;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static System.String InvokeAndWait(
			IProtectedContext context,
			InvokeConfiguration invokeConfiguration, 
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Query, 
			string ArgString, 
			bool AsyncExecution)
		{
			var command = new SendFluentQuery();
			command.SetContainer(Container);
			command.SetQuery(Query);
			command.SetArgString(ArgString);
			command.SetAsyncExecution(AsyncExecution);
			var resultOutput = new Melmedex.Core.Commands.Output<System.String>();
			command.SetResult(resultOutput);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, command).Wait();
			return resultOutput.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.Output<System.String> InvokeAsync(
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Query, 
			string ArgString, 
			bool AsyncExecution)
		{
			var command = new SendFluentQuery();
			command.SetContainer(Container);
			command.SetQuery(Query);
			command.SetArgString(ArgString);
			command.SetAsyncExecution(AsyncExecution);
			var resultOutput = new Melmedex.Core.Commands.Output<System.String>();
			command.SetResult(resultOutput);
			
			CurrentContext.AsCommandContext.InvokeAsync(command);
			return resultOutput;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static System.String InvokeAndWait(
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Query, 
			string ArgString, 
			bool AsyncExecution)
		{
			var command = new SendFluentQuery();
			command.SetContainer(Container);
			command.SetQuery(Query);
			command.SetArgString(ArgString);
			command.SetAsyncExecution(AsyncExecution);
			var resultOutput = new Melmedex.Core.Commands.Output<System.String>();
			command.SetResult(resultOutput);
			var invokeConfiguration = new InvokeConfiguration();
			invokeConfiguration.WillBeWaitedFor = true;
			CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
			return resultOutput.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.Output<System.String> InvokeAsync(
			InvokeConfiguration invokeConfiguration, 
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Query, 
			string ArgString, 
			bool AsyncExecution)
		{
			var command = new SendFluentQuery();
			command.SetContainer(Container);
			command.SetQuery(Query);
			command.SetArgString(ArgString);
			command.SetAsyncExecution(AsyncExecution);
			var resultOutput = new Melmedex.Core.Commands.Output<System.String>();
			command.SetResult(resultOutput);
			
			CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
			return resultOutput;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static System.String InvokeAndWait(
			InvokeConfiguration invokeConfiguration, 
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Query, 
			string ArgString, 
			bool AsyncExecution)
		{
			var command = new SendFluentQuery();
			command.SetContainer(Container);
			command.SetQuery(Query);
			command.SetArgString(ArgString);
			command.SetAsyncExecution(AsyncExecution);
			var resultOutput = new Melmedex.Core.Commands.Output<System.String>();
			command.SetResult(resultOutput);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
			return resultOutput.Get();
		}
		
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static SendFluentQuery Create()
		{
			return new SendFluentQuery();
		}
		
    	
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static SendFluentQuery Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string Query)
		{
			var command = new SendFluentQuery();
			command.SetContainer(Container);
			command.SetQuery(Query);
			return command;
		}
		
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static SendFluentQuery Create(
			Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, 
			string Query, 
			string ArgString, 
			bool AsyncExecution)
		{
			var command = new SendFluentQuery();
			command.SetContainer(Container);
			command.SetQuery(Query);
			command.SetArgString(ArgString);
			command.SetAsyncExecution(AsyncExecution);
			var resultOutput = new Melmedex.Core.Commands.Output<System.String>();
			command.SetResult(resultOutput);
			return command;
		}
		
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public SendFluentQuery SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
		{
			Container = new_Container;
			_arguments_.Add("Container");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public SendFluentQuery SetQuery(string new_Query)
		{
			Query = new_Query;
			_arguments_.Add("Query");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public SendFluentQuery SetArgString(string new_ArgString)
		{
			ArgString = new_ArgString;
			_arguments_.Add("ArgString");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public SendFluentQuery SetAsyncExecution(bool new_AsyncExecution)
		{
			AsyncExecution = new_AsyncExecution;
			_arguments_.Add("AsyncExecution");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public SendFluentQuery SetResult(Melmedex.Core.Commands.Output<System.String> new_Result)
		{
			Result = new_Result;
			_arguments_.Add("Result");
			return this;
		}
		
    	
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public System.String InvokeAndWait(IProtectedContext context)
		{
			if (Result == null)
			 	SetResult(new Melmedex.Core.Commands.Output<System.String>());
			context.InvokeAsync(this).Wait();
			return Result.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Core.Commands.Output<System.String> InvokeAsync(IProtectedContext context)
		{
			if (Result == null)
			 	SetResult(new Melmedex.Core.Commands.Output<System.String>());
			context.InvokeAsync(this);
			return Result;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public System.String InvokeAndWait(IProgressMonitor progressMonitor, IProtectedContext context)
		{
			if (Result == null)
			 	SetResult(new Melmedex.Core.Commands.Output<System.String>());
			context.InvokeAsync(progressMonitor, this).Wait();
			return Result.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Core.Commands.Output<System.String> InvokeAsync(IProgressMonitor progressMonitor, IProtectedContext context)
		{
			if (Result == null)
			 	SetResult(new Melmedex.Core.Commands.Output<System.String>());
			context.InvokeAsync(progressMonitor, this);
			return Result;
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
         Execute a scheme command(s) in the currently 
         open FLUENT session and returns the result of that scheme command as string in WB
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
         >> res = setup1.SendFluentQuery(Query=""scheme-function-name"")
     </code>
 </example>";
			}
			else if (paramName == "Container")
			{
				return @"Reference to Setup/Solution container";
			}
			else if (paramName == "Query")
			{
				return @"String containing Fluent Scheme function name";
			}
			else if (paramName == "ArgString")
			{
				return @"Optional arguments for scheme function being sent (string as used on scheme side)";
			}
			else if (paramName == "AsyncExecution")
			{
				return @"Optional arguments for executing scheme function in Sync(default) or in Asynch mode.";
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
