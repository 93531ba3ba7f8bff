/*
 * Parses a plain-text settings format and holds the inputs of a fluid-simulation case setup.
 * ReadHelper works directly on a TextReader: before each item it skips whitespace and whole '#'
 * comment lines, then reads either a bracketed section name or a name=value line. Each read
 * consumes exactly what it returned, so a caller can alternate between ReadName and
 * ReadNameValuePair on one reader. SetupUserData is a data entity with file references for the
 * model info, case, data and boundary profile files, other input files grouped by file type, and
 * four flags that report the setup state.
 */
#region Using Directives

using System.Collections.Generic;
using System.Text;
using System.IO;

using Melviren.Core.DataModel;
using Melviren.Core.DataSpecs;
using Melviren.Core.PluginMgr;
using Melviren.Fluent.Common.Data;
using Melviren.Fluent.Common;
using Melviren.Fluent.External;
using Melviren.ParameterManager.External;
using Melviren.Utilities.General;

#endregion

namespace Melviren.Fluent.Data
{
    internal static class ReadHelper
    {
        /// <summary>
        /// Read white space chars
        /// </summary>
        private static void SkipWhiteSpace(TextReader reader)
        {
            while (char.IsWhiteSpace((char)reader.Peek()))
                reader.Read();
        }

        /// <summary>
        /// Read leading comments
        /// </summary>
        private static void ReadComment(TextReader reader) 
        {
            // Every '#' line of a run of comment lines is dropped.
            SkipWhiteSpace(reader);
           
            // if a comment is encountered, discard the whole line
            while (reader.Peek() == '#')
            {
                // Discards the rest of the comment line, newline included.
                reader.ReadLine();
                SkipWhiteSpace(reader);
            }
           
            // skip the white space before the name
            SkipWhiteSpace(reader);
        }

        /// <summary>
        /// Read the name between the [] 
        /// </summary>
        public static string ReadName(TextReader reader)
        {
            // Comments and leading whitespace are consumed even when no name follows, so a failed
            // call still advances the reader.
            ReadComment(reader);
           
            // Returns null without consuming anything further if the next item is not a section
            // header.
            if (reader.Peek() == '[')
            {
                reader.Read();
                StringBuilder name = new StringBuilder();
                // Stops at ']' or end of input, so an unclosed bracket takes the rest of the input
                // as the name.
                while (reader.Peek() != (int)']' && reader.Peek() != -1)
                    name.Append((char)reader.Read());

                // read the ']'
                reader.Read();

                // For example "[ Solver ]" gives "Solver".
                string nameValue = name.ToString().Trim();
                return nameValue;
            }

            return null;
        }

        /// <summary>
        /// Returns null unless the next non-comment character is a letter. Example: "  tol = 1e-3 #
        /// note\n" gives ("tol", "1e-3").
        /// </summary>
        public static KeyValuePair<string, string>? ReadNameValuePair(TextReader reader)
        {
            ReadComment(reader);

            if (char.IsLetter((char)reader.Peek()))
            {
                // read name string
                StringBuilder namestr = new StringBuilder();
                // The name runs up to the first '=', and that search can cross line breaks.
                while (reader.Peek() != '=' && reader.Peek() != -1)
                {
                    namestr.Append((char)reader.Read());
                }

                // read the '='
                reader.Read();

                StringBuilder nstr = new StringBuilder();
                // The value ends at '\n', which is left unread; the next call's whitespace skip
                // consumes it. A trailing '\r' is removed by Trim.
                while (reader.Peek() != '\n' && reader.Peek() != -1)
                {
                   // An inline '#' ends the value. ReadComment then drops the rest of that line
                   // and any comment lines that follow.
                   if(reader.Peek() == '#')
                   {
                       // break at comment symbol if exists
                       ReadComment(reader);
                       break;
                   }
                   nstr.Append((char)reader.Read());
                }
               
                return new KeyValuePair<string, string>(namestr.ToString().Trim(), nstr.ToString().Trim());
            }

            return null;
        }
    }

    [DataEntity(EntityName)]
    public class SetupUserData : IFluentCase
    {
        public const string EntityName = "SetupUserData";

        DataReference _bcFile;
        DataReference _caseFileRef;
        DataReference _dataFileRef;
        bool _usingSolutionStrategy;
        bool _runCalculationValid;
        bool _initializationValid;
        bool _modelInfoCompatible;
        DataReference _boundaryProfileFile;

        /// <summary>
        /// Starts empty, so the getter returns a usable dictionary unless the setter assigns null.
        /// </summary>
        private Dictionary<FileType, List<DataReference>> _otherInputFiles = new Dictionary<FileType, List<DataReference>>();

        [Spec(Usage = SpecUsage.Input)]
        public DataReference ModelInfoFile
        {
            get { return _bcFile; }
            set { _bcFile = value; }
        }

        [Spec(Label = "Fluent Boundary Profile File", IsOptional = true)]
        public DataReference BoundaryProfileFile
        {
            get { return _boundaryProfileFile; }
            set { _boundaryProfileFile = value; }
        }

        [Spec(Label = "Fluent Case File", IsOptional = true)]
        public DataReference CaseFile
        {
            get { return _caseFileRef; }
            set { _caseFileRef = value; }
        }

        [Spec(Label = "Fluent Data File", IsOptional = true)]
        public DataReference DataFile
        {
            get { return _dataFileRef; }
            set { _dataFileRef = value; }
        }

        [Spec(Label = "Fluent Other Input Files", IsOptional = true)]
        public Dictionary<FileType, List<DataReference>> OtherInputFiles
        {
            get { return _otherInputFiles; }
            set { _otherInputFiles = value; }
        }

        /// <summary>
        /// Backed by _runCalculationValid.
        /// </summary>
        [Spec(Usage = SpecUsage.InternalOutput, Default = false)]
        public bool IterationsSpecified
        {
            get { return _runCalculationValid; }
            set { _runCalculationValid = value; }
        }

        [Spec(Usage = SpecUsage.InternalOutput, Default = false)]
        public bool UsingSolutionStrategy
        {
            get { return _usingSolutionStrategy; }
            set { _usingSolutionStrategy = value; }
        }

        [Spec(Usage = SpecUsage.InternalOutput, Default = false)]
        public bool InitializationValid
        {
            get { return _initializationValid; }
            set { _initializationValid = value; }
        }

        [Spec(Usage = SpecUsage.InternalOutput, Default = true)]
        public bool ModelInfoCompatible
        {
            get { return _modelInfoCompatible; }
            set { _modelInfoCompatible = value; }
        }

        public SetupUserData()
        {
            _bcFile = null;
            // The only field that starts true, which matches the Default = true on
            // ModelInfoCompatible.
            _modelInfoCompatible = true;
            _caseFileRef = null;
            _dataFileRef = null;
            _usingSolutionStrategy = false;
            _runCalculationValid = false;
            _initializationValid = false;
            _boundaryProfileFile = null;
        }
    }
}
