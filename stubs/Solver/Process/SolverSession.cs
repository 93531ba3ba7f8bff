// Stand-in for the flow solver's session: it carries out the scheme expressions and menu commands
// the add-in sends. It does the file work they name (reads mesh, case and data files, writes case,
// data, residual and transcript files, and raises a file event for each case or data file it
// writes), refuses to iterate as it has no licence, and answers queries from what it was told.
// There is no flow physics. Not the real solver.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Melmedex.Fluent.Solver.Process
{
    internal sealed class SolverSession
    {
        /// <summary>The reply to an expression the stand-in does not act on.</summary>
        public static readonly object Unspecified = new object();

        /// <summary>Events for the client (name and values), written before the reply of the message that raised them.</summary>
        public readonly List<Dictionary<string, string>> Events = new List<Dictionary<string, string>>();

        private const string DefaultBaseName = "case";
        private const string InputParametersVariable = "parameters/input-parameters";
        private const string IterationsVariable = "number-of-iterations";
        private const string LicenceMessage = "CFD Solver license not available.";

        private delegate object Procedure(List<object> arguments);

        private readonly Dictionary<string, Procedure> _procedures = new Dictionary<string, Procedure>();
        private readonly Dictionary<string, Procedure> _queries = new Dictionary<string, Procedure>();
        private readonly Dictionary<string, Procedure> _menu = new Dictionary<string, Procedure>();
        private TextWriter _console;

        // What the session was told.
        private readonly Dictionary<string, string> _launcherSettings;
        private readonly Dictionary<string, object> _variables = new Dictionary<string, object>();
        private readonly HashSet<string> _schemeInputVariables = new HashSet<string>();
        private readonly Dictionary<string, KeyValuePair<object, object>> _inputParameters = new Dictionary<string, KeyValuePair<object, object>>();
        private readonly Dictionary<string, string> _told = new Dictionary<string, string>();
        private string _baseName;
        private int _runNumber = 1;
        private bool _continueCalculation;
        private string _modelInfoFile;
        private string _updateJournalFile;
        private string _geometryFile;
        private bool _mesherMode;

        // The loaded model and its solution.
        private MeshInfo _mesh;
        private string _caseFile;
        private bool _caseModified;
        private bool _initialized;
        private long _iteration;
        private readonly List<double[]> _residuals = new List<double[]>();
        private List<string> _residualNames;

        private StreamWriter _transcript;

        public SolverSession(Dictionary<string, string> launcherSettings, TextWriter console)
        {
            _launcherSettings = launcherSettings;
            _console = console;
            string mesherMode;
            _mesherMode = launcherSettings.TryGetValue("mesher_mode", out mesherMode) && mesherMode == "1";
            DefineProcedures();
            DefineQueries();
            DefineMenu();
        }

        public bool ExitRequested { get; private set; }

        /// <summary>The case file last read or written.</summary>
        public string CaseFile
        {
            get { return _caseFile; }
        }

        /// <summary>The data file last written.</summary>
        public string DataFile { get; private set; }

        /// <summary>Carries out a message: scheme expressions and menu commands; returns the last value.</summary>
        public object Evaluate(string text)
        {
            Say("> " + text.Trim());
            try
            {
                return EvaluateText(text);
            }
            finally
            {
                RaiseSetupStatusEvents();
            }
        }

        private bool _initializationReported;
        private bool _iterationsReported;

        /// <summary>Tells the client once that the setup can be initialized (a mesh is loaded) and that iterations are set.</summary>
        private void RaiseSetupStatusEvents()
        {
            if (_mesh != null && !_initializationReported)
            {
                _initializationReported = true;
                Events.Add(new Dictionary<string, string> { { "EventName", "InitializationValid" } });
            }
            if (Iterations > 0 && !_iterationsReported)
            {
                _iterationsReported = true;
                Events.Add(new Dictionary<string, string> { { "EventName", "IterationsSpecified" } });
            }
        }

        /// <summary>Runs a journal: its expressions and menu commands one by one, until the end or an exit.</summary>
        public void RunJournal(string text)
        {
            var reader = new SchemeReader(text);
            while (!ExitRequested && !reader.AtEnd)
            {
                Evaluate(reader.ReadItemText());
            }
        }

        public void Close()
        {
            StopTranscript();
        }

        public void Say(string line)
        {
            if (_transcript != null)
            {
                _transcript.WriteLine(line);
            }
            if (_console != null)
            {
                try
                {
                    _console.WriteLine(line);
                }
                catch (IOException)
                {
                    _console = null; // nobody reads the console any more
                }
            }
        }

        #region evaluation

        private object EvaluateText(string text)
        {
            var reader = new SchemeReader(text);
            object value = Unspecified;
            while (!ExitRequested && !reader.AtEnd)
            {
                value = reader.AtExpression ? Eval(reader.Read()) : RunMenuCommand(reader.ReadLine());
            }
            return value;
        }

        private object EvaluateFile(string path)
        {
            return EvaluateText(SolverFiles.ReadText(path));
        }

        private object Eval(object expression)
        {
            var symbol = expression as Symbol;
            if (symbol != null)
            {
                object value;
                if (_variables.TryGetValue(symbol.Name, out value))
                {
                    return value;
                }
                throw new SchemeException("unbound variable: " + symbol.Name);
            }
            var list = expression as List<object>;
            if (list == null || list.Count == 0)
            {
                return expression;
            }
            var head = list[0] as Symbol;
            if (head == null)
            {
                throw new SchemeException("not a procedure: " + SchemeText.Write(list[0]));
            }
            switch (head.Name)
            {
                case "quote":
                    // (quote) with no operand gives null in this stub; in standard Scheme it is a
                    // syntax error.
                    return list.Count > 1 ? list[1] : null;
                case "begin":
                    return list.Skip(1).Select(Eval).LastOrDefault() ?? Unspecified;
                case "define":
                    var signature = Argument(list, 1) as List<object>;
                    if (signature != null && signature.Count > 0)
                    {
                        // A procedure definition is kept as written; the stand-in does not run it.
                        SetVariable(NameOf(signature[0]), list);
                        return Unspecified;
                    }
                    SetVariable(NameOf(Argument(list, 1)), Eval(Argument(list, 2)));
                    return Unspecified;
                case "set!":
                    // set! on a name that was never defined creates the variable in this stub,
                    // where standard Scheme signals an error.
                    SetVariable(NameOf(Argument(list, 1)), Eval(Argument(list, 2)));
                    return Unspecified;
                // Any environment argument after the expression is ignored in this stub, unlike
                // standard Scheme's eval, which takes an environment specifier as its second
                // argument.
                case "eval":
                    return Eval(Eval(Argument(list, 1)));
                case "wb-run-query":
                    object result = Query(NameOf(Argument(list, 1)), list.Skip(2).Select(Eval).ToList());
                    Events.Add(new Dictionary<string, string> { { "EventName", "QueryResult" }, { "result", SchemeText.Write(result) } });
                    return result;
            }
            Procedure procedure;
            if (_procedures.TryGetValue(head.Name, out procedure))
            {
                return procedure(list.Skip(1).Select(Eval).ToList());
            }
            return NotHandled(head.Name, SchemeText.Write(list));
        }

        private object RunMenuCommand(string line)
        {
            var reader = new SchemeReader(line);
            var command = reader.Read() as Symbol;
            if (command == null)
            {
                throw new SchemeException("not a command: " + line);
            }
            string path = command.Name.TrimEnd('/');
            var arguments = new List<object>();
            while (!reader.AtEnd)
            {
                arguments.Add(reader.Read());
            }
            Procedure procedure;
            if (_menu.TryGetValue(path.StartsWith("/", StringComparison.Ordinal) ? path : "/" + path, out procedure))
            {
                return procedure(arguments);
            }
            return NotHandled(path, line);
        }

        private object NotHandled(string name, string text)
        {
            _told[name] = text;
            Say("(" + name + " is noted; the stand-in solver does nothing more with it)");
            return Unspecified;
        }

        private object Query(string name, List<object> arguments)
        {
            Procedure query;
            if (_queries.TryGetValue(name, out query))
            {
                return query(arguments);
            }
            object value;
            if (_variables.TryGetValue(name, out value))
            {
                return value;
            }
            string told;
            if (_told.TryGetValue(name, out told))
            {
                return told;
            }
            throw new SchemeException("unknown query: " + name);
        }

        private void SetVariable(string name, object value)
        {
            _variables[name] = value == Unspecified ? false : value;
            _caseModified = true;
        }

        private static object Argument(List<object> arguments, int index)
        {
            if (index >= arguments.Count)
            {
                throw new SchemeException("missing argument " + index + " in " + SchemeText.Write(arguments));
            }
            return arguments[index];
        }

        private static string NameOf(object value)
        {
            var symbol = value as Symbol;
            if (symbol != null)
            {
                return symbol.Name;
            }
            var text = value as string;
            if (text != null)
            {
                return text;
            }
            throw new SchemeException("expected a name: " + SchemeText.Write(value));
        }

        private static string Text(List<object> arguments, int index)
        {
            object value = Argument(arguments, index);
            return value is string ? (string)value : NameOf(value);
        }

        private static bool Flag(List<object> arguments, int index)
        {
            return index < arguments.Count && !(arguments[index] is bool && !(bool)arguments[index]);
        }

        private static long Whole(object value)
        {
            if (value is long)
            {
                return (long)value;
            }
            if (value is double && Math.Floor((double)value) == (double)value)
            {
                return (long)(double)value;
            }
            throw new SchemeException("expected a whole number: " + SchemeText.Write(value));
        }

        /// <summary>The value of key in an association list of (key . value) pairs.</summary>
        private static object Lookup(object associations, string key)
        {
            var list = associations as List<object>;
            if (list == null)
            {
                return null;
            }
            foreach (var entry in list)
            {
                var pair = entry as Pair;
                if (pair != null && pair.Car is Symbol && ((Symbol)pair.Car).Name == key)
                {
                    return pair.Cdr;
                }
                var item = entry as List<object>;
                if (item != null && item.Count > 0 && item[0] is Symbol && ((Symbol)item[0]).Name == key)
                {
                    return item.Count == 2 ? item[1] : item.Skip(1).ToList();
                }
            }
            return null;
        }

        /// <summary>An optional file argument: a path, or #f / "#f" for none.</summary>
        private static string OptionalPath(object value)
        {
            var text = value as string;
            return string.IsNullOrEmpty(text) || text == "#f" ? null : text;
        }

        #endregion

        #region procedures

        private void DefineProcedures()
        {
            // Session.
            _procedures["wb-init-fluent-session"] = a => Told("wb-init-fluent-session", a);
            _procedures["wb-load-pre-setup-info"] = LoadPreSetupInfo;
            _procedures["wb-load-post-setup-info"] = LoadPostSetupInfo;
            _procedures["wb-changedir"] = a => ChangeDirectory(Text(a, 0));
            _procedures["wb-set-base-name"] = a =>
            {
                _baseName = string.IsNullOrWhiteSpace(Text(a, 0)) ? null : Text(a, 0);
                return BaseName;
            };
            _procedures["wb-update-run-number"] = a =>
            {
                _runNumber = (int)Whole(Argument(a, 0));
                return (long)_runNumber;
            };
            _procedures["wb-set-continue-calculation"] = a =>
            {
                _continueCalculation = Flag(a, 0);
                return _continueCalculation;
            };
            _procedures["wb-start-transcript-file"] = a => StartTranscript(Text(a, 0), Flag(a, 1));
            _procedures["wb-stop-transcript-file"] = a => StopTranscript();
            _procedures["wb-reset-session"] = a => ResetSession();
            _procedures["wb-raise-error"] = a => { throw new SchemeException(Text(a, 0)); };
            _procedures["wb-interrupt"] = a => false; // messages run one at a time, so no calculation is running
            _procedures["wb-exit"] = a =>
            {
                ExitRequested = true;
                return true;
            };
            _procedures["switch-to-mesher"] = a => SwitchMode(true);
            _procedures["switch-to-solver"] = a => SwitchMode(false);

            // Scheme.
            _procedures["list"] = a => a;
            _procedures["cons"] = a =>
            {
                var tail = Argument(a, 1) as List<object>;
                if (tail == null)
                {
                    return new Pair(Argument(a, 0), Argument(a, 1));
                }
                var list = new List<object> { Argument(a, 0) };
                list.AddRange(tail);
                return list;
            };
            _procedures["rpsetvar"] = a =>
            {
                SetVariable(NameOf(Argument(a, 0)), Argument(a, 1));
                return Argument(a, 1);
            };
            _procedures["rpgetvar"] = a => Query(NameOf(Argument(a, 0)), new List<object>());
            _procedures["load"] = a => EvaluateFile(Text(a, 0));
            _procedures["wb-call-journal-replay"] = a => EvaluateText(Text(a, 0));
            _procedures["ti-menu-load-string"] = a => EvaluateText(Text(a, 0));
            _procedures["create-scheme-variables"] = CreateSchemeVariables;
            _procedures["clear-scheme-input-parameters"] = a =>
            {
                foreach (var name in _schemeInputVariables)
                {
                    _variables.Remove(name);
                }
                _schemeInputVariables.Clear();
                return true;
            };
            _procedures["%cx-rpc-connect"] = a =>
            {
                Coupling.Register(Text(a, 0), (int)Whole(Argument(a, 1)), Text(a, 2));
                Say("Connected to the coupling service at " + Text(a, 0) + ":" + Whole(Argument(a, 1)) + " as " + Text(a, 2) + ".");
                return true;
            };
            _procedures["wb-set-input-parameter-value"] = a =>
            {
                _inputParameters[Text(a, 0)] = new KeyValuePair<object, object>(NameOf(Argument(a, 1)), Argument(a, 2));
                _caseModified = true;
                return Argument(a, 2);
            };

            // Files.
            _procedures["wb-load-case-setting-info"] = LoadCaseSettingInfo;
            _procedures["wb-read-case"] = a => ReadCase(Text(a, 0), false);
            _procedures["wb-read-data"] = a => ReadData(Text(a, 0), false);
            _procedures["wb-read-init-data"] = a => ReadData(Text(a, 0), true);
            _procedures["wb-read-ip-data"] = a => ReadInterpolation(Text(a, 0));
            _procedures["wb-read-model-info"] = a => ReadModelInfo(Text(a, 0), OptionalPath(a.Count > 1 ? a[1] : null));
            _procedures["wb-read-mesh-in-mesher"] = a => ReadInMesher(Text(a, 0), a.Count > 1 ? Text(a, 1) : "msh");
            _procedures["wb-mesh-set-update-journal-file"] = a =>
            {
                _updateJournalFile = ExistingFile(Text(a, 0));
                return _updateJournalFile;
            };
            _procedures["wb-mesh-update-cell"] = a =>
            {
                if (_updateJournalFile == null)
                {
                    throw new SchemeException("no update journal file has been set");
                }
                // The stand-in takes the file names in the update journal from the journal's folder.
                string directory = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(Path.GetDirectoryName(_updateJournalFile));
                try
                {
                    return EvaluateFile(_updateJournalFile);
                }
                finally
                {
                    Directory.SetCurrentDirectory(directory);
                }
            };
            _procedures["wb-save"] = a => Save();
            _procedures["wb-checkpoint"] = a => Save();
            _procedures["ti-write-sglobs"] = a =>
            {
                SolverFiles.WriteSurfaceToSurface(Text(a, 0), RequireMesh(), "Surface-to-surface data of " + BaseName);
                Say("Writing \"" + Text(a, 0) + "\"... done.");
                return Text(a, 0);
            };

            // Solution.
            _procedures["wb-init-flow"] = a => Initialize();
            _procedures["wb-update-solution"] = a => RefuseWithoutLicence();
            _procedures["wb-grid-check"] = a => CheckGrid();
            _procedures["wb-check-mesh-compatibility"] = a =>
            {
                RequireMesh();
                return true;
            };
            _procedures["wb-check-setup"] = a => _mesh != null && Iterations > 0;
            _procedures["wb-send-mesh-data"] = a => SendMeshData();
            _procedures["wb-send-initial-setup-case-info-if-needed"] = a => _mesh == null ? (object)false : CaseInfo();
        }

        private void DefineQueries()
        {
            _queries["wb-case-modified?"] = a => _caseModified;
            _queries["wb-case-info"] = a => CaseInfo();
        }

        private void DefineMenu()
        {
            _menu["/file/read-case"] = a => ReadCase(Text(a, 0), false);
            _menu["/file/read-data"] = a => ReadData(Text(a, 0), false);
            _menu["/file/write-case"] = a => WriteCase(Text(a, 0));
            _menu["/file/write-data"] = a => WriteData(Text(a, 0));
            _menu["/file/read-journal"] = a => EvaluateFile(Text(a, 0));
            _menu["/file/read-profile"] = a => Told("/file/read-profile", new List<object> { ExistingFile(Text(a, 0)) });
            _menu["/file/start-transcript"] = a => StartTranscript(Text(a, 0), false);
            _menu["/file/stop-transcript"] = a => StopTranscript();
            _menu["/solve/initialize/initialize-flow"] = a => Initialize();
            _menu["/solve/iterate"] = a => RefuseWithoutLicence();
            _menu["/exit"] = a =>
            {
                ExitRequested = true;
                return true;
            };
        }

        private object Told(string name, List<object> arguments)
        {
            _told[name] = SchemeText.Write(arguments);
            return true;
        }

        #endregion

        #region session

        private string BaseName
        {
            get { return _baseName ?? DefaultBaseName; }
        }

        private object LoadPreSetupInfo(List<object> arguments)
        {
            Told("wb-load-pre-setup-info", arguments);
            string workDirectory = Lookup(Argument(arguments, 0), "work-dir") as string;
            if (!string.IsNullOrEmpty(workDirectory))
            {
                ChangeDirectory(workDirectory);
            }
            return true;
        }

        /// <summary>The settings after a read; with check-grid the loaded mesh is checked and its counts go to the client.</summary>
        private object LoadPostSetupInfo(List<object> arguments)
        {
            Told("wb-load-post-setup-info", arguments);
            if (true.Equals(Lookup(Argument(arguments, 0), "check-grid")) && _mesh != null)
            {
                CheckGrid();
                Events.Add(new Dictionary<string, string>
                {
                    { "EventName", "GridCheck" },
                    { "Global-CellCount", _mesh.Cells.ToString(CultureInfo.InvariantCulture) },
                    { "Global-FaceCount", _mesh.Faces.ToString(CultureInfo.InvariantCulture) },
                    { "Global-NodeCount", _mesh.Nodes.ToString(CultureInfo.InvariantCulture) },
                });
            }
            return true;
        }

        private object ChangeDirectory(string directory)
        {
            if (!Directory.Exists(directory))
            {
                throw new SchemeException("directory not found: " + directory);
            }
            Directory.SetCurrentDirectory(directory);
            return Directory.GetCurrentDirectory();
        }

        private object SwitchMode(bool mesher)
        {
            _mesherMode = mesher;
            return Symbol.Intern(mesher ? "mesher" : "solver");
        }

        private object StartTranscript(string path, bool append)
        {
            StopTranscript();
            _transcript = new StreamWriter(path, append) { AutoFlush = true };
            Say("Transcript started: " + Path.GetFullPath(path));
            return path;
        }

        private object StopTranscript()
        {
            if (_transcript == null)
            {
                return false;
            }
            _transcript.Dispose();
            _transcript = null;
            return true;
        }

        private object ResetSession()
        {
            _mesh = null;
            _caseFile = null;
            DataFile = null;
            _modelInfoFile = null;
            _geometryFile = null;
            _variables.Clear();
            _schemeInputVariables.Clear();
            _inputParameters.Clear();
            _caseModified = false;
            ClearSolution();
            return true;
        }

        private object CreateSchemeVariables(List<object> arguments)
        {
            var entries = Argument(arguments, 0) as List<object>;
            if (entries == null)
            {
                throw new SchemeException("expected a list of (name (value . v)) entries");
            }
            foreach (var entry in entries.Cast<object>().Select(e => e as List<object>))
            {
                if (entry == null || entry.Count < 2)
                {
                    throw new SchemeException("expected (name (value . v)) entries");
                }
                string name = NameOf(entry[0]);
                SetVariable(name, Lookup(entry.Skip(1).ToList(), "value"));
                _schemeInputVariables.Add(name);
            }
            return (long)entries.Count;
        }

        #endregion

        #region files

        private object LoadCaseSettingInfo(List<object> arguments)
        {
            object settings = Argument(arguments, 0);
            Told("wb-load-case-setting-info", arguments);
            string modelInfo = OptionalPath(Lookup(settings, "set-file"));
            if (modelInfo != null)
            {
                ReadModelInfo(modelInfo, OptionalPath(Lookup(settings, "prof-file")));
            }
            object caseFiles = Lookup(settings, "case-file");
            var files = caseFiles is string ? new List<object> { caseFiles } : caseFiles as List<object>;
            if (files == null || files.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < files.Count; i++)
            {
                ReadCase(NameOf(files[i]), i > 0);
            }
            return CaseInfo();
        }

        /// <summary>Reads a mesh or case file; with append, its mesh is added to the loaded one.</summary>
        private object ReadCase(string path, bool append)
        {
            Say("Reading \"" + path + "\"...");
            CaseContent content = SolverFiles.ReadCase(path);
            if (append && _mesh != null)
            {
                if (content.Mesh.Dimension != _mesh.Dimension)
                {
                    throw new SchemeException(path + " is " + content.Mesh.Dimension + "D but the loaded mesh is " + _mesh.Dimension + "D");
                }
                _mesh.Cells += content.Mesh.Cells;
                _mesh.Faces += content.Mesh.Faces;
                _mesh.Nodes += content.Mesh.Nodes;
                _caseModified = true;
            }
            else
            {
                _mesh = content.Mesh;
                _caseFile = Path.GetFullPath(path);
                _caseModified = content.Variables == null;
                if (content.Variables != null)
                {
                    _variables.Clear();
                    _inputParameters.Clear();
                    foreach (var variable in content.Variables)
                    {
                        if (variable.Key == InputParametersVariable)
                        {
                            ReadInputParameters(variable.Value);
                        }
                        else
                        {
                            _variables[variable.Key] = variable.Value;
                        }
                    }
                }
            }
            ClearSolution();
            Say(string.Format(CultureInfo.InvariantCulture, "  {0}D mesh: {1} cells, {2} faces, {3} nodes. Done.",
                _mesh.Dimension, _mesh.Cells, _mesh.Faces, _mesh.Nodes));
            return CaseInfo();
        }

        private object ReadInMesher(string path, string type)
        {
            _mesherMode = true;
            if (type == "msh")
            {
                return ReadCase(path, false);
            }
            _geometryFile = ExistingFile(path);
            Say("Geometry \"" + path + "\" (" + type + ") is noted; the stand-in mesher makes no mesh from it.");
            return _geometryFile;
        }

        private object ReadModelInfo(string path, string profileFile)
        {
            _modelInfoFile = ExistingFile(path);
            if (profileFile != null)
            {
                ExistingFile(profileFile);
            }
            Told("wb-read-model-info", new List<object> { _modelInfoFile, profileFile ?? (object)false });
            _caseModified = true;
            Say("Model information \"" + path + "\" read.");
            return true;
        }

        private object ReadData(string path, bool initialOnly)
        {
            MeshInfo mesh = RequireMesh();
            Say("Reading \"" + path + "\"...");
            DataContent data = SolverFiles.ReadData(path);
            if (data.Mesh.Cells != mesh.Cells || data.Mesh.Faces != mesh.Faces || data.Mesh.Nodes != mesh.Nodes)
            {
                throw new SchemeException(path + " does not fit the loaded mesh");
            }
            ClearSolution();
            _initialized = true;
            if (!initialOnly)
            {
                _iteration = data.Iteration;
                _residuals.AddRange(data.Residuals);
                _residualNames = data.ResidualNames;
                DataFile = Path.GetFullPath(path);
            }
            Say("  iteration " + _iteration + ". Done.");
            return _iteration;
        }

        private object ReadInterpolation(string path)
        {
            RequireMesh();
            ExistingFile(path);
            ClearSolution();
            _initialized = true;
            Say("Interpolation file \"" + path + "\" is taken as the initial solution.");
            return true;
        }

        /// <summary>Writes the case, and the data when there is a solution; with nothing loaded there is nothing to write.</summary>
        private object Save()
        {
            var written = new List<object>();
            if (_mesh == null)
            {
                Say("Nothing to save: no mesh is loaded.");
                return written;
            }
            written.Add(WriteCase(BaseName + ".cas.gz"));
            if (_initialized)
            {
                written.Add(WriteData(string.Format(CultureInfo.InvariantCulture, "{0}-{1}-{2:00000}.dat.gz", BaseName, _runNumber, _iteration)));
            }
            else
            {
                // A case saved before any solution is the setup's: the client registers it.
                Events.Add(new Dictionary<string, string> { { "EventName", "SetupGeneratedCaseFile" }, { "FileName", BaseName + ".cas.gz" } });
            }
            return written;
        }

        private object WriteCase(string path)
        {
            SolverFiles.WriteCase(path, RequireMesh(), CaseVariables(), "Case written by the stand-in solver");
            _caseFile = Path.GetFullPath(path);
            _caseModified = false;
            Say("Writing \"" + path + "\"... done.");
            if (_initialized)
            {
                // A case written with no solution is the setup's (see Save), not a solution's.
                RaiseWriteEvent(path, "Case");
            }
            return _caseFile;
        }

        private object WriteData(string path)
        {
            if (!_initialized)
            {
                throw new SchemeException("there is no solution to write; initialize the flow first");
            }
            SolverFiles.WriteData(path, CurrentData(), "Data written by the stand-in solver");
            DataFile = Path.GetFullPath(path);
            Say("Writing \"" + path + "\"... done.");
            RaiseWriteEvent(path, "Data");
            return DataFile;
        }

        private IEnumerable<KeyValuePair<string, object>> CaseVariables()
        {
            var variables = _variables.Where(v => v.Key != "case-config").ToList();
            string precision;
            bool doublePrecision = _launcherSettings.TryGetValue("double_precision", out precision) && precision == "1";
            variables.Add(new KeyValuePair<string, object>("case-config",
                new List<object> { new Pair(Symbol.Intern("rp-double?"), doublePrecision) }));
            var parameters = new List<object>();
            foreach (var parameter in _inputParameters)
            {
                parameters.Add(new List<object>
                {
                    parameter.Value.Key.ToString(),
                    new List<object>
                    {
                        new List<object> { Symbol.Intern("name"), new Pair(Symbol.Intern("value"), parameter.Key) },
                        new List<object>
                        {
                            Symbol.Intern("parameter-value"),
                            new Pair(Symbol.Intern("value"), parameter.Value.Value),
                            new Pair(Symbol.Intern("units-quantity"), ""),
                        },
                    },
                });
            }
            if (parameters.Count > 0)
            {
                variables.Add(new KeyValuePair<string, object>(InputParametersVariable, parameters));
            }
            return variables;
        }

        private void ReadInputParameters(object value)
        {
            var entries = value as List<object>;
            if (entries == null)
            {
                return;
            }
            foreach (var entry in entries.Select(e => e as List<object>).Where(e => e != null && e.Count == 2))
            {
                string name = Lookup(Lookup(entry[1], "name"), "value") as string;
                object parameterValue = Lookup(Lookup(entry[1], "parameter-value"), "value");
                if (name != null)
                {
                    _inputParameters[name] = new KeyValuePair<object, object>(NameOf(entry[0]), parameterValue);
                }
            }
        }

        /// <summary>Tells the client that a case or data file was written, so the add-in registers it with the solution.</summary>
        private void RaiseWriteEvent(string path, string type)
        {
            Events.Add(new Dictionary<string, string>
            {
                { "EventName", "FileEvent" }, { "name", Path.GetFullPath(path) }, { "type", type }, { "operation", "write" },
                { "iteration", _iteration.ToString(CultureInfo.InvariantCulture) }, { "flow-time", "0" }, { "unsteady", "false" },
                { "crank-angle", "0" }, { "time-step", "-1" },
            });
        }

        private static string ExistingFile(string path)
        {
            if (!File.Exists(path))
            {
                throw new SchemeException("file not found: " + path);
            }
            return Path.GetFullPath(path);
        }

        #endregion

        #region solution

        private MeshInfo RequireMesh()
        {
            if (_mesh == null)
            {
                throw new SchemeException("no mesh is loaded");
            }
            return _mesh;
        }

        private long Iterations
        {
            get
            {
                object value;
                return _variables.TryGetValue(IterationsVariable, out value) && (value is long || value is double)
                    ? (long)Convert.ToDouble(value, CultureInfo.InvariantCulture)
                    : 0;
            }
        }

        private List<string> ResidualNames
        {
            get
            {
                if (_residualNames != null)
                {
                    return _residualNames;
                }
                var names = new List<string> { "continuity", "x-velocity", "y-velocity" };
                if (RequireMesh().Dimension == 3)
                {
                    names.Add("z-velocity");
                }
                return names;
            }
        }

        private void ClearSolution()
        {
            _initialized = false;
            _iteration = 0;
            _residuals.Clear();
            _residualNames = null;
        }

        private object Initialize()
        {
            RequireMesh();
            ClearSolution();
            _initialized = true;
            Say("Flow initialized.");
            return true;
        }

        /// <summary>The solver's licence check: the stand-in has no licence and nothing grants one, so it always refuses to iterate.</summary>
        private static object RefuseWithoutLicence()
        {
            throw new SchemeException(LicenceMessage);
        }

        /// <summary>The scale of residual k, written with the residual history of the data.</summary>
        private static double Scale(int k)
        {
            return 0.5 + 0.1 * k;
        }

        private DataContent CurrentData()
        {
            List<string> names = ResidualNames;
            return new DataContent
            {
                Mesh = RequireMesh(),
                Iteration = _iteration,
                RunNumber = _runNumber,
                ResidualNames = names,
                Residuals = _residuals,
                Scales = names.Select((n, k) => Scale(k)).ToArray(),
            };
        }

        /// <summary>A mesher writes the mesh it holds and tells the client its file, then that its output is generated.</summary>
        private object SendMeshData()
        {
            if (_mesherMode)
            {
                string path = Path.GetFullPath(BaseName + ".msh");
                SolverFiles.WriteCase(path, RequireMesh(), null, "Mesh written by the stand-in mesher");
                Say("Writing \"" + path + "\"... done.");
                Events.Add(new Dictionary<string, string> { { "EventName", "TGridContainerInfo" }, { "Event", "MeshGenerated" }, { "file-name", path } });
                Events.Add(new Dictionary<string, string> { { "EventName", "TGridContainerInfo" }, { "Event", "OutputGenerated" } });
            }
            return CaseInfo();
        }

        private object CheckGrid()
        {
            MeshInfo mesh = RequireMesh();
            Say(string.Format(CultureInfo.InvariantCulture, "Mesh check: {0}D, {1} cells, {2} faces, {3} nodes. Done.",
                mesh.Dimension, mesh.Cells, mesh.Faces, mesh.Nodes));
            return CaseInfo();
        }

        /// <summary>What the session holds, as an association list.</summary>
        private object CaseInfo()
        {
            var info = new List<object>
            {
                new Pair(Symbol.Intern("mode"), Symbol.Intern(_mesherMode ? "mesher" : "solver")),
                new Pair(Symbol.Intern("case-file"), (object)_caseFile ?? false),
                new Pair(Symbol.Intern("data-file"), (object)DataFile ?? false),
                new Pair(Symbol.Intern("model-info-file"), (object)_modelInfoFile ?? false),
                new Pair(Symbol.Intern("geometry-file"), (object)_geometryFile ?? false),
                new Pair(Symbol.Intern("base-name"), BaseName),
                new Pair(Symbol.Intern("run-number"), (long)_runNumber),
                new Pair(Symbol.Intern("initialized"), _initialized),
                new Pair(Symbol.Intern("iteration"), _iteration),
                new Pair(Symbol.Intern("case-modified"), _caseModified),
            };
            if (_mesh != null)
            {
                info.Add(new Pair(Symbol.Intern("dimension"), (long)_mesh.Dimension));
                info.Add(new Pair(Symbol.Intern("cells"), _mesh.Cells));
                info.Add(new Pair(Symbol.Intern("faces"), _mesh.Faces));
                info.Add(new Pair(Symbol.Intern("nodes"), _mesh.Nodes));
            }
            return info;
        }

        #endregion
    }
}
