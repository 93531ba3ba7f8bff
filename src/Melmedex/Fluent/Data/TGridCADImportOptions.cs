using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;

namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// 'CAD Import options' object to be associated with CAD Source object for tgrid to launch Melmedex AIM UI
    /// </summary>
    [DataEntity(EntityName, Exposure = ExposureLevel.User, IsParameterizable = false)]
    public class TGridCADImportOptions : DataObject
    {
        /// <summary>
        /// Name of the data entity
        /// </summary>
        public const string EntityName = "TGridCADImportOptions";

        /// <summary>
        /// Persistent data member referencing the source CADSource data object
        /// </summary>
        [Spec(Exposure = ExposureLevel.Detached, IsPersistent = true)]
        public DataReference SourceReference = null;

        /// <summary>
        /// Persistent data member to store the source object name with which this options object is associated 
        /// </summary>
        [Spec(Exposure = ExposureLevel.Detached, IsPersistent = true)]
        public string SourceName;

        /// <summary>
        /// Property to check if the message is popped up
        /// </summary>
        public bool MessagePoppedUp = false;

        /// <summary>
        /// Property to check if the property is modified in the panel
        /// </summary>
        public bool propertyModified = false;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name </param>
        /// <param name="container">Parent data container</param>
        public TGridCADImportOptions(string name, DataObjectContainer container) : base(name, container)
        {
            this.SourceReference = null;
            // Only the members whose Spec has no Default are set here; the rest are given values
            // by ResetCADProps.
            this.CT_CellsPerGap = 3;
            this.CT_SizeFieldFileLoc = "";
            this.CT_SizeFieldFileName = "";
        }

        /// <summary>
        /// Get TG Impt Opts DataObj By Ref
        /// </summary>
        public static TGridCADImportOptions GetTGridImpOptDataObjByRef(IFullContext context, DataObjectContainer Container, DataReference dref)
        {
            // Returns the first options object whose SourceReference equals dref in value; the
            // two need not be the same instance. Returns null when nothing matches.
            foreach (TGridCADImportOptions eachTGImportOpts in Container.GetDataObjectsByType(EntityName))
            {
                // object.Equals treats two null references as equal, so a null dref can match an
                // options object that has no source set yet.
                if (object.Equals(eachTGImportOpts.SourceReference, dref))
                {
                    return eachTGImportOpts;
                }
            }
            return null;
        }

        /// <summary>
        /// Reset CAD properties
        /// </summary>
        public void ResetCADProps(IFullContext context)
        {
            // The write lock on the owning container is held while all defaults are written, so
            // the properties change together.
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                // These values match the Default given in each property's Spec attribute; change
                // both together.
                this.FeatureAngle = 40.0;
                // The text must be one of the Units Options: m, cm, mm, in, ft, um or nm.
                this.Units = "m";
                // The text must match one of the TessellationOption Options exactly, "CAD
                // faceting" or "CFD surface mesh".
                this.TessellationOption = "CAD faceting";
                this.TR_Tolerance = 0.0;
                this.TR_Max = 0.0;
                this.CT_Angle = 10.0;
                // CT_CellsPerGap has no Default in its Spec, so 3 is set here and in the
                // constructor.
                this.CT_CellsPerGap = 3;
                this.CT_EdgeProximity = false;
                this.CT_Max = 0.0;
                this.CT_Min = 0.0;
                this.CT_SaveSizeField = true;
                // The size-field path and name have no Spec default, so they are reset to empty
                // strings here as in the constructor.
                this.CT_SizeFieldFileLoc = "";
                this.CT_SizeFieldFileName = "";
                this.CT_UseSizeFieldFile = false;
            }
        }

        /// <summary>
        /// Feature angle property for the AIM UI in tGrid
        /// </summary>
        [Spec(Label = "Feature Angle", Default = 40, Exposure = ExposureLevel.User, Access = SpecAccess.User, Usage = SpecUsage.Normal, IsPersistent = true)]
        public double FeatureAngle { get; set; }

        /// <summary>
        /// Units property for the AIM UI in tGrid
        /// </summary>
        [Spec(Label = "Units", IsMultiSelect = false, Default = "m", Access = SpecAccess.User, OptionLabels = new string[]
		{
			"m",
			"cm",
			"mm",
			"in",
			"ft",
			"um",
			"nm"
		}, Options = new string[]
		{
			"m",
			"cm",
			"mm",
			"in",
			"ft",
			"um",
			"nm"
		}, Exposure = ExposureLevel.User, IsPersistent = true)]
        public string Units { get; set; }

        /// <summary>
        /// Tessellation option property for the AIM UI in tGrid
        /// </summary>
        [Spec(Label = "Tesselation Option", Group = "Tessellation", IsMultiSelect = false, Default = "CAD faceting", Access = SpecAccess.User, OptionLabels = new string[]
		{
			"CAD faceting",
			"CFD surface mesh"
		}, Options = new string[]
		{
			"CAD faceting",
			"CFD surface mesh"
		}, Exposure = ExposureLevel.User, IsPersistent = true)]
        public string TessellationOption { get; set; }

        /// <summary>
        /// Tolerance property for the AIM UI in tGrid
        /// </summary>
        [Spec(Label = "Tolerance", Group = "CAD faceting Controls", Default = 0, Exposure = ExposureLevel.Detached, Access = SpecAccess.User, Usage = SpecUsage.Normal, IsPersistent = true)]
        public double TR_Tolerance { get; set; }

        /// <summary>
        /// Max property for the AIM UI in tGrid
        /// </summary>
        [Spec(Label = "Max", Group = "CAD faceting Controls", Default = 0, Exposure = ExposureLevel.Detached, Access = SpecAccess.User, Usage = SpecUsage.Normal, IsPersistent = true)]
        public double TR_Max { get; set; }

        /// <summary>
        /// Size field file property which gives the options to use size field file for the meshing under 'CFD surface mesh' option in tGrid
        /// </summary>
        [Spec(Label = "Use Size Field File", Group = "CFD surface mesh Controls", Default = false, Access = SpecAccess.User, Exposure = ExposureLevel.Detached, IsPersistent = true)]
        public bool CT_UseSizeFieldFile { get; set; }

        /// <summary>
        /// Min size property for the AIM UI in tGrid
        /// </summary>
        [Spec(Label = "Min Size", Group = "CFD surface mesh Controls", Default = 0, Exposure = ExposureLevel.Detached, Access = SpecAccess.User, Usage = SpecUsage.Normal, IsPersistent = true)]
        public double CT_Min { get; set; }

        /// <summary>
        /// Max size property for the AIM UI in tGrid
        /// </summary>
        [Spec(Label = "Max Size", Group = "CFD surface mesh Controls", Default = 0, Exposure = ExposureLevel.Detached, Access = SpecAccess.User, Usage = SpecUsage.Normal, IsPersistent = true)]
        public double CT_Max { get; set; }

        /// <summary>
        /// Curvature normal angle property for the AIM UI in tGrid under Advanced Controls
        /// </summary>
        [Spec(Label = "Curvature Normal Angle", Group = "CFD surface mesh Controls", Default = 10, Exposure = ExposureLevel.Detached, Access = SpecAccess.User, Usage = SpecUsage.Normal, IsPersistent = true)]
        public double CT_Angle { get; set; }

        /// <summary>
        /// Edge proximity option to use edge proximity in the meshing for the given setups
        /// </summary>
        [Spec(Label = "Edge Proximity", Group = "CFD surface mesh Controls", Default = false, Access = SpecAccess.User, Exposure = ExposureLevel.User, IsPersistent = true)]
        public bool CT_EdgeProximity { get; set; }

        /// <summary>
        /// Cells per gap property for the AIM UI in tGrid
        /// </summary>
        [Spec(Label = "Cells Per Gap", Group = "CFD surface mesh Controls", Exposure = ExposureLevel.User, Access = SpecAccess.User, Usage = SpecUsage.Normal, IsPersistent = true)]
        public double CT_CellsPerGap { get; set; }

        /// <summary>
        /// Save size field property to save the calculated size field in the provided location and can be activated from tGrid AIM Advanced Settings
        /// </summary>
        [Spec(Label = "Save Size Field", Group = "CFD surface mesh Controls", Default = true, Access = SpecAccess.User, Exposure = ExposureLevel.User, IsPersistent = true)]
        public bool CT_SaveSizeField { get; set; }

        /// <summary>
        /// Size field file name picker gives to choose the location of the size field file saved in AIM advanced settings
        /// </summary>
        [Spec(Label = "Size Field File Location", Group = "CFD surface mesh Controls", Access = SpecAccess.User, Exposure = ExposureLevel.User, SpecType = typeof(DirectoryPathSpec), IsPersistent = true)]
        public string CT_SizeFieldFileLoc { get; set; }

        /// <summary>
        /// Size field file name property to save the calculated size field in the provided directory and can be activated from tGrid AIM Advanced Settings
        /// </summary>
        [Spec(Label = "Size Field File Name", Group = "CFD surface mesh Controls", Access = SpecAccess.User, Exposure = ExposureLevel.User, IsPersistent = true)]
        public string CT_SizeFieldFileName { get; set; }
    }
}
