// Stand-in for the host's solving infrastructure (Melmedex.Addins.Infrastructure.Solving).
// Not the real host.
namespace Melmedex.Addins.Infrastructure.Solving
{
    /// <summary>The key under which an add-in keeps its containers in the project.</summary>
    public class ContainerKey
    {
    }
}
