namespace Melmedex.Fluent.Testing
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class FluentPostDataEntityReader 
    {
        public const string TypeString = "FluentPostData";
        protected readonly global::Melmedex.Core.DataModel.DataReference _entity;
        private readonly global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel _project;

        public FluentPostDataEntityReader(global::Melmedex.Core.DataModel.DataReference entityReference, global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
        {
            if (entityReference.Type != TypeString)
            {
                throw new global::System.ArgumentException("entityReference", "Expected entity of type FluentPostData, got " + entityReference.DataIdentifier);
            }
            _entity = entityReference;
            _project = project;
        }
    }
}
