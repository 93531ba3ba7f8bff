using System;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataModel;


namespace Melmedex.Fluent.Data {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
	public class SolutionDataEntityReader {
		
		public const string TypeString = "SolutionData";

		protected readonly DataReference _entity;
		private readonly IReadDataModel _project;

		public SolutionDataEntityReader(DataReference entityReference, IReadDataModel project)
		{
			if(entityReference.Type != SolutionDataEntityReader.TypeString)
			{
				throw new ArgumentException("Expected entity of type SolutionData, got " + entityReference.DataIdentifier, "entityReference");
			}
			
			_entity = entityReference;
			_project = project;
		}
		
 	
		public DataReference Setup
		{
			get
			{
				return (DataReference)( _project.GetProperty(_entity, "Setup") );
			}
		}
		public object solutionStatus
		{
			get
			{
				return ( _project.GetProperty(_entity, "solutionStatus") as object );
			}
		}
		public object solutionList
		{
			get
			{
				return ( _project.GetProperty(_entity, "solutionList") as object );
			}
		}
		public object SolutionInfo
		{
			get
			{
				return ( _project.GetProperty(_entity, "SolutionInfo") as object );
			}
		}
		public object DataConnections
		{
			get
			{
				return ( _project.GetProperty(_entity, "DataConnections") as object );
			}
		}
		public object InitialConditionConnectionKey
		{
			get
			{
				return ( _project.GetProperty(_entity, "InitialConditionConnectionKey") as object );
			}
		}
		public DataReference InitialConditionEntity
		{
			get
			{
				return (DataReference)( _project.GetProperty(_entity, "InitialConditionEntity") );
			}
		}
		public int RunNumber
		{
			get
			{
				return (int)( _project.GetProperty(_entity, "RunNumber") );
			}
		}
		public DataReference InitialConditionFileReference
		{
			get
			{
				return (DataReference)( _project.GetProperty(_entity, "InitialConditionFileReference") );
			}
		}
		public bool StartFromExistingData
		{
			get
			{
				return (bool)( _project.GetProperty(_entity, "StartFromExistingData") );
			}
		}
		public DataReference RestartDataReference
		{
			get
			{
				return (DataReference)( _project.GetProperty(_entity, "RestartDataReference") );
			}
		}
		public object RestartInfoData
		{
			get
			{
				return ( _project.GetProperty(_entity, "RestartInfoData") as object );
			}
		}
		public DataReference SolutionTranscript
		{
			get
			{
				return (DataReference)( _project.GetProperty(_entity, "SolutionTranscript") );
			}
		}
		public DataReference ResidualsFileReference
		{
			get
			{
				return (DataReference)( _project.GetProperty(_entity, "ResidualsFileReference") );
			}
		}
		public DataReference InterpolationDataFileReference
		{
			get
			{
				return (DataReference)( _project.GetProperty(_entity, "InterpolationDataFileReference") );
			}
		}
		public bool EnableSolutionMonitoring
		{
			get
			{
				return (bool)( _project.GetProperty(_entity, "EnableSolutionMonitoring") );
			}
		}
		public bool GeneratePlotImages
		{
			get
			{
				return (bool)( _project.GetProperty(_entity, "GeneratePlotImages") );
			}
		}
		public bool EnableDataInterpolation
		{
			get
			{
				return (bool)( _project.GetProperty(_entity, "EnableDataInterpolation") );
			}
		}
		public bool UpstreamSourcesRemoved
		{
			get
			{
				return (bool)( _project.GetProperty(_entity, "UpstreamSourcesRemoved") );
			}
		}
		public bool EnableRunNumber
		{
			get
			{
				return (bool)( _project.GetProperty(_entity, "EnableRunNumber") );
			}
		}
		
 
        public static DataReference GetSetup(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).Setup;
        }
		
		public static void SetSetup(DataReference entity, DataReference Setup, Project project)
        {
			new SolutionDataEntityWriter(entity, project).Setup = Setup;
        }
		
