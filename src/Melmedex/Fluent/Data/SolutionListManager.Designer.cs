using System;

namespace Melmedex.Fluent.Data
{
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using Melmedex.Core.DataModel;
    using Melmedex.Core.DataModel.ProjectSystem;

    [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
    public class SolutionListManagerEntityReader
    {
        public const string TypeString = "SolutionListManager";
        protected readonly DataReference _entity;
        private readonly IReadDataModel _project;

        public SolutionListManagerEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if ( entityReference.Type != TypeString )
            {
                throw new ArgumentException("Expected entity of type SolutionListManager, got " + entityReference.DataIdentifier, "entityReference");
            }
            _entity = entityReference;
            _project = project;
        }
        public double FlowTime
        {
            get
            {
                return ((double)_project.GetProperty(_entity, "FlowTime"));
            }
        }
        public int TimeStep
        {
            get
            {
                return ((int)_project.GetProperty(_entity, "TimeStep"));
            }
        }
        public double CrankAngle
        {
            get
            {
                return ((double)_project.GetProperty(_entity, "CrankAngle"));
            }
        }
        public bool Unsteady
        {
            get
            {
                return ((bool)_project.GetProperty(_entity, "Unsteady"));
            }
        }
        public DataReference CaseFile
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "CaseFile"));
            }
        }
        public DataReference DataFile
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "DataFile"));
            }
        }
        public DataReference PdfFile
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "PdfFile"));
            }
        }
        public DataReference S2sFile
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "S2sFile"));
            }
        }
        public DataReference FlameletFile
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "FlameletFile"));
            }
        }
        public DataReference WaveFile
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "WaveFile"));
            }
        }
        public DataReference DtrmFile
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "DtrmFile"));
            }
        }
        public DataReference UdfFile
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "UdfFile"));
            }
        }
        public DataReference UdfLib
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "UdfLib"));
            }
        }
        public DataReference SurfaceMonitors
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "SurfaceMonitors"));
            }
        }
        public DataReference VolumeMonitors
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "VolumeMonitors"));
            }
        }
        public DataReference ReportDefFiles
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "ReportDefFiles"));
            }
        }
        public DataReference ParticleInjections
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "ParticleInjections"));
            }
        }
        public bool IsImportedFinalData
        {
            get
            {
                return ((bool)_project.GetProperty(_entity, "IsImportedFinalData"));
            }
        }
        public object SolutionPoints
        {
            get
            {
                return _project.GetProperty(_entity, "SolutionPoints");
            }
        }
        public int CurrentPoint
        {
            get
            {
                return ((int)_project.GetProperty(_entity, "CurrentPoint"));
            }
        }
        public object OldSolutionPoints
        {
            get
            {
                return _project.GetProperty(_entity, "OldSolutionPoints");
            }
        }
        public static double GetFlowTime(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).FlowTime;
        }
        public static void SetFlowTime(DataReference entity, double FlowTime, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).FlowTime = FlowTime;
        }
        public static int GetTimeStep(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).TimeStep;
        }
        public static void SetTimeStep(DataReference entity, int TimeStep, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).TimeStep = TimeStep;
        }
        public static double GetCrankAngle(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).CrankAngle;
        }
        public static void SetCrankAngle(DataReference entity, double CrankAngle, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).CrankAngle = CrankAngle;
        }
        public static bool GetUnsteady(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).Unsteady;
        }
        public static void SetUnsteady(DataReference entity, bool Unsteady, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).Unsteady = Unsteady;
        }
        public static DataReference GetCaseFile(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).CaseFile;
        }
        public static void SetCaseFile(DataReference entity, DataReference CaseFile, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).CaseFile = CaseFile;
        }
        public static DataReference GetDataFile(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).DataFile;
        }
        public static void SetDataFile(DataReference entity, DataReference DataFile, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).DataFile = DataFile;
        }
        public static DataReference GetPdfFile(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).PdfFile;
        }
        public static void SetPdfFile(DataReference entity, DataReference PdfFile, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).PdfFile = PdfFile;
        }
        public static DataReference GetS2sFile(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).S2sFile;
        }
        public static void SetS2sFile(DataReference entity, DataReference S2sFile, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).S2sFile = S2sFile;
        }
        public static DataReference GetFlameletFile(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).FlameletFile;
        }
        public static void SetFlameletFile(DataReference entity, DataReference FlameletFile, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).FlameletFile = FlameletFile;
        }
        public static DataReference GetWaveFile(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).WaveFile;
        }
        public static void SetWaveFile(DataReference entity, DataReference WaveFile, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).WaveFile = WaveFile;
        }
        public static DataReference GetDtrmFile(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).DtrmFile;
        }
        public static void SetDtrmFile(DataReference entity, DataReference DtrmFile, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).DtrmFile = DtrmFile;
        }
        public static DataReference GetUdfFile(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).UdfFile;
        }
        public static void SetUdfFile(DataReference entity, DataReference UdfFile, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).UdfFile = UdfFile;
        }
        public static DataReference GetUdfLib(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).UdfLib;
        }
        public static void SetUdfLib(DataReference entity, DataReference UdfLib, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).UdfLib = UdfLib;
        }
        public static DataReference GetSurfaceMonitors(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).SurfaceMonitors;
        }
        public static void SetSurfaceMonitors(DataReference entity, DataReference SurfaceMonitors, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).SurfaceMonitors = SurfaceMonitors;
        }
        public static DataReference GetVolumeMonitors(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).VolumeMonitors;
        }
        public static void SetVolumeMonitors(DataReference entity, DataReference VolumeMonitors, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).VolumeMonitors = VolumeMonitors;
        }
        public static DataReference GetReportDefFiles(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).ReportDefFiles;
        }
        public static void SetReportDefFiles(DataReference entity, DataReference ReportDefFiles, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).ReportDefFiles = ReportDefFiles;
        }
        public static DataReference GetParticleInjections(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).ParticleInjections;
        }
        public static void SetParticleInjections(DataReference entity, DataReference ParticleInjections, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).ParticleInjections = ParticleInjections;
        }
        public static bool GetIsImportedFinalData(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).IsImportedFinalData;
        }
        public static void SetIsImportedFinalData(DataReference entity, bool IsImportedFinalData, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).IsImportedFinalData = IsImportedFinalData;
        }
        public static object GetSolutionPoints(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).SolutionPoints;
        }
        public static void SetSolutionPoints(DataReference entity, object SolutionPoints, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).SolutionPoints = SolutionPoints;
        }
        public static int GetCurrentPoint(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).CurrentPoint;
        }
        public static void SetCurrentPoint(DataReference entity, int CurrentPoint, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).CurrentPoint = CurrentPoint;
        }
        public static object GetOldSolutionPoints(DataReference entity, IReadDataModel project)
        {
            return new SolutionListManagerEntityReader(entity, project).OldSolutionPoints;
        }
        public static void SetOldSolutionPoints(DataReference entity, object OldSolutionPoints, Project project)
        {
            new SolutionListManagerEntityWriter(entity, project).OldSolutionPoints = OldSolutionPoints;
        }
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
    public class SolutionListManagerEntityWriter : SolutionListManagerEntityReader
    {
        private readonly Project _project;
        public SolutionListManagerEntityWriter(DataReference entityReference, Project project) : base(entityReference, project)
        {
            _project = project;
        } 

        public new double FlowTime
        {
            get
            {
                return base.FlowTime;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("FlowTime", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new int TimeStep
        {
            get
            {
                return base.TimeStep;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("TimeStep", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new double CrankAngle
        {
            get
            {
                return base.CrankAngle;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("CrankAngle", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new bool Unsteady
        {
            get
            {
                return base.Unsteady;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("Unsteady", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference CaseFile
        {
            get
            {
                return base.CaseFile;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("CaseFile", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference DataFile
        {
            get
            {
                return base.DataFile;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("DataFile", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference PdfFile
        {
            get
            {
                return base.PdfFile;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("PdfFile", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference S2sFile
        {
            get
            {
                return base.S2sFile;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("S2sFile", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference FlameletFile
        {
            get
            {
                return base.FlameletFile;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("FlameletFile", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference WaveFile
        {
            get
            {
                return base.WaveFile;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("WaveFile", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference DtrmFile
        {
            get
            {
                return base.DtrmFile;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("DtrmFile", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference UdfFile
        {
            get
            {
                return base.UdfFile;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("UdfFile", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference UdfLib
        {
            get
            {
                return base.UdfLib;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("UdfLib", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference SurfaceMonitors
        {
            get
            {
                return base.SurfaceMonitors;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("SurfaceMonitors", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference VolumeMonitors
        {
            get
            {
                return base.VolumeMonitors;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("VolumeMonitors", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference ReportDefFiles
        {
            get
            {
                return base.ReportDefFiles;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("ReportDefFiles", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new DataReference ParticleInjections
        {
            get
            {
                return base.ParticleInjections;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("ParticleInjections", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new bool IsImportedFinalData
        {
            get
            {
                return base.IsImportedFinalData;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("IsImportedFinalData", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new object SolutionPoints
        {
            get
            {
                return base.SolutionPoints;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("SolutionPoints", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new int CurrentPoint
        {
            get
            {
                return base.CurrentPoint;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("CurrentPoint", value);
                _project.SetProperties(_entity, properties);
            }
        }
        public new object OldSolutionPoints
        {
            get
            {
                return base.OldSolutionPoints;
            }
            set
            {
                Dictionary<string,object> properties = new Dictionary<string,object>();
                properties.Add("OldSolutionPoints", value);
                _project.SetProperties(_entity, properties);
            }
        }

    }
}
