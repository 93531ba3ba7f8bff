/*
 * Accepts an interrupted solution as up to date. It resolves the solution data from the container
 * reference and sets its solutionStatus property to Finished while holding a write lock on that
 * solution's container.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Commands
{
[DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "MarkUpToDate")]
[LocalizedUserNaming(Name="MarkSolutionUpToDate")]
[CustomDocumentation("<para> Accepts an interrupted Solution as Up-to-Date. </para>\n"+
                    "The specified Solution component should be in Interrupted state. \n" +
                    "As a result of this command, the Solution will be marked Up-to-date.")]
[ExposedCommand]
public class MarkSolutionUpToDateCommand
{
    public MarkSolutionUpToDateCommand()
    {
    }

    [CustomDocumentation("Reference to FLUENT Solution Container.")]
    [Parameter]
    public DataContainerReference Container;

    #region ICommand Members

    public void Execute(Melviren.Core.Commands.CommandContext context)
    {
        SolutionData solutionData = Utilities.GetFluentSolutionObject(Container, context);
        // The lock is taken on the container reference read back from the resolved solution data,
        // not on the Container parameter. The using block releases the lock even if SetProperty
        // throws.
        using (context.ContainerWriteLock(solutionData.Container.ContainerReference))
        {
            //This will reset the solution Status on Solution.
            solutionData.SetProperty("solutionStatus", SolutionStatus.Finished);
        }
    }

    #endregion
}
}
