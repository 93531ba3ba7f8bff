/*
 * Scans the opening sections of a Fluent case file and keeps the dimension, grid sizes and all rp
 * variables as raw scheme objects. The rp variables are strings, longs, floats, bools and
 * LinkedLists. The constructor does all the work and then closes the file. Reading stops at the
 * node section, or once both a dimension and an rpvar section have been read. When rp variables
 * were read, the case precision and the input/output parameter lists are derived from them
 * afterwards. The assq and cdr helpers walk the nested LinkedLists the way Scheme association
 * lists are walked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent
{
    /// <summary>
    /// FluentFileScanner class reads the header portion of the fluent common
    /// scheme format(.cas.gz) files.
    /// </summary>
    /// <remarks>
    /// Various information like dimension, nprocs can queried from the class
    /// </remarks>
    internal class FluentFileScanner : SchemeFileReader
    {
        /// <summary>
        /// Stays 3D unless a dimension section says 2.
        /// </summary>
        private CaseDimension _dimension = CaseDimension.ThreeD;
        private string _version = string.Empty;
        private uint _nprocs = 1;
        /// <summary>
        /// Keyed by rp variable name. On a duplicate name the first value is kept.
        /// </summary>
        private Dictionary<string, object> _rpvars = null;
        /// <summary>
        /// Assigned only by _setCasePrecision, which runs only after an rpvar section has been
        /// read.
        /// </summary>
        private CasePrecision _precision;
        bool binaryFlag = false;
        /// <summary>
        /// Remains null unless an rpvar section was read.
        /// </summary>
        List<Dictionary<string, string>> _parameters = null;
        
        // Meshinfo from data file.
        Data.MeshInfoData _meshInfo = null;
        /// <summary>
        /// When both flags are true, _readSections stops before reaching the node section.
        /// </summary>
        private bool rpvarRead = false;
        private bool dimensionRead = false;
        private InterConnect _interConnect;
        private MpiType _mpi;
        private string[] _machines;

        /// <summary>
        /// Section IDs in the fluent common file formats which are of our interest.
        /// </summary>
        private enum SectionID
        {
            /// <summary>
            /// Matched after _readSectionID strips the 2000/3000 binary prefix, so 2037 is also
            /// RpVar. Ids not listed here are cast to undefined enum values and skipped.
            /// </summary>
            Comment = 0,
            Dimension = 2,
            MachineConfig = 4,
            Nodes = 10,
            Cells = 12,
            Faces = 13,
            GridSize = 33,
            RpVar = 37
        }

        public CaseDimension Dimension => _dimension;

        public CasePrecision Precision => _precision;

        public uint NumProcesses => _nprocs;

        /// <summary>
        /// The stored object must be a boxed long, which is what _readNumber returns for integer
        /// text. Without the key, the result is 0.
        /// </summary>
        public long NumIterations
        {
            get
            {
                object v = 0;
                if (_rpvars.TryGetValue("number-of-iterations", out v))
                    return (long)v;
                return 0;
            }
        }

        public long NumTimeSteps
        {
            get
            {
                object v = 0;
                if (_rpvars.TryGetValue("number-of-time-steps", out v))
                    return (long)v;
                return 0;
            }
        }

        public MpiType Mpi => _mpi;

        public InterConnect InterConnectType => _interConnect;

        public List<Dictionary<string, string>> Parameters => _parameters;

        /// <summary>
        /// Remains null unless a grid size section holding exactly three numbers was read.
        /// </summary>
        public MeshInfoData DataFileMeshInfo => _meshInfo;

        /// <summary>
        /// The constructor opens fileName and reads the header information
        /// </summary>
        /// <param name="fileName">Fluent cas or cas.gz file name</param>
        public FluentFileScanner(string fileName)
            : base(fileName)
        {
            // The dictionary must exist before _read, because _readRPVar adds to it. Once
            // CloseStreams has run, nothing more can be read from the file.
            _rpvars = new Dictionary<string, object>();
            _read();
            CloseStreams();
        }

        /// <summary>
        /// Reads the file.
        /// </summary>
        private void _read()
        {
            // Precision and parameters are built from _rpvars, so they can only be derived after
            // all sections are read.
            _readSections();
            if (rpvarRead) {
                _setCasePrecision();
                _setParameters();
            }
        }

        private SectionID _readSectionID()
        {
            // 2010 and 10 both give Nodes. The prefix only sets binaryFlag, which decides how an
            // unhandled section is skipped.
            long id = (long)_readNumber();
            if (id >= 3000)
            {
                binaryFlag = true;
                id = id % 1000;
            }
            else if (id >= 2000)
            {
                binaryFlag = true;
                id = id % 1000;
            }
            else
            {
                binaryFlag = false;
            }

            return (SectionID)id;
        }

        private void _skipTillCloseParenBinary()
        {
            // The body of a binary section is not parsed as text. The reader scans to the end
            // marker and then to the closing paren.
            _skipTillPattern("End of Binary Section");
            _skipTillCloseParen();
        }

        private bool _readCommentSection()
        {
            // Skips the body, including nested lists and quoted strings. A false return means no
            // close paren followed, and the caller stops reading.
            _skipTillCloseParen();
            return _readCloseParen();
        }

        private bool _readMachineConfig()
        {
            // The list is read only to move the stream to the section's close paren.
            var data = _readList();
            return _readCloseParen();
        }

        private bool _readGridSizeFromDataFile()
        {
            var data = _readList();
            // The three values are taken in the order cells, faces, nodes, and each must be a
            // boxed long.
            var list = data as LinkedList<object>;
            if (list.Count == 3)
            {
                _meshInfo = new MeshInfoData();
                var node = list.First;
                _meshInfo.CellCount = (long)(node.Value);
                node = node.Next;
                _meshInfo.FaceCount = (long)(node.Value);
                node = node.Next;
                _meshInfo.NodeCount = (long)(node.Value);
            }
            return _readCloseParen();
        }

        private bool _readDimension()
        {
            // Any value other than 2, including 3, is treated as 3D.
            long dimension = (long)_readNumber();
            if (dimension == 2)
                _dimension = CaseDimension.TwoD;
            else
                _dimension = CaseDimension.ThreeD;
            return _readCloseParen();
        }

        /// <summary>
        /// Reads one (name value) entry. It returns false when the next character is not '(', which
        /// marks the end of the entry list.
        /// </summary>
        private bool _readRPVar()
        {
            if (!_readOpenParen())
                return false;

            string name = _readSymbol();
            object value = _readSchemeObject();

            if (_rpvars.ContainsKey(name))
            {
                Console.WriteLine(" Warning!!!. Duplicate entry for \"{0}\" !!!", name);
            }
            else
            {
                _rpvars.Add(name, value);
            }
            return _readCloseParen();
        }

        private bool _readRPVarSection()
        {
            // The layout is (37 ((name value) ...)). This opens the inner list, reads the entries,
            // closes the inner list and then closes the section.
            _readOpenParen();
            while (_readRPVar()) ;
            _readCloseParen();
            return _readCloseParen();
        }

        /// <summary>
        /// Reads the file section by section.
        /// </summary>
        private void _readSections()
        {
            // The loop ends on a Nodes section, when both flags are set, when no '(' follows, or
            // on any failed close paren (through break).
            bool read_completed = false;
            while (!read_completed && (!(dimensionRead && rpvarRead)) && _readOpenParen())
            {
                SectionID id = _readSectionID();
                if (id == SectionID.Comment)
                {
                    if (!_readCommentSection())
                    {
                        break;
                    }
                }
                else if (id == SectionID.MachineConfig)
                {
                    if (!_readMachineConfig())
                    {
                        break;
                    }
                }
                else if (id == SectionID.GridSize)
                {
                    if (!_readGridSizeFromDataFile())
                    {
                        break;
                    }
                }
                else if (id == SectionID.Dimension)
                {
                    if (!_readDimension())
                    {
                        break;
                    }
                    dimensionRead = true;
                }
                else if (id == SectionID.RpVar)
                {
                    if (!_readRPVarSection())
                    {
                        break;
                    }
                    rpvarRead = true;
                }
                else if (id == SectionID.Nodes)
                {
                    // Sections after the node section are never read.
                    read_completed = true;
                    break;
                }
                else
                {
                    //skip section - only way to do so is to read
                    //upto close paren
                    if (binaryFlag)
                    {
                        // binaryFlag comes from this section's own id, which was read just above.
                        _skipTillCloseParenBinary();
                    }
                    else
                    {
                        _skipTillCloseParen();
                    }

                    // A false result means the skip did not stop at a close paren, for example at
                    // end of file.
                    if (!_readCloseParen())
                    {
                        Console.WriteLine("failed");
                        break;
                    }
                }//else
            }//while
        }//_readSections

        /// <summary>
        /// Returns the first node of the first sublist whose head equals value, such as the "name"
        /// node of ("name" ...). Returning the node rather than the sublist lets cdr or Next reach
        /// the items after the head.
        /// </summary>
        private static LinkedListNode<object> assq(string value, LinkedList<object> list)
        {
            foreach (var o in list)
            {
                if (o is LinkedList<object>)
                {
                    var l = o as LinkedList<object>;
                    if (((l.First.Value) as string) == value)
                        return l.First;
                }
            }
            return null;
        }

        private static object car(LinkedListNode<object> list)
        {
            return list.Value;
        }

        /// <summary>
        /// _readList skips '.', so the pair ("rp-double?" . #t) arrives as [rp-double?, true], and
        /// cdr returns true. A node followed by more than one item, as in (name a b), returns the
        /// node of a instead. A node with nothing after it returns null.
        /// </summary>
        private static object cdr(LinkedListNode<object> list)
        {
            if (list.Next != null)
            {
                if (list.Next.Next != null)
                    return list.Next;
                else
                    return list.Next.Value;
            }
            return null;
        }

        private void _setCasePrecision()
        {
            object o = null;
            // Precision is Double only when case-config contains rp-double? with a true value, and
            // that value must be a boxed bool.
            _precision = CasePrecision.Single;
            if (_rpvars.TryGetValue("case-config", out o))
            {
                var caseConfig = assq("rp-double?", o as LinkedList<object>);
                if (caseConfig != null && (bool)(cdr(caseConfig)))
                    _precision = CasePrecision.Double;
            }
        }

        /// <summary>
        /// Each entry in the named rp variable has the shape (id (attribute lists...)).
        /// ParameterName comes from the "value" item inside the "name" list. For inputs, Value and
        /// FluentUnits come from the "parameter-value" list. For outputs, Value stays "0.0",
        /// QuantityName is the item after "units-quantity", and FluentUnits comes from
        /// "fluent-units".
        /// </summary>
        private List<Dictionary<string, string>> extract_parameter(string rpvar_name, bool is_output)
        {
            object o = null;
            var parameters = new List<Dictionary<string, string>>();
            if (_rpvars.TryGetValue(rpvar_name, out o))
            {
                var rpvar_parameters = o as LinkedList<object>;
                for (var p = rpvar_parameters.First; p != null; p = p.Next)
                {
                    if (p != null)
                    {
                        var assoc = p;
                        var r = (assoc.Value as LinkedList<object>);
                        var kv = new Dictionary<string, string>();
                        LinkedList<object> attrs;
                        string parameterId = (string)r.First.Value;
                        assoc = r.First.Next;
                        r = (assoc.Value as LinkedList<object>);

                        assoc = assq("name", r);
                        // LinkedListNode.List gives the whole list that holds the node, so the
                        // search for "value" runs inside the "name" list.
                        attrs = assoc.List;
                        string name = (string)cdr(assq("value", attrs));

                        string access = (is_output == true) ? "output" : "input";
                        string unitsQuantity = "";
                        string value = "0.0";
                        string units = "";
                        if (!is_output)
                        {
                            assoc = assq("parameter-value", r);
                            attrs = (LinkedList<object>)(assoc.List);
                            value = cdr(assq("value", attrs)).ToString();
                            object unitsQuantityObject = cdr(assq("units-quantity", attrs));
                            // A units-quantity value that is not a string leaves units empty.
                            if (unitsQuantityObject is string)
                            {
                                units = unitsQuantityObject.ToString();
                            }
                        }
                        else
                        {
                            var unitsQuantityParam = assq("units-quantity", r);
                            if (unitsQuantityParam != null &&
                                unitsQuantityParam.Next != null)
                                unitsQuantity = (string)unitsQuantityParam.Next.Value;
                            if (assq("fluent-units", r) != null)
                                units = (string)cdr(assq("fluent-units", r));
                        }

                        // Every entry gets the same fixed event fields, so each parameter is
                        // reported as a parameter-create event.
                        kv["Root"] = "event";
                        kv["EventName"] = "ParameterEvent";
                        kv["EventType"] = "ParameterCreate";
                        kv["ParameterName"] = name;
                        kv["ParameterId"] = parameterId;
                        kv["FluentUnits"] = units;
                        kv["Access"] = access;
                        kv["Value"] = value;
                        kv["QuantityName"] = unitsQuantity;
                        parameters.Add(kv);
                    }
                }
            }

            return parameters;
        }

        private void _setParameters()
        {
            // Input parameters come first in the list, followed by output parameters.
            _parameters = new List<Dictionary<string, string>>();
            _parameters.AddRange(extract_parameter("parameters/input-parameters", false));
            _parameters.AddRange(extract_parameter("parameters/output-parameters", true));
        }

        /// <summary>
        /// Splits parallel/function on spaces and reads each flag by its prefix. "-t4" gives 4
        /// processes and "-r" takes the rest of the word as the version. "-pxyz" and "-mpi=xyz" are
        /// capitalized to "Xyz" before Enum.Parse. "-cnf=a,b" gives machines ["a", "b"].
        /// </summary>
        private void _setParallelOptions()
        {
            object value = null;
            if (_rpvars.TryGetValue("parallel/function", out value))
            {
                char[] separator = { ' ' };
                var list = value.ToString().Split(separator);
                foreach (var s in list)
                {
                    if (s.StartsWith("-node", StringComparison.Ordinal))
                        continue;
                    else if (s.StartsWith("-t", StringComparison.Ordinal))
                    {
                        var arg = s.Substring(2);
                        _nprocs = uint.Parse(arg, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (s.StartsWith("-r", StringComparison.Ordinal))
                    {
                        _version = s.Substring(2);
                    }
                    else if (s.StartsWith("-p", StringComparison.Ordinal))
                    {
                        var arg = s.Substring(2);
                        var iConnectArg = string.Concat(char.ToUpper(arg[0], CultureInfo.InvariantCulture), arg.Substring(1));
                        _interConnect = (InterConnect)System.Enum.Parse(typeof(InterConnect), iConnectArg);
                    }
                    else if (s.StartsWith("-mpi", StringComparison.Ordinal))
                    {
                        // Substring(5) skips "-mpi" and the one character after it.
                        var arg = s.Substring(5);
                        var mpiStrArg = string.Concat(char.ToUpper(arg[0], CultureInfo.InvariantCulture), arg.Substring(1));
                        _mpi = (MpiType)System.Enum.Parse(typeof(MpiType), mpiStrArg);
                    }
                    else if (s.StartsWith("-cnf", StringComparison.Ordinal))
                    {
                        _machines = s.Substring(5).Split(',');
                    }
                }
            }
        }
    }
}
