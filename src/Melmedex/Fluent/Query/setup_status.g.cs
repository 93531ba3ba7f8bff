using System.CodeDom.Compiler;
using System.Collections.Generic;

using Melmedex.Core.Commands;
using Melmedex.Core.Data;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.ProgressMonitoring;

using Melmedex.Fluent.Data;

using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Queries;
using ProgressMonitor = Melmedex.Core.Commands.InvokeConfiguration;

namespace Melmedex.Fluent.Query
{
	[Query("GetSetupStatus")]
	/// <summary>
	/// <para>-----------------------------For-API-Users-------------------------------</para>
	/// 
	/// Returns status of Fluent Setup Cell
	/// </summary>
	public class GetSetupStatusQuery : IQuery
	{
		#region Arguments/Parameters
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public bool _IsArgListProcessed_;
		[Parameter]
		/// <summary>
		/// <para>-----------------------------For-API-Users-------------------------------</para>
		/// Command argument giving the Fluent Setup Container
		/// </summary>
		public DataContainerReference Container { get; set; }
		
		[Parameter(IsOptional = true, IsReturnValue = true)]
		public Output<ComponentState> State { get; set; }
		#endregion //Arguments/Parameters
		
		#region Execute
		public void Execute(IQueryContext context)
		{
			State newState = Melmedex.ProjectSchematic.State.Unmodified;
			DataReference dataRef = null;

			string CompLibName = "wb2qh_uptodate";

			using (context.ContainerReadLock(Container))
			{
				foreach (var d in context.Project.GetDataReferencesByType(Container, "SetupData"))
				{
					dataRef = d;
					break;
				}
			}

			if (dataRef != null)
			{
				var fluentSetup = Utilities.GetFluentSetupObject(dataRef.Container, context);

				bool haveInputFile = (null != fluentSetup.GetCurrentInputFile(context));
				bool isInitializationValid = false,
					isIterationsSpecified = false,
					isUsingSolutionStrategy = false,
                    isModelInfoCompatible = true;

				var isParamRefreshRequired = fluentSetup.IsParamRefreshRequired(context);

				using (context.ContainerReadLock(dataRef.Container))
				{
					var properties = context.Project.GetProperties(dataRef);
					isInitializationValid  = (bool)properties["InitializationValid"];
					isIterationsSpecified  = (bool)properties["IterationsSpecified"];
					isUsingSolutionStrategy = (bool)properties["UsingSolutionStrategy"];
                    isModelInfoCompatible    = (bool)properties["ModelInfoCompatible"];
				}

				if (!haveInputFile)
				{
					var upstreamSourceDictionary = new Output<SourceContainerDictionary>();

					var modifiedUpstreamContainers = GetModifiedUpstreamContainersQuery.InvokeAndWait(context, fluentSetup.Container.ContainerReference, upstreamSourceDictionary);
					if (modifiedUpstreamContainers.Count > 0)
						newState = Melmedex.ProjectSchematic.State.Modified;
					else
						newState = Melmedex.ProjectSchematic.State.NeedsUpdate;
				}
                else if(isParamRefreshRequired)
                {
                    newState = Melmedex.ProjectSchematic.State.Modified;
                }
				else if (!isModelInfoCompatible)
				{
					newState = Melmedex.ProjectSchematic.State.NeedsUpdate;
				}
				else if ((!isInitializationValid || !isIterationsSpecified) && !isUsingSolutionStrategy)
				{
					newState = Melmedex.ProjectSchematic.State.NeedsUpdate;
				}

				// display whether or not a full setup update will be required
				var componentList = GetComponentsForContainerQuery.InvokeAndWait(context, fluentSetup.Container.ContainerReference, false);

				var setupComponentState = GetSystemComponentStateQuery.InvokeAndWait(context, componentList[0]).State;

				if (setupComponentState != Melmedex.ProjectSchematic.State.Unmodified)
				{
					CompLibName = "wb2qh_fluent_setup";
				}


				if (State != null)
				{
					State.Set(new ComponentState(newState, CompLibName));
				}
			}

		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<ComponentState> InvokeAsync(IQueryContext context, DataContainerReference Container)
		{
			var query = new GetSetupStatusQuery();
			query.SetContainer(Container);
			var ret = new Output<ComponentState>();
			query.SetState(ret);
			context.InvokeAsync(query);
			return ret;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static ComponentState InvokeAndWait(IQueryContext context, DataContainerReference Container)
		{
			var query = new GetSetupStatusQuery();
			query.SetContainer(Container);
			var ret = new Output<ComponentState>();
			query.SetState(ret);
			var progressMonitor = new ProgressMonitor
			{
				WillBeWaitedFor = true
			};
			context.InvokeAsync(progressMonitor, query).Wait();
			return ret.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<ComponentState> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
		{
			var query = new GetSetupStatusQuery();
			query.SetContainer(Container);
			var ret = new Output<ComponentState>();
			query.SetState(ret);
			context.InvokeAsync(progressMonitor, query);
			return ret;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static ComponentState InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference Container)
		{
			var query = new GetSetupStatusQuery();
			query.SetContainer(Container);
			var ret = new Output<ComponentState>();
			query.SetState(ret);
			var tmp = new ProgressMonitor
			{
				WillBeWaitedFor = true, 
				ProgressMonitor = progressMonitor
			};
			context.InvokeAsync(tmp, query).Wait();
			return ret.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<ComponentState> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
		{
			var query = new GetSetupStatusQuery();
			query.SetContainer(Container);
			var ret = new Output<ComponentState>();
			query.SetState(ret);
			context.InvokeAsync(invokeConfiguration, query);
			return ret;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static ComponentState InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container)
		{
			var query = new GetSetupStatusQuery();
			query.SetContainer(Container);
			var ret = new Output<ComponentState>();
			query.SetState(ret);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, query).Wait();
			return ret.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<ComponentState> InvokeAsync(DataContainerReference Container)
		{
			var query = new GetSetupStatusQuery();
			query.SetContainer(Container);
			var ret = new Output<ComponentState>();
			query.SetState(ret);
			CurrentContext.AsQueryContext.InvokeAsync(query);
			return ret;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static ComponentState InvokeAndWait(DataContainerReference Container)
		{
			var query = new GetSetupStatusQuery();
			query.SetContainer(Container);
			var ret = new Output<ComponentState>();
			query.SetState(ret);
			var context = new ProgressMonitor
			{
				WillBeWaitedFor = true
			};
			CurrentContext.AsQueryContext.InvokeAsync(context, query).Wait();
			return ret.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<ComponentState> InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
		{
			var query = new GetSetupStatusQuery();
			query.SetContainer(Container);
			var ret = new Output<ComponentState>();
			query.SetState(ret);
			CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query);
			return ret;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static ComponentState InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container)
		{
			var query = new GetSetupStatusQuery();
			query.SetContainer(Container);
			var ret = new Output<ComponentState>();
			query.SetState(ret);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query).Wait();
			return ret.Get();
		}
		#endregion //Execute
		
		#region ArgumentSetters
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static GetSetupStatusQuery Create()
		{
			return new GetSetupStatusQuery();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static GetSetupStatusQuery Create(DataContainerReference Container)
		{
			var query = new GetSetupStatusQuery();
			query.SetContainer(Container);
			return query;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetSetupStatusQuery SetContainer(DataContainerReference new_Container)
		{
			Container = new_Container;
			_arguments_.Add("Container");
			return this;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetSetupStatusQuery SetState(Output<ComponentState> new_State)
		{
			State = new_State;
			_arguments_.Add("State");
			return this;
		}
		#endregion //ArgumentSetters

		#region Invokers
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public ComponentState InvokeAndWait(IQueryContext context)
		{
			if (State == null)
				SetState(new Output<ComponentState>());
			context.InvokeAsync(this).Wait();
			return State.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Output<ComponentState> InvokeAsync(IQueryContext context)
		{
			if (State == null)
				SetState(new Output<ComponentState>());
			context.InvokeAsync(this);
			return State;
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public ComponentState InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context)
		{
			if (State == null)
				SetState(new Output<ComponentState>());
			context.InvokeAsync(progressMonitor, this).Wait();
			return State.Get();
		}
		
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Output<ComponentState> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context)
		{
			if (State == null)
				SetState(new Output<ComponentState>());
			context.InvokeAsync(progressMonitor, this);
			return State;
		}
		#endregion

		#region Command argument access
		// Some clients need a list of the arguments that have been specified.
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public IEnumerable<string> _SpecifiedArguments_
		{
			get { return _argumentsList_; }
			set { _argumentsList_ = new List<string>(value); }
		}

		// Specified arguments list for API use
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private List<string> _arguments_
		{
			get
			{
				if (_argumentsList_ == null)
					_argumentsList_ = new List<string>();
				return (_argumentsList_);
			}
		}
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private List<string> _argumentsList_;
		#endregion

		#region Help
		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static string _GetDocumentation_(string paramName)
		{
			if (paramName.Length == 0)
				return (@"<summary>
 Returns status of Fluent Setup Cell
 </summary>");
			
			if (paramName == "Container")
				return "Command argument giving the Fluent Setup Container";
			return null;
		}
		#endregion //Help
	}
}
