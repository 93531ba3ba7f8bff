using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// <summary>
    /// Check if Solution is using Setup Launcher Settings
    /// </summary>
    /// </summary>
    [Query]
    public class IsUseSetupSettings : IQuery
    {
        /// <summary>
        /// Solution Container Reference
        /// </summary>
        [Parameter]
        public DataContainerReference Container { get; set; }
        /// <summary>
        /// True if Solution is Using Setup Launcher Setting
        /// </summary>
        [Parameter(IsReturnValue = true)]
        public Output<bool> Result { get; set; }

        /// <summary>
        /// Reports false whenever the solution object or its run settings cannot be resolved, so
        /// callers never see a missing value treated as an error.
        /// </summary>
        public void Execute(IQueryContext context)
        {
            bool fieldResult = false;
            SolutionData solutionObject = Utilities.GetFluentSolutionObject(Container, context);
            if(solutionObject != null)
            {
                // The run settings are looked up only after the solution object exists; without
                // one there is nothing to read.
                RunSettings solutionRunSettings = Utilities.GetRunSettings(Container, context);
                if (solutionRunSettings != null)
                {
                    // The flag is read under the container's read lock so it is not sampled while
                    // the container is being changed.
                    using (context.ContainerReadLock(Container))
                    {
                        fieldResult = solutionRunSettings.UseUpstreamLauncherSettings;
                    }
                }

            }

            // Result is an optional output and is left untouched when the caller did not bind it.
            Output.SetIfNotNull(Result, fieldResult);
        }
    }
}
