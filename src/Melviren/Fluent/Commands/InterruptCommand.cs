/*
 * Sends an interrupt signal to the running FLUENT session. It resolves the solution object from
 * the container reference and then calls InterruptFluent on it.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Commands
{
    [DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "Interrupt")]
    [LocalizedUserNaming(Name = "Interrupt")]
    [CustomDocumentation("Interrupt Fluent  (Sends Interrupt signal to Fluent.)\n" +
                         "If FLUENT is currently iterating, stop iteration after completing current one\n" +
                         "and save case/data to disk\n" +
                         "If FLUENT is running in batch mode, exit the session.")]
    public class InterruptCommand
    {
        [CustomDocumentation("Command argument giving the FluentContainer")]
        [Parameter]
        public DataContainerReference SolutionContainer;

        public void Execute( CommandContext context)
        {
            // Resolving through Utilities means the reference must name a FLUENT solution
            // container. Unlike the mark-up-to-date command, no container lock is taken here.
            SolutionData solutionData = Utilities.GetFluentSolutionObject(SolutionContainer,context);
            solutionData.InterruptFluent(context);
        }

    }

}
