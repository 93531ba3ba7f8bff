using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Commands;
using Melviren.Fluent.Data;
using Melviren.Fluent.Common;
using Melviren.Fluent.Cortex;

namespace Melviren.Fluent.Query {
    [Query]	
	public class UpdateAppTitle : IQuery {

        [Parameter]
        public DataContainerReference SetupContainer;

        [Parameter(IsOptional=true)]
        public string SystemID;

        [Parameter(IsOptional=true)]
        public string SystemName;

        public void Execute(Melviren.Core.Commands.QueryContext context)
        {
            SetupData setupObj = Utilities.GetFluentSetupObject(SetupContainer, context);

            try
            {
                setupObj.GetCommunicator(context).SetUpdatedAppTitle(SystemID, SystemName);
            }
            catch (CommandCancelledException)
            {
                // Just do nothing. This just means that we could not identify the title, which is ok.
            }
            catch (CortexNotAvailableException)
            {
                // Just do nothing. This just means that we could not identify the title, which is ok.
            }
        }
		/// <summary> 
		/// Asynchronous invoke UpdateAppTitle query in context without progress monitor.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static CommandAsyncResult InvokeAsync(IQueryContext context, DataContainerReference SetupContainer, string SystemID, string SystemName)
        {
            var command = new UpdateAppTitle();
            command.SetSetupContainer(SetupContainer);
            command.SetSystemID(SystemID);
            command.SetSystemName(SystemName);
            return context.InvokeAsync(command);
        }

		/// <summary> 
		/// Asynchronous invoke UpdateAppTitle query in context with progress monitor.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static CommandAsyncResult InvokeAsync(IQueryContext context, Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference SetupContainer, string SystemID, string SystemName)
        {
            var command = new UpdateAppTitle();
            command.SetSetupContainer(SetupContainer);
            command.SetSystemID(SystemID);
            command.SetSystemName(SystemName);
            return context.InvokeAsync(progressMonitor, command);
        }

		/// <summary> 
		/// Synchrnous invoke UpdateAppTitle query in context without progress monitor.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(IQueryContext context, DataContainerReference SetupContainer, string SystemID, string SystemName)
        {
            var command = new UpdateAppTitle();
            command.SetSetupContainer(SetupContainer);
            command.SetSystemID(SystemID);
            command.SetSystemName(SystemName);
            context.InvokeAsync(command).Wait();
        }

		/// <summary> 
		/// Synchrnous invoke UpdateAppTitle query in context with progress monitor.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(IQueryContext context, Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference SetupContainer, string SystemID, string SystemName)
        {
            var command = new UpdateAppTitle();
            command.SetSetupContainer(SetupContainer);
            command.SetSystemID(SystemID);
            command.SetSystemName(SystemName);
            context.InvokeAsync(progressMonitor, command).Wait();
        }

		/// <summary> 
		/// Create an instance of UpdateAppTitle with no parameters set
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static UpdateAppTitle Create()
        {
            return new UpdateAppTitle();
        }

		/// <summary> 
		/// Create an instance of UpdateAppTitle with any mandatory parameters set
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static UpdateAppTitle Create(DataContainerReference SetupContainer)
        {
            var command = new UpdateAppTitle();
            command.SetSetupContainer(SetupContainer);
            return command;
        }

		/// <summary> 
		/// Create an instance of UpdateAppTitle with any optional parameters set, if value is not null
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static UpdateAppTitle Create(DataContainerReference SetupContainer, string SystemID, string SystemName)
        {
            var command = new UpdateAppTitle();
            command.SetSetupContainer(SetupContainer);
            command.SetSystemID(SystemID);
            command.SetSystemName(SystemName);
            return command;
        }

		/// <summary> 
		/// Fluent method to set SetupContainer. Returns self for call-chaining purposes.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public UpdateAppTitle SetSetupContainer(DataContainerReference new_SetupContainer)
		{
			SetupContainer = new_SetupContainer;
			_arguments_.Add("SetupContainer");
			return this;
		}

		/// <summary> 
		/// Fluent method to set SystemID. Returns self for call-chaining purposes.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public UpdateAppTitle SetSystemID(string new_SystemID)
		{
			SystemID = new_SystemID;
			_arguments_.Add("SystemID");
			return this;
		}

		/// <summary> 
		/// Fluent method to set SystemName. Returns self for call-chaining purposes.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public UpdateAppTitle SetSystemName(string new_SystemName)
		{
			SystemName = new_SystemName;
			_arguments_.Add("SystemName");
			return this;
		}

		/// <summary> 
		/// This method invokes the UpdateAppTitle query using the provided query context.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public void InvokeAndWait(IQueryContext context)
		{
			context.InvokeAsync(this).Wait();
		}

		/// <summary> 
		/// This method invokes the UpdateAppTitle query asynchronously using the provided query context.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public CommandAsyncResult InvokeAsync(IQueryContext context)
		{
			return context.InvokeAsync(this);
		}

		/// <summary> 
		/// This method executes the UpdateAppTitle command using the provided command context.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public void InvokeAndWait(Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IQueryContext context)
		{
			context.InvokeAsync(progressMonitor, this).Wait();
		}

		/// <summary> 
		/// This method invokes the UpdateAppTitle query asynchronously using the provided query context.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public CommandAsyncResult InvokeAsync(Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IQueryContext context)
		{
			return context.InvokeAsync(progressMonitor, this);
		}

		/// <summary> 
		/// A list of what arguments were set programmatically 
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public IEnumerable<string> _SpecifiedArguments_ { 
            get { return _argumentsList_ ; } 
            set { _argumentsList_ = new List<string>(value); }
        }

		/// <summary> 
		/// Return constant documentation values. Returns null if no documentation defined for <paramref name="paramName"/>. 
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static string _GetDocumentation_(string paramName)
        {
            return null;
        }


		/// <summary> 
		/// Returns arguments list, creating it if necessary.
		/// </summary> 
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        List<string> _arguments_
        {
            get
            {
                if (_argumentsList_ == null) _argumentsList_ = new List<string>();
                return _argumentsList_;
            }
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public bool _IsArgListProcessed_;
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        List<string> _argumentsList_;
    }
}
