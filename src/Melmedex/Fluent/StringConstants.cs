using System;

namespace Melmedex.Fluent
{
    /// <summary>
    /// Keys shared by the add-in and by the solver events. Almost all are const, so their values
    /// are compiled into any assembly that references them. Changing a value means rebuilding those
    /// callers as well, or they will keep the old text. Container type names take the form
    /// "&lt;add-in type&gt;:&lt;container&gt;". TestPostContainer builds that form from
    /// typeof(Melmedex.Fluent.Addin).ToString() at run time, which is why it is static readonly and
    /// not const. It will follow a rename of that type, while the literal container names will not.
    /// Several keys differ from their member names, for example ParameterModifyEvent is
    /// "ParameterChange" and InitializationVisitedEvent is "InitializationValid". The string value
    /// is what is matched, so values must not be changed to line them up with the names. Saved
    /// projects and the solver may hold these strings, so changing a value can break files that are
    /// already stored. OldSolutionMonitorFile and SolutionMonitorFile are both kept, so either file
    /// name can be looked up.
    /// </summary>
    public class StringConstants
    {
        #region Container Names
        /// <summary>
        /// name of Fluent container group keyname.
        /// </summary>
        public const  string BaseFluentContainerType            = "Melmedex.Fluent.Addin";
        /// <summary>
        /// name of Setup container keyname.
        /// </summary>
        public const  string SetupContainerType                 = "Melmedex.Fluent.Addin:SetupContainer";
        /// <summary>
        /// name of Solution container keyname.
        /// </summary>
        public const  string SolutionContainerType              = "Melmedex.Fluent.Addin:SolutionContainer";
        /// <summary>
        /// name of Imported file container keyname.
        /// </summary>
        public const  string ImportedFileContainerType          = "Melmedex.Fluent.Addin:ImportedFileContainer";
        #endregion
        #region Template Names
        /// <summary>
        /// name of Setup Cell Template keyname.
        /// </summary>
        public const  string FluentSetupCellTemplate            = "FluentSetupCellTemplate";
        /// <summary>
        /// name of Results Cell Template keyname.
        /// </summary>
        public const  string FluentResultsCellTemplate          = "FluentResultsCellTemplate";
        /// <summary>
        /// name of Fluent System Template keyname.
        /// </summary>
        public const  string FluentSetupSystemTemplate          = "FLUENT";
        /// <summary>
        /// name of Fluid Flow System Template keyname.
        /// </summary>
        public const  string FluidFlowSetupSystemTemplate       = "Fluid Flow";
        /// <summary>
        /// name of Fluent CFD-Post System Template keyname.
        /// </summary>
        public const  string FluentCFDPostSystemTemplate        = "FluentCFDPost";
        /// <summary>
        /// name of Mesh Transfer Cell keyname.
        /// </summary>
        public const  string FluentMeshTransferCell             = "FluentMeshTransferCell";
        /// <summary>
        /// name of Solution Transfer Cell keyname.
        /// </summary>
        public const  string FluentSolutionTransferCell         = "FluentSolutionTransferCell";
        #endregion
        #region Parameterization
        /// <summary>
        /// name of "Parameterization entity type.
        /// </summary>
        public const  string ParameterObjectEntity              = "FluentParameter";
        /// <summary>
        /// name of "Parameterization name." keyname.
        /// </summary>
        public const  string ParameterName                      = "ParameterName";
        /// <summary>
        /// name of "Parameterization Id." keyname.
        /// </summary>
        public const  string ParameterId                        = "ParameterId";
        /// <summary>
        /// name of "Parameterization access." keyname.
        /// </summary>
        public const  string ParameterAccess                    = "Access";
        /// <summary>
        /// name of "Parameterized Value Input." keyname.
        /// </summary>
        public const  string ParameterInput                     = "input";
        /// <summary>
        /// name of "Parameterized Value Output." keyname.
        /// </summary>
        public const  string ParameterOutput                    = "output";
        /// <summary>
        /// name of "Parameterization unit quantity" keyname.
        /// </summary>
        public const  string QuantityName                       = "QuantityName";
        /// <summary>
        /// name of "Parameterization Unit." keyname.
        /// </summary>
        public const  string Units                              = "Units";
        /// <summary>
        /// name of "Parameterization Fluent Unit." keyname.
        /// </summary>
        public const  string FluentUnits                        = "FluentUnits";
        /// <summary>
        /// name of "Parameterization value." keyname.
        /// </summary>
        public const  string ParameterValue                     = "Value";
        /// <summary>
        /// name of "Parameterization cache value." keyname.
        /// </summary>
        public const  string ParameterCachedValue               = "CachedValue";
        /// <summary>
        /// name of "event name." keyname.
        /// </summary>
        public const  string EventName                          = "EventName";
        /// <summary>
        /// name of "event Type." keyname.
        /// </summary>
        public const  string EventType                          = "EventType";
        /// <summary>
        /// name of "Parameterization event." keyname.
        /// </summary>
        public const  string ParameterEvent                     = "ParameterEvent";
        /// <summary>
        /// name of "at WB side of Parameterization create event" keyname.
        /// </summary>
        public const  string ParameterCreateEvent               = "ParameterCreate";
        /// <summary>
        /// name of "at WB Side of Parameterization delete event." keyname.
        /// </summary>
        public const  string ParameterDeleteEvent               = "ParameterDelete";
        /// <summary>
        /// name of "at WB Side of Parameterization rename event." keyname.
        /// </summary>
        public const  string ParameterRenameEvent               = "ParameterRename";
        /// <summary>
        /// name of "at WB side of Parameterization update event." keyname.
        /// </summary>
        public const  string ParameterUpdateEvent               = "ParameterUpdate";
        /// <summary>
        /// name of "at WB side of Parameterization change events." keyname.
        /// </summary>
        public const  string ParameterModifyEvent               = "ParameterChange";
        /// <summary>
        /// name of "at WB side of Parameterization synchronization events." keyname.
        /// </summary>
        public const  string ParameterSyncEvent                 = "ParameterSync";
        /// <summary>
        /// name of "at WB side of Project save events." keyname.
        /// </summary>
        public const  string SaveProjectEvent                   = "SaveProject";
        #endregion
        #region Status Events
        /// <summary>
        /// name of "data source update." keyname.
        /// </summary>
        public const  string SourceUpdateEvent                  = "DataSourceUpdate";
        /// <summary>
        /// name of "calculation start." keyname.
        /// </summary>
        public const  string CalculationStartEvent              = "CalculationStart";
        /// <summary>
        ///name of "calculation end." keyname.
        /// </summary>
        public const  string CalculationEndEvent                = "CalculationEnd";
        /// <summary>
        ///name of "Interrupt in the middle of the calculation." keyname.
        /// </summary>
        public const  string CalculationInterruptEvent          = "CalculationInterrupt";
        /// <summary>
        /// name of "Calculation Status." keyname.
        /// </summary>
        public const  string SolutionStatusEvent                = "SolutionStatusUpdate";
        /// <summary>
        ///name of "grid check." keyname.
        /// </summary>
        public const  string GridCheckEvent                     = "GridCheck";
        /// <summary>
        /// name of "solution grid check event." keyname.
        /// </summary>
        public const  string SolutionGridCheckEvent             = "SolutionGridCheck";
        /// <summary>
        /// name of "setup status." keyname.
        /// </summary>
        public const  string SetupStatusEvent                   = "SetupStatus";
        /// <summary>
        /// name of "iteration count."keyname.
        /// </summary>
        public const  string IterationsSpecifiedEvent           = "IterationsSpecified";
        /// <summary>
        /// name of "use of solution strategy." keyname.
        /// </summary>
        public const  string UsingSolutionStrategyEvent         = "UsingSolutionStrategy";
        /// <summary>
        /// name of "initialization valid." keyname.
        /// </summary>
        public const  string InitializationVisitedEvent         = "InitializationValid";
        /// <summary>
        /// name of "model compatibility update." keyname.
        /// </summary>
        public const  string ModelCompatibilityUpdateEvent      = "ModelCompatibilityUpdate";
        /// <summary>
        /// name of "save Cortex state." keyname.
        /// </summary>
        public const  string SaveCortexStateEvent               = "SaveCortexState";
        /// <summary>
        /// name of "save mesh operations." keyname.
        /// </summary>
        public const  string SaveMeshOperationsEvent            = "SaveMeshOperations";
        /// <summary>
        /// name of "Sends Fluent obtained information about the process's performance.keyname.
        /// </summary>
        public const  string ProcessInfoEvent                   = "ProcessInformation";
        /// <summary>
        /// name of "ACLE release request." keyname.
        /// </summary>
        public const  string ACLEReleaseRequestEvent            = "ACLEReleaseRequest";
        /// <summary>
        /// name of Fluent "the exit of." keyname.
        /// </summary>
        public const  string FluentExitEvent                    = "ExitFluent";
        /// <summary>
        /// name of "solution initialized." keyname.
        /// </summary>
        public const  string SolutionInitialized                = "SolutionInitialized";
        /// <summary>
        /// to WB side and exchange of coupling data required keyname for event notification.
        /// </summary>
        public const  string FsiCouplingInfoEvent               = "FsiCouplingInfo";
        /// <summary>
        /// name of "query result." keyname.
        /// </summary>
        public const  string QueryResultEvent                   = "QueryResult";
        #endregion
        #region File Names
        /// <summary>
        /// name of test post container keyname.
        /// </summary>
        public static readonly string TestPostContainer         = typeof(Melmedex.Fluent.Addin).ToString() + ":TestFluentPostContainer";
        /// <summary>
        /// name of "add-in-namekeyname.
        /// </summary>
        public const  string FluentAddinName                    = "Fluent";
        /// <summary>
        /// name of "version of Sync actionkeyname.
        /// </summary>
        public const  string FluentSyncVersion                  = "16.0.2013.11.18.01";
        /// <summary>
        /// name of Setup transcript file keyname.
        /// </summary>
        public const  string SetupTranscriptName                = "Setup.trn";
        /// <summary>
        /// name of Solution transcript file keyname.
        /// </summary>
        public const  string SolutionTranscriptName             = "Solution.trn";
        /// <summary>
        /// name of convergence chart type keyname.
        /// </summary>
        public const  string ConvergenceChartType               = "ConvergenceChart";
        /// <summary>
        /// name of chart variable type keyname.
        /// </summary>
        public const  string ChartVariableType                  = "ChartVariable";
        /// <summary>
        /// name of design points keyname.
        /// </summary>
        public const  string DesignPoints                       = "DesignPoints";
        /// <summary>
        /// name of X axis keyname.
        /// </summary>
        public const  string AxisX                              = "AxisX";
        /// <summary>
        /// name of Y axis keyname.
        /// </summary>
        public const  string AxisY                              = "AxisY";
        /// <summary>
        /// name of continuous axis keyname.
        /// </summary>
        public const  string AxisContinuous                     = "AxisContinuous";
        /// <summary>
        /// name of old solution monitor file.
        /// </summary>
        public const  string OldSolutionMonitorFile             = "residuals.fr.gz";
        /// <summary>
        /// name of solution monitor file.
        /// </summary>
        public const  string SolutionMonitorFile                = "SolutionMonitor.gz";
        #endregion
        #region TGrid stringconstants
        /// <summary>
        /// name of FluentTGrid Cell Template keyname.
        /// </summary>
        public const  string FluentTGridCellTemplate            = "FluentTGridCellTemplate";
        /// <summary>
        /// name of TGrid Container keyname.
        /// </summary>
        public const  string TGridContainerType                 = "Melmedex.Fluent.Addin:TGridContainer";
        /// <summary>
        /// name of TGrid of system models keyname.
        /// </summary>
        public const  string FluentTGridSystemTemplate          = "FLTG";
        /// <summary>
        /// name of Geometry file reference keyname.
        /// </summary>
        public const  string GeomFileReference                  = "GeomFileReference";

        #endregion
    }
}
