using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Data
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class FluentResultTransferEntityWriter : FluentResultTransferEntityReader
    {
        private readonly Project _project;

        public FluentResultTransferEntityWriter(DataReference entityReference, Project project) : base(entityReference, project)
        {
            _project = project;
        }

        public new DataReference MeshFile
        {
            get => base.MeshFile;
            set => _project.SetProperties(_entity, new Dictionary<string, object> { { "MeshFile", value } });
        }

        public new DataReference ResultsFile
        {
            get => base.ResultsFile;
            set => _project.SetProperties(_entity, new Dictionary<string, object> { { "ResultsFile", value } });
        }
    }
}
