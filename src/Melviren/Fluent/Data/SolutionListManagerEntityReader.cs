using System;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Units;
using Melviren.Core.Numeric;

namespace Melviren.Fluent.Data
{
	[System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class SolutionListManagerEntityReader 
	{
		public const string TypeString = "SolutionListManager";
		protected readonly Melviren.Core.DataModel.DataReference _entity;
		private readonly Melviren.Core.DataModel.ProjectSystem.IReadDataModel _project;

		public SolutionListManagerEntityReader(Melviren.Core.DataModel.DataReference entityReference, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
        	{
            		if (entityReference.Type != TypeString)
            		{
                		throw new ArgumentException("Expected entity of type " + "SolutionListManager" + ", got " + entityReference.DataIdentifier, "entityReference");
            		}
            		_entity = entityReference;
			_project = project;
		}
			public Double FlowTime
			{
				get
				{
					return (Double) _project.GetProperty(_entity,"FlowTime");
				}
			}
			public Int32 TimeStep
			{
				get
				{
					return (Int32) _project.GetProperty(_entity,"TimeStep");
				}
			}
			public Boolean Unsteady
			{
				get
				{
					return (Boolean) _project.GetProperty(_entity,"Unsteady");
				}
			}
			public Melviren.Core.DataModel.DataReference CaseFile
			{
				get
				{
					return (Melviren.Core.DataModel.DataReference) _project.GetProperty(_entity,"CaseFile");
				}
			}
			public Melviren.Core.DataModel.DataReference DataFile
			{
				get
				{
					return (Melviren.Core.DataModel.DataReference) _project.GetProperty(_entity,"DataFile");
				}
			}
			public Melviren.Core.DataModel.DataReference PdfFile
			{
				get
				{
					return (Melviren.Core.DataModel.DataReference) _project.GetProperty(_entity,"PdfFile");
				}
			}
			public Melviren.Core.DataModel.DataReference S2sFile
			{
				get
				{
					return (Melviren.Core.DataModel.DataReference) _project.GetProperty(_entity,"S2sFile");
				}
			}
			public Melviren.Core.DataModel.DataReference FlameletFile
			{
				get
				{
					return (Melviren.Core.DataModel.DataReference) _project.GetProperty(_entity,"FlameletFile");
				}
			}
			public Melviren.Core.DataModel.DataReference WaveFile
			{
				get
				{
					return (Melviren.Core.DataModel.DataReference) _project.GetProperty(_entity,"WaveFile");
				}
			}
			public Melviren.Core.DataModel.DataReference DtrmFile
			{
				get
				{
					return (Melviren.Core.DataModel.DataReference) _project.GetProperty(_entity,"DtrmFile");
				}
			}
			public Melviren.Core.DataModel.DataReference UdfFile
			{
				get
				{
					return (Melviren.Core.DataModel.DataReference) _project.GetProperty(_entity,"UdfFile");
				}
			}
			public Melviren.Core.DataModel.DataReference UdfLib
			{
				get
				{
					return (Melviren.Core.DataModel.DataReference) _project.GetProperty(_entity,"UdfLib");
				}
			}
			public Melviren.Core.DataModel.DataReference SurfaceMonitors
			{
				get
				{
					return (Melviren.Core.DataModel.DataReference) _project.GetProperty(_entity,"SurfaceMonitors");
				}
			}
			public Melviren.Core.DataModel.DataReference VolumeMonitors
			{
				get
				{
					return (Melviren.Core.DataModel.DataReference) _project.GetProperty(_entity,"VolumeMonitors");
				}
			}
			public Melviren.Core.DataModel.DataReference ParticleInjections
			{
				get
				{
					return (Melviren.Core.DataModel.DataReference) _project.GetProperty(_entity,"ParticleInjections");
				}
			}
			public System.Object SolutionPoints
			{
				get
				{
					return (System.Object) _project.GetProperty(_entity,"SolutionPoints");
				}
			}
			public Int32 CurrentPoint
			{
				get
				{
					return (Int32) _project.GetProperty(_entity,"CurrentPoint");
				}
			}
			
		public static Double GetFlowTime(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.FlowTime;
		}

		public static void SetFlowTime(Melviren.Core.DataModel.DataReference entity, Double FlowTime, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.FlowTime = FlowTime;
		}
		public static Int32 GetTimeStep(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.TimeStep;
		}

		public static void SetTimeStep(Melviren.Core.DataModel.DataReference entity, Int32 TimeStep, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.TimeStep = TimeStep;
		}
		public static Boolean GetUnsteady(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.Unsteady;
		}

		public static void SetUnsteady(Melviren.Core.DataModel.DataReference entity, Boolean Unsteady, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.Unsteady = Unsteady;
		}
		public static Melviren.Core.DataModel.DataReference GetCaseFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.CaseFile;
		}

		public static void SetCaseFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.DataReference CaseFile, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.CaseFile = CaseFile;
		}
		public static Melviren.Core.DataModel.DataReference GetDataFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.DataFile;
		}

