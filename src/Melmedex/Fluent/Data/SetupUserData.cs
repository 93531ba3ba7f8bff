/*
 * Holds the file references and status flags of a setup as a data entity. It has four single file
 * references, a list of further input files per file type, a mesh-operations string and four
 * boolean outputs. Each property reads and writes a backing field with no checks, and
 * IterationsSpecified is stored in _runCalculationValid. The constructor sets the defaults.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using System;
using Melmedex.Fluent.External;
using System.Collections.Generic;
using Melmedex.Fluent.Common;

namespace Melmedex.Fluent.Data
{
    [DataEntity("SetupUserData")]
    public class SetupUserData : IFluentCase
    {
        public const string EntityName = "SetupUserData";

        /// <summary>
        /// Backs ModelInfoFile, despite the different name.
        /// </summary>
        private DataReference _bcFile;

        /// <exclude/>
        [Spec(Usage = SpecUsage.Input)]
        public DataReference ModelInfoFile
        {
            get { return _bcFile; }
            set
            {
                _bcFile = value;
            }
        }

        private string _meshOperations;

        /// <exclude/>
        [Spec(Usage = SpecUsage.Output)]
        public string MeshOperations
        {
            get { return _meshOperations; }
            set
            {
                _meshOperations = value;
            }
        }

        private bool _modelInfoCompatible;
        private DataReference _boundaryProfileFile;

        /// <exclude/>
        [Spec(Label = "Fluent Boundary Profile File", IsOptional = true)]
        public DataReference BoundaryProfileFile
        {
            get { return _boundaryProfileFile; }
            set
            {
                _boundaryProfileFile = value;
            }
        }

        private DataReference _caseFileRef;

        /// <exclude/>
        [Spec(Label = "Fluent Case File", IsOptional = true)]
        public DataReference CaseFile
        {
            get { return _caseFileRef; }
            set
            {
                _caseFileRef = value;
                
            }
        }


        private DataReference _dataFileRef;

        /// <exclude/>
        [Spec(Label = "Fluent Data File", IsOptional = true)]
        public DataReference DataFile
        {
            get { return _dataFileRef; }
            set
            {
                _dataFileRef = value;
                
            }
        }


        /// <summary>
        /// Created empty at declaration, so OtherInputFiles is non-null until its setter is given
        /// null, which it stores as it would any other value.
        /// </summary>
        Dictionary<FileType, List<DataReference>> _otherInputFiles = new Dictionary<FileType, List<DataReference>>();

        /// <exclude/>
        [Spec(Label="Fluent Other Input Files", IsOptional=true)]
        public Dictionary<FileType, List<DataReference>> OtherInputFiles
        {
            get { return _otherInputFiles; }
            set
            {
                _otherInputFiles = value;
            }
        }


        private bool _usingSolutionStrategy;

        /// <summary>
        /// Reads and writes _runCalculationValid; the property and field names differ, and no other
        /// property uses that field.
        /// </summary>
        [Spec(Usage=SpecUsage.Output, Default=false)]
        public bool IterationsSpecified
        {
            get
            {
                return _runCalculationValid;
            }
            set
            {
                _runCalculationValid = value;
            }
        }

        /// <exclude/>
        [Spec(Usage = SpecUsage.Output, Default = false)]
        public bool UsingSolutionStrategy
        {
            get
            {
                return _usingSolutionStrategy;
            }
            set
            {
                _usingSolutionStrategy = value;
            }
        }

        bool _runCalculationValid;
        bool _initializationValid;

        [Spec(Usage = SpecUsage.Output, Default = false)]
        public bool InitializationValid
        {
            get
            {
                return _initializationValid;
            }
            set
            {
                _initializationValid = value;
            }
        }

        /// <summary>
        /// Default=true here matches the constructor, so a new object counts as compatible until
        /// this is set to false.
        /// </summary>
        [Spec(Usage = SpecUsage.Output, Default=true)]
        public bool ModelInfoCompatible
        {
            get
            {
                return _modelInfoCompatible;
            }
            set
            {
                _modelInfoCompatible = value;
            }
        }

        /// <summary>
        /// The boolean defaults match the Spec attributes. File references start null, and
        /// MeshOperations starts as an empty string rather than null.
        /// </summary>
        public SetupUserData()
        {
            _bcFile = null;
            _modelInfoCompatible = true;

            _caseFileRef = null;
            _dataFileRef = null;
            _usingSolutionStrategy = false;

            _runCalculationValid = false;
            _initializationValid = false;

            _boundaryProfileFile = null;

            _meshOperations = String.Empty;
        }
    }
}
