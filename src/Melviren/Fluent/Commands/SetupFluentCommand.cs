/*
 * Lists the built-in setup commands as enum members with implicit values counted from zero in
 * declaration order, so RefreshMesh is 0 and ExitFluent is 6.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.Cortex;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// Defines built-in setup commands
    /// </summary>
    public enum SetupFluentCommand
    {
        RefreshMesh,
        RemovePartiallySharedConnection,
        ImportMesh,
        ImportCase,
        SendContainerInfo,
        SetSetupEntityProperties,
        ExitFluent,
    }; //enum SetupFluentCommand
}
