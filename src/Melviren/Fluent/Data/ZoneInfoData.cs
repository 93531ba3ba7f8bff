/*
 * Holds mesh, setup and solution state that is filled from flat string-to-string dictionaries.
 * SolutionInfoData.HandleSolutionStatusData reads the "EventName" entry and dispatches on it. A
 * grid-check event goes to SetupInfoData.HandleGridInfoData, which reads model flags and summaries
 * from prefixed keys and then passes the same dictionary on to MeshInfoData.HandleGridInfoData. A
 * status-update event clears iteration state and then fills residuals and matching fields. Values
 * are set from strings through IsField and SetProperty from the base class. The copy constructors
 * build new lists and dictionaries but share the zone objects inside the lists.
 */
#region Using directives

using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataSpecs;
using Melviren.Core.Services;
using Melviren.Core.Utilities;
using System;

#endregion

namespace Melviren.Fluent.Data
{
    //============================================================================================
    /// <summary>
    /// Zone information data entity.
    /// </summary>
    /// 
    [DataEntity]
    public class ZoneInfoData : DataEntityBase
    {
        /// <summary>
        /// Starts at -1 in the default constructor, while Count starts at 0.
        /// </summary>
        [Spec]public long ID;
        [Spec]public long Count;
        [Spec]public string ElementType;

        /////////////////////////////////////////////////////////////////////////////////////////
        /// Constructors
        #region Constructors

        private void ResetInfo()
        {
            // Restores the same defaults that the parameterless constructor sets.
            ID = -1;
            Count = 0;
            ElementType = "Unknown";
        }

        //----------------------------------------------------------------------------------------
        public ZoneInfoData()
        {
            ID = -1;
            Count = 0;
            ElementType = "Unknown";
        }

        //----------------------------------------------------------------------------------------
        public ZoneInfoData( ZoneInfoData data )
        {
            // Copies field by field. The base class's parameterless constructor runs implicitly
            // before these lines.
            ID = data.ID;
            Count = data.Count;
            ElementType = data.ElementType;
        }
        #endregion // Constructors
    }

    //============================================================================================
    /// <summary>
    /// Face zone information data entity.
    /// </summary>
    ///
    [DataEntity]
    public class FaceZoneInfoData : ZoneInfoData
    {
        /// <summary>
        /// Adds a boundary type on top of the inherited ID, Count and ElementType.
        /// </summary>
        [Spec]public string BoundaryType;

        /// <summary>
        /// This is a separate private method that hides the base ResetInfo and does not override
        /// it. It resets only BoundaryType, not the inherited fields.
        /// </summary>
        private void ResetInfo()
        {
            BoundaryType = "Unknown";
        }

        //----------------------------------------------------------------------------------------
        public FaceZoneInfoData()
        {
            // The base parameterless constructor has already run, so ID, Count and ElementType
            // hold -1, 0 and "Unknown".
            BoundaryType = "Unknown";
        }

        //----------------------------------------------------------------------------------------
        public FaceZoneInfoData( FaceZoneInfoData data ) : base( data )
        {
            // base(data) has already copied the inherited fields, so only the field added here is
            // copied.
            BoundaryType = data.BoundaryType;
        }
    }

    //============================================================================================
    /// <summary>
    /// Fluent mesh information data entity.
    /// </summary>
    /// 
    [DataEntity]
    public class MeshInfoData : DataEntityBase
    {
        [Spec]
        public long CellZoneCount;
        [Spec]
        public long FaceZoneCount;
        [Spec]
        public long NodeCount;
        [Spec]
        public long FaceCount;
        [Spec]
        public long CellCount;
        [Spec]
        public long PartitionCount;
        /// <summary>
        /// Zone counts are stored separately. Nothing here keeps CellZoneCount equal to
        /// CellZones.Count, or FaceZoneCount equal to FaceZones.Count.
        /// </summary>
        [Spec]
        public System.Collections.Generic.List<ZoneInfoData> CellZones;
        [Spec]
        public System.Collections.Generic.List<FaceZoneInfoData> FaceZones;
        /// <summary>
        /// The six Domain fields hold the minimum and maximum corners of a box on the X, Y and Z
        /// axes.
        /// </summary>
        [Spec]
        public double DomainMinX;
        [Spec]
        public double DomainMinY;
        [Spec]
        public double DomainMinZ;
        [Spec]
        public double DomainMaxX;
        [Spec]
        public double DomainMaxY;
        [Spec]
        public double DomainMaxZ;
        [Spec]
        public double MaxCellSquish;
        [Spec]
        public double MaxAspectRatio;
        [Spec]
        public bool GridValid;
        [Spec]
        public bool Unsteady;

