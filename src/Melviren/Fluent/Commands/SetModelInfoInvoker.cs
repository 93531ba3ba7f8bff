namespace Melviren.Fluent.Commands
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class SetModelInfoInvoker
	{
		Melviren.Core.Commands.ArgDictionary _args = new Melviren.Core.Commands.ArgDictionary();
		public static string Name = "SetModelInfo";
		public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string ModelInfoFileName)
		{
			SetModelInfoInvoker inv = new SetModelInfoInvoker();
			inv.SetSetupContainer(SetupContainer);
			inv.SetModelInfoFileName(ModelInfoFileName);
			return context.InvokeAsync(Name, inv._args);
		}
		public static void InvokeAndWait(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string ModelInfoFileName)
		{
			SetModelInfoInvoker inv = new SetModelInfoInvoker();
			inv.SetSetupContainer(SetupContainer);
			inv.SetModelInfoFileName(ModelInfoFileName);
			var task = context.InvokeAsync(Name, inv._args);
			task.Wait();
		}
		public static SetModelInfoInvoker Create()
		{
			return new SetModelInfoInvoker();
		}
		public SetModelInfoInvoker SetSetupContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
		{
			_args["SetupContainer"] = SetupContainer;
			return this;
		}
		public SetModelInfoInvoker SetModelInfoFileName(string ModelInfoFileName)
		{
			_args["ModelInfoFileName"] = ModelInfoFileName;
			return this;
		}
		public void InvokeAndWait(Melviren.Core.Commands.ICommandContext context)
		{
			var task = context.InvokeAsync(Name, _args);
			task.Wait();
		}
		public Melviren.Core.Commands.CommandAsyncResult InvokeAsync(Melviren.Core.Commands.ICommandContext context)
		{
			return context.InvokeAsync(Name, _args);
		}
	}
}
