using System;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetChartVariableEntityReader
    {
        public const string TypeString = "GetChartVariable";
        protected readonly DataReference _entity;
        private readonly IReadDataModel _project;
        
        public GetChartVariableEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if (entityReference.Type != TypeString)
            {
                throw new ArgumentException($"entityReference", "Expected entity of type GetChartVariable, got " + entityReference.DataIdentifier);
            }
            _entity = entityReference;
            _project = project;
        }
    }
}
