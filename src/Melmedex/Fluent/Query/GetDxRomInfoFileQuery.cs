using Melmedex.Core;
using Melmedex.Core.Commands;
using Melmedex.Core.DataSpecs;
using System.IO;

namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get informations stored in DX-RomBuilder info file. 
    /// This file is written by DX-RomBuilder GUI after user edition of a Fluent Setup component.
    /// </summary>   
    [Query("GetDxRomInfoFile", Exposure = ExposureLevel.Undocumented)]
    public class GetDxRomInfoFileQuery : IQuery
    {
        #region Arguments
        
        /// <summary>
        /// Formated list of fields names 
        /// </summary>   
        [Parameter(IsReturnValue=true)]
        public Output<string[]> UserSelection;
        #endregion

        #region Method
        /// Invokes the query
        public void Execute(IQueryContext context)
        {
            string[] value = null;
            
            string infoFile = GetInfoFile(context);
            if (File.Exists(infoFile))
            {
                // Each file line becomes one entry, without line terminators.
                value = File.ReadAllLines(infoFile);
            }

            // value stays null when the info file is missing, so no selection is returned; an
            // empty file still yields an empty array.
            Output.SetIfNotNull(UserSelection, value);
        }
        #endregion

        #region Helper Functions
        public static string GetInfoFile(IQueryContext context)
        {
            string infoFileName = "rombuilder.info";
            // The cast throws InvalidCastException unless the query context also implements
            // IExecutionContext.
            var projectFilesDirectory = ((IExecutionContext)context).Project.FileManager.ProjectFilesDirectoryPath;
            var infoFile = Path.Combine(projectFilesDirectory, infoFileName);
            return infoFile;
        }
        #endregion
    }
}
