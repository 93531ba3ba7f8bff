/*
 * Names eight setup commands, covering mesh and case import, refreshes, reloads and entity
 * properties.
 */
namespace Melmedex.Fluent.Commands
{
	public enum SetupFluentCommand
	{
		RefreshMesh,
		ReloadSetup,
		RemovePartiallySharedConnection,
        ImportMesh,
        ImportCase,
        SendContainerInfo,
        SetSetupEntityProperties,
        RefreshTGridCommand
    }
}
