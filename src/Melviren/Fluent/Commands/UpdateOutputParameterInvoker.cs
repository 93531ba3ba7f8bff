using System.ComponentModel;

namespace Melviren.Fluent.Commands
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class UpdateOutputParameterInvoker
	{
		Melviren.Core.Commands.ArgDictionary _args = new Melviren.Core.Commands.ArgDictionary();
		public static string Name = "UpdateOutputParameter";
		public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(Melviren.Core.Commands.ICommandContext context, string ParameterID, object Value, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			UpdateOutputParameterInvoker inv = new UpdateOutputParameterInvoker();
			inv.SetParameterID(ParameterID);
			inv.SetValue(Value);
			inv.SetContainer(Container);
			return context.InvokeAsync(Name, inv._args);
		}
		public static void InvokeAndWait(Melviren.Core.Commands.ICommandContext context, string ParameterID, object Value, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			UpdateOutputParameterInvoker inv = new UpdateOutputParameterInvoker();
			inv.SetParameterID(ParameterID);
			inv.SetValue(Value);
			inv.SetContainer(Container);
			var task = context.InvokeAsync(Name, inv._args);
			task.Wait();
		}
		public static UpdateOutputParameterInvoker Create()
		{
			return new UpdateOutputParameterInvoker();
		}
		public UpdateOutputParameterInvoker SetParameterID(string ParameterID)
		{
			_args["ParameterID"] = ParameterID;
			return this;
		}
		public UpdateOutputParameterInvoker SetValue(object Value)
		{
			_args["Value"] = Value;
			return this;
		}
		public UpdateOutputParameterInvoker SetContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			_args["Container"] = Container;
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
