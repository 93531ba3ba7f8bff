using System.Collections.Generic;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Commands;
using Melviren.Core.Locale;
using Melviren.Core.DataModel;
using Melviren.Fluent.Data;
using System.CodeDom.Compiler;

namespace Melviren.Fluent.Query
{
	/// <summary>
	///  This will throw Application busy exception
	///  </summary>
	[Query("CheckFluentBusy")]
	public class CheckFluentBusy : IQuery
	{
		#region Parameter definitions

		/// <summary>
		///  Container
		///  </summary>
		[Parameter]
		public DataContainerReference Container;

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public bool _IsArgListProcessed_;

		#endregion

		#region Execution

		public void Execute(QueryContext context)
		{
			SetupData setup = Utilities.GetFluentSetupObject(Container, context);
			setup.CheckIfFluentBusy(context);
		}

		#endregion

		#region Code to construct and invoke commands easily

		/// <summary>
		///  Creates an instance of this command class with optional arguments
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static CheckFluentBusy Create()
		{
			return new CheckFluentBusy();
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static CheckFluentBusy Create(DataContainerReference Container)
		{
			var query = new CheckFluentBusy();
			query.SetContainer(Container);
			return query;
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public CheckFluentBusy SetContainer(DataContainerReference new_Container)
		{
			Container = new_Container;
			_arguments_.Add("Container");
			return this;
		}

		/// <summary>
		///  Invokes this command and waits for it to complete
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public void InvokeAndWait(IQueryContext context)
		{
			context.InvokeAsync(this).Wait();
		}

		/// <summary>
		///  Invokes this command asynchronously and returns an asynchronous result
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public CommandAsyncResult InvokeAsync(IQueryContext context)
		{
			return context.InvokeAsync(this);
		}

		/// <summary>
		///  Invokes this command with a progress monitor and waits for completion
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public void InvokeAndWait(Core.ProgressMonitoring.IProgressMonitor progressMonitor, IQueryContext context)
		{
			context.InvokeAsync(progressMonitor, this).Wait();
		}

		/// <summary>
		///  Invokes this command with a progress monitor and returns an asynchronous result
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public CommandAsyncResult InvokeAsync(Core.ProgressMonitoring.IProgressMonitor progressMonitor, IQueryContext context)
		{
			return context.InvokeAsync(progressMonitor, this);
		}

		#endregion

		#region Code to provide static access to the command without creating an instance

		/// <summary>
		///  Invokes this command asynchronously and returns an asynchronous result
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static CommandAsyncResult InvokeAsync(IQueryContext context, DataContainerReference Container)
		{
			var query = new CheckFluentBusy();
			query.SetContainer(Container);
			return context.InvokeAsync(query);
		}

		/// <summary>
		///  Invokes this command with a progress monitor and returns an asynchronous result
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static CommandAsyncResult InvokeAsync(IQueryContext context, Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container)
		{
			var query = new CheckFluentBusy();
			query.SetContainer(Container);
			return context.InvokeAsync(progressMonitor, query);
		}

		/// <summary>
		///  Invokes this command and waits for it to complete
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static void InvokeAndWait(IQueryContext context, DataContainerReference Container)
		{
			var query = new CheckFluentBusy();
			query.SetContainer(Container);
			context.InvokeAsync(query).Wait();
		}

		/// <summary>
		///  Invokes this command with a progress monitor and waits for completion
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static void InvokeAndWait(IQueryContext context, Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container)
		{
			var query = new CheckFluentBusy();
			query.SetContainer(Container);
			context.InvokeAsync(progressMonitor, query).Wait();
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
		 " This will throw Application busy exception\r\n" + 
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
