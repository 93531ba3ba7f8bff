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
	/// Generated Command to callup UpdateSolution in C#.
	/// </summary>
	[Command("UpdateSolution", Namespace = "Fluent")]
	public class UpdateSolutionCommand : ICommand
	{
		/// <summary>
		///  The user wants to update (run) the solution.  Depending on options, the user might need
		///  to manually update the setup first, etc.
		///  </summary>
		public void Execute(CommandContext context)
		{
			// Updates a solution, by updating the setup first if necessary, etc.
			using (IProgressMonitor progressMonitor = context.ProgressMonitor)
			{
				context.ProgressMonitor.CanInterrupt = false;
				context.ProgressMonitor.CanCancel = true;
				
				// Get the solution data object
				SolutionData sol = Utilities.GetFluentSolutionObject(this.Container, context);
				
				// Get the setup data object
				SetupData setup = sol.GetSetupObject(context);
				
				context.OnInterruptStatusChanged += delegate (CommandContext iContext,
						CommandInterruptStatus iStatus)
				{
                    switch(iStatus)
					{
					case CommandInterruptStatus.Interrupt:
						context.ProgressMonitor.TaskStatus = Message.Format("Interrupting Solution Update");
						context.ProgressMonitor.TaskDetails = Message.Format("Interrupting Solution Update");
						// Interrupt may only intervene at a certain intervene point, and may take
						// some time to happen.
						sol.InterruptFluent(context);
					break;
					case CommandInterruptStatus.Abort:
						context.ProgressMonitor.TaskStatus = Message.Format("Aborting Solution Update");
						context.ProgressMonitor.TaskDetails = Message.Format("Aborting Solution Update");
						// Abort Fluent will abort Fluent immediately.
						sol.StopFluent(context);
					break;
					}
				};
				
				try
				{
					// Make sure the setup is up to date.  If it's not this may throw an exception.
					// If in interactive mode, it is possible for this command to block waiting for user input.
					// This is how we expect workbench to update the setup for the user.
					// It is important that we do not have the Fluent editor open while this occurs--so we check
					// here to see if editor is opened.
					if (setup.IsEditorOpen(context))
					{
						setup.CheckIfFluentBusy(context);
						setup.GetCommunicator(context).LockApplication();
					}

					context.ProgressMonitor.BeginTask(Message.Format("Updating Solution"), 
				100, null);
					
					try
					{
						// Now we can update the solution data object
						sol.Update(context, true);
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
					throw new CommandCancelledException("Solution Update Cancelled.");
				}
				catch (CortexCommException)
				{
					if (context.InterruptStatus.Equals(CommandInterruptStatus.Abort))
					{
						throw new CommandCancelledException("Solution Update Cancelled.");
					}
					throw;
				}

				context.ProgressMonitor.TaskDetails = Message.Format("Solution Updated");
			}
		}
		
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container)
		{
			var _cmd_ = new UpdateSolutionCommand();
				_cmd_.SetContainer(Container);
			return context.InvokeAsync(_cmd_);
		}


		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static CommandAsyncResult InvokeAsync(ICommandContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
		{
			var _cmd_ = new UpdateSolutionCommand();
				_cmd_.SetContainer(Container);
			return context.InvokeAsync(progressMonitor, _cmd_);
		}


		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static void InvokeAndWait(ICommandContext context, DataContainerReference Container)
		{
			var _cmd_ = new UpdateSolutionCommand();
				_cmd_.SetContainer(Container);
			context.InvokeAsync(_cmd_).Wait();
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static void InvokeAndWait(ICommandContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
		{
			var _cmd_ = new UpdateSolutionCommand();
				_cmd_.SetContainer(Container);
			context.InvokeAsync(progressMonitor, _cmd_).Wait();
		}

		/// <summary>
		///  Factory method for creating command UpdateSolution .
		///  </summary>

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static UpdateSolutionCommand Create()
		{
		    return new UpdateSolutionCommand();
		}

		/// <summary>
		///  Factory method for creating command UpdateSolution .
		///  </summary>
		///  <param name="Container">  DataContainerReference  </param>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static UpdateSolutionCommand Create(DataContainerReference Container)
		{
		    var cmd = new UpdateSolutionCommand();
		    cmd.SetContainer(Container);
		    return cmd;
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public UpdateSolutionCommand SetContainer(DataContainerReference new_Container) 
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
		///  DataContainerReference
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
	} // End of 'UpdateSolutionCommand' class

} // End of namespace
