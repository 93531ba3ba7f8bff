using System;
using System.Collections.Generic;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;

namespace Melviren.Fluent.Data
{
	/// <summary>
	/// Entity of Type SolutionData
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class SolutionDataEntityReader
	{
		public const string TypeString = "SolutionData";

		protected readonly DataReference _entity;
		private readonly IReadDataModel _project;
		public SolutionDataEntityReader(DataReference entityReference, IReadDataModel project)
		{
			if(entityReference.Type != TypeString) 
				throw new System.ArgumentException("Expected entity of type SolutionData, got " + entityReference.DataIdentifier, "entityReference");
			_entity = entityReference;
			_project = project;
		}

		#region Properties
		/// <summary>
		/// The [Melviren.Fluent.Common.FluentSetup] entity
		/// </summary>
		public DataReference Setup
		{
			get{return (DataReference)_project.GetProperty(_entity, "Setup");}
		}
		
		/// <summary>
		/// The [Melviren.Fluent.Common.SolutionStatus] instance
		/// </summary>
		public object solutionStatus
		{
			get{return _project.GetProperty(_entity, "solutionStatus");}
		}
		
		/// <summary>
		/// The [System.Collections.Generic.List`1[[System.String, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]] instance
		/// </summary>
		public object solutionList
		{
			get{return _project.GetProperty(_entity, "solutionList");}
		}
		
		/// <summary>
		/// The [Melviren.Fluent.Common.SolutionInfo] instance
		/// </summary>
		public object SolutionInfo
		{
			get{return _project.GetProperty(_entity, "SolutionInfo");}
		}
		
		/// <summary>
		/// The [System.Collections.Generic.List`1[[Melviren.Fluent.Common.FluentDataConnection, Melviren.Fluent.Contracts, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null]]] instance
		/// </summary>
		public object DataConnections
		{
			get{return _project.GetProperty(_entity, "DataConnections");}
		}
		
		/// <summary>
		/// The [System.Guid] instance
		/// </summary>
		public object InitialConditionConnectionKey
		{
			get{return _project.GetProperty(_entity, "InitialConditionConnectionKey");}
		}
		
		/// <summary>
		/// The [Melviren.Fluent.ParameterSets.InitialCondition] entity
		/// </summary>
		public DataReference InitialConditionEntity
		{
			get{return (DataReference)_project.GetProperty(_entity, "InitialConditionEntity");}
		}
		
		/// <summary>
		/// The [System.Int32] instance
		/// </summary>
		public int RunNumber
		{
			get{return (int)_project.GetProperty(_entity, "RunNumber");}
		}
		
		/// <summary>
		/// The [Melviren.Fluent.Data.FluentCaseOrDataFile] entity
		/// </summary>
		public DataReference InitialConditionFileReference
		{
			get{return (DataReference)_project.GetProperty(_entity, "InitialConditionFileReference");}
		}
		
		/// <summary>
		/// The [System.Boolean] instance
		/// </summary>
		public bool StartFromExistingData
		{
			get{return (bool)_project.GetProperty(_entity, "StartFromExistingData");}
		}
		
		/// <summary>
		/// The [Melviren.Fluent.Data.FluentCaseOrDataFile] entity
		/// </summary>
		public DataReference RestartDataReference
		{
			get{return (DataReference)_project.GetProperty(_entity, "RestartDataReference");}
		}
		
		/// <summary>
		/// The [Melviren.Fluent.Common.FluentRestartInfo] instance
		/// </summary>
		public object RestartInfoData
		{
			get{return _project.GetProperty(_entity, "RestartInfoData");}
		}
		#endregion
		#region Reader static accessors
		/// <summary>
		/// Static getter for property Setup
		///</summary>
		/// <param name="entity">Entity to get property from</param>
		/// <param name="project">Project containing entity</param>
		/// <returns>The Setup property as [Melviren.Fluent.Common.FluentSetup]</returns>
		public static DataReference GetSetup(DataReference entity, IReadDataModel project)
		{
			return new SolutionDataEntityReader(entity, project).Setup;
		}
		/// <summary>
		/// Static setter for property Setup
		/// </summary>
		/// <param name="entity">Entity to set property on</param>
		/// <param name="project">Project containing entity</param>
		public static void SetSetup(DataReference entity, DataReference Setup, Project project)
		{
			new SolutionDataEntityWriter(entity, project).Setup = Setup;
		}
		/// <summary>
		/// Static getter for property solutionStatus
		///</summary>
		/// <param name="entity">Entity to get property from</param>
		/// <param name="project">Project containing entity</param>
		/// <returns>The solutionStatus property as [Melviren.Fluent.Common.SolutionStatus]</returns>
		public static object GetsolutionStatus(DataReference entity, IReadDataModel project)
		{
			return new SolutionDataEntityReader(entity, project).solutionStatus;
		}
		/// <summary>
		/// Static setter for property solutionStatus
		/// </summary>
		/// <param name="entity">Entity to set property on</param>
		/// <param name="project">Project containing entity</param>
		public static void SetsolutionStatus(DataReference entity, object solutionStatus, Project project)
		{
			new SolutionDataEntityWriter(entity, project).solutionStatus = solutionStatus;
		}
		/// <summary>
		/// Static getter for property solutionList
		///</summary>
		/// <param name="entity">Entity to get property from</param>
		/// <param name="project">Project containing entity</param>
		/// <returns>The solutionList property as [System.Collections.Generic.List`1[[System.String, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]]</returns>
		public static object GetsolutionList(DataReference entity, IReadDataModel project)
		{
			return new SolutionDataEntityReader(entity, project).solutionList;
		}
		/// <summary>
		/// Static setter for property solutionList
		/// </summary>
		/// <param name="entity">Entity to set property on</param>
		/// <param name="project">Project containing entity</param>
		public static void SetsolutionList(DataReference entity, object solutionList, Project project)
		{
			new SolutionDataEntityWriter(entity, project).solutionList = solutionList;
		}
		/// <summary>
		/// Static getter for property SolutionInfo
		///</summary>
		/// <param name="entity">Entity to get property from</param>
		/// <param name="project">Project containing entity</param>
		/// <returns>The SolutionInfo property as [Melviren.Fluent.Common.SolutionInfo]</returns>
		public static object GetSolutionInfo(DataReference entity, IReadDataModel project)
		{
			return new SolutionDataEntityReader(entity, project).SolutionInfo;
		}
		/// <summary>
		/// Static setter for property SolutionInfo
		/// </summary>
		/// <param name="entity">Entity to set property on</param>
		/// <param name="project">Project containing entity</param>
		public static void SetSolutionInfo(DataReference entity, object SolutionInfo, Project project)
		{
			new SolutionDataEntityWriter(entity, project).SolutionInfo = SolutionInfo;
		}
		/// <summary>
		/// Static getter for property DataConnections
		///</summary>
		/// <param name="entity">Entity to get property from</param>
		/// <param name="project">Project containing entity</param>
		/// <returns>The DataConnections property as [System.Collections.Generic.List`1[[Melviren.Fluent.Common.FluentDataConnection, Melviren.Fluent.Contracts, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null]]]</returns>
		public static object GetDataConnections(DataReference entity, IReadDataModel project)
		{
			return new SolutionDataEntityReader(entity, project).DataConnections;
		}
		/// <summary>
		/// Static setter for property DataConnections
		/// </summary>
		/// <param name="entity">Entity to set property on</param>
		/// <param name="project">Project containing entity</param>
		public static void SetDataConnections(DataReference entity, object DataConnections, Project project)
		{
			new SolutionDataEntityWriter(entity, project).DataConnections = DataConnections;
		}
		/// <summary>
		/// Static getter for property InitialConditionConnectionKey
		///</summary>
		/// <param name="entity">Entity to get property from</param>
		/// <param name="project">Project containing entity</param>
		/// <returns>The InitialConditionConnectionKey property as [System.Guid]</returns>
		public static object GetInitialConditionConnectionKey(DataReference entity, IReadDataModel project)
		{
			return new SolutionDataEntityReader(entity, project).InitialConditionConnectionKey;
		}
		/// <summary>
		/// Static setter for property InitialConditionConnectionKey
		/// </summary>
		/// <param name="entity">Entity to set property on</param>
		/// <param name="project">Project containing entity</param>
		public static void SetInitialConditionConnectionKey(DataReference entity, object InitialConditionConnectionKey, Project project)
		{
			new SolutionDataEntityWriter(entity, project).InitialConditionConnectionKey = InitialConditionConnectionKey;
		}
		/// <summary>
		/// Static getter for property InitialConditionEntity
		///</summary>
		/// <param name="entity">Entity to get property from</param>
		/// <param name="project">Project containing entity</param>
		/// <returns>The InitialConditionEntity property as [Melviren.Fluent.ParameterSets.InitialCondition]</returns>
		public static DataReference GetInitialConditionEntity(DataReference entity, IReadDataModel project)
		{
			return new SolutionDataEntityReader(entity, project).InitialConditionEntity;
		}
		/// <summary>
		/// Static setter for property InitialConditionEntity
		/// </summary>
		/// <param name="entity">Entity to set property on</param>
		/// <param name="project">Project containing entity</param>
		public static void SetInitialConditionEntity(DataReference entity, DataReference InitialConditionEntity, Project project)
		{
			new SolutionDataEntityWriter(entity, project).InitialConditionEntity = InitialConditionEntity;
		}
		/// <summary>
		/// Static getter for property RunNumber
		///</summary>
		/// <param name="entity">Entity to get property from</param>
		/// <param name="project">Project containing entity</param>
		/// <returns>The RunNumber property as [System.Int32]</returns>
		public static int GetRunNumber(DataReference entity, IReadDataModel project)
		{
			return new SolutionDataEntityReader(entity, project).RunNumber;
		}
		/// <summary>
		/// Static setter for property RunNumber
		/// </summary>
		/// <param name="entity">Entity to set property on</param>
		/// <param name="project">Project containing entity</param>
		public static void SetRunNumber(DataReference entity, int RunNumber, Project project)
		{
			new SolutionDataEntityWriter(entity, project).RunNumber = RunNumber;
		}
		/// <summary>
		/// Static getter for property InitialConditionFileReference
		///</summary>
		/// <param name="entity">Entity to get property from</param>
		/// <param name="project">Project containing entity</param>
		/// <returns>The InitialConditionFileReference property as [Melviren.Fluent.Data.FluentCaseOrDataFile]</returns>
		public static DataReference GetInitialConditionFileReference(DataReference entity, IReadDataModel project)
		{
			return new SolutionDataEntityReader(entity, project).InitialConditionFileReference;
		}
		/// <summary>
		/// Static setter for property InitialConditionFileReference
		/// </summary>
		/// <param name="entity">Entity to set property on</param>
		/// <param name="project">Project containing entity</param>
		public static void SetInitialConditionFileReference(DataReference entity, DataReference InitialConditionFileReference, Project project)
		{
			new SolutionDataEntityWriter(entity, project).InitialConditionFileReference = InitialConditionFileReference;
		}
		/// <summary>
		/// Static getter for property StartFromExistingData
		///</summary>
		/// <param name="entity">Entity to get property from</param>
		/// <param name="project">Project containing entity</param>
		/// <returns>The StartFromExistingData property as [System.Boolean]</returns>
		public static bool GetStartFromExistingData(DataReference entity, IReadDataModel project)
		{
			return new SolutionDataEntityReader(entity, project).StartFromExistingData;
		}
		/// <summary>
		/// Static setter for property StartFromExistingData
		/// </summary>
		/// <param name="entity">Entity to set property on</param>
		/// <param name="project">Project containing entity</param>
		public static void SetStartFromExistingData(DataReference entity, bool StartFromExistingData, Project project)
		{
			new SolutionDataEntityWriter(entity, project).StartFromExistingData = StartFromExistingData;
		}
		/// <summary>
		/// Static getter for property RestartDataReference
		///</summary>
		/// <param name="entity">Entity to get property from</param>
		/// <param name="project">Project containing entity</param>
		/// <returns>The RestartDataReference property as [Melviren.Fluent.Data.FluentCaseOrDataFile]</returns>
		public static DataReference GetRestartDataReference(DataReference entity, IReadDataModel project)
		{
			return new SolutionDataEntityReader(entity, project).RestartDataReference;
		}
		/// <summary>
		/// Static setter for property RestartDataReference
		/// </summary>
		/// <param name="entity">Entity to set property on</param>
		/// <param name="project">Project containing entity</param>
		public static void SetRestartDataReference(DataReference entity, DataReference RestartDataReference, Project project)
		{
			new SolutionDataEntityWriter(entity, project).RestartDataReference = RestartDataReference;
		}
		/// <summary>
		/// Static getter for property RestartInfoData
		///</summary>
		/// <param name="entity">Entity to get property from</param>
		/// <param name="project">Project containing entity</param>
		/// <returns>The RestartInfoData property as [Melviren.Fluent.Common.FluentRestartInfo]</returns>
		public static object GetRestartInfoData(DataReference entity, IReadDataModel project)
		{
			return new SolutionDataEntityReader(entity, project).RestartInfoData;
		}
		/// <summary>
		/// Static setter for property RestartInfoData
		/// </summary>
		/// <param name="entity">Entity to set property on</param>
		/// <param name="project">Project containing entity</param>
		public static void SetRestartInfoData(DataReference entity, object RestartInfoData, Project project)
		{
			new SolutionDataEntityWriter(entity, project).RestartInfoData = RestartInfoData;
		}
		#endregion
	}
	
}
