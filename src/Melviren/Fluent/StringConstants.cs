using System;

namespace Melviren.Fluent
{
    /// <summary>
    /// Every member except TestPostContainer is a const. Consts are copied into calling assemblies
    /// at compile time, so changing a value means rebuilding every assembly that uses it. The
    /// container type strings follow the form "Melviren.Fluent.Addin:Name", and lookups must match
    /// them exactly. The event names are compared against the strings the solver sends in its
    /// messages, so renaming one on this side alone breaks that match. FluentSyncVersion holds the
    /// same version text that the ParamEvent comment cites. ParamInput and ParamOutput are
    /// lowercase, unlike the other parameter keys. TestPostContainer is static readonly because its
    /// value comes from typeof(Addin).ToString() when the type is initialized. For that reason it
    /// cannot appear in attribute arguments or switch case labels. Its value is the full name of
    /// Addin followed by ":TestFluentPostContainer".
    /// </summary>
    public class StringConstants
    {

        /// <summary> The Fluent SetupContainer container type</summary>
        public const string SetupContainerType      = "Melviren.Fluent.Addin:SetupContainer";

        /// <summary> The Fluent SolutionContainer container type</summary>
        public const string SolutionContainerType   = "Melviren.Fluent.Addin:SolutionContainer";
        
        /// <summary> Imported File container type</summary>
        public const String ImportedFileContainerType = "Melviren.Fluent.Addin:ImportedFileContainer";

        /// <summary> Name of the Fluent setup container template</summary>
        public const string FluentSetupCellTemplate   = "FluentSetupCellTemplate";

        /// <summary> Name of the Fluent results container template</summary>
        public const string FluentResultsCellTemplate = "FluentResultsCellTemplate";

        /// <summary>Fluent setup system template name</summary>
        public const string FluentSetupSystemTemplate     = "FLUENT";
        /// <summary>FLUID_FLOW setup system template name</summary>
        public const string FluidFlowSetupSystemTemplate  = "Fluid Flow";

        /// <summary> Name of the Fluent mesh transfer cell</summary>
        public const string FluentMeshTransferCell = "FluentMeshTransferCell";

        /// <summary> Name of the Fluent solution transfer cell</summary>
        public const string FluentSolutionTransferCell = "FluentSolutionTransferCell";

        /// <summary> Fluent parameter object entity</summary>
        public const string ParameterObjectEntity = "FluentParameter";

        /// <summary>Mesh name</summary>
        public const string FieldMesh = "SimulationGeneratedMesh";

        /// <summary> Parameter names</summary>
        public const string ParamName             = "ParameterName";
        /// <summary>Parameter Id</summary>
        public const string ParamId               = "ParameterId";             
        /// <summary>Access level</summary>
        public const string ParamAccess           = "Access";
        /// <summary> Input access </summary>
        public const string ParamInput            = "input";
        /// <summary> Output access </summary>
        public const string ParamOutput           = "output";
        /// <summary> Quantity name </summary>
        public const string QuantityName          = "QuantityName";
        /// <summary> Parameter units </summary>
        public const string Units                 = "Units";
        /// <summary> Cell Units </summary>
        public const string FluentUnits           = "FluentUnits";             
        /// <summary> Value  </summary>
        public const string ParamValue            = "Value";
        /// <summary> CacheValue</summary>
        public const string ParamCachedValue      = "CachedValue";

        /// <summary> Parameter name such as c_min</summary>
        public const string EventName              = "EventName";
        /// <summary> Parameter type such as cp01.INTEGER or cp03.RealNum or cp04.NamedSelection </summary>        
        public const string EventType              = "EventType";

        /// <summary> Event names for message handler
        ///These are from the version "12.1.2009.08.13.00" of the ParameterUtlities.txt file copied from 
        ///"winx64/Release/Fluent_Inc/lib/Fluent/3d_JS012107.1/fluent/cx/Server/ParameterUtilities.txt".
        ///These events are generated when any of the commands written in this file are executed by fluent
        /// </summary>
        public const String ParamEvent               = "ParameterEvent";

        ///<summary>
        /// Event corresponding to the creation of a parameter
        /// Event Type:ParameterCreate
        /// EventType:cp01.INTEGER or cp03.RealNum EventDataString

        /// EventDataString is of the form prefix/paramname/class/quantityname/units/lowerbound/upperbound 
        /// </summary>
        public const String ParamCreateEvent         = "ParameterCreate";

        ///<summary>
        /// Event corresponding to the deletion of a parameter
        /// Event Type:ParameterDelete
        /// EventType:cp01.INTEGER or cp03.RealNum EventDataString
        /// EventDataString is of the form prefix/paramname/class/quantityname/units/lowerbound/upperbound 
        /// </summary>
        public const String ParamDeleteEvent         = "ParameterDelete";

