// Stand-in for the flow solver program: a small console program that the stand-in client
// (Cortex/CortexCommunicator.cs) starts on this machine. It reads scheme expressions a line at a
// time on standard input and answers each on standard output (the format is in
// Process/Wire.cs); with "-i <journal>" among the application arguments it runs that journal
// instead and writes SolutionResult.xml. It does the file work the expressions name and no flow
// physics. Not the real solver.
//
// Arguments (as the add-in builds them):
//   --launcher_setting_file "<file>"   the launcher settings; the file must exist
//   --dim_2d 1 / --dim_3d 1, --mesher_mode 1, --enable_pre_post, --check_parallel_options 1
//   --app_args "<arguments>"           application arguments as one value: -schost=..., -i <journal>
//                                      (-schost=, -scport=, -scname=: register with that coupling service)
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Xml;
using Melmedex.Fluent.Solver.Process;

namespace Melmedex.Fluent.Solver
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var stdout = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            Dictionary<string, string> options = ParseOptions(args);
            List<string> appArguments = SplitArguments(Option(options, "--app_args"));
            string journal = null;
            for (int i = 0; i + 1 < appArguments.Count; i++)
            {
                if (appArguments[i] == "-i")
                {
                    journal = appArguments[i + 1];
                }
            }

            Dictionary<string, string> settings;
            try
            {
                settings = ReadLauncherSettings(Option(options, "--launcher_setting_file"));
                RegisterWithCouplingService(appArguments);
            }
            catch (Exception e) when (e is IOException || e is SchemeException || e is UnauthorizedAccessException)
            {
                if (journal == null)
                {
                    stdout.WriteLine(Wire.Error + " " + Wire.Encode(e.Message));
                }
                Console.Error.WriteLine(e.Message);
                return 1;
            }

            return journal == null ? RunSession(settings, stdout) : RunJournal(settings, journal, stdout);
        }

        /// <summary>Answers the client's messages until it closes standard input or ends the session.</summary>
        private static int RunSession(Dictionary<string, string> settings, StreamWriter stdout)
        {
            var stdin = new StreamReader(Console.OpenStandardInput(), new UTF8Encoding(false));
            var session = new SolverSession(settings, null);
            stdout.WriteLine(Wire.Ok + " " + Wire.Ready);
            string line;
            while (!session.ExitRequested && (line = stdin.ReadLine()) != null)
            {
                string message = Wire.Decode(line);
                if (message.Trim().Length == 0)
                {
                    continue;
                }
                string reply;
                try
                {
                    object value = session.Evaluate(message);
                    reply = Wire.Ok + (value == SolverSession.Unspecified ? string.Empty : " " + Wire.Encode(SchemeText.Write(value)));
                }
                catch (Exception e)
                {
                    session.Say("Error: " + e.Message);
                    reply = Wire.Error + " " + Wire.Encode(e.Message);
                }
                foreach (var raised in session.Events)
                {
                    stdout.WriteLine(Wire.Event + " " + Wire.Encode(string.Join("\n", raised.Select(v => v.Key + "=" + v.Value))));
                }
                session.Events.Clear();
                stdout.WriteLine(reply);
            }
            session.Close();
            return 0;
        }

        /// <summary>Runs a journal without a client, stopping at the first error; writes SolutionResult.xml.</summary>
        private static int RunJournal(Dictionary<string, string> settings, string journal, StreamWriter stdout)
        {
            string startDirectory = Directory.GetCurrentDirectory();
            var session = new SolverSession(settings, stdout);
            string error = null;
            try
            {
                session.RunJournal(SolverFiles.ReadText(journal));
            }
            catch (Exception e)
            {
                error = e.Message;
                session.Say("Error: " + error);
            }
            session.Close();
            WriteResult(Path.Combine(startDirectory, "SolutionResult.xml"), session, error);
            return error == null ? 0 : 1;
        }

        private static void WriteResult(string path, SolverSession session, string error)
        {
            var document = new XmlDocument();
            XmlElement root = document.CreateElement("SolutionResult");
            document.AppendChild(root);
            if (session.CaseFile != null)
            {
                root.AppendChild(document.CreateElement("CaseFile")).InnerText = session.CaseFile;
            }
            if (session.DataFile != null)
            {
                root.AppendChild(document.CreateElement("DataFile")).InnerText = session.DataFile;
            }
            if (error != null)
            {
                root.AppendChild(document.CreateElement("Error")).InnerText = error;
            }
            document.Save(path);
        }

        /// <summary>Options start with "--"; each takes the next argument as its value unless that is an option too.</summary>
        private static Dictionary<string, string> ParseOptions(string[] args)
        {
            var options = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("--", StringComparison.Ordinal))
                {
                    continue;
                }
                bool hasValue = i + 1 < args.Length && !args[i + 1].StartsWith("--", StringComparison.Ordinal);
                options[args[i]] = hasValue ? args[++i] : string.Empty;
            }
            return options;
        }

        private static string Option(Dictionary<string, string> options, string name)
        {
            string value;
            return options.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>Splits a command line at blanks; double quotes group, and \" is a quote.</summary>
        private static List<string> SplitArguments(string text)
        {
            var arguments = new List<string>();
            if (string.IsNullOrEmpty(text))
            {
                return arguments;
            }
            var current = new StringBuilder();
            bool quoted = false;
            bool any = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length && text[i + 1] == '"')
                {
                    current.Append('"');
                    i++;
                    any = true;
                }
                else if (c == '"')
                {
                    quoted = !quoted;
                    any = true;
                }
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (any)
                    {
                        arguments.Add(current.ToString());
                    }
                    current.Clear();
                    any = false;
                }
                else
                {
                    current.Append(c);
                    any = true;
                }
            }
            if (any)
            {
                arguments.Add(current.ToString());
            }
            return arguments;
        }

        /// <summary>With -schost=, -scport= and -scname= the solver takes part in a coupled analysis: it registers with the service.</summary>
        private static void RegisterWithCouplingService(List<string> appArguments)
        {
            string host = appArguments.Find(a => a.StartsWith("-schost=", StringComparison.Ordinal));
            if (host != null)
            {
                string port = appArguments.Find(a => a.StartsWith("-scport=", StringComparison.Ordinal)) ?? "-scport=0";
                string name = appArguments.Find(a => a.StartsWith("-scname=", StringComparison.Ordinal)) ?? "-scname=";
                Coupling.Register(host.Substring(8), int.Parse(port.Substring(8), System.Globalization.CultureInfo.InvariantCulture), name.Substring(8).Trim('"'));
            }
        }

        /// <summary>
        /// Reads the launcher settings file: "[key]" blocks whose "last=" line holds the value.
        /// Without a file the settings are empty.
        /// </summary>
        private static Dictionary<string, string> ReadLauncherSettings(string path)
        {
            var settings = new Dictionary<string, string>();
            if (path == null)
            {
                return settings;
            }
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("launcher settings file not found: " + path);
            }
            string key = null;
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                if (text.StartsWith("[", StringComparison.Ordinal) && text.EndsWith("]", StringComparison.Ordinal))
                {
                    key = text.Substring(1, text.Length - 2);
                }
                else if (key != null && text.StartsWith("last=", StringComparison.Ordinal))
                {
                    settings[key] = text.Substring("last=".Length);
                }
            }
            return settings;
        }
    }
}
