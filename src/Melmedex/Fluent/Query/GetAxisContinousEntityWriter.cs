namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetAxisContinousEntityWriter : GetAxisContinousEntityReader
    {
        
        private readonly Melmedex.Core.DataModel.ProjectSystem.Project _project;
        
        public GetAxisContinousEntityWriter(Melmedex.Core.DataModel.DataReference entityReference, Melmedex.Core.DataModel.ProjectSystem.Project project) : 
                base(entityReference, project)
            {
            _project = project;
        }
    }
}
