// Stand-in for the project host's start: loads the add-in, calls its Load, runs a journal of
// commands and queries (one a line, by registered name, with Name=value arguments) and the host's
// own journal lines, prints what each returns, and calls Unload. Not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Melmedex.Addins.Infrastructure.AddinModel.DataTransfer;
using Melmedex.Core.Addins;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Events;
using Melmedex.Core.FileManagement;
using Melmedex.Core.Messaging;
using Melmedex.Core.Persistence;
using Melmedex.Core.Preference.Queries;
using Melmedex.ProjectSchematic;

namespace Melmedex.Host
{
    /// <summary>
    /// Runs the journal file named by the first argument and returns 2 without it, 0 when no line
    /// failed, and 1 otherwise. Blank lines and lines starting with # are skipped, and an exception
    /// on one line is printed and counted without stopping the lines after it. Start fills the
    /// shared static manager, add-in and load context, and Open replaces all three by unloading the
    /// add-in and calling Start again for the opened project. Run handles the names in its switch
    /// itself and hands any other name to the command manager, then prints the command's outputs
    /// through Format.
    /// </summary>
    public static class Program
    {
        private static PersistableAddinBase _addin;
        private static CommandManager _manager;
        private static AddinLoadContext _loadContext;

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Host.exe <journal> [project folder]");
                return 2;
            }
            var folder = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "melmedex-project-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            MessageLog.Published += m => Console.WriteLine("  message " + m);
            Start(new Project("Project", folder));
            Console.WriteLine("project folder: " + folder);
            var failures = 0;
            foreach (var line in File.ReadAllLines(args[0]))
            {
                var text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }
                Console.WriteLine("> " + text);
                try
                {
                    Run(text);
                }
                catch (Exception e)
                {
                    failures++;
                    Console.WriteLine("  error: " + Describe(e));
                }
            }
            EventManager.FrameworkInstance.PublishAndWait(new StandardEvent("Framework", "ClosingRecordedJournalFile").With("CommandContext", _manager.RootContext));
            _addin.Unload(new AddinUnloadContext(_manager));
            return failures == 0 ? 0 : 1;
        }

        /// <summary>Loads the add-in into a project, as the host does.</summary>
        private static void Start(Project project)
        {
            _manager = new CommandManager(project);
            _manager.RegisterAll(typeof(Program).Assembly);
            var assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Melmedex.Fluent.dll"));
            _addin = (PersistableAddinBase)Activator.CreateInstance(assembly.GetType("Melmedex.Fluent.Addin"));
            _addin.PersistedVersion = _addin.Version;
            _loadContext = new AddinLoadContext(_manager);
            _addin.Load(_loadContext);
        }

        private static string Describe(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            var text = e.GetType().Name + ": " + e.Message;
            for (var inner = e.InnerException; inner != null; inner = inner.InnerException)
            {
                text += " <- " + inner.Message;
            }
            return text + (Environment.GetEnvironmentVariable("HOST_TRACE") == null ? "" : Environment.NewLine + e.StackTrace);
        }

        /// <summary>Splits a journal line into its name and its Name=value arguments (values may be quoted).</summary>
        internal static KeyValuePair<string, Dictionary<string, object>> Parse(string text)
        {
            var parts = new List<string>();
            var current = new StringBuilder();
            var quoted = false;
            foreach (var c in text)
            {
                if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (current.Length > 0)
                    {
                        parts.Add(current.ToString());
                        current.Clear();
                    }
                }
                else
                {
                    current.Append(c);
                }
            }
            if (current.Length > 0)
            {
                parts.Add(current.ToString());
            }
            var arguments = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var part in parts.Skip(1))
            {
                var equals = part.IndexOf('=');
                if (equals <= 0)
                {
                    throw new ArgumentException("An argument is written Name=value: " + part);
                }
                arguments[part.Substring(0, equals)] = part.Substring(equals + 1);
            }
            return new KeyValuePair<string, Dictionary<string, object>>(parts[0], arguments);
        }

        private static void Run(string text)
        {
            var line = Parse(text);
            var name = line.Key;
            var arguments = line.Value;
            var project = _manager.Project;
            switch (name)
            {
                case "System":
                    var system = Schematic.Of(project).CreateSystem((string)arguments["Name"], (string)arguments["Abbreviation"]);
                    Console.WriteLine("  system " + system.DisplayText + " in folder " + system.UniqueSystemDirectoryName);
                    return;
                case "Connect":
                    var asked = Schematic.Of(project).Connect(_manager.RootContext, Container(arguments["Source"]), Container(arguments["Target"]));
                    if (asked != null)
                    {
                        Console.WriteLine("  " + asked.GetType().Name + " " + Format(CommandManager.Outputs(asked)));
                    }
                    return;
                case "Delete":
                    Schematic.Of(project).Delete(_manager.RootContext, Container(arguments["Container"]));
                    return;
                case "Duplicate":
                    var copy = Schematic.Of(project).Duplicate(_manager.RootContext, SystemNamed(arguments["System"]));
                    Console.WriteLine("  system " + copy.DisplayText + " in folder " + copy.UniqueSystemDirectoryName + " components " + string.Join(",", copy.ContainsContainers));
                    return;
                case "Share":
                    Schematic.Of(project).Share(Container(arguments["Container"]), SystemNamed(arguments["System"]));
                    return;
                case "Containers":
                    foreach (var container in project.GetContainers())
                    {
                        Console.WriteLine("  container " + container.Name + " type " + project.GetContainerType(container) + " system " + Schematic.Of(project).SystemDirectoryName(container));
                    }
                    return;
                case "Templates":
                    foreach (var template in _loadContext.TemplateRepository.ComponentTemplates)
                    {
                        object codes;
                        template.Settings.TryGetValue("ValidationCodes", out codes);
                        Console.WriteLine("  component template " + template.Name + " outputs " + string.Join(",", template.OutputTypes)
                                          + (codes == null ? "" : " validation codes: " + codes));
                    }
                    foreach (var template in _loadContext.TemplateRepository.SystemTemplates)
                    {
                        Console.WriteLine("  system template " + template.Name + " components " + string.Join(",", template.ComponentTemplates));
                    }
                    return;
                case "FileTypes":
                    foreach (var fileType in _loadContext.FileTypeRepository.FileTypes)
                    {
                        Console.WriteLine("  file type " + fileType.Name + " (" + fileType.Description + ") " + string.Join(",", fileType.Extensions));
                    }
                    return;
                case "Commands":
                    foreach (var registration in _manager.Registrations.OrderBy(r => r.Name))
                    {
                        Console.WriteLine("  " + (registration.IsQuery ? "query " : "command ") + registration.Name
                                          + " (" + string.Join(", ", CommandManager.Parameters(registration.Type).Select(p => p.Name)) + ")");
                    }
                    return;
                case "Files":
                    foreach (var file in project.FileManager.RegisteredFiles)
                    {
                        Console.WriteLine("  file " + file.Location + " type " + Format(file.FileType) + " containers " + string.Join(",", file.Containers));
                    }
                    return;
                case "State":
                    var component = Schematic.Of(project).ComponentOf(Container(arguments["Container"]));
                    Console.WriteLine("  state " + component.State);
                    return;
                case "Show":
                    var entity = (DataReference)Melmedex.Core.ValueConverter.Convert(arguments["Entity"], typeof(DataReference), project);
                    foreach (var property in project.GetProperties(entity).OrderBy(p => p.Key))
                    {
                        Console.WriteLine("  " + property.Key + " = " + Format(property.Value));
                    }
                    return;
                case "Set":
                    var target = (DataReference)Melmedex.Core.ValueConverter.Convert(arguments["Entity"], typeof(DataReference), project);
                    project.SetProperties(target, arguments.Where(a => !a.Key.Equals("Entity", StringComparison.OrdinalIgnoreCase)).ToDictionary(a => a.Key, a => a.Value));
                    return;
                case "Save":
                    Console.WriteLine("  saved " + ProjectStorage.Save(_manager.RootContext, _addin) + " (add-in version " + _addin.Version + ")");
                    return;
                case "Open":
                    object folder;
                    var projectFile = ProjectStorage.FindProjectFile(arguments.TryGetValue("Folder", out folder) ? (string)folder : project.FileManager.ProjectDirectory);
                    ProjectStorage.Read(projectFile);
                    ProjectStorage.AboutToReplace(_manager.RootContext);
                    _addin.Unload(new AddinUnloadContext(_manager));
                    Start(new Project(Path.GetFileNameWithoutExtension(projectFile), Path.GetDirectoryName(projectFile)));
                    ProjectStorage.Open(projectFile, _loadContext, _addin);
                    Console.WriteLine("  opened " + projectFile + " saved by add-in version " + _addin.PersistedVersion + ", containers "
                                      + string.Join(", ", _manager.Project.GetContainers().Select(c => c.Name + " (" + c.Type + ")")));
                    return;
                case "SkipFiles":
                    object category;
                    var archived = arguments.TryGetValue("Category", out category) ? (FileCategory)Melmedex.Core.ValueConverter.Convert(category, typeof(FileCategory)) : FileCategory.All;
                    Console.WriteLine("  design point duplication skips " + Format(_addin.GetFilesToSkipForDesignPointDuplication(_manager.RootContext, project.FileManager.ProjectFilesDirectoryPath)));
                    Console.WriteLine("  project archive skips " + Format(_addin.GetFilesToSkipForProjectArchive(_manager.RootContext, archived, project.FileManager.ProjectDirectory)));
                    return;
                case "Preference":
                    Preferences.Set((string)arguments["Name"], Melmedex.Core.ValueConverter.Convert(arguments["Value"], typeof(bool)));
                    return;
                case "Attribute":
                    // What another tool (a ROM builder, for example) writes on a system: a named value.
                    Schematic.Of(project).Systems.First(s => s.DisplayText == (string)arguments["System"]).Attributes[(string)arguments["Name"]] = (string)arguments["Value"];
                    return;
                case "Report":
                    // The host's report builder: a report file in the project folder, filled by the
                    // add-in's report command for the container, then printed.
                    var report = new Melmedex.ReportUtility.Interop.Report(Path.Combine(project.FileManager.ProjectDirectory, (string)arguments["File"]));
                    _manager.RootContext.InvokeAsync(_manager.Create("GenerateFluentReportContent",
                        new Dictionary<string, object> { { "ReportObject", report }, { "Container", arguments["Container"] } })).Wait();
                    Console.Write(report.ToString().Replace("\n", "\n  ").Insert(0, "  ").TrimEnd(' '));
                    return;
            }
            var command = _manager.Create(name, arguments);
            _manager.RootContext.InvokeAsync(command).Wait();
            foreach (var output in CommandManager.Outputs(command))
            {
                Console.WriteLine("  " + output.Key + " = " + Format(output.Value));
            }
        }

        private static Melmedex.ProjectSchematic.Data.SystemEntity SystemNamed(object name)
        {
            return Schematic.Of(_manager.Project).Systems.Single(s => s.DisplayText == (string)name);
        }

        private static DataContainerReference Container(object name)
        {
            return (DataContainerReference)Melmedex.Core.ValueConverter.Convert(name, typeof(DataContainerReference), _manager.Project);
        }

        /// <summary>Prints a value: references by name, collections item by item.</summary>
        internal static string Format(object value)
        {
            if (value == null)
            {
                return "null";
            }
            if (value is string)
            {
                return (string)value;
            }
            if (value is CommandReference)
            {
                return _manager.Registrations.First(r => r.Type == ((CommandReference)value).CommandType).Name;
            }
            var dictionary = value as IDictionary;
            if (dictionary != null)
            {
                return "{" + string.Join(", ", dictionary.Keys.Cast<object>().Select(k => Format(k) + ": " + Format(dictionary[k]))) + "}";
            }
            var items = value as IEnumerable;
            if (items != null)
            {
                return "[" + string.Join(", ", items.Cast<object>().Select(Format)) + "]";
            }
            var node = value as Melviren.SceneGraph.Nodes.Node;
            if (node != null)
            {
                // A scene node (a chart, say) is printed with everything attached to it, one node a line.
                return ("\n" + node.Dump().TrimEnd('\n')).Replace("\n", "\n    ");
            }
            if (value is double || value is float)
            {
                return Convert.ToDouble(value).ToString("G6", System.Globalization.CultureInfo.InvariantCulture);
            }
            var text = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            var fields = value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
            if (text == value.GetType().ToString() && fields.Length > 0)
            {
                // An object without a text of its own is printed by its fields.
                return "{" + string.Join(", ", fields.Select(f => f.Name + ": " + Format(f.GetValue(value)))) + "}";
            }
            return text;
        }
    }
}
