/*
 * Scans the start of a case file through the SchemeFileReader primitives and records the space
 * dimension, the rp-variable entries and the floating-point precision. The constructor does the
 * whole scan. It reads top-level sections of the form (id ...) and dispatches on the numeric id.
 * It stops at the node section, once both the dimension and rp-variable sections have been read,
 * or when no further open paren is found. Rp-variable values are kept by name in a dictionary, and
 * the public properties read from the fields and that dictionary after the scan. Sections marked
 * as binary are skipped by scanning for a text marker rather than by walking parentheses.
 */
using System.Collections.Generic;
using Melviren.Core;
using Melviren.Fluent.Common;
using Melviren.UI.Widgetry;
using Melviren.Fluent.Cortex;
using Melviren.Core.Locale;
using Melviren.Utility;
using System.Globalization;
using System;

namespace Melviren.Fluent
{
    internal class FluentFileScanner : SchemeFileReader
    {
        /// <summary>
        /// Stays ThreeD if no dimension section is met before the scan stops.
        /// </summary>
        CaseDimension _dimension = CaseDimension.ThreeD;

        uint _nprocs = 1;
        string _version = "";

        /// <summary>
        /// Values are what _readSchemeObject returned: a boxed int or float, a string, a bool, or a
        /// LinkedList&lt;object&gt; for lists.
        /// </summary>
        private Dictionary<string, object> _rpvars;
        private CasePrecision _precision;
        /// <summary>
        /// Set by each _readSectionID call and read only by the default branch of the section loop,
        /// so it always describes the section just opened.
        /// </summary>
        private bool binaryFlag;
        private bool rpvarRead;
        private bool dimensionRead;

        /// <summary>
        /// Section ids after any binary offset is removed. Ids not listed here still cast to this
        /// enum and fall into the default skip branch.
        /// </summary>
        private enum SectionID
        {
            Comment = 0,
            Dimension = 2,
            MachineConfig = 4,
            Nodes = 10,
            Cells = 12,
            Faces = 13,
            RpVar = 37
        }

        private InterConnect _interConnect;
        public CaseDimension Dimension
        {
            get { return _dimension; }
        }

        public CasePrecision Precision
        {
            get { return _precision; }
        }

        public uint NumProcesses
        {
            get { return _nprocs; }
        }

        public int NumIterations
        {
            get
            {
                // The stored value is unboxed as int, so the entry must have been read as an
                // integer; a missing entry gives 0.
                object val = 0;
                if (_rpvars.TryGetValue("number-of-iterations", out val))
                    return (int)val;
                else
                    return 0;
            }
        }

        public int NumTimeSteps
        {
            get
            {
                object val = 0;
                if (_rpvars.TryGetValue("number-of-time-steps", out val))
                    return (int)val;
                else
                    return 0;
            }
        }

        private MpiType _mpi;
        private string[] _machines;

        public MpiType Mpi
        {
            get { return _mpi; }
        }

        public InterConnect InterConnectType
        {
            get { return _interConnect; }
        }

        public FluentFileScanner(string fileName)
            : base(fileName)
        {
           _rpvars = new Dictionary<string, object>(); 
           // Parsing happens here, so the properties are filled as soon as construction returns.
           // The stream stays open until CloseStreams or finalisation.
           _read();
        }

        private void _read()
        {
            _readSections();
            // Without an rp-variable section, _precision keeps its default enum value rather than
            // the Single set inside _setCasePrecision.
            if (rpvarRead)
                _setCasePrecision();
            
        }

        /// <summary>
        /// Ids of 2000 and above mark the section as binary and are reduced modulo 1000. Example:
        /// 3010 gives Nodes and binary, 2012 gives Cells and binary, and 37 gives RpVar as text.
        /// </summary>
        private SectionID _readSectionID()
        {
            int id = (int)_readNumber();
            if (id >= 3000)
            {
                binaryFlag = true;
                id = id % 1000;
            }
            else if ( id >= 2000)
            {
                binaryFlag = true;
                id = id % 1000;
            }
            else
                binaryFlag = false;
            return (SectionID)id;
        }

        /// <summary>
        /// Binary bodies can contain any bytes, including parens, so the marker text is found first
        /// and only then is the closing paren searched for.
        /// </summary>
        private void _skipTillCloseParenBinary()
        {
            // skip till end of binary section
            _skipTillPattern("End of Binary Section");
            _skipTillCloseParen();
        }

        private bool _readCommentSection()
        {
            _skipTillCloseParen();
            // True only if the section's own closing paren follows; false makes _readSections
            // stop.
            return (_readCloseParen());
        }

        private bool _readMachineConfig()
        {
            _readList();
            return (_readCloseParen());
        }

        private bool _readDimension()
        {
            // Any value other than 2, including 3, selects ThreeD.
            int val = (int)_readNumber();
            if (val == 2)
                _dimension = CaseDimension.TwoD;
            else 
                _dimension = CaseDimension.ThreeD;            
            return (_readCloseParen());
        }
        /// <summary>
        /// Reads one (name value) entry. It returns false without consuming anything when no open
        /// paren follows, which ends the loop in _readRPVarSection. On a duplicate name, the first
        /// value is kept and a warning is printed.
        /// </summary>
        private bool _readRPVar()
        {
            if (!_readOpenParen())
            {
                return false;
            }
            string id = _readSymbol();
            object value = _readSchemeObject();
            if (_rpvars.ContainsKey(id))
            {
                Console.WriteLine(" Warning!!!. Duplicate entry for \"{0}\" !!!", id);                
            }
            else
            {
                _rpvars.Add(id, value);
            }

            return (_readCloseParen());
        }

