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
    public class ConvergenceChartEntityReader
    {
        public const string TypeString = "ConvergenceChart";

        protected readonly DataReference _entity;
        private readonly IReadDataModel _project;

        public ConvergenceChartEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if (entityReference.Type != TypeString)
            {
                throw new ArgumentException("Expected entity of type ConvergenceChart, got " + entityReference.DataIdentifier, "entityReference");
            }

            _entity = entityReference;
            _project = project;
        }

        public string XAxis { get { return (string)_project.GetProperty(_entity, "XAxis"); } }
        public DataReferenceSet Variables { get { return (DataReferenceSet)_project.GetProperty(_entity, "Variables"); } }
        public bool IsDefault { get { return (bool)_project.GetProperty(_entity, "IsDefault"); } }
        public bool IsUserTouched { get { return (bool)_project.GetProperty(_entity, "IsUserTouched"); } }
        public DataReference AxisX { get { return (DataReference)_project.GetProperty(_entity, "AxisX"); } }
        public DataReference AxisY { get { return (DataReference)_project.GetProperty(_entity, "AxisY"); } }
        public object ChartType { get { return _project.GetProperty(_entity, "ChartType"); } }

        public static string GetXAxis(DataReference entity, IReadDataModel project)
        {
            return new ConvergenceChartEntityReader(entity, project).XAxis;
        }
        public static void SetXAxis(DataReference entity, string XAxis, Project project)
        {
            new ConvergenceChartEntityWriter(entity, project).XAxis = XAxis;
        }
        public static DataReferenceSet GetVariables(DataReference entity, IReadDataModel project)
        {
            return new ConvergenceChartEntityReader(entity, project).Variables;
        }
        public static void SetVariables(DataReference entity, DataReferenceSet Variables, Project project)
        {
            new ConvergenceChartEntityWriter(entity, project).Variables = Variables;
        }
        public static bool GetIsDefault(DataReference entity, IReadDataModel project)
        {
            return new ConvergenceChartEntityReader(entity, project).IsDefault;
        }
        public static void SetIsDefault(DataReference entity, bool IsDefault, Project project)
        {
            new ConvergenceChartEntityWriter(entity, project).IsDefault = IsDefault;
        }
        public static bool GetIsUserTouched(DataReference entity, IReadDataModel project)
        {
            return new ConvergenceChartEntityReader(entity, project).IsUserTouched;
        }
        public static void SetIsUserTouched(DataReference entity, bool IsUserTouched, Project project)
        {
            new ConvergenceChartEntityWriter(entity, project).IsUserTouched = IsUserTouched;
        }
        public static DataReference GetAxisX(DataReference entity, IReadDataModel project)
        {
            return new ConvergenceChartEntityReader(entity, project).AxisX;
        }
        public static void SetAxisX(DataReference entity, DataReference AxisX, Project project)
        {
            new ConvergenceChartEntityWriter(entity, project).AxisX = AxisX;
        }
        public static DataReference GetAxisY(DataReference entity, IReadDataModel project)
        {
            return new ConvergenceChartEntityReader(entity, project).AxisY;
        }
        public static void SetAxisY(DataReference entity, DataReference AxisY, Project project)
        {
            new ConvergenceChartEntityWriter(entity, project).AxisY = AxisY;
        }
        public static object GetChartType(DataReference entity, IReadDataModel project)
        {
            return new ConvergenceChartEntityReader(entity, project).ChartType;
        }
        public static void SetChartType(DataReference entity, object ChartType, Project project)
        {
            new ConvergenceChartEntityWriter(entity, project).ChartType = ChartType;
        }
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ConvergenceChartEntityWriter : ConvergenceChartEntityReader
    {
        private readonly Project _project;
        public ConvergenceChartEntityWriter(DataReference entityReference, Project project)
            : base(entityReference, project)
        {
            _project = project;
        }

        public new string XAxis
        {
            get { return base.XAxis; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "XAxis", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReferenceSet Variables
        {
            get { return base.Variables; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "Variables", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
        public new bool IsDefault
        {
            get { return base.IsDefault; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "IsDefault", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
        public new bool IsUserTouched
        {
            get { return base.IsUserTouched; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "IsUserTouched", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference AxisX
        {
            get { return base.AxisX; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "AxisX", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference AxisY
        {
            get { return base.AxisY; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "AxisY", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
        public new object ChartType
        {
            get { return base.ChartType; }
            set
            {
                Dictionary<string, object> properties = new Dictionary<string, object>
                {
                    { "ChartType", value }
                };
                _project.SetProperties(_entity, properties);
            }
        }
    }
}
