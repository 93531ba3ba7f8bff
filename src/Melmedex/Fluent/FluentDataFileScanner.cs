/*
 * Reads the residual and monitor history from a Fluent scheme-format file into VariablesData,
 * keyed by variable name, using the SchemeFileReader base for all tokenizing. The constructor
 * first gets an ordered list of variable names, then reads the data sections in file order. A file
 * named exactly "residuals.fr.gz" supplies the names as a leading string list; any other file
 * supplies them as the keys of a leading key/value section. Each residual section takes the next
 * numVars names, and each user monitor section takes one name. The name order must therefore match
 * the order of the data sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Melmedex.Fluent.Common;

namespace Melmedex.Fluent
{
    /// <summary>
    /// FluentDataFileScanner class reads the header portion of the fluent common
    /// scheme format(.dat.gz) files.
    /// </summary>
    /// <remarks>
    /// Various information like dimension, nprocs can queried from the class
    /// </remarks>
    internal class FluentDataFileScanner : SchemeFileReader
    {
        /// <summary>
        /// Set by _readSectionID: true for raw section ids of 2000 or more, false otherwise.
        /// </summary>
        bool binaryFlag = false;
        public Dictionary<string, string> VariablesInfo { get => _variablesInfo; set => _variablesInfo = value; }

        /// <summary>
        /// Each list holds three dictionaries. Residual sections fill only index 0 (iteration to
        /// ratio). User monitor sections fill index 0 (iteration to value), index 1 (time step to
        /// value) and index 2 (Rint to value).
        /// </summary>
        public Dictionary<string, List<Dictionary<double, double>>> VariablesData { get => _variablesData; set => _variablesData = value; }

        /// <summary>
        /// Only the key order is used to name the data columns. Each value is the raw text of that
        /// entry, wrapped as " (...)".
        /// </summary>
        private Dictionary<string, string> _variablesInfo = new Dictionary<string, string>();

        private Dictionary<string, List<Dictionary<double, double>>> _variablesData = new Dictionary<string, List<Dictionary<double, double>>>();

        private Dictionary<string, string> _fluentInfo = new Dictionary<string, string>();
        /// <summary>
        /// Section IDs in the fluent common file formats which are of our interest.
        /// </summary>
        private enum SectionID
        {
            /// <summary>
            /// These values are matched after _readSectionID strips the 2000/3000 prefix. A
            /// negative id such as -302 stays under 2000, so it passes through unchanged and maps
            /// to UserMonitor.
            /// </summary>
            XF_RF_SEG_RESIDUALS = 301,
            XF_RF_SCALED_RESIDUALS = 302,
            XF_RF_LOCAL_RESIDUALS = 315,
            XF_RF_ADJOINT_RESIDUALS = 317,
            UserMonitor = -302
        }

        /// <summary>
        /// The constructor opens respective fileName and reads variable and data information
        /// </summary>
        /// <param name="fileName">Fluent cas.gz,dat.gz or res or 'name'.out file</param>
        public FluentDataFileScanner(string fileName) : base(fileName)
        {
            // The check uses only the bare file name, so the directory does not matter; the
            // comparison is exact and case-sensitive.
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Name == "residuals.fr.gz")
            {
                _readVariablesDataSection(_readResidualsNamesFromOldFile());
                return;
            }
            // This must run before the data sections, because its keys are the only source of
            // variable names on this path.
            _readVariablesInfoSection();
            _readVariablesDataSection(new List<string>(_variablesInfo.Keys));
        }

        private SectionID _readSectionID()
        {
            // A raw id of 2302 sets binaryFlag and reduces to 302 (XF_RF_SCALED_RESIDUALS), and
            // 3315 reduces to 315. An id read as a float or text cannot be unboxed to long, so it
            // throws.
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

        private void _readVariablesInfoSection()
        {
            _variablesInfo = (Dictionary<string, string>)_readStringDictionary1();
        }

        /// <summary>
        /// Builds the name list for the residuals.fr.gz layout. Remove drops only the first
        /// "Iteration". Every other name gets "-Residual" appended unless it contains "-Monitor".
        /// For example, ("Iteration" "continuity" "lift-Monitor") becomes ["continuity-Residual",
        /// "lift-Monitor"].
        /// </summary>
        private List<string> _readResidualsNamesFromOldFile()
        {
            List<string> _variables = new List<string>();
            List<string> _new_variables = new List<string>();
            _variables = (List<string>)_readStringList();
            _variables.Remove("Iteration");
            foreach (var variable in _variables)
            {
                if (variable != "Iteration")
                    _new_variables.Add(variable + ((variable.Contains("-Monitor")) ? "" : "-Residual"));
                else
                    _new_variables.Add(variable);
            }
            return _new_variables;
        }

        private void _readFluentInfo()
        {
            _fluentInfo = (Dictionary<string, string>)_readStringDictionary();
        }
        /// <summary>
        /// Reads sections while the next non-space character is '('. varLoop is the index of the
        /// first name not yet used. Any exception ends the loop, and the data parsed so far stays
        /// in VariablesData. Such exceptions include running out of names, a repeated iteration key
        /// in a residual section, or a number that fails to parse.
        /// </summary>
        private void _readVariablesDataSection(List<string> variables)
        {
            try
            {
                int varLoop = 0;
                while (_readOpenParen())
                {
                    SectionID id = _readSectionID();
                    if (id == SectionID.XF_RF_ADJOINT_RESIDUALS ||
                        id == SectionID.XF_RF_LOCAL_RESIDUALS ||
                        id == SectionID.XF_RF_SCALED_RESIDUALS ||
                        id == SectionID.XF_RF_SEG_RESIDUALS)
                    {
                        // The header is four numbers: zone id, var count, numVars and d. Of these,
                        // numVars decides how many names the section consumes and how many value
                        // pairs follow each iteration.
                        _readOpenParen();
                        long zoneId = (long)_readNumber();
                        long varCount = (long)_readNumber();
                        long numVars = (long)_readNumber();
                        long d = (long)_readNumber();
                        _readCloseParen();
                        _readOpenParen();
                        for (int i = 0; i < numVars; i++)
                        {
                            // Assignment replaces any earlier entry that has the same name.
                            _variablesData[variables[varLoop + i]] = new List<Dictionary<double, double>>();
                            _variablesData[variables[varLoop + i]].Add(new Dictionary<double, double>());
                            _variablesData[variables[varLoop + i]].Add(new Dictionary<double, double>());
                            _variablesData[variables[varLoop + i]].Add(new Dictionary<double, double>());
                        }
                        // Each row is one iteration number followed by numVars pairs, and the loop
                        // ends at the close paren of the row block.
                        while (!_readCloseParen())
                        {
                            double data1 = (double)_readRealNumber();
                            for (int i = 0; i < numVars; i++)
                            {
                                double data2 = (double)_readRealNumber();
                                double data3 = (double)_readRealNumber();
                                // A pair (data2, data3) is stored as data2/data3, so 0.004 and
                                // 0.02 give 0.2. A zero data2 is stored as 1e-16, and a nonzero
                                // data2 with a zero data3 is stored as 1. Add throws on a repeated
                                // iteration, which ends the whole read.
                                if (data2 == 0)
                                {
                                    _variablesData[variables[varLoop + i]][0].Add(data1, Math.Pow(10, -16));
                                }
                                else if (data3 == 0)
                                {
                                    _variablesData[variables[varLoop + i]][0].Add(data1, 1);
                                }
                                else
                                {
                                    _variablesData[variables[varLoop + i]][0].Add(data1, (data2 / data3));
                                }
                            }
                        }
                        // Advances past this section's names so that the next section starts at
                        // the following ones.
                        varLoop += (int)numVars;
                        _readCloseParen();
                    }
                    else if (id == SectionID.UserMonitor)
                    {
                        // A monitor section owns exactly one name.
                        string variable = variables[varLoop];
                        _readOpenParen();
                        long zoneId = (long)_readNumber();
                        long varCount = (long)_readNumber();
                        long numVars = (long)_readNumber();
                        long d = (long)_readNumber();
                        _readCloseParen();
                        _readOpenParen();
                        _variablesData[variables[varLoop]] = new List<Dictionary<double, double>>();
                        Dictionary<double, double> values1 = new Dictionary<double, double>();
                        Dictionary<double, double> values2 = new Dictionary<double, double>();
                        Dictionary<double, double> values3 = new Dictionary<double, double>();
                        // Records the Rint values already seen, so only the first row for each
                        // Rint reaches values2 and values3.
                        List<long> rintValues = new List<long>();
                        while (!_readCloseParen())
                        {
                            //irow iteration value
                            double data1 = (double)_readRealNumber();
                            double data2 = (double)_readRealNumber(); // value of residual
                            // A zero value is stored as 1e-16. The indexer lets a repeated
                            // iteration overwrite the earlier value instead of throwing.
                            if (data2 == 0)
                            {
                                values1[data1] = Math.Pow(10, -16);
                            }
                            else
                            {
                                values1[data1] = data2;
                            }
                            // Only rows with four columns carry Rint and a time step; other rows
                            // hold just the iteration and the value.
                            if (numVars == 4)
                            {
                                long data3 = (long)_readNumber(); // Rint
                                double data4 = (double)_readRealNumber();// time step
                                if (!rintValues.Contains(data3))
                                {
                                    // Take the rows (10, 0.5, 1, 0.01), (11, 0.4, 1, 0.01) and
                                    // (12, 0.3, 2, 0.02). They give values3 {1: 0.5, 2: 0.3} and
                                    // values2 {0.01: 0.5, 0.02: 0.3}.
                                    values2[data4] = data2;
                                    values3[data3] = data2;
                                    rintValues.Add(data3);
                                }
                            }
                        }
                        _variablesData[variables[varLoop]].Add(values1);
                        _variablesData[variables[varLoop]].Add(values2);
                        _variablesData[variables[varLoop]].Add(values3);
                        varLoop += 1;
                        _readCloseParen();
                    }
                }
            }
            catch
            {

            }
        }
    }
}
