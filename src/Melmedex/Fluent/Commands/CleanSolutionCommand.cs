/*
 * Cleans a Fluent solution as a journaled command. Execute acts only when the current design point
 * work directory is the base design point directory. It then resolves the solution from the
 * Container parameter, stops Fluent through the solution's setup object, and cleans the solution.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Commands;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.External;
using Melmedex.Core.Data;

namespace Melmedex.Fluent.Commands
{
    [CommandAttribute("CleanSolution", Namespace = "Fluent", Exposure=ExposureLevel.ExpertEditable)]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "Clean")]
    public class CleanSolutionCommand : ICommand
    {
        [Parameter]
        public DataContainerReference Container
       {
           get;
           set;
       }

        public void Execute(Melmedex.Core.Commands.IFullContext context)
        {
            // When any other design point is active, the command returns without changes, so
            // cleaning only ever touches the base design point.
            var workingDir = context.Project.FileManager.DesignPointWorkDirectoryName;            
            if (workingDir != context.Project.FileManager.BaseDesignPointDirectoryName)
                return;

            Melmedex.Fluent.Data.SolutionData solutionObject = Utilities.GetFluentSolutionObject(Container, context);
            var setupObject = solutionObject.GetSetupObject(context);
            setupObject.StopFluent(context);
            solutionObject.CleanSolution(context, true);
        }
    }
}
