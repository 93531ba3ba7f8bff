/*
 * Declares the UpdateImportedFile command. Its single parameter is the data container reference
 * that the command is run against.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataSpecs;
using Melviren.Core.DiskRevision;
using Melviren.Core.Locale;

// ReSharper disable once CheckNamespace
namespace Melviren.Fluent.Commands
{
    [Command("UpdateImportedFile")]
    public partial class UpdateImportedFileCommand
    {
        [Parameter]
        public DataContainerReference Container;

        public void Execute(CommandContext context)
        {
        }
    }
}
