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
    public class ChartVariableEntityReader
    {
        public const string TypeString = "ChartVariable";

        protected readonly DataReference _entity;
        private readonly IReadDataModel _project;

        public ChartVariableEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if (entityReference.Type != TypeString)
            {
                throw new ArgumentException("Expected entity of type ChartVariable, got " + entityReference.DataIdentifier, "entityReference");
            }

            _entity = entityReference;
            _project = project;
        }

        public string QuantityName { get { return (string)_project.GetProperty(_entity, "QuantityName"); } }
        public DataReference ContainingChart { get { return (DataReference)_project.GetProperty(_entity, "ContainingChart"); } }
        public DataReference ChartVariable { get { return (DataReference)_project.GetProperty(_entity, "ChartVariable"); } }
        public float LineWidth { get { return (float)_project.GetProperty(_entity, "LineWidth"); } }
        public object Color { get { return _project.GetProperty(_entity, "Color"); } }
        public object SymbolSize { get { return _project.GetProperty(_entity, "SymbolSize"); } }

        public static string GetQuantityName(DataReference entity, IReadDataModel project)
        {
            return new ChartVariableEntityReader(entity, project).QuantityName;
        }
        public static void SetQuantityName(DataReference entity, string QuantityName, Project project)
        {
            new ChartVariableEntityWriter(entity, project).QuantityName = QuantityName;
        }
        public static DataReference GetContainingChart(DataReference entity, IReadDataModel project)
        {
            return new ChartVariableEntityReader(entity, project).ContainingChart;
        }
        public static void SetContainingChart(DataReference entity, DataReference ContainingChart, Project project)
        {
            new ChartVariableEntityWriter(entity, project).ContainingChart = ContainingChart;
        }
        public static DataReference GetChartVariable(DataReference entity, IReadDataModel project)
        {
            return new ChartVariableEntityReader(entity, project).ChartVariable;
        }
        public static void SetChartVariable(DataReference entity, DataReference ChartVariable, Project project)
        {
            new ChartVariableEntityWriter(entity, project).ChartVariable = ChartVariable;
        }
        public static float GetLineWidth(DataReference entity, IReadDataModel project)
        {
            return new ChartVariableEntityReader(entity, project).LineWidth;
        }
        public static void SetLineWidth(DataReference entity, float LineWidth, Project project)
        {
            new ChartVariableEntityWriter(entity, project).LineWidth = LineWidth;
        }
        public static object GetColor(DataReference entity, IReadDataModel project)
        {
            return new ChartVariableEntityReader(entity, project).Color;
        }
        public static void SetColor(DataReference entity, object Color, Project project)
        {
            new ChartVariableEntityWriter(entity, project).Color = Color;
        }
        public static object GetSymbolSize(DataReference entity, IReadDataModel project)
        {
            return new ChartVariableEntityReader(entity, project).SymbolSize;
        }
        public static void SetSymbolSize(DataReference entity, object SymbolSize, Project project)
        {
            new ChartVariableEntityWriter(entity, project).SymbolSize = SymbolSize;
        }
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ChartVariableEntityWriter : ChartVariableEntityReader
    {
        private readonly Project _project;
        public ChartVariableEntityWriter(DataReference entityReference, Project project)
            : base(entityReference, project)
        {
            _project = project;
        }

        public new string QuantityName
        {
            get { return base.QuantityName; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "QuantityName", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference ContainingChart
        {
            get { return base.ContainingChart; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "ContainingChart", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference ChartVariable
        {
            get { return base.ChartVariable; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "ChartVariable", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
        public new float LineWidth
        {
            get { return base.LineWidth; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "LineWidth", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
        public new object Color
        {
            get { return base.Color; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "Color", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
        public new object SymbolSize
        {
            get { return base.SymbolSize; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "SymbolSize", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
    }
}
