using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using System;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// Release a data connection to Fluent Solution
    /// </summary>
    [DataEntityMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "FluentSolution", "ReleaseDataConnection")]
    [CommandAttribute("ReleaseSolutionConnection")]
    public partial class ReleaseSolutionConnectionCommand : ICommand
    {
        /// <summary>
        /// Reference to FluentResultProvider to which connection was created
        /// </summary>
        [ParameterAttribute]
        public DataReference Entity { get; set; }
        /// <summary>
        /// Connectionkey created during the acquire connection command
        /// </summary>
        [ParameterAttribute]
        public Guid ConnectionKey { get; set; }

        /// <summary>
        /// Releases the connection that was opened under ConnectionKey, passing Entity.Type so the
        /// solution knows which entity the key belongs to.
        /// </summary>
        public void Execute(IFullContext context)
        {
            // Only a SolutionContainer holds a solution object, so for any other container type
            // this command does nothing and does not fail.
            if (Entity.Container.Type == "Melmedex.Fluent.Addin:SolutionContainer")
            {
                Data.SolutionData solutionData = Utilities.GetFluentSolutionObject(Entity.Container, context);
                solutionData.ReleaseSolutionConnection(context, ConnectionKey, Entity.Type);
            }
        }
    }
}
