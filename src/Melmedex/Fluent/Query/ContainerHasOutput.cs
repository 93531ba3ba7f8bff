/*
 * Answers whether a container has produced output, returning a bool through the optional Result
 * parameter. A Setup container counts as having output when it has a model info file. Any other
 * container is tried as a Solution, which counts when it has at least one solution point and its
 * status is not NotStarted. A container that is neither raises InvalidOperationException.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using System;
using Melmedex.Fluent.Data;
using Melmedex.Core.Locale;

namespace Melmedex.Fluent.Query
{
    [Query]
    public class ContainerHasOutput : IQuery
    {
        [Parameter]
        public DataContainerReference Container { get; set; }
        [Parameter(IsReturnValue = true, IsOptional = true)]
        public Output<bool> Result { get; set; }
        /// <summary>
        /// Whether Setup's upstream mesh has changed since last refresh of Setup. Accepts either Setup or Solution container.
        /// </summary>
        public void Execute(IQueryContext context)
        {
            var setup = Utilities.GetFluentSetupObject(Container,context);
            if (setup != null)
            {
                if (setup.GetModelInfoFile(context) != null)
                    Result.Set(true);
                else
                    Result.Set(false);
                     
            }

            else
            {
                var solution = Utilities.GetFluentSolutionObject(Container, context);
                if (solution != null)
                {
                    // The read lock is taken only around the reads of the solution list and
                    // status, and the using block releases it even if a read throws.
                    using (((IReadLockContainer)context).ContainerReadLock(Container))
                    {
                        if (solution.solutionList.SolutionPoints.Count == 0 || solution.solutionStatus == Melmedex.Fluent.Data.SolutionStatus.NotStarted)
                            Result.Set(false);
                        else
                            Result.Set(true);
                    }
                }

                else
                    throw new InvalidOperationException(Melmedex.Core.Locale.Message.Format("Container for ContainerHasData is not Setup or Solution"));
            }

        }

    }
}
