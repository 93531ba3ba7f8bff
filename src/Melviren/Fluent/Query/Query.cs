using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
namespace Melviren.Fluent.Query
{
    using Melviren.Core;
    using Melviren.Core.Commands;
    using Melviren.Core.DataModel;
    using Melviren.Core.DataModel.ProjectSystem;
    using Melviren.Core.DataSpecs;
    using Melviren.Fluent;

    /// <summary>
    /// Registered on both the solution and setup containers, so Container may be either kind; the
    /// lookup helper has to resolve settings from each.
    /// </summary>
    [DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "GetFluentLauncherSettings")]
    [DataContainerMethod("Melviren.Fluent.Addin:SetupContainer", "GetFluentLauncherSettings")]
    [Query("GetFluentLauncherSettings", Exposure=ExposureLevel.Private)]
    public class GetFluentLauncherSettingsQuery :IQuery
    {
        [Parameter()]
        public DataContainerReference Container;
        
        /// <summary>
        /// Left unset when no run settings are found, so callers must handle a missing return
        /// value.
        /// </summary>
        [Parameter(IsReturnValue=true)]
        public Output<DataReference> LauncherSettings;
        
        
        
        /// <summary>
        /// Returns the Data Entity which contains the Setup container's settings for the FLUENT Launcher.
        /// </summary>
        public void Execute (Melviren.Core.Commands.QueryContext context)
        {
            // retrieve the data reference:
            var r = Utilities.GetRunSettings(this.Container, context);
            // set the output:
            if (r != null)
                this.LauncherSettings.Set(r.GetDataReference());
        }
    }
    
    
    /// <summary>
    /// Unlike the launcher settings query, this one is registered only on the solution container.
    /// </summary>
    [DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "GetFluentSolutionProperties")]
    [Query("GetFluentSolutionProperties", Exposure=ExposureLevel.Private)]
    public class GetFluentSolutionPropertiesQuery :IQuery
    {
        [Parameter()]
        public DataContainerReference Container;
        
        [Parameter(IsReturnValue=true)]
        public Output<DataReference> SolutionProperties;
        
        
        
        /// <summary>
        /// Returns the Data Entity which manages settings and data for the FLUENT Solution component.
        /// </summary>
        public void Execute (Melviren.Core.Commands.QueryContext context)
        {
            // retrieve the data object:
            var dbj = Utilities.GetFluentSolutionObject(this.Container, context);
            // set the output:
            if (dbj != null)
                this.SolutionProperties.Set (dbj.GetDataReference());
        }
    }
    
    /// <summary>
    /// Local exposure, where the other two queries here are private.
    /// </summary>
    [Melviren.Core.Commands.Query("GetParameters", Exposure = Melviren.Core.DataSpecs.ExposureLevel.Local)]
    public class GetParametersQuery : IQuery
    {
        [Parameter()]
        public DataContainerReference Container;

        [Parameter(IsReturnValue = true)]
        public Output<Dictionary<string, DataReference>> Parameters;
        /// <summary>
        /// This Query returns a Dictionary listing of all the parameters
        /// currently defined in the given container. 
        /// Key = Fluent Parameter Id
        /// </summary>
        public void Execute(Melviren.Core.Commands.QueryContext context)
        {
            Dictionary<string, DataReference> paramList = new Dictionary<string, DataReference>();
            // Read all the parameter data references in the container.
            using (context.ContainerReadLock(Container))
            {
                // Only entities of type "ParameterAdapter" are collected; the read lock is held
                // for the enumeration and property reads so the container cannot change mid-scan.
                var prms = context.Project.GetDataReferencesByType(Container, "ParameterAdapter");
                foreach (var p in prms)
                {
                    // Dictionary.Add throws on a repeated key, so two parameter adapters reporting
                    // the same ParameterId abort the whole query and no output is set.
                    paramList.Add(context.Project.GetProperty(p, "ParameterId").ToString(), p);
                }
            }
            // Set runs after the lock is released; an empty container still yields an empty
            // dictionary rather than no output.
            Parameters.Set(paramList);
        }
    }
}
