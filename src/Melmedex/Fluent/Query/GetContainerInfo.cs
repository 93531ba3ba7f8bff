#pragma warning disable 1591

namespace Melmedex.Fluent.Query
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using Melmedex.Core.Commands;
	using Melmedex.Core.DataModel;
	using Melmedex.Core.ProgressMonitoring;
	using Melmedex.Core.DataModel.ProjectSystem;
	using Melmedex.Utilities.Collections;
	using Melmedex.ProjectSchematic.Queries;

	[Query("GetContainerInfo")]
	public class GetContainerInfo : Melmedex.Core.Commands.IQuery
	{
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public bool _IsArgListProcessed_ = false;
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private List<System.String> _argumentsList_ = null;

		/// <summary>Gets or sets the Container query param</summary>
		[Parameter]
		public DataContainerReference Container{get;set;}

		/// <summary>Gets or sets the UpstreamCellCount query param</summary>
		[Parameter]
		public Output<Int32> UpstreamCellCount{get;set;}

		/// <summary>Gets or sets the IncomingConnectionCount query param</summary>
		[Parameter]
		public Output<Int32> IncomingConnectionCount{get;set;}

		/// <summary>Gets or sets the InternallyProvidedCount query param</summary>
		[Parameter]
		public Output<Int32> InternallyProvidedCount{get;set;}

		/// <summary>Gets or sets the IsSharedCell query param</summary>
		[Parameter]
		public Output<Boolean> IsSharedCell{get;set;}

		/// <summary>Executes the query using the specified context.</summary>
		/// <param name="context">Query context in which this query will be executed in</param>
		public void Execute (IQueryContext context)
		{
			int localSystemCellCount = 0;
			int localDistributedCellsCount = 0;
			int localSharedCellCount = 0;
			string directoryName = GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait(context, this.Container);

			var mappedCells = GetSourcesForContainerQuery.InvokeAndWait(context, this.Container);
			foreach(KeyValuePair<string, List<DataContainerReference>> kvp in (Melmedex.Utilities.Collections.ReadOnlyDictionary<string, List<DataContainerReference>>)mappedCells)
			{
				foreach(DataContainerReference cellContainer in kvp.Value)
				{
					if(cellContainer == this.Container)
					{
						localSharedCellCount++;
					}
					else if(GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait(context, cellContainer) == directoryName)
					{
						localSystemCellCount++;
					}
					else
					{
						localDistributedCellsCount++;
					}
				}
			}
			this.IncomingConnectionCount.Set(localDistributedCellsCount);
			this.UpstreamCellCount.Set(localSystemCellCount);
			this.InternallyProvidedCount.Set(localSharedCellCount);

			ReadOnlyCollection<DataReference> components = GetComponentsForContainerQuery.InvokeAndWait(context, this.Container, false);
			DataReference component = components[0];
			bool shared;
			shared = IsComponentSharedQuery.InvokeAndWait(context, component);
			this.IsSharedCell.Set(shared);
		}

		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.Commands.Output<System.Int32> UpstreamCellCount, Melmedex.Core.Commands.Output<System.Int32> IncomingConnectionCount, Melmedex.Core.Commands.Output<System.Int32> InternallyProvidedCount, Melmedex.Core.Commands.Output<System.Boolean> IsSharedCell)
		{
            GetContainerInfo query = new global::Melmedex.Fluent.Query.GetContainerInfo();
			query.SetContainer(Container);
			query.SetUpstreamCellCount(UpstreamCellCount);
			query.SetIncomingConnectionCount(IncomingConnectionCount);
			query.SetInternallyProvidedCount(InternallyProvidedCount);
			query.SetIsSharedCell(IsSharedCell);
			return context.InvokeAsync(query);
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.Commands.Output<System.Int32> UpstreamCellCount, Melmedex.Core.Commands.Output<System.Int32> IncomingConnectionCount, Melmedex.Core.Commands.Output<System.Int32> InternallyProvidedCount, Melmedex.Core.Commands.Output<System.Boolean> IsSharedCell)
		{
            GetContainerInfo query = new global::Melmedex.Fluent.Query.GetContainerInfo();
			query.SetContainer(Container);
			query.SetUpstreamCellCount(UpstreamCellCount);
			query.SetIncomingConnectionCount(IncomingConnectionCount);
			query.SetInternallyProvidedCount(InternallyProvidedCount);
			query.SetIsSharedCell(IsSharedCell);
			var configuration = new InvokeConfiguration();
			configuration.WillBeWaitedFor=true;
			context.InvokeAsync(configuration, query).Wait();
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.Commands.Output<System.Int32> UpstreamCellCount, Melmedex.Core.Commands.Output<System.Int32> IncomingConnectionCount, Melmedex.Core.Commands.Output<System.Int32> InternallyProvidedCount, Melmedex.Core.Commands.Output<System.Boolean> IsSharedCell)
		{
            GetContainerInfo query = new global::Melmedex.Fluent.Query.GetContainerInfo();
			query.SetContainer(Container);
			query.SetUpstreamCellCount(UpstreamCellCount);
			query.SetIncomingConnectionCount(IncomingConnectionCount);
			query.SetInternallyProvidedCount(InternallyProvidedCount);
			query.SetIsSharedCell(IsSharedCell);
			return context.InvokeAsync(progressMonitor, query);
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.Commands.Output<System.Int32> UpstreamCellCount, Melmedex.Core.Commands.Output<System.Int32> IncomingConnectionCount, Melmedex.Core.Commands.Output<System.Int32> InternallyProvidedCount, Melmedex.Core.Commands.Output<System.Boolean> IsSharedCell)
		{
            GetContainerInfo query = new global::Melmedex.Fluent.Query.GetContainerInfo();
			query.SetContainer(Container);
			query.SetUpstreamCellCount(UpstreamCellCount);
			query.SetIncomingConnectionCount(IncomingConnectionCount);
			query.SetInternallyProvidedCount(InternallyProvidedCount);
			query.SetIsSharedCell(IsSharedCell);
            var configuration = new InvokeConfiguration();
			configuration.WillBeWaitedFor=true;
			configuration.ProgressMonitor = progressMonitor;
			context.InvokeAsync(configuration, query).Wait();
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.Commands.Output<System.Int32> UpstreamCellCount, Melmedex.Core.Commands.Output<System.Int32> IncomingConnectionCount, Melmedex.Core.Commands.Output<System.Int32> InternallyProvidedCount, Melmedex.Core.Commands.Output<System.Boolean> IsSharedCell)
		{
            GetContainerInfo query = new global::Melmedex.Fluent.Query.GetContainerInfo();
			query.SetContainer(Container);
			query.SetUpstreamCellCount(UpstreamCellCount);
			query.SetIncomingConnectionCount(IncomingConnectionCount);
			query.SetInternallyProvidedCount(InternallyProvidedCount);
			query.SetIsSharedCell(IsSharedCell);
			return context.InvokeAsync(invokeConfiguration, query);
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.Commands.Output<System.Int32> UpstreamCellCount, Melmedex.Core.Commands.Output<System.Int32> IncomingConnectionCount, Melmedex.Core.Commands.Output<System.Int32> InternallyProvidedCount, Melmedex.Core.Commands.Output<System.Boolean> IsSharedCell)
		{
            GetContainerInfo query = new global::Melmedex.Fluent.Query.GetContainerInfo();
			query.SetContainer(Container);
			query.SetUpstreamCellCount(UpstreamCellCount);
			query.SetIncomingConnectionCount(IncomingConnectionCount);
			query.SetInternallyProvidedCount(InternallyProvidedCount);
			query.SetIsSharedCell(IsSharedCell);
			var configuration = invokeConfiguration.Clone();
			configuration.WillBeWaitedFor=true;
			context.InvokeAsync(configuration, query).Wait();
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.Commands.Output<System.Int32> UpstreamCellCount, Melmedex.Core.Commands.Output<System.Int32> IncomingConnectionCount, Melmedex.Core.Commands.Output<System.Int32> InternallyProvidedCount, Melmedex.Core.Commands.Output<System.Boolean> IsSharedCell)
		{
            GetContainerInfo query = new global::Melmedex.Fluent.Query.GetContainerInfo();
			query.SetContainer(Container);
			query.SetUpstreamCellCount(UpstreamCellCount);
			query.SetIncomingConnectionCount(IncomingConnectionCount);
			query.SetInternallyProvidedCount(InternallyProvidedCount);
			query.SetIsSharedCell(IsSharedCell);
			return Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(query);
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.Commands.Output<System.Int32> UpstreamCellCount, Melmedex.Core.Commands.Output<System.Int32> IncomingConnectionCount, Melmedex.Core.Commands.Output<System.Int32> InternallyProvidedCount, Melmedex.Core.Commands.Output<System.Boolean> IsSharedCell)
		{
            GetContainerInfo query = new global::Melmedex.Fluent.Query.GetContainerInfo();
			query.SetContainer(Container);
			query.SetUpstreamCellCount(UpstreamCellCount);
			query.SetIncomingConnectionCount(IncomingConnectionCount);
			query.SetInternallyProvidedCount(InternallyProvidedCount);
			query.SetIsSharedCell(IsSharedCell);
			var configuration = new InvokeConfiguration();
			configuration.WillBeWaitedFor=true;
			Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(configuration, query).Wait();
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.Commands.Output<System.Int32> UpstreamCellCount, Melmedex.Core.Commands.Output<System.Int32> IncomingConnectionCount, Melmedex.Core.Commands.Output<System.Int32> InternallyProvidedCount, Melmedex.Core.Commands.Output<System.Boolean> IsSharedCell)
		{
            GetContainerInfo query = new global::Melmedex.Fluent.Query.GetContainerInfo();
			query.SetContainer(Container);
			query.SetUpstreamCellCount(UpstreamCellCount);
			query.SetIncomingConnectionCount(IncomingConnectionCount);
			query.SetInternallyProvidedCount(InternallyProvidedCount);
			query.SetIsSharedCell(IsSharedCell);
			return Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query);
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.Commands.Output<System.Int32> UpstreamCellCount, Melmedex.Core.Commands.Output<System.Int32> IncomingConnectionCount, Melmedex.Core.Commands.Output<System.Int32> InternallyProvidedCount, Melmedex.Core.Commands.Output<System.Boolean> IsSharedCell)
		{
            GetContainerInfo query = new global::Melmedex.Fluent.Query.GetContainerInfo();
			query.SetContainer(Container);
			query.SetUpstreamCellCount(UpstreamCellCount);
			query.SetIncomingConnectionCount(IncomingConnectionCount);
			query.SetInternallyProvidedCount(InternallyProvidedCount);
			query.SetIsSharedCell(IsSharedCell);
			var configuration = invokeConfiguration.Clone();
			configuration.WillBeWaitedFor=true;
			Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(configuration, query).Wait();
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static GetContainerInfo Create()
		{
			return new global::Melmedex.Fluent.Query.GetContainerInfo();
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static GetContainerInfo Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.Commands.Output<System.Int32> UpstreamCellCount, Melmedex.Core.Commands.Output<System.Int32> IncomingConnectionCount, Melmedex.Core.Commands.Output<System.Int32> InternallyProvidedCount, Melmedex.Core.Commands.Output<System.Boolean> IsSharedCell)
		{
            GetContainerInfo query = new global::Melmedex.Fluent.Query.GetContainerInfo();
			query.SetContainer(Container);
			query.SetUpstreamCellCount(UpstreamCellCount);
			query.SetIncomingConnectionCount(IncomingConnectionCount);
			query.SetInternallyProvidedCount(InternallyProvidedCount);
			query.SetIsSharedCell(IsSharedCell);
			return query;
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetContainerInfo SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
		{
			Container=new_Container;
			_arguments_.Add("Container");
			return this;
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetContainerInfo SetUpstreamCellCount(Melmedex.Core.Commands.Output<System.Int32> new_UpstreamCellCount)
		{
			UpstreamCellCount=new_UpstreamCellCount;
			_arguments_.Add("UpstreamCellCount");
			return this;
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetContainerInfo SetIncomingConnectionCount(Melmedex.Core.Commands.Output<System.Int32> new_IncomingConnectionCount)
		{
			IncomingConnectionCount=new_IncomingConnectionCount;
			_arguments_.Add("IncomingConnectionCount");
			return this;
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetContainerInfo SetInternallyProvidedCount(Melmedex.Core.Commands.Output<System.Int32> new_InternallyProvidedCount)
		{
			InternallyProvidedCount=new_InternallyProvidedCount;
			_arguments_.Add("InternallyProvidedCount");
			return this;
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetContainerInfo SetIsSharedCell(Melmedex.Core.Commands.Output<System.Boolean> new_IsSharedCell)
		{
			IsSharedCell=new_IsSharedCell;
			_arguments_.Add("IsSharedCell");
			return this;
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
		{
			context.InvokeAsync(this).Wait();
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
		{
			return context.InvokeAsync(this);
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public void InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IQueryContext context)
		{
			context.InvokeAsync(progressMonitor, this).Wait();
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IQueryContext context)
		{
			return context.InvokeAsync(progressMonitor, this);
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public IEnumerable<System.String> _SpecifiedArguments_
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
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private List<System.String> _arguments_
		{
			get
			{
				if(_argumentsList_ == null)
					_argumentsList_ = new List<string>();
				return _argumentsList_;
			}
		}
	
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static string _GetDocumentation_(string paramName)
		{
			return null;
		}
	
	}
}

#pragma warning restore 1591
