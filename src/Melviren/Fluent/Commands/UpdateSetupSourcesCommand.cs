using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ExtensionSystem;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.Selection;
using Melviren.Core.Locale;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.Workflow;
using Melviren.Fluent.Common;
using Melviren.Fluent.Controls;
using Melviren.Fluent.Cortex;
using Melviren.Fluent.Data;
using Melviren.Fluent.External;

namespace Melviren.Fluent.Commands
{
	/// <summary>
	/// Generated Command to callup UpdateSetupSources in C#.
	/// </summary>
	[Command("UpdateFluentSetupSources", Namespace = "Fluent")]
	public class UpdateSetupSourcesCommand : ICommand
	{
		/// <summary>
		///  This is the callback function called when the upstream dependencies change
		///  for Fluent Solution/Setup Cell.
		///  </summary>
		public void Execute(CommandContext context)
		{
			SetupData setupObj = Utilities.GetFluentSetupObject(this.Container, context);
			if (setupObj == null)
			{
				return;
			}
			setupObj.UpdateUpstreamConnection(context, this.SourceContainers);
			setupObj.UpstreamChanged(context);
		}
		
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
		{
			var _cmd_ = new UpdateSetupSourcesCommand();
				_cmd_.SetContainer(Container);
				_cmd_.SetSourceContainers(SourceContainers);
			return context.InvokeAsync(_cmd_);
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static CommandAsyncResult InvokeAsync(ICommandContext context, IProgressMonitor progressMonitor, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
		{
			var _cmd_ = new UpdateSetupSourcesCommand();
				_cmd_.SetContainer(Container);
				_cmd_.SetSourceContainers(SourceContainers);
			return context.InvokeAsync(progressMonitor, _cmd_);
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static void InvokeAndWait(ICommandContext context, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
		{
			var _cmd_ = new UpdateSetupSourcesCommand();
				_cmd_.SetContainer(Container);
				_cmd_.SetSourceContainers(SourceContainers);
			context.InvokeAsync(_cmd_).Wait();
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static void InvokeAndWait(ICommandContext context, IProgressMonitor progressMonitor, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
		{
			var _cmd_ = new UpdateSetupSourcesCommand();
				_cmd_.SetContainer(Container);
				_cmd_.SetSourceContainers(SourceContainers);
			context.InvokeAsync(progressMonitor, _cmd_).Wait();
		}

		/// <summary>
		///  Factory method for creating command UpdateSetupSources .
		///  </summary>

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static UpdateSetupSourcesCommand Create()
		{
		    return new UpdateSetupSourcesCommand();
		}

		/// <summary>
		///  Factory method for creating command UpdateSetupSources .
		///  </summary>
		///  <param name="Container">  Fluent Setup container reference  </param>
		///  <param name="SourceContainers">  Dictionary of sources keyed by the source parameter name  </param>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static UpdateSetupSourcesCommand Create(DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
		{
		    var cmd = new UpdateSetupSourcesCommand();
		    cmd.SetContainer(Container);
		    cmd.SetSourceContainers(SourceContainers);
		    return cmd;
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public UpdateSetupSourcesCommand SetContainer(DataContainerReference new_Container) 
		{
			Container = new_Container;
			_arguments_.Add("Container");
			return this;
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public UpdateSetupSourcesCommand SetSourceContainers(Dictionary<string, List<DataContainerReference>> new_SourceContainers) 
		{
			SourceContainers = new_SourceContainers;
			_arguments_.Add("SourceContainers");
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

		/// <summary>
		///  Dictionary of sources keyed by the source parameter name
		///  </summary>
		[Parameter]
		public Dictionary<string, List<DataContainerReference>> SourceContainers;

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
 This is the callback function called when the upstream dependencies change
 for Fluent Solution/Setup Cell.
 </summary>";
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
	} // End of 'UpdateSetupSourcesCommand' class

} // End of namespace
