using Melmedex.Addins.Infrastructure.Solving.Queries;
using Melmedex.Core.Commands;

namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Gets the component solve settings entity of a solution container.
    /// </summary>
    [Query("GetSolutionSettings", Namespace = "Fluent", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Expert)]
    public class GetSolutionSettingsQuery : BaseGetComponentSolveSettingsQuery
    {
    }

    /// <summary>
    /// Gets the settings a solution container uses when a design point is updated remotely.
    /// </summary>
    [Query("GetComponentSettingsForRsmDpUpdate", Namespace = "Fluent", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Expert)]
    public class GetComponentSettingsForRsmDpUpdateQuery : BaseGetComponentSettingsForRsmDpUpdateQuery
    {
    }
}
