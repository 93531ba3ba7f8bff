using System.Collections.Generic;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Commands;
using Melviren.Core.Locale;
using Melviren.Core.DataModel;
using Melviren.Fluent.Data;
using System.CodeDom.Compiler;

namespace Melviren.Fluent.Commands
{
	/// <summary>
	///  This is the callback function called when the upstream dependencies change
	///  for Fluent Solution  Cell.
	///  Currently it also sets up connection between Setup/Solution cells
	///  </summary>
	[Command("UpdateSolutionDataSources")]
	public class UpdateSolutionDataSourcesCommand : ICommand
	{
		#region Parameter definitions

		/// <summary>
		///  Container
		///  </summary>
		[Parameter]
		public DataContainerReference Container;

		/// <summary>
		///  SourceContainers
		///  </summary>
		[Parameter]
		public Dictionary<string, List<DataContainerReference>> SourceContainers;

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public bool _IsArgListProcessed_;

		#endregion

		#region Execution

		public void Execute(CommandContext context)
		{
			var setupReferences = new List<DataReference>();
			using (context.ContainerReadLock(Container))
			{
				if (SourceContainers.ContainsKey("FluentSetup"))
				{
					foreach (DataContainerReference setupContainer in SourceContainers["FluentSetup"])
					{
						using (context.ContainerReadLock(setupContainer))
						{
							setupReferences.AddRange(context.Project.GetDataReferencesByType(setupContainer, "SetupData"));
							break;
						}
					}
				}
			}

			if (setupReferences.Count == 1)
			{
				SolutionData solution = Utilities.GetFluentSolutionObject(Container, context);
				solution.SetSetupConnection(context, setupReferences[0]);
				solution.UpdateInitialConditionUpstreamConnection(context, SourceContainers);
			}
		}

		#endregion

		#region Code to construct and invoke commands easily

		/// <summary>
		///  Creates an instance of this command class with optional arguments
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static UpdateSolutionDataSourcesCommand Create()
		{
			return new UpdateSolutionDataSourcesCommand();
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static UpdateSolutionDataSourcesCommand Create(DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
		{
			var command = new UpdateSolutionDataSourcesCommand();
			command.SetContainer(Container);
			command.SetSourceContainers(SourceContainers);
			return command;
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public UpdateSolutionDataSourcesCommand SetContainer(DataContainerReference new_Container)
		{
			Container = new_Container;
			_arguments_.Add("Container");
			return this;
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public UpdateSolutionDataSourcesCommand SetSourceContainers(Dictionary<string, List<DataContainerReference>> new_SourceContainers)
		{
			SourceContainers = new_SourceContainers;
			_arguments_.Add("SourceContainers");
			return this;
		}

		/// <summary>
		///  Invokes this command and waits for it to complete
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public void InvokeAndWait(ICommandContext context)
		{
			context.InvokeAsync(this).Wait();
		}

		/// <summary>
		///  Invokes this command asynchronously and returns an asynchronous result
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public CommandAsyncResult InvokeAsync(ICommandContext context)
		{
			return context.InvokeAsync(this);
		}

		/// <summary>
		///  Invokes this command with a progress monitor and waits for completion
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public void InvokeAndWait(Core.ProgressMonitoring.IProgressMonitor progressMonitor, ICommandContext context)
		{
			context.InvokeAsync(progressMonitor, this).Wait();
		}

		/// <summary>
		///  Invokes this command with a progress monitor and returns an asynchronous result
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public CommandAsyncResult InvokeAsync(Core.ProgressMonitoring.IProgressMonitor progressMonitor, ICommandContext context)
		{
			return context.InvokeAsync(progressMonitor, this);
		}

		#endregion

		#region Code to provide static access to the command without creating an instance

		/// <summary>
		///  Invokes this command asynchronously and returns an asynchronous result
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
		{
			var command = new UpdateSolutionDataSourcesCommand();
			command.SetContainer(Container);
			command.SetSourceContainers(SourceContainers);
			return context.InvokeAsync(command);
		}

		/// <summary>
		///  Invokes this command with a progress monitor and returns an asynchronous result
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static CommandAsyncResult InvokeAsync(ICommandContext context, Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
		{
			var command = new UpdateSolutionDataSourcesCommand();
			command.SetContainer(Container);
			command.SetSourceContainers(SourceContainers);
			return context.InvokeAsync(progressMonitor, command);
		}

		/// <summary>
		///  Invokes this command and waits for it to complete
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static void InvokeAndWait(ICommandContext context, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
		{
			var command = new UpdateSolutionDataSourcesCommand();
			command.SetContainer(Container);
			command.SetSourceContainers(SourceContainers);
			context.InvokeAsync(command).Wait();
		}

		/// <summary>
		///  Invokes this command with a progress monitor and waits for completion
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static void InvokeAndWait(ICommandContext context, Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container, Dictionary<string, List<DataContainerReference>> SourceContainers)
		{
			var command = new UpdateSolutionDataSourcesCommand();
			command.SetContainer(Container);
			command.SetSourceContainers(SourceContainers);
			context.InvokeAsync(progressMonitor, command).Wait();
		}
		#endregion
		#region Implementation of IArgumentLists for check and processing
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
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
		#endregion
		#region Documentation of code
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static string _GetDocumentation_(string paramName) { return paramName.Length == 0 ?
		 "" +
		 "<summary>\r\n" + 
		 " This is the callback function called when the upstream dependencies change\r\n" + 
		 " for Fluent Solution  Cell.\r\n" + 
		 " Currently it also sets up connection between Setup/Solution cells\r\n" + 
		 " </summary>" +
		 "" : null;  }

		#endregion


		#region Private implementation
		
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		private List<string> _arguments_
		{
			get
			{
				if (_argumentsList_ == null)
					_argumentsList_ = new List<string>();
				return _argumentsList_;
			}
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		private List<string> _argumentsList_;
		#endregion
	}
}
