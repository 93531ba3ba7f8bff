namespace Melmedex.Fluent.Testing
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class FluentPostDataEntityWriter : FluentPostDataEntityReader
    {
        private readonly global::Melmedex.Core.DataModel.ProjectSystem.Project _project;

        public FluentPostDataEntityWriter(global::Melmedex.Core.DataModel.DataReference entityReference, global::Melmedex.Core.DataModel.ProjectSystem.Project project):
            base(entityReference, project)
        {
            _project = project;
        }
    }
}