        ///<summary>
        /// Event corresponding to the name of a parameter being changed
        /// EventType:ParameterRename
        /// EventType:cp01.INTEGER or cp03.RealNum EventDataString
        /// EventDataString is of the form prefix/oldparamname/prefix/newparamname/class/quantityname/units/lowerbound/upperbound 
        /// </summary>
        public const String ParamRenameEvent         = "ParameterRename";

        ///<summary>
        /// Event corresponding to the quantity name,units or bounds of a parameter being change
        /// EventType:ParameterUpdate
        /// EventType:cp01.INTEGER or cp03.RealNum EventDataString
        /// EventDataString is of the form prefix/paramname/class/quantityname/units/lowerbound/upperbound 
        /// </summary>
        public const String ParamUpdateEvent         = "ParameterUpdate";
        
        ///<summary>
        /// Event corresponding to the value of a parameter being efited in Fluent.
        /// EventType:ParameterChange
        /// EventType:cp01.INTEGER or cp03.RealNum, EventDataString is likely ParameterEdited
        /// DataEventString is Value for cp01.INTEGER and cp03.RealNum.
        /// </summary>
        public const String ParamModifyEvent         = "ParameterChange";

        ///<summary>
        /// Event corresponding to the value of a parameter being edited in Fluent
        /// EventType:cp01.INTEGER or cp03.RealNum EventDataString
        /// EventDataString is of the form prefix/paramname/class/quantityname/units/lowerbound/upperbound 
        /// </summary>
        public const String ParamSyncEvent        = "ParameterSync";

        ///<summary>
        /// Event corresponding to a save project event
        /// EventType:SaveProject EventTypeString:cp06.FilePath EventDataString == filename(s)
        /// </summary>
        public const string SaveProjectEvent       = "SaveProject";
        /// <summary>
        /// Occurs when .cas files are saved to a specific location.
        /// Occurs when .dat or .cfd files are saved to a specific location.
        /// Occurs when a transient calculation is finished and the run has been completed.
        /// </summary>
        public const string SourceUpdateEvent      = "DataSourceUpdate";

        /// EventType:CalculationStart 
        public const String CalculationStartEvent    = "CalculationStart";

        /// EventType:CalculationEnd 
        public const String CalculationEndEvent      = "CalculationEnd";

        /// EventType:CalculationInterrupt 
        public const String CalculationInterruptEvent      = "CalculationInterrupt";

        /// EventType:SolutionStatusUpdate 
        /// EventDataString:ok ES_PRE_CALCULATION_NOT_OK ES_POST_CALCULATION_OK ES_POST_CALCULATION_NOT_OK 
        public const string SolutionStatusEvent   = "SolutionStatusUpdate";

        /// EventType:GridCheck 
        /// EventDataString:N/A
        public const string GridCheckEvent        = "GridCheck";

        /// EventType:SolutionGridCheck 
        /// EventDataString:N/A
        public const string SolutionGridCheckEvent = "SolutionGridCheck";
        
        /// EventType:SetupStatus EventDataString = Valid or Not Valid</summary>
        public const string SetupStatusEvent       = "SetupStatus";

        /// EventType:IterationsSpecified EventDataString = true or false</summary>
        public const String IterationsSpecifiedEvent = "IterationsSpecified";

        /// EventType:UsingSolutionStrategy EventDataString 
        public const String UsingSolutionStrategyEvent = "UsingSolutionStrategy";

        /// EventType:InitializationValid EventDataString = 0 (false), 1 (true) </summary>
        public const String InitializationVisitedEvent = "InitializationValid";

        /// EventType:SaveCortexState
        public const string SaveCortexStateEvent    = "SaveCortexState";

        /// EventType:ProcessInformation EventDataString = Flow Time: Iteration Value
        public const String ProcessInfoEvent = "ProcessInformation";

        /// EventType:ACLEReleaseRequest
        public const String ACLEReleaseRequestEvent = "ACLEReleaseRequest";

        /// EventType:ExitFluent...
        public const string FluentExitEvent = "ExitFluent";

        /// <summary> Stored element for solution to indicate whether it has been initialized before</summary>
        public const string SolutionInitialized = "SolutionInitialized";

        /// <summary> Fluent add-in name</summary>
        public const string FluentAddinName = "Fluent";

        /// <summary> The currently required FLUENT version in the Workbench </summary>
        public const String FluentSyncVersion = "12.1.2009.08.13.00";


        ///PostGraphicsContainer
        public static readonly string TestPostContainer = typeof(Addin).ToString() + ":TestFluentPostContainer";


    }

}
