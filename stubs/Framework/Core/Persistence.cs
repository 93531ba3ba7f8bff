// Stand-in for the host framework's persistence types (Melmedex.Core.Persistence): the context
// handed to add-ins while a project is saved or loaded. Not the real host.
using Melmedex.Addins.Infrastructure.Solving;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Core.Persistence
{
    [System.Flags]
    public enum PersistenceScope
    {
        CommandContext = 1,
        Data = 2,
        Entity = 4,
    }

    public enum PersistenceContextUsage
    {
        Save,
        SaveCopyAs,
        Load,
    }

    public class PersistenceContext
    {
        public PersistenceContext(IFullContext commandContext, PersistenceContextUsage usage)
        {
            CommandContext = commandContext;
            ContextUsage = usage;
        }

        public IFullContext CommandContext { get; }
        public PersistenceContextUsage ContextUsage { get; }
        public Project Project { get { return CommandContext.Project; } }

        public void ReKeyContainer(DataContainerReference container, ContainerKey key)
        {
            Project.ReKeyContainer(container, key);
        }
    }
}
