/*
 * Names four editor commands: Reload, Clear, Reset and Refresh.
 */
namespace Melmedex.Fluent.Commands
{
    public enum EditorCommandName
    {
        Reload,
        Clear,
        Reset,
        Refresh
    }
}
