using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Locale;
using Melviren.Core.ParameterManager;
using Melviren.Core.ProgressMonitoring;
using Melviren.Fluent.Common;
using Melviren.Fluent.Controls;
using Melviren.Fluent.Data;
using Melviren.Fluent.External;

namespace Melviren.Fluent.Commands
{
	/// <summary>
	/// Generated Command to callup UpdateSetupUsingParameters in C#.
	/// </summary>
	[Command("UpdateSetupUsingParameters")]
	public class UpdateSetupUsingParametersCommand : ICommand
	{
		/// <summary>
		///  Create Fluent Parameter in Fluent Addin
		///  </summary>
		public void Execute(CommandContext context)
		{
			SetupData setupObj = Utilities.GetFluentSetupObject(this.Container, context);
			setupObj.UpdateFluentParameters(context);
		}
		
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container)
		{
			var _cmd_ = new UpdateSetupUsingParametersCommand();
				_cmd_.SetContainer(Container);
			return context.InvokeAsync(_cmd_);
		}


		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static CommandAsyncResult InvokeAsync(ICommandContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
		{
			var _cmd_ = new UpdateSetupUsingParametersCommand();
				_cmd_.SetContainer(Container);
			return context.InvokeAsync(progressMonitor, _cmd_);
		}


		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static void InvokeAndWait(ICommandContext context, DataContainerReference Container)
		{
			var _cmd_ = new UpdateSetupUsingParametersCommand();
				_cmd_.SetContainer(Container);
			context.InvokeAsync(_cmd_).Wait();
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static void InvokeAndWait(ICommandContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
		{
			var _cmd_ = new UpdateSetupUsingParametersCommand();
				_cmd_.SetContainer(Container);
			context.InvokeAsync(progressMonitor, _cmd_).Wait();
		}

		/// <summary>
		///  Factory method for creating command UpdateSetupUsingParameters .
		///  </summary>

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static UpdateSetupUsingParametersCommand Create()
		{
		    return new UpdateSetupUsingParametersCommand();
		}

		/// <summary>
		///  Factory method for creating command UpdateSetupUsingParameters .
		///  </summary>
		///  <param name="Container">  Fluent Setup container reference  </param>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static UpdateSetupUsingParametersCommand Create(DataContainerReference Container)
		{
		    var cmd = new UpdateSetupUsingParametersCommand();
		    cmd.SetContainer(Container);
		    return cmd;
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public UpdateSetupUsingParametersCommand SetContainer(DataContainerReference new_Container) 
		{
			Container = new_Container;
			_arguments_.Add("Container");
			return this;
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public void InvokeAndWait(ICommandContext context)
		{
			context.InvokeAsync(this).Wait();
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public CommandAsyncResult InvokeAsync(ICommandContext context)
		{
			return context.InvokeAsync(this);
		}

		/// <summary>
		///  Fluent Setup container reference
		///  </summary>
		[Parameter]
		public DataContainerReference Container;
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public void InvokeAndWait(IProgressMonitor progressMonitor, ICommandContext context)
		{
			context.InvokeAsync(progressMonitor, this).Wait();
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, ICommandContext context)
		{
			return context.InvokeAsync(progressMonitor, this);
		}
		
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public Boolean _IsArgListProcessed_ = false;

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		private List<String> _argumentsList_ = null;

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public IEnumerable<String> _SpecifiedArguments_
		{   set	{
				_argumentsList_ = new List<String>(value);
			}
			
			get {
				return _argumentsList_;
			}
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static String _GetDocumentation_(String paramName)
		{
			if (paramName.Length == 0)
				return @"<summary>
 Create Fluent Parameter in Fluent Addin
 </summary>";
			if (paramName == "Container")
				return @"Fluent Setup container reference";
		return null;
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		private List<String> _arguments_
		{   get {
				if (_argumentsList_ == null)
					_argumentsList_ = new List<String>();
				return _argumentsList_;
			}
		}
	} // End of 'UpdateSetupUsingParametersCommand' class

} // End of namespace
