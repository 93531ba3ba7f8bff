/*
 * Resolves a container reference to a setup object and reports that setup's Cortex ID, or -1 when
 * no setup can be reached. The container is tried directly as a setup, then as a solution, then as
 * a TGrid object, and the ID comes from whichever setup object those lookups produce.
 */
using System;
using Melmedex.Utilities;
using Melmedex.Fluent;
using Melmedex.Core;
using System.CodeDom.Compiler;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;

using Melmedex.Core.Attributes;



namespace Melmedex.Fluent.Query
{
	[Category("ScriptConstructs.Control")]
	[CommandArgumentDocumentation("Container","Setup or Solution Container Reference")]
    [Query("GetCortexProcessID")]
	public partial class GetCortexProcessIDQuery : IQuery
	{
		[Parameter]
		public DataContainerReference Container
		{
			get;
			set;
		}

		[Parameter(IsReturnValue = true, IsOptional = true)]
		public Output<Int32> ProcessID
		{
			get;
			set;
		}

        public void Execute(IQueryContext context)
        {
            // The solution lookup runs only if this returns null, and the TGrid lookup only if the
            // solution lookup also returns null.
            var setupObject = Utilities.GetFluentSetupObject(Container, context);
            // Stays -1 when no route reaches a setup object.
            int processID = -1;
            if (setupObject == null)
            {
                var solnObject = Utilities.GetFluentSolutionObject(Container, context);
                if (solnObject != null)
                {
                    setupObject = solnObject.GetSetupObject(context);
                }
                else
                {
                    var tgridObject = Utilities.GetFluentTGridObject(Container, context);
                    if (tgridObject != null)
                    {
                        setupObject = tgridObject.GetSetupDataObject(context);
                    }
                }
            }

            if (setupObject != null)
            {
                processID = setupObject.GetCortexID(context);
            }

            // ProcessID is declared optional, so a caller may not supply it.
            Output.SetIfNotNull(ProcessID, processID);
        }
	}
}