        /////////////////////////////////////////////////////////////////////////////////////////
        /// Constructors
        #region Constructors

        private void ResetInfo()
        {
            // Resets the counts, metrics and flags, and empties the lists in place, so existing
            // references see them empty. The Domain extent fields keep their earlier values.
            CellZoneCount = 0;
            FaceZoneCount = 0;
            NodeCount = 0;
            FaceCount = 0;
            CellCount = 0;
            PartitionCount = 0;
            CellZones.Clear();
            FaceZones.Clear();
            MaxCellSquish = 0.0;
            MaxAspectRatio = 0.0;
            GridValid = false;
            Unsteady = false;
        }

        //----------------------------------------------------------------------------------------
        public MeshInfoData()
        {
            CellZoneCount = 0;
            FaceZoneCount = 0;
            NodeCount = 0;
            FaceCount = 0;
            CellCount = 0;
            PartitionCount = 0;
            // Both lists are created here so the Clear calls in ResetInfo always have an instance
            // to work on.
            CellZones = new System.Collections.Generic.List<ZoneInfoData>();
            FaceZones = new System.Collections.Generic.List<FaceZoneInfoData>();
            DomainMinX = 0.0; DomainMinY = 0.0; DomainMinZ = 0.0;
            DomainMaxX = 0.0; DomainMaxY = 0.0; DomainMaxZ = 0.0;
            MaxCellSquish = 0.0;
            MaxAspectRatio = 0.0;
            GridValid = false;
            Unsteady = false;
        }

        //----------------------------------------------------------------------------------------
        public MeshInfoData( MeshInfoData mData )
        {
            CellZoneCount = mData.CellZoneCount;
            FaceZoneCount = mData.FaceZoneCount;
            NodeCount = mData.NodeCount;
            FaceCount = mData.FaceCount;
            CellCount = mData.CellCount;
            PartitionCount = mData.PartitionCount;
            // The new list holds the same ZoneInfoData references as the source, so a change to a
            // zone shows through both copies.
            CellZones = new System.Collections.Generic.List<ZoneInfoData>( mData.CellZones );
            FaceZones = new System.Collections.Generic.List<FaceZoneInfoData>( mData.FaceZones );
            MaxCellSquish = mData.MaxCellSquish;
            MaxAspectRatio = mData.MaxAspectRatio;
            DomainMinX = mData.DomainMinX;
            DomainMinY = mData.DomainMinY;
            DomainMinZ = mData.DomainMinZ;
            DomainMaxX = mData.DomainMaxX;
            DomainMaxY = mData.DomainMaxY;
            DomainMaxZ = mData.DomainMaxZ;
            GridValid = mData.GridValid;
            Unsteady = mData.Unsteady;
        }
        #endregion // Constructors

        /////////////////////////////////////////////////////////////////////////////////////////
        /// Methods
        #region Methods

        public void HandleGridInfoData( CommandContext context, System.Collections.Generic.Dictionary<string, string> gridInfo )
        {
            // Resets first, so a value from an earlier grid check does not survive when its key is
            // missing from this dictionary.
            ResetInfo();

            foreach( string key in gridInfo.Keys )
            {
                switch( key )
                {
                    // The "GridCheck" key is skipped before the prefix tests run.
                    case "GridCheck":
                        break;

                    default:
                        // For example, "Global-CellCount" becomes "CellCount" after dropping the 7
                        // characters of "Global-". It is passed to SetProperty only if IsField
                        // accepts the name.
                        if( key.StartsWith( "Global-" ) )
                        {
                            string field = key.Substring( 7 );

                            // Keys that name no field are ignored instead of being sent to
                            // SetProperty.
                            if( IsField( field ) )
                            {
                                SetProperty( context, field, gridInfo[key] );
                            }
                        }
                        else if( key.StartsWith( "FaceBC-" ) )
                        {
                        }
                        else if( key.StartsWith( "DomainExtent-" ) )
                        {
                        }
                        break;

                }
            }
        }

