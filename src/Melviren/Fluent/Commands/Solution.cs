using System;
using System.CodeDom.Compiler;
using System.Linq;
using Melviren.Core.Commands;
using Melviren.Core;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.Conversion;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Commands
{
	[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class AcquireSolutionConnectionInvoker
	{
		public static Melviren.Core.Commands.Output<Guid> InvokeAsync(ICommandContext context,
				DataReference Entity)
		{
			AcquireSolutionConnectionInvoker invoker =
					new AcquireSolutionConnectionInvoker();
			invoker.SetEntity(Entity);

			// Output specs
			Melviren.Core.Commands.Output<Guid> ConnectionKey_output = new Melviren.Core.Commands.Output<Guid>();
			invoker.SetConnectionKey(ConnectionKey_output);

			context.InvokeAsync(Name,
					invoker._args);
			return ConnectionKey_output;
		} // End InvokeAsync

		// Creates a connection to the Fluent session that is used by the System.	
		public static Guid InvokeAndWait(ICommandContext context,
				DataReference Entity)
		{
			AcquireSolutionConnectionInvoker invoker =
					new AcquireSolutionConnectionInvoker();
			invoker.SetEntity(Entity);
			
			// Output specs
			Melviren.Core.Commands.Output<Guid> ConnectionKey_output = new Melviren.Core.Commands.Output<Guid>();
			invoker.SetConnectionKey(ConnectionKey_output);
			
			context.InvokeAsync(Name,
					invoker._args).Wait();
			return ConnectionKey_output.Get();
		} // End InvokeAndWait

		public static AcquireSolutionConnectionInvoker Create()
		{
			return new AcquireSolutionConnectionInvoker();
		} // End Create

		public AcquireSolutionConnectionInvoker SetEntity(DataReference Entity)
		{
			_args["Entity"] = Entity;
			return this;
		} // End SetEntity

		public AcquireSolutionConnectionInvoker SetConnectionKey(object ConnectionKey)
		{
			_args["ConnectionKey"] = ConnectionKey;
			return this;
		} // End SetConnectionKey

		public void InvokeAndWait(ICommandContext context)
		{
			context.InvokeAsync(Name, _args).Wait();
		} // End InvokeAndWait

		public CommandAsyncResult InvokeAsync(ICommandContext context)
		{
			return context.InvokeAsync(Name, _args);
		} // End InvokeAsync

		private ArgDictionary _args = new ArgDictionary();

		public static string Name = "AcquireSolutionConnection";
	} // End class AcquireSolutionConnectionInvoker

	[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class ReleaseSolutionConnectionInvoker
	{
		public static CommandAsyncResult InvokeAsync(ICommandContext context,
				DataReference Entity,
				object ConnectionKey)
		{
			ReleaseSolutionConnectionInvoker invoker =
					new ReleaseSolutionConnectionInvoker();
			invoker.SetEntity(Entity);
			invoker.SetConnectionKey(ConnectionKey);

			return context.InvokeAsync(Name,
					invoker._args);
		} // End InvokeAsync

		// Releases the connection to Fluent.  This can be done in the middle of execution.	
		public static void InvokeAndWait(ICommandContext context,
				DataReference Entity,
				object ConnectionKey) 
		{
			ReleaseSolutionConnectionInvoker invoker =
					new ReleaseSolutionConnectionInvoker();
			invoker.SetEntity(Entity);
			invoker.SetConnectionKey(ConnectionKey);
			
			context.InvokeAsync(Name,
					invoker._args).Wait();
		} // End InvokeAndWait

		public static ReleaseSolutionConnectionInvoker Create()
		{
			return new ReleaseSolutionConnectionInvoker();
		} // End Create

		public ReleaseSolutionConnectionInvoker SetEntity(DataReference Entity)
		{
			_args["Entity"] = Entity;
			return this;
		} // End SetEntity

		public ReleaseSolutionConnectionInvoker SetConnectionKey(object ConnectionKey)
		{
			_args["ConnectionKey"] = ConnectionKey;
			return this;
		} // End SetConnectionKey

		public void InvokeAndWait(ICommandContext context)
		{
			context.InvokeAsync(Name, _args).Wait();
		} // End InvokeAndWait

		public CommandAsyncResult InvokeAsync(ICommandContext context)
		{
			return context.InvokeAsync(Name, _args);
		} // End InvokeAsync

		private ArgDictionary _args = new ArgDictionary();

		public static string Name = "ReleaseSolutionConnection";
	} // End class ReleaseSolutionConnectionInvoker

	[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class RetrieveSolutionDataInvoker
	{
		public static Melviren.Core.Commands.Output<DataReference> InvokeAsync(ICommandContext context,
				DataReference Entity,
				object ConnectionKey)
		{
			RetrieveSolutionDataInvoker invoker =
					new RetrieveSolutionDataInvoker();
			invoker.SetEntity(Entity);
			invoker.SetConnectionKey(ConnectionKey);

			// Output specs
			Melviren.Core.Commands.Output<DataReference> Data_output = new Melviren.Core.Commands.Output<DataReference>();
			invoker.SetData(Data_output);

			context.InvokeAsync(Name,
					invoker._args);
			return Data_output;
		} // End InvokeAsync

		// This will import data from Fluent to Workbench.  It can be called
		// in the middle of solving Fluent and will update the system with the
		// latest values.	
		public static DataReference InvokeAndWait(ICommandContext context,
				DataReference Entity,
				object ConnectionKey)
		{
			RetrieveSolutionDataInvoker invoker =
					new RetrieveSolutionDataInvoker();
			invoker.SetEntity(Entity);
			invoker.SetConnectionKey(ConnectionKey);

			// Output specs
			Melviren.Core.Commands.Output<DataReference> Data_output = new Melviren.Core.Commands.Output<DataReference>();
			invoker.SetData(Data_output);
			
			context.InvokeAsync(Name,
					invoker._args).Wait();
			return Data_output.Get();
		} // End InvokeAndWait

		public static RetrieveSolutionDataInvoker Create()
		{
			return new RetrieveSolutionDataInvoker();
		} // End Create

		public RetrieveSolutionDataInvoker SetEntity(DataReference Entity)
		{
			_args["Entity"] = Entity;
			return this;
		} // End SetEntity

		public RetrieveSolutionDataInvoker SetConnectionKey(object ConnectionKey)
		{
			_args["ConnectionKey"] = ConnectionKey;
			return this;
		} // End SetConnectionKey

		public RetrieveSolutionDataInvoker SetData(Melviren.Core.Commands.Output<DataReference> Data)
		{
			_args["Data"] = Data;
			return this;
		} // End SetData

		public void InvokeAndWait(ICommandContext context)
		{
			context.InvokeAsync(Name, _args).Wait();
		} // End InvokeAndWait

		public CommandAsyncResult InvokeAsync(ICommandContext context)
		{
			return context.InvokeAsync(Name, _args);
		} // End InvokeAsync

		private ArgDictionary _args = new ArgDictionary();

		public static string Name = "RetrieveSolutionData";
	} // End class RetrieveSolutionDataInvoker

	[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class AcquireSolutionConnectionCommandEntityReader
	{
		public const string TypeString =
				"AcquireSolutionConnectionCommand";
		
		protected readonly DataReference _entity; 
		private readonly IReadDataModel _project;

		public AcquireSolutionConnectionCommandEntityReader(
				DataReference entityReference,
				IReadDataModel project)
			{
			if (entityReference.Type != TypeString)
				{
				throw new ArgumentException("entityReference",
						"Expected entity of type AcquireSolutionConnectionCommand, got " +
								(object) entityReference.DataIdentifier);
				}
			_entity = entityReference;
			_project = project;
		} // End constructor
	} // End class AcquireSolutionConnectionCommandEntityReader

	[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class AcquireSolutionConnectionCommandEntityWriter :
			AcquireSolutionConnectionCommandEntityReader
		{
		
		private readonly Project _project;
		
		public AcquireSolutionConnectionCommandEntityWriter(
				DataReference entityReference,
				Project project)
			: base(entityReference, project)
		{
			_project = project;
		} // End constructor
	} // End class AcquireSolutionConnectionCommandEntityWriter

	[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class ReleaseSolutionConnectionCommandEntityReader
	{
		public const string TypeString =
				"ReleaseSolutionConnectionCommand";
		
		protected readonly DataReference _entity; 
		private readonly IReadDataModel _project;

		public ReleaseSolutionConnectionCommandEntityReader(
				DataReference entityReference,
				IReadDataModel project)
			{
			if (entityReference.Type != TypeString)
				{
				throw new ArgumentException("entityReference",
						"Expected entity of type ReleaseSolutionConnectionCommand, got " +
								(object) entityReference.DataIdentifier);
				}
			_entity = entityReference;
			_project = project;
		} // End constructor
	} // End class ReleaseSolutionConnectionCommandEntityReader

	[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class ReleaseSolutionConnectionCommandEntityWriter :
			ReleaseSolutionConnectionCommandEntityReader
		{
		
		private readonly Project _project;
		
		public ReleaseSolutionConnectionCommandEntityWriter(
				DataReference entityReference,
				Project project)
			: base(entityReference, project)
		{
			_project = project;
		} // End constructor
	} // End class ReleaseSolutionConnectionCommandEntityWriter

	[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class RetrieveSolutionDataCommandEntityReader
	{
		public const string TypeString =
				"RetrieveSolutionDataCommand";
		
		protected readonly DataReference _entity; 
		private readonly IReadDataModel _project;

		public RetrieveSolutionDataCommandEntityReader(
				DataReference entityReference,
				IReadDataModel project)
			{
			if (entityReference.Type != TypeString)
				{
				throw new ArgumentException("entityReference",
						"Expected entity of type RetrieveSolutionDataCommand, got " +
								(object) entityReference.DataIdentifier);
				}
			_entity = entityReference;
			_project = project;
		} // End constructor
	} // End class RetrieveSolutionDataCommandEntityReader

	[GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class RetrieveSolutionDataCommandEntityWriter :
			RetrieveSolutionDataCommandEntityReader
		{
		
		private readonly Project _project;
		
		public RetrieveSolutionDataCommandEntityWriter(
				DataReference entityReference,
				Project project)
			: base(entityReference, project)
		{
			_project = project;
		} // End constructor
	} // End class RetrieveSolutionDataCommandEntityWriter
} // End namespace Melviren.Fluent.Commands
