using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get the environment variable for Fluent Launch to be used for design point evaluation during RSM updates:
    /// the FLUENT settings of this session's environment, as NAME=value entries.
    /// </summary>
    [Query("GetEnvironmentVariablesForRsmDpUpdate", Namespace = "Fluent", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Internal)]
    public class GetEnvironmentForRsmDpUpdateQuery : IQuery
    {
        private static readonly string[] FluentVariables =
        {
            "FLUENT_WB_ROOT", "FLUENT_ARCH", "FLUENT_WB_SAVE_OPEN_EDITOR_CHANGES", "FLUENT_WB_REUSE_SESSION_FOR_DP", "FLUENT_WB_MONO_SKIP_FINALIZE",
        };

        [Parameter]
        public DataContainerReference Container { get; set; }

        [Parameter(IsReturnValue = true)]
        public Output<ReadOnlyCollection<string>> Environment { get; set; }

        public void Execute(IQueryContext context)
        {
            var environment = new List<string>();
            foreach (var name in FluentVariables)
            {
                var value = System.Environment.GetEnvironmentVariable(name);
                if (!string.IsNullOrEmpty(value))
                {
                    environment.Add(name + "=" + value);
                }
            }
            Output.SetIfNotNull(Environment, environment.AsReadOnly());
        }
    }
}