		public static void SetDataFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.DataReference DataFile, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.DataFile = DataFile;
		}
		public static Melviren.Core.DataModel.DataReference GetPdfFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.PdfFile;
		}

		public static void SetPdfFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.DataReference PdfFile, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.PdfFile = PdfFile;
		}
		public static Melviren.Core.DataModel.DataReference GetS2sFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.S2sFile;
		}

		public static void SetS2sFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.DataReference S2sFile, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.S2sFile = S2sFile;
		}
		public static Melviren.Core.DataModel.DataReference GetFlameletFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.FlameletFile;
		}

		public static void SetFlameletFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.DataReference FlameletFile, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.FlameletFile = FlameletFile;
		}
		public static Melviren.Core.DataModel.DataReference GetWaveFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.WaveFile;
		}

		public static void SetWaveFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.DataReference WaveFile, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.WaveFile = WaveFile;
		}
		public static Melviren.Core.DataModel.DataReference GetDtrmFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.DtrmFile;
		}

		public static void SetDtrmFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.DataReference DtrmFile, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.DtrmFile = DtrmFile;
		}
		public static Melviren.Core.DataModel.DataReference GetUdfFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.UdfFile;
		}

		public static void SetUdfFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.DataReference UdfFile, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.UdfFile = UdfFile;
		}
		public static Melviren.Core.DataModel.DataReference GetUdfLib(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.UdfLib;
		}

		public static void SetUdfLib(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.DataReference UdfLib, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.UdfLib = UdfLib;
		}
		public static Melviren.Core.DataModel.DataReference GetSurfaceMonitors(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.SurfaceMonitors;
		}

		public static void SetSurfaceMonitors(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.DataReference SurfaceMonitors, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.SurfaceMonitors = SurfaceMonitors;
		}
		public static Melviren.Core.DataModel.DataReference GetVolumeMonitors(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.VolumeMonitors;
		}

		public static void SetVolumeMonitors(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.DataReference VolumeMonitors, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.VolumeMonitors = VolumeMonitors;
		}
		public static Melviren.Core.DataModel.DataReference GetParticleInjections(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.ParticleInjections;
		}

		public static void SetParticleInjections(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.DataReference ParticleInjections, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.ParticleInjections = ParticleInjections;
		}
		public static System.Object GetSolutionPoints(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.SolutionPoints;
		}

		public static void SetSolutionPoints(Melviren.Core.DataModel.DataReference entity, System.Object SolutionPoints, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.SolutionPoints = SolutionPoints;
		}
		public static Int32 GetCurrentPoint(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new SolutionListManagerEntityReader(entity, project);
			return reader.CurrentPoint;
		}

		public static void SetCurrentPoint(Melviren.Core.DataModel.DataReference entity, Int32 CurrentPoint, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new SolutionListManagerEntityWriter(entity, project);
			entityWriter.CurrentPoint = CurrentPoint;
		}
	
	}
}
