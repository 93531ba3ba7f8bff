using System;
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
	///  Whether Setup's upstream mesh has changed since last refresh of Setup. Accepts either Setup or Solution container.
	///  </summary>
	[Query]
	public class ContainerHasOutput : IQuery
	{
		#region Parameter definitions

		/// <summary>
		///  Container
		///  </summary>
		[Parameter]
		public DataContainerReference Container;

		/// <summary>
		///  [Out] Result
		///  </summary>
		[Parameter(IsReturnValue = true, IsOptional = true)] public Output<bool> Result;

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public bool _IsArgListProcessed_;

		#endregion

		#region Execution

		public void Execute(QueryContext context)
		{
			SetupData setup = Utilities.GetFluentSetupObject(Container, context);
			if (setup != null)
			{
				Result.Set(setup.GetModelInfoFile(context) != null);
				return;
			}

			SolutionData solution = Utilities.GetFluentSolutionObject(Container, context);
			if (solution != null)
			{
				using (context.ContainerReadLock(Container))
				{
					if (solution.solutionList.SolutionPoints.Count > 0)
					{
						if (solution.solutionStatus == SolutionStatus.Uninitialized)
							Result.Set(false);
						else
							Result.Set(true);
					}
					else
					{
						Result.Set(false);
					}
				}
			}
			else
			{
				throw new ApplicationException(Message.Format("Container for ContainerHasData is not Setup or Solution"));
			}
		}

		#endregion

		#region Code to construct and invoke commands easily

		/// <summary>
		///  Creates an instance of this command class with optional arguments
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static ContainerHasOutput Create()
		{
			return new ContainerHasOutput();
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static ContainerHasOutput Create(DataContainerReference Container)
		{
			var query = new ContainerHasOutput();
			query.SetContainer(Container);
			return query;
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public ContainerHasOutput SetContainer(DataContainerReference new_Container)
		{
			Container = new_Container;
			_arguments_.Add("Container");
			return this;
		}

		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public ContainerHasOutput SetResult(Output<bool> new_Result)
		{
			Result = new_Result;
			_arguments_.Add("Result");
			return this;
		}

		/// <summary>
		///  Invokes this command and waits for it to complete
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public bool InvokeAndWait(IQueryContext context)
		{
			if (Result == null)
				SetResult(new Output<bool>());
			context.InvokeAsync(this).Wait();
			return Result.Get();
		}

		/// <summary>
		///  Invokes this command asynchronously and returns an asynchronous result
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public Output<bool> InvokeAsync(IQueryContext context)
		{
			if (Result == null)
				SetResult(new Output<bool>());
			context.InvokeAsync(this);
			return Result;
		}

		/// <summary>
		///  Invokes this command with a progress monitor and waits for completion
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public bool InvokeAndWait(Core.ProgressMonitoring.IProgressMonitor progressMonitor, IQueryContext context)
		{
			if (Result == null)
				SetResult(new Output<bool>());
			context.InvokeAsync(progressMonitor, this).Wait();
			return Result.Get();
		}

		/// <summary>
		///  Invokes this command with a progress monitor and returns an asynchronous result
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public Output<bool> InvokeAsync(Core.ProgressMonitoring.IProgressMonitor progressMonitor, IQueryContext context)
		{
			if (Result == null)
				SetResult(new Output<bool>());
			context.InvokeAsync(progressMonitor, this);
			return Result;
		}

		#endregion

		#region Code to provide static access to the command without creating an instance

		/// <summary>
		///  Invokes this command asynchronously and returns an asynchronous result
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static Output<bool> InvokeAsync(IQueryContext context, DataContainerReference Container)
		{
			var query = new ContainerHasOutput();
			query.SetContainer(Container);
			var setter_Result = new Output<bool>();
			query.SetResult(setter_Result);
			context.InvokeAsync(query);
			return setter_Result;
		}

		/// <summary>
		///  Invokes this command with a progress monitor and returns an asynchronous result
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static Output<bool> InvokeAsync(IQueryContext context, Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container)
		{
			var query = new ContainerHasOutput();
			query.SetContainer(Container);
			var setter_Result = new Output<bool>();
			query.SetResult(setter_Result);
			context.InvokeAsync(progressMonitor, query);
			return setter_Result;
		}

		/// <summary>
		///  Invokes this command and waits for it to complete
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static bool InvokeAndWait(IQueryContext context, DataContainerReference Container)
		{
			var query = new ContainerHasOutput();
			query.SetContainer(Container);
			var setter_Result = new Output<bool>();
			query.SetResult(setter_Result);
			context.InvokeAsync(query).Wait();
			return setter_Result.Get();
		}

		/// <summary>
		///  Invokes this command with a progress monitor and waits for completion
		/// </summary>
		[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
		public static bool InvokeAndWait(IQueryContext context, Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container)
		{
			var query = new ContainerHasOutput();
			query.SetContainer(Container);
			var setter_Result = new Output<bool>();
			query.SetResult(setter_Result);
			context.InvokeAsync(progressMonitor, query).Wait();
			return setter_Result.Get();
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
		 " Whether Setup's upstream mesh has changed since last refresh of Setup. Accepts either Setup or Solution container.\r\n" + 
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