        /// <summary>
        /// The section looks like (37 ((name value) ...)). _readSections has already consumed the
        /// outer open paren and the id, so this reads the inner list and then both closing parens.
        /// </summary>
        private bool _readRPVarSection()
        {
            _readOpenParen();
            while (_readRPVar());
            _readCloseParen();
            return (_readCloseParen());
        }

        private void _readSections()
        {
            bool foundNodeSection = false;
            // The loop ends at the node section, once both the dimension and rp-variable sections
            // are read, or when the next non-white character is not an open paren.
            while (!foundNodeSection && (!dimensionRead || !rpvarRead) && _readOpenParen())
            {
                SectionID sid = _readSectionID();
                switch (sid)
                {
                    case SectionID.Comment:
                        if (!_readCommentSection())
                            return;
                        break;
                    case SectionID.MachineConfig:
                        if (!_readMachineConfig())
                            return;
                        break;
                    case SectionID.Dimension:
                        if (!_readDimension())
                            return;
                        dimensionRead = true;
                        break;
                    case SectionID.RpVar:
                        if (!_readRPVarSection())
                            return;
                        rpvarRead = true;
                        break;
                    case SectionID.Nodes:
                        foundNodeSection = true;
                        // Returns straight away, leaving the reader at the node section's content.
                        return;
                    default:
                        // Unlisted sections are skipped. The binary flag from this section's id
                        // decides whether to search for the end marker first.
                        if (binaryFlag)
                            _skipTillCloseParenBinary();
                        else
                            _skipTillCloseParen();

                        if (!_readCloseParen())
                        {
                            Console.WriteLine("failed");
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Finds the first element of the list that is itself a list whose first value equals the
        /// given string, and returns that sub-list's first node. Symbols are read as strings, so
        /// (rp-double? . #t) matches "rp-double?".
        /// </summary>
        private LinkedListNode<object> assq(string value, LinkedList<object> list)
        {
            LinkedList<object> lst2;
            foreach (object node in list)
            {
                if (node is LinkedList<object>)
                {
                    lst2 = node as LinkedList<object>;
                    if (lst2.First.Value as string == value)
                    {
                        return lst2.First;
                    }
                }
            }
            return null;
        }

        private object car (LinkedListNode<object> list)
        {
            return list.Value;
        }

        /// <summary>
        /// Pair-like access on the node: with two or more following nodes it returns the next node,
        /// with exactly one it returns that node's value, and with none it returns null. Example:
        /// the list [rp-double?, True], from a dotted pair, gives True.
        /// </summary>
        private object cdr(LinkedListNode<object> list)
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
            object val;
            
	        // Single is assumed unless the case configuration says otherwise.
	        _precision = CasePrecision.Single;
			
	        if (_rpvars.TryGetValue("case-config", out val)) {
                LinkedListNode<object> var = assq("rp-double?", val as LinkedList<object>);

		        // Double is chosen only when the rp-double? entry exists and its value unboxes to
		        // true; the value must be a bool.
		        if( var != null && (bool)cdr(var))
		        {
			        _precision = CasePrecision.Double;
		        }
	        }
        }

        /// <summary>
        /// Splits the parallel/function string on spaces and handles options by prefix. Example:
        /// "-t4" sets 4 processes, and "-r" keeps the rest as the version. For "-p" and "-mpi", the
        /// first letter of the remainder is upper-cased so that case-sensitive Enum.Parse can
        /// match, so "-pabc" looks up Abc. For "-mpi" and "-cnf", five characters are dropped,
        /// which skips the prefix and the character after it. Options starting with "-node" are
        /// passed over.
        /// </summary>
        private void _setParallelOptions()
        {
            object func;
            if (_rpvars.TryGetValue("parallel/function", out func))
            {
                char[] delimiter = { ' ' };
                String[] options = func.ToString().Split(delimiter);
                foreach (String option in options)
                {
                    if (option.StartsWith("-node"))
                        continue;
                    if (option.StartsWith("-t"))
                    {
                        String s = option.Substring(2);
                        _nprocs = uint.Parse(s, CultureInfo.InvariantCulture);
                        continue;
                    }
                    if (option.StartsWith("-r"))
                    {
                        _version = option.Substring(2);
                        continue;
                    }
                    if (option.StartsWith("-p"))
                    {
                        String s = option.Substring(2);
                        _interConnect = (InterConnect)Enum.Parse(typeof(InterConnect),char.ToUpper(s[0]) + s.Substring(1));
                        continue;
                    }
                    if (option.StartsWith("-mpi"))
                    {
                        String s = option.Substring(5);
                        _mpi = (MpiType)Enum.Parse(typeof(MpiType), char.ToUpper(s[0]) + s.Substring(1));
                        continue;
                    }
                    if (option.StartsWith("-cnf"))
                    {
                        _machines = (option.Substring(5)).Split(new char[]{','});                        
                        continue;
                    }
                }
            }

        }

    }
}
