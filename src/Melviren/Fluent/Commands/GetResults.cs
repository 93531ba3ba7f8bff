using System;
using Melviren.Core.Commands;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.Cortex;
using Melviren.Fluent.Data;
using Melviren.WorkflowSystem;

namespace Melviren.Fluent.Commands
{
    [DataContainerMethodAttribute("Melviren.Fluent.Addin:SolutionContainer", "GetResults")]
    [CommandAttribute("GetResults")]
    public class GetResults : ICommand
    {
        [ParameterAttribute]
        public DataContainerReference SolutionContainer;

        [ParameterAttribute(IsReturnValue = true)]
        public Output<DataReference> Results;

        /// <summary>
        /// Returns the first FluentSolution entry in the container. When the solver is live, a
        /// finished solution is saved first, and every other status throws.
        /// </summary>
        public void Execute(CommandContext context)
        {
            // If the solver isn't running, nothing is saved and the entry already stored is
            // returned.
            if (Utilities.IsFluentRunning(context, SolutionContainer))
            {
                SolutionData solutionData = Utilities.GetFluentSolutionObject(SolutionContainer, context);
                var solutionStatus = solutionData.GetSolutionStatus(context);

                switch (solutionStatus)
                {
                    case SolutionStatus.Finished: // There is a solution in FLUENT
                        SetupData setupData = solutionData.GetSetupObject(context);
                        // The setup is saved while holding its application lock, so the save can't
                        // overlap other work on the same application.
                        using (setupData.GetApplicationLock(context))
                        {
                            setupData.Save(context);
                        }
                        break;
                    // Iterating, NoSolution and Interrupted each throw a user-readable error, so a
                    // partial or missing solution is never saved.
                    case SolutionStatus.Iterating: // Something wrong here. Should not be iterating when this command is executed
                        throw new UserReadableError("FLUENT is iterating. Please wait for it to finish before calling this command", new ApplicationException("FLUENT is iterating. Please wait for it to finish before calling this command"));
                    case SolutionStatus.NoSolution: // There is no solution. Not allowed to call this command.
                        throw new UserReadableError("No solution is available in FLUENT session", new ApplicationException("No solution is available in FLUENT session"));
                    case SolutionStatus.Interrupted: // Solution in FLUENT is interrupted. User should save results before calling this command
                        throw new UserReadableError("FLUENT solution has been interrupted. Please save FLUENT results from within FLUENT session before calling this command", new ApplicationException("FLUENT solution has been interrupted. Please save FLUENT results from within FLUENT session before calling this command"));
                    default:
                        throw new UserReadableError("Unknown solution status", new ApplicationException("Unknown solution status"));
                }

                // Populate the providers so that the solution selection box is populated
                solutionData.PopulateProviders(context);
            }

            // Check if the results object has been created. If not, throw an appropriate exception
            using (context.ContainerReadLock(SolutionContainer))
            {
                DataReference FluentSolutionObject = null;
                // Only the first match is used. Any later FluentSolution entries are ignored.
                foreach (DataReference FluentSolutionObjectRef in context.Project.GetDataReferencesByType(SolutionContainer, "FluentSolution"))
                {
                    FluentSolutionObject = FluentSolutionObjectRef;
                    break;
                }

                // Throws when the container holds no FluentSolution entry, whether or not the
                // solver was running.
                if (FluentSolutionObject == null)
                    throw new ApplicationException("The FluentResults object has not been created");

                Results.Set(FluentSolutionObject);
            }
        }
    }
}
