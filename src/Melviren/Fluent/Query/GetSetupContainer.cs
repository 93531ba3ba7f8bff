/*
 * Takes a solution container reference, resolves it to its solution object, and returns the
 * container of that solution's setup reference as the query's output.
 */
using System;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Commands;
using Melviren.Fluent.Data;
using Melviren.Core.Locale;

namespace Melviren.Fluent.Query
{
	[Query]
	public class GetSetupContainer
	{
		[Parameter]
		public DataContainerReference SolutionContainer;

		[Parameter(IsReturnValue=true)]
		public Output<DataContainerReference> SetupContainer;

		public void Execute(QueryContext context)
		{
            SolutionData soln = Utilities.GetFluentSolutionObject(this.SolutionContainer, context);
            // A null result means the reference didn't resolve to this kind of solution, so the
            // query throws and leaves the output unset.
            if (soln == null)
                throw new ArgumentException(Message.Format("The provided SolutionContainer is not a FLUENT Solution Container reference"));
            this.SetupContainer.Set(soln.GetSetupReference(context).Container);
		}
	}
}