        //----------------------------------------------------------------------------------------

        public bool IsMeshCompatible( MeshInfoData mData )
        {
            // Only the five element and zone counts are compared. Partition count, zone lists,
            // domain extents and quality values do not count. For example, two meshes with 1000
            // cells, 3100 faces and 1200 nodes and equal zone counts are compatible even if their
            // extents differ.
            if( ( this.CellCount == mData.CellCount ) &&
                ( this.FaceCount == mData.FaceCount ) &&
                ( this.NodeCount == mData.NodeCount ) &&
                ( this.FaceZoneCount == mData.FaceZoneCount ) &&
                ( this.CellZoneCount == mData.CellZoneCount ) )
            {
                return true;
            }

            return false;
        }
        #endregion // Methods
    }

    //============================================================================================
    /// <summary>
    /// Setup information data entity.
    /// </summary>
    /// 
    [DataEntity]
    public class SetupInfoData : DataEntityBase
    {
        [Spec]
        public MeshInfoData MeshInfo;
        [Spec]
        public System.Collections.Generic.Dictionary<string, bool> ModelInfo;
        [Spec]
        public System.Collections.Generic.Dictionary<string, string> ModelSummary;
        /////////////////////////////////////////////////////////////////////////////////////////
        /// Constructors
        #region Constructors

        private void Reset()
        {
            // Clears only the two dictionaries. MeshInfo is reset by its own handler, which runs
            // at the end of HandleGridInfoData.
            ModelInfo.Clear();
            ModelSummary.Clear();
        }

        //----------------------------------------------------------------------------------------
        public SetupInfoData()
        {
            MeshInfo = new MeshInfoData();
            ModelInfo = new System.Collections.Generic.Dictionary<string,bool>();
            ModelSummary = new System.Collections.Generic.Dictionary<string,string>();
        }

        //----------------------------------------------------------------------------------------
        public SetupInfoData( SetupInfoData sData )
        {
            // The mesh copy goes through MeshInfoData's copy constructor. The dictionary copies
            // are new dictionaries, so later edits do not reach the source.
            MeshInfo = new MeshInfoData( sData.MeshInfo );
            ModelInfo = new System.Collections.Generic.Dictionary<string, bool>(sData.ModelInfo);
            ModelSummary = new System.Collections.Generic.Dictionary<string, string>(sData.ModelSummary);
        }
        #endregion // Constructors

        /////////////////////////////////////////////////////////////////////////////////////////
        /// Methods
        #region Methods

        public void HandleGridInfoData(CommandContext context, System.Collections.Generic.Dictionary<string, string> gridInfo )
        {
            // Clears old model flags and summaries before they are rebuilt from this dictionary.
            Reset();
            foreach( string key in gridInfo.Keys )
            {
                // "Global-ModelConfiguration-" is 26 characters long, so
                // "Global-ModelConfiguration-X" stores flag "X".
                if( key.StartsWith( "Global-ModelConfiguration-" ) )
                {
                    try
                    {
                        // Boolean.Parse accepts "True" or "False" in any letter case. Any other
                        // text throws, the empty catch absorbs it, and that key is skipped while
                        // the loop goes on.
                        ModelInfo[key.Substring( 26 )] = Boolean.Parse( gridInfo[key] );
                    }
                    catch
                    {
                    }
                }
                else if( key.StartsWith( "Global-ModelSummary-" ) )
                {
                    // "Global-ModelSummary-" is 20 characters long. The value is kept as raw text
                    // without conversion.
                    ModelSummary[key.Substring( 20 )] = gridInfo[key];
                }
            }
            // Runs after model parsing and uses the same dictionary. The mesh handler resets mesh
            // state and applies the "Global-" keys that name its fields.
            MeshInfo.HandleGridInfoData( context, gridInfo );
        }
        #endregion // Methods
    }

    //============================================================================================
    /// <summary>
    /// Solution information data entity.
    /// </summary>
    /// 
    [DataEntity]
    public class SolutionInfoData : DataEntityBase
    {
        /// <summary>
        /// Keys are the text after "Residual-" in status updates, and values are parsed as
        /// invariant-culture doubles.
        /// </summary>
        [Spec]
        public System.Collections.Generic.Dictionary<string, double> Residuals;
        [Spec]
        public int CurrentIteration;
        [Spec]
        public double CurrentFlowTime;
        [Spec]
        public long CurrentTimeStep;
        [Spec]
        public bool UnsteadyFlow;
         /// <summary>
         /// Owns the setup data. The three properties below read and write through it.
         /// </summary>
         [Spec]
        public SetupInfoData NewSetupInfo;

