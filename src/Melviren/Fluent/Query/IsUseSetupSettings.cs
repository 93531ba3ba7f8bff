using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Commands;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Query {
    [Query]	
	/// <summary>
	/// Check if Solution is using Setup Launcher Settings
	/// </summary>
	public class IsUseSetupSettings : IQuery {

        [Parameter]
        /// <summary>
        /// Solution Container Reference
        /// </summary>
        public DataContainerReference Container;

        [Parameter(IsReturnValue=true)]
        /// <summary>
        /// True if Solution is Using Setup Launcher Setting
        /// </summary>
        public Output<bool> Result;

        public void Execute(Melviren.Core.Commands.QueryContext context)
        {
            bool bIsUpstream = false;

            SolutionData solution = Utilities.GetFluentSolutionObject(Container, context);

            if (solution != null)
            {
                RunSettings runSettings = Utilities.GetRunSettings(Container, context);
                if (runSettings != null)
                {

                    using (context.ContainerReadLock(Container))
                    {
                        bIsUpstream = runSettings.UseUpstreamLauncherSettings;
                        
                    }
                }
            }

            Output.SetIfNotNull<bool>(Result, bIsUpstream);

        }
		/// <summary> 
		/// Asynchronous invoke IsUseSetupSettings query in context without progress monitor.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static Output<bool> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            var command = new IsUseSetupSettings();
            command.SetContainer(Container);
            var result = new Output<bool>();
            command.SetResult(result);
            context.InvokeAsync(command);
            return result;
        }

		/// <summary> 
		/// Asynchronous invoke IsUseSetupSettings query in context with progress monitor.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static Output<bool> InvokeAsync(IQueryContext context, Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            var command = new IsUseSetupSettings();
            command.SetContainer(Container);
            var result = new Output<bool>();
            command.SetResult(result);
            context.InvokeAsync(progressMonitor, command);
            return result;
        }

		/// <summary> 
		/// Synchrnous invoke IsUseSetupSettings query in context without progress monitor.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static bool InvokeAndWait(IQueryContext context, DataContainerReference Container)
        {
            var command = new IsUseSetupSettings();
            command.SetContainer(Container);
            var result = new Output<bool>();
            command.SetResult(result);
            context.InvokeAsync(command).Wait();
			return result.Get();
        }

		/// <summary> 
		/// Synchrnous invoke IsUseSetupSettings query in context with progress monitor.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static bool InvokeAndWait(IQueryContext context, Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container)
        {
            var command = new IsUseSetupSettings();
            command.SetContainer(Container);
            var result = new Output<bool>();
            command.SetResult(result);
            context.InvokeAsync(progressMonitor, command).Wait();
			return result.Get();
        }

		/// <summary> 
		/// Create an instance of IsUseSetupSettings with no parameters set
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static IsUseSetupSettings Create()
        {
            return new IsUseSetupSettings();
        }

		/// <summary> 
		/// Create an instance of IsUseSetupSettings with any mandatory parameters set
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static IsUseSetupSettings Create(DataContainerReference Container)
        {
            var command = new IsUseSetupSettings();
            command.SetContainer(Container);
            var result = new Output<bool>();
            command.SetResult(result);
            return command;
        }

		/// <summary> 
		/// Fluent method to set Container. Returns self for call-chaining purposes.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public IsUseSetupSettings SetContainer(DataContainerReference new_Container)
		{
			Container = new_Container;
			_arguments_.Add("Container");
			return this;
		}

		/// <summary> 
		/// Fluent method to set Result. Returns self for call-chaining purposes.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public IsUseSetupSettings SetResult(Output<bool> new_Result)
		{
			Result = new_Result;
			_arguments_.Add("Result");
			return this;
		}

		/// <summary> 
		/// This method invokes the IsUseSetupSettings query using the provided query context.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public bool InvokeAndWait(IQueryContext context)
		{
			if (Result == null) SetResult(new Output<bool>());
			context.InvokeAsync(this).Wait();
			return Result.Get();
		}

		/// <summary> 
		/// This method invokes the IsUseSetupSettings query asynchronously using the provided query context.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public Output<bool> InvokeAsync(IQueryContext context)
		{
			if (Result == null) SetResult(new Output<bool>());
			context.InvokeAsync(this);
			return Result;
		}

		/// <summary> 
		/// This method executes the IsUseSetupSettings command using the provided command context.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public bool InvokeAndWait(Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IQueryContext context)
		{
			if (Result == null) SetResult(new Output<bool>());
			context.InvokeAsync(progressMonitor, this).Wait();
			return Result.Get();
		}

		/// <summary> 
		/// This method invokes the IsUseSetupSettings query asynchronously using the provided query context.
		/// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public Output<bool> InvokeAsync(Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IQueryContext context)
		{
			if (Result == null) SetResult(new Output<bool>());
			context.InvokeAsync(progressMonitor, this);
			return Result;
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
			if (paramName.Length == 0) return "<summary>\r\n Check if Solution is using Setup Launcher Settings\r\n </summary>";
            if (paramName == "Container") return "Solution Container Reference";
            if (paramName == "Result") return "True if Solution is Using Setup Launcher Setting";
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
