/// <summary>AcquireSolutionConnectionCommand Module.</summary>
namespace Melmedex.Fluent.Commands
{
	using System;
	using Melmedex.Core.Commands;
	using Melmedex.Core.DataModel;
	using Melmedex.Core.DataModel.ProjectSystem;
	using Melmedex.Core;


	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class AcquireSolutionConnectionInvoker
	{
		static public string Name = "AcquireSolutionConnection";
		private ArgumentDictionary _args = new ArgumentDictionary();

		static public Output<System.Guid> InvokeAsync( IProtectedContext context , DataReference Entity )
		{
			AcquireSolutionConnectionInvoker c = new AcquireSolutionConnectionInvoker();
			c.SetEntity(Entity);
			var ConnectionKey = new Output<System.Guid>();
			c.SetConnectionKey(ConnectionKey);
			context.InvokeAsync(Name, c._args);
			return ConnectionKey;
		}

		static public System.Guid InvokeAndWait( IProtectedContext context , DataReference Entity )
		{
			AcquireSolutionConnectionInvoker c = new AcquireSolutionConnectionInvoker();
			c.SetEntity(Entity);
			var ConnectionKey = new Output<System.Guid>();
			c.SetConnectionKey(ConnectionKey);
			context.InvokeAsync(Name, c._args).Wait();
			return ConnectionKey.Get();
		}

		static public AcquireSolutionConnectionInvoker Create()
		{
			return new AcquireSolutionConnectionInvoker();
		}

		public AcquireSolutionConnectionInvoker SetEntity(DataReference Entity)
		{
			this._args["Entity"] = Entity;
			return this;
		}
		public AcquireSolutionConnectionInvoker SetConnectionKey(object ConnectionKey)
		{
			this._args["ConnectionKey"] = ConnectionKey;
			return this;
		}

		public void InvokeAndWait(IProtectedContext context)
		{
			context.InvokeAsync( Name , _args ).Wait();
		}

		public CommandAsyncResult InvokeAsync(IProtectedContext context)
		{
			return context.InvokeAsync( Name , _args );
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class AcquireSolutionConnectionCommandEntityReader
	{
		public const string TypeString = "AcquireSolutionConnectionCommand";

		protected readonly DataReference _entity;
		private readonly Melmedex.Core.DataModel.ProjectSystem.IReadDataModel _project;

		public AcquireSolutionConnectionCommandEntityReader( DataReference entityReference , Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project )
		{
			if (entityReference.Type != TypeString)
			{
				throw new System.ArgumentException("entityReference", "Expected entity of type AcquireSolutionConnectionCommand, got " + entityReference.DataIdentifier);
			}
			_entity = entityReference;
			this._project = project;
		}
	}
}