		public static object GetsolutionStatus(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).solutionStatus;
        }
		
		public static void SetsolutionStatus(DataReference entity, object solutionStatus, Project project)
        {
			new SolutionDataEntityWriter(entity, project).solutionStatus = solutionStatus;
        }
		
		public static object GetsolutionList(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).solutionList;
        }
		
		public static void SetsolutionList(DataReference entity, object solutionList, Project project)
        {
			new SolutionDataEntityWriter(entity, project).solutionList = solutionList;
        }
		
		public static object GetSolutionInfo(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).SolutionInfo;
        }
		
		public static void SetSolutionInfo(DataReference entity, object SolutionInfo, Project project)
        {
			new SolutionDataEntityWriter(entity, project).SolutionInfo = SolutionInfo;
        }
		
		public static object GetDataConnections(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).DataConnections;
        }
		
		public static void SetDataConnections(DataReference entity, object DataConnections, Project project)
        {
			new SolutionDataEntityWriter(entity, project).DataConnections = DataConnections;
        }
		
		public static object GetInitialConditionConnectionKey(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).InitialConditionConnectionKey;
        }
		
		public static void SetInitialConditionConnectionKey(DataReference entity, object InitialConditionConnectionKey, Project project)
        {
			new SolutionDataEntityWriter(entity, project).InitialConditionConnectionKey = InitialConditionConnectionKey;
        }
		
		public static DataReference GetInitialConditionEntity(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).InitialConditionEntity;
        }
		
		public static void SetInitialConditionEntity(DataReference entity, DataReference InitialConditionEntity, Project project)
        {
			new SolutionDataEntityWriter(entity, project).InitialConditionEntity = InitialConditionEntity;
        }
		
		public static int GetRunNumber(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).RunNumber;
        }
		
		public static void SetRunNumber(DataReference entity, int RunNumber, Project project)
        {
			new SolutionDataEntityWriter(entity, project).RunNumber = RunNumber;
        }
		
		public static DataReference GetInitialConditionFileReference(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).InitialConditionFileReference;
        }
		
		public static void SetInitialConditionFileReference(DataReference entity, DataReference InitialConditionFileReference, Project project)
        {
			new SolutionDataEntityWriter(entity, project).InitialConditionFileReference = InitialConditionFileReference;
        }
		
		public static bool GetStartFromExistingData(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).StartFromExistingData;
        }
		
		public static void SetStartFromExistingData(DataReference entity, bool StartFromExistingData, Project project)
        {
			new SolutionDataEntityWriter(entity, project).StartFromExistingData = StartFromExistingData;
        }
		
		public static DataReference GetRestartDataReference(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).RestartDataReference;
        }
		
		public static void SetRestartDataReference(DataReference entity, DataReference RestartDataReference, Project project)
        {
			new SolutionDataEntityWriter(entity, project).RestartDataReference = RestartDataReference;
        }
		
		public static object GetRestartInfoData(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).RestartInfoData;
        }
		
		public static void SetRestartInfoData(DataReference entity, object RestartInfoData, Project project)
        {
			new SolutionDataEntityWriter(entity, project).RestartInfoData = RestartInfoData;
        }
		
		public static DataReference GetSolutionTranscript(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).SolutionTranscript;
        }
		
		public static void SetSolutionTranscript(DataReference entity, DataReference SolutionTranscript, Project project)
        {
			new SolutionDataEntityWriter(entity, project).SolutionTranscript = SolutionTranscript;
        }
		
		public static DataReference GetResidualsFileReference(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).ResidualsFileReference;
        }
		
		public static void SetResidualsFileReference(DataReference entity, DataReference ResidualsFileReference, Project project)
        {
			new SolutionDataEntityWriter(entity, project).ResidualsFileReference = ResidualsFileReference;
        }
		
		public static DataReference GetInterpolationDataFileReference(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).InterpolationDataFileReference;
        }
		
		public static void SetInterpolationDataFileReference(DataReference entity, DataReference InterpolationDataFileReference, Project project)
        {
			new SolutionDataEntityWriter(entity, project).InterpolationDataFileReference = InterpolationDataFileReference;
        }
		
		public static bool GetEnableSolutionMonitoring(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).EnableSolutionMonitoring;
        }
		
		public static void SetEnableSolutionMonitoring(DataReference entity, bool EnableSolutionMonitoring, Project project)
        {
			new SolutionDataEntityWriter(entity, project).EnableSolutionMonitoring = EnableSolutionMonitoring;
        }
		
		public static bool GetGeneratePlotImages(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).GeneratePlotImages;
        }
		
		public static void SetGeneratePlotImages(DataReference entity, bool GeneratePlotImages, Project project)
        {
			new SolutionDataEntityWriter(entity, project).GeneratePlotImages = GeneratePlotImages;
        }
		
		public static bool GetEnableDataInterpolation(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).EnableDataInterpolation;
        }
		
		public static void SetEnableDataInterpolation(DataReference entity, bool EnableDataInterpolation, Project project)
        {
			new SolutionDataEntityWriter(entity, project).EnableDataInterpolation = EnableDataInterpolation;
        }
		
		public static bool GetUpstreamSourcesRemoved(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).UpstreamSourcesRemoved;
        }
		
		public static void SetUpstreamSourcesRemoved(DataReference entity, bool UpstreamSourcesRemoved, Project project)
        {
			new SolutionDataEntityWriter(entity, project).UpstreamSourcesRemoved = UpstreamSourcesRemoved;
        }
		
		public static bool GetEnableRunNumber(DataReference entity, IReadDataModel project)
        {
			return new SolutionDataEntityReader(entity, project).EnableRunNumber;
        }
		
		public static void SetEnableRunNumber(DataReference entity, bool EnableRunNumber, Project project)
        {
			new SolutionDataEntityWriter(entity, project).EnableRunNumber = EnableRunNumber;
        }
	}
}
