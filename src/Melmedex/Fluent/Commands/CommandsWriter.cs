using System.CodeDom.Compiler;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    #region AcquireSolutionConnectionCommandEntity

    /// <summary>
    /// Writer class to update, set attribute values and execute commands.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class AcquireSolutionConnectionCommandEntityWriter : AcquireSolutionConnectionCommandEntityReader
    {
        readonly Project _project;

        /// <summary>
        /// Initializes a new instance of the <see cref="AcquireSolutionConnectionCommandEntityWriter"/> class.
        /// </summary>
        /// <param name="entityReference">The entity reference.</param>
        /// <param name="project">The project.</param>
        public AcquireSolutionConnectionCommandEntityWriter(DataReference entityReference, Project project) :
            base(entityReference, project)
        {
            _project = project;
        }
    }

    #endregion

    #region CreateChartVariableEntity

    /// <summary>
    /// Writer class to update, set attribute values and execute commands.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class CreateChartVariableEntityWriter : CreateChartVariableEntityReader
    {
        readonly Project _project;

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateChartVariableEntityWriter"/> class.
        /// </summary>
        /// <param name="entityReference">The entity reference.</param>
        /// <param name="project">The project.</param>
        public CreateChartVariableEntityWriter(DataReference entityReference, Project project) :
            base(entityReference, project)
        {
            _project = project;
        }
    }

    #endregion

    #region DeleteChartVariableEntity

    /// <summary>
    /// Writer class to update, set attribute values and execute commands.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class DeleteChartVariableEntityWriter : DeleteChartVariableEntityReader
    {
        readonly Project _project;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteChartVariableEntityWriter"/> class.
        /// </summary>
        /// <param name="entityReference">The entity reference.</param>
        /// <param name="project">The project.</param>
        public DeleteChartVariableEntityWriter(DataReference entityReference, Project project) :
            base(entityReference, project)
        {
            _project = project;
        }
    }

    #endregion

    #region DeleteMonitorChartEntity

    /// <summary>
    /// Writer class to update, set attribute values and execute commands.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class DeleteMonitorChartEntityWriter : DeleteMonitorChartEntityReader
    {
        readonly Project _project;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteMonitorChartEntityWriter"/> class.
        /// </summary>
        /// <param name="entityReference">The entity reference.</param>
        /// <param name="project">The project.</param>
        public DeleteMonitorChartEntityWriter(DataReference entityReference, Project project) :
            base(entityReference, project)
        {
            _project = project;
        }
    }

    #endregion
}
