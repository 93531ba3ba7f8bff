using Melmedex.ProjectSchematic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.DataModel.ProjectSystem;
using System;

namespace Melmedex.Fluent.Testing
{
    /// <summary>
    /// Test method to update Fluent Post Sources
    /// </summary>
    [Command("TestUpdateFluentPostSourcesCommand", Exposure = ExposureLevel.NearPublic)]
    public partial class TestUpdateFluentPostSourcesCommand : ICommand
    {
        /// <summary>
        /// Parameter: Container
        /// </summary>
        [Parameter]
        public DataContainerReference Container { get; set; }

        /// <summary>
        /// Parameter: SourceContainers
        /// </summary>
        [Parameter]
        public SourceContainerDictionary SourceContainers { get; set; }

        /// <summary>
        /// Execute the command
        /// </summary>
        /// <param name="context">Command context to execute the command</param>
        public void Execute(IFullContext context)
        {
            // Every call ends here with an InvalidOperationException, so Container and
            // SourceContainers are never read and no post sources are updated. Callers running
            // this command should expect it to fail rather than return normally.
            throw new InvalidOperationException("The method or operation is not implemented.");
        }
    }
}
