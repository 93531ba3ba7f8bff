/*
 * Resolves the Fluent setup data named by the container reference through the execution context,
 * then passes it the chosen model info file path.
 */
namespace Melmedex.Fluent.Commands
{
    using Melmedex.Core.Commands;
    using Melmedex.Core.DataModel.ProjectSystem;
    using Melmedex.Fluent.Data;
    [Command("SetModelInfo")]
    public partial class SetModelInfoCommand : ICommand
    {
        [Parameter]
        public DataContainerReference SetupContainer { get; set; }
        /// <summary>
        /// SpecType declares this parameter's value as a file path for the command framework.
        /// </summary>
        [Parameter(SpecType = typeof(Core.DataSpecs.FilePathSpec))]
        public string ModelInfoFileName { get; set; }

        public void Execute(IFullContext context)
        {
            SetupData setupData = Utilities.GetFluentSetupObject(SetupContainer, context);
            setupData.SetModelInfoFile(context, ModelInfoFileName);
        }
    }
}
