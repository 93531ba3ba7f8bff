#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melmedex.Utilities;
using Melmedex.Core.Project;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Workflow;
using Melmedex.Core.Locale;
using Melmedex.Core.Fluent5.CortexWrapper;
using Melmedex.Fluent.Fluent5.DataBaseStructure;
using Melmedex.Core.Server;
using Melmedex.Core.Cortex;
using Melmedex.Fluent.Interface.Fluent5;
using Melmedex.Cortex.Server.Program;
using Melmedex.Cortex.Runtime.Configuration;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.Core.Cortex.Client20R2;
using Melmedex.Fluent.Data;
using Melmedex.Addins.Infrastructure.Job.Commands;
using Melmedex.Addins.Infrastructure.Job;
using Melmedex.Addins.Infrastructure.Common;
using Melmedex.Addins.Infrastructure.FluentSchemas.DataModel;
using Melmedex.JobManager.Data;
using Melmedex.JobManager;
using Melmedex.ProjectSchematic.Commands;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.UI;

namespace Melmedex.Fluent.Commands
{
	/// <summary>
	/// Command that continues solving from the current solution
	/// </summary>
	[DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "Continue")]
	[Command("ResumeSolution", Exposure=ExposureLevel.Primary)]
	public class ResumeSolutionCommand : ICommand
	{
		/// <summary>
		/// Command argument giving a reference to Fluent Solution Container
		/// </summary>
		[Parameter]
		public DataContainerReference SolutionContainer
		{
			get;
			set;
		}
		
		/// <summary>
		/// Required command method.
		/// </summary>
		/// <param name="context"></param>
		public void Execute(IFullContext context)
		{
			//Get associated Fluent solution object and its solution settings
			SolutionData sol = Utilities.GetFluentSolutionObject(SolutionContainer, context);
			if (sol != null)
			{
				SolutionSettingsEntity solutionSettings = sol.GetSolutionSettingsEntity(context);
				if (solutionSettings != null)
				{
					switch (solutionSettings.UpdateOption)
					{
						case JobRunMode.SchedulerBackground:
						case JobRunMode.SchedulerBackgroundPerDataset:
						{
							ReadOnlyCollection<DataReference> fluentComponents = GetComponentsForContainerQuery.InvokeAndWait(context, SolutionContainer, false);
							if (fluentComponents.Count == 0)
							{
								throw new InvalidOperationException("Cannot find component for container.");
							}
							ProgressMonitor monitor = new ProgressMonitor();
							monitor.CanInterrupt = false;
							monitor.CanAbort = true;
							UpdateComponentCommand.InvokeAsync(context, monitor, fluentComponents[0], false, true).WaitForSuspendOrComplete(new ResumeWithinGuiOperation(), -1, false);
							break;
						}
					}
					switch (solutionSettings.UpdateOption)
					{
						case JobRunMode.Background:
						{
							Resume(context, this.SolutionContainer, false);
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Continues the solution update of the given container, optionally in pending mode
		/// </summary>
		private static void Resume(IFullContext context, DataContainerReference solutionContainer, bool pendingMode)
		{
			using ((IDisposable)context.ProgressMonitor)
			{
				SolutionData sol = Utilities.GetFluentSolutionObject(solutionContainer, context);
				context.ProgressMonitor.CanInterrupt = false;
				context.ProgressMonitor.CanAbort = true;

				if (!pendingMode)
				{
					context.CommandCancellationStatusChanged += (sender, e) =>
					{
						if (e.Status == CommandCancellationStatus.Interrupt)
						{
							context.ProgressMonitor.TaskStatus = Message.Format("Interrupting Solution Update");
							context.ProgressMonitor.TaskDetails = Message.Format("Interrupting Solution Update");
							sol.InterruptFluent(context);
						}
						else if (e.Status == CommandCancellationStatus.Abort)
						{
							context.ProgressMonitor.TaskStatus = Message.Format("Aborting Solution Update");
							context.ProgressMonitor.TaskDetails = Message.Format("Aborting Solution Update");
							sol.StopFluent(context);
						}
					};
				}

				try
				{
					context.ProgressMonitor.BeginTask(Message.Format("Continue Solution"), 100, null);
					context.ProgressMonitor.TaskStatus = Message.Format("Continue Solution");

					SetupData setup = sol.GetSetupObject(context);
					if (setup.IsEditorOpen(context))
					{
						setup.CheckIfFluentBusy(context);
						if (!pendingMode)
						{
							setup.GetCommunicator(context).LockApplication();
						}
						else
						{
							setup.ExitFluent(context);
						}
					}

					try
					{
						sol.Update(context, true, pendingMode);
					}
					finally
					{
						if (setup.IsEditorOpen(context))
						{
							setup.GetCommunicator(context).UnlockApplication();
						}
					}
				}
				catch (CommandCancelledException)
				{
					throw new CommandCancelledException("Continue Solution Cancelled.");
				}
				catch (CortexCommException)
				{
					if (context.CancellationStatus.Equals(CommandCancellationStatus.Abort))
					{
						throw new CommandCancelledException("Solution Update Cancelled.");
					}
					throw;
				}
			}
		}

		// The rest of this class is generated by CodeGen, your changes may be preserved or may get overwritten when CodeGen is re-run
#region Code Generated by Melmedex.Core.CodeGeneration; do not modify or remove this section

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		private System.Collections.Generic.List<string> _argumentsList_;      
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public bool _IsArgListProcessed_ = false;
		
		
		// Code generated external methods, depend on concrete command type
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
		{
			ResumeSolutionCommand command = new ResumeSolutionCommand();
			command.SetSolutionContainer(SolutionContainer);
			return context.InvokeAsync(command);
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
		{
			ResumeSolutionCommand command = new ResumeSolutionCommand();
			command.SetSolutionContainer(SolutionContainer);
			return context.InvokeAsync(progressMonitor, command);
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
		{
			ResumeSolutionCommand command = new ResumeSolutionCommand();
			command.SetSolutionContainer(SolutionContainer);
			Melmedex.Core.Commands.InvokeConfiguration config = new Melmedex.Core.Commands.InvokeConfiguration();
			config.WillBeWaitedFor = true;
			context.InvokeAsync(config, command).Wait();
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
		{
			ResumeSolutionCommand command = new ResumeSolutionCommand();
			command.SetSolutionContainer(SolutionContainer);
			Melmedex.Core.Commands.InvokeConfiguration config = new Melmedex.Core.Commands.InvokeConfiguration();
			config.WillBeWaitedFor = true;
			config.ProgressMonitor = progressMonitor;
			context.InvokeAsync(config, command).Wait();
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public static ResumeSolutionCommand Create()
		{
			ResumeSolutionCommand command = new ResumeSolutionCommand();
			return command;
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public static ResumeSolutionCommand Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
		{
			ResumeSolutionCommand command = new ResumeSolutionCommand();
			command.SetSolutionContainer(SolutionContainer);
			return command;
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public ResumeSolutionCommand SetSolutionContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_SolutionContainer)
		{
			SolutionContainer = new_SolutionContainer;
			_arguments_.Add("SolutionContainer");
			return this;
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
		{
			context.InvokeAsync(this).Wait();
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
		{
			return context.InvokeAsync(this);
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public void InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
		{
			context.InvokeAsync(progressMonitor, this).Wait();
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
		{
			return context.InvokeAsync(progressMonitor, this);
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public IEnumerable<string> _SpecifiedArguments_
		{
			get { return _argumentsList_; }
			set { _argumentsList_ = new List<string>(value); }
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		private List<string> _arguments_
		{
			get
			{
				if (_argumentsList_ == null)
					_argumentsList_ = new List<string>();
				return _argumentsList_;
			}
		}
		

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
		public static string _GetDocumentation_(string paramName)
		{
			//Get doc attributes
			if (paramName.Equals(""))
			{
				return "<summary>\r\n Continue solving from current solution.  \r\n This command should only be used when the Solution component \r\n is either Interrupted or Up-to-Date.\r\n </summary>";
			}
			if (paramName.Equals("SolutionContainer"))
			{
				return @"Command argument giving a reference to Fluent Solution Container";
			}
			return null;
		}
#endregion
	}
}
#pragma warning restore 1591
