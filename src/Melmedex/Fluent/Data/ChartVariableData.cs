using System;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Data
{
    // NOTE: This file was generated from templates.

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ChartVariableDataEntityReader
    {
        public const string TypeString = "ChartVariableData";

        protected readonly DataReference _entity;
        private readonly IReadDataModel _project;

        public ChartVariableDataEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if (entityReference.Type != TypeString)
            {
                throw new ArgumentException("Expected entity of type ChartVariableData, got " + entityReference.DataIdentifier, "entityReference");
            }

            _entity = entityReference;
            _project = project;
        }

        public object VariableType { get { return _project.GetProperty(_entity, "VariableType"); } }
        public int VariableIndex { get { return (int)_project.GetProperty(_entity, "VariableIndex"); } }
        public string VariableDimension { get { return (string)_project.GetProperty(_entity, "VariableDimension"); } }

        public static object GetVariableType(DataReference entity, IReadDataModel project)
        {
            return new ChartVariableDataEntityReader(entity, project).VariableType;
        }
        public static void SetVariableType(DataReference entity, object VariableType, Project project)
        {
            new ChartVariableDataEntityWriter(entity, project).VariableType = VariableType;
        }
        public static int GetVariableIndex(DataReference entity, IReadDataModel project)
        {
            return new ChartVariableDataEntityReader(entity, project).VariableIndex;
        }
        public static void SetVariableIndex(DataReference entity, int VariableIndex, Project project)
        {
            new ChartVariableDataEntityWriter(entity, project).VariableIndex = VariableIndex;
        }
        public static string GetVariableDimension(DataReference entity, IReadDataModel project)
        {
            return new ChartVariableDataEntityReader(entity, project).VariableDimension;
        }
        public static void SetVariableDimension(DataReference entity, string VariableDimension, Project project)
        {
            new ChartVariableDataEntityWriter(entity, project).VariableDimension = VariableDimension;
        }
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ChartVariableDataEntityWriter : ChartVariableDataEntityReader
    {
        private readonly Project _project;
        public ChartVariableDataEntityWriter(DataReference entityReference, Project project)
            : base(entityReference, project)
        {
            _project = project;
        }

        public new object VariableType
        {
            get { return base.VariableType; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "VariableType", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
        public new int VariableIndex
        {
            get { return base.VariableIndex; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "VariableIndex", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
        public new string VariableDimension
        {
            get { return base.VariableDimension; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "VariableDimension", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
    }
}