        /// <summary>
        /// This is a pass-through property. Setting it replaces the MeshInfo object inside
        /// NewSetupInfo. NewSetupInfo must not be null.
        /// </summary>
        [Spec(Access=SpecAccess.Set)]
        public MeshInfoData MeshInfo { get { return NewSetupInfo.MeshInfo; } set { NewSetupInfo.MeshInfo = value; } }
        [Spec(Access = SpecAccess.Set)]
        public System.Collections.Generic.Dictionary<string, bool> ModelInfo { get { return NewSetupInfo.ModelInfo; } set { NewSetupInfo.ModelInfo = value; } }
        [Spec(Access = SpecAccess.Set)]
        public System.Collections.Generic.Dictionary<string, string> ModelSummary { get { return NewSetupInfo.ModelSummary; } set { NewSetupInfo.ModelSummary = value; } }

        /////////////////////////////////////////////////////////////////////////////////////////

        //----------------------------------------------------------------------------------------

        private void Reset()
        {
            // -1 and false mark values that no status update has supplied yet.
            CurrentIteration = -1;
            CurrentFlowTime = -1.0;
            CurrentTimeStep = -1;
            UnsteadyFlow = false;
            Residuals.Clear();
        }

        //----------------------------------------------------------------------------------------
        public SolutionInfoData()
        {
            // Residuals must exist before Reset runs, because Reset calls Residuals.Clear.
            // Swapping these lines would throw a NullReferenceException.
            Residuals = new System.Collections.Generic.Dictionary<string, double>();
            NewSetupInfo = new SetupInfoData();
            Reset();
        }

        //----------------------------------------------------------------------------------------
        public SolutionInfoData( SolutionInfoData sData)
        {
            // Copies the current values directly without calling Reset. NewSetupInfo is copied
            // deeply through its own copy constructor.
            CurrentIteration = sData.CurrentIteration;
            CurrentFlowTime = sData.CurrentFlowTime;
            CurrentTimeStep = sData.CurrentTimeStep;
            UnsteadyFlow = sData.UnsteadyFlow;
            Residuals = new System.Collections.Generic.Dictionary<string, double>(sData.Residuals);
            NewSetupInfo = new SetupInfoData(sData.NewSetupInfo);
        }

        //----------------------------------------------------------------------------------------
        public void HandleSolutionStatusData( CommandContext context, System.Collections.Generic.Dictionary<string, string> solutionInfo )
        {
            // A dictionary without "EventName" is ignored entirely.
            if( !solutionInfo.ContainsKey( "EventName" ) )
            {
                return;
            }
            switch( solutionInfo["EventName"] )
            {
                case "SolutionGridCheck":
                    // A grid check updates only the setup data. Iteration state and residuals keep
                    // their values.
                    NewSetupInfo.HandleGridInfoData( context, solutionInfo );
                    break;

                case "SolutionStatusUpdate":
                    // Resets first, so fields missing from this update read -1 or false, and
                    // residuals from earlier updates are dropped.
                    Reset();
                    foreach( string key in solutionInfo.Keys )
                    {
                        if( key.StartsWith( "Residual-" ) )
                        {
                            string resid = key.Substring( 9 );
                            // "Residual-X" is stored under "X". Invariant culture makes "1.5e-3"
                            // parse with a dot on any machine locale. Text that is not a number
                            // throws FormatException, and nothing here catches it, so the rest of
                            // the loop is skipped after the reset.
                            Residuals[resid] = Convert.ToDouble( solutionInfo[key], System.Globalization.CultureInfo.InvariantCulture );
                        }
                        else
                        {
                            // Every other key, including "EventName" itself, is set only if
                            // IsField recognises it as a field name.
                            string field = key;
                            if( IsField( field ) )
                            {
                                SetProperty( context, field, solutionInfo[key] );
                            }
                        }
                    }
                    break;

                // Any other event name leaves all state untouched.
                default:
                    break;

            }
        }
    }
}
