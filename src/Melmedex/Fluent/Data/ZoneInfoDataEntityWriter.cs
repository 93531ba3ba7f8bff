namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ZoneInfoDataEntityWriter : ZoneInfoDataEntityReader
    {
        private readonly Melmedex.Core.DataModel.ProjectSystem.Project _project;
        public ZoneInfoDataEntityWriter(Melmedex.Core.DataModel.DataReference entityReference, Melmedex.Core.DataModel.ProjectSystem.Project project) : base(entityReference, project)
        {
            _project = project;
        }

        public new object ID
        {
            get { return base.ID; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("ID", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new object Count
        {
            get { return base.Count; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("Count", value);
                _project.SetProperties(_entity, dictionary);
            }
        }

        public new string ElementType
        {
            get { return base.ElementType; }
            set
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("ElementType", value);
                _project.SetProperties(_entity, dictionary);
            }
        }
    }
}
