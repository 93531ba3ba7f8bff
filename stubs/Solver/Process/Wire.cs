// Stand-in for the link between the solver client and the flow solver: the line format that
// CortexCommunicator and the stand-in solver process (Program.cs) exchange over the process's
// standard input and output. Not the real solver's protocol.
//
// Client to solver: one message a line. A message is one or more scheme expressions or menu
// commands; the solver answers each message with exactly one line:
//     ok <value written as a scheme datum>      the message was carried out
//     error <text>                              the message failed; the text says why
// Before the reply, the solver may write event lines for the client's application:
//     event <name=value lines>                  for example EventName=QueryResult and result=20
//                                               (EventName=FileEvent: a case or data file the solver wrote)
// On start the solver writes one line before reading anything: "ok ready", or "error <text>" when
// it cannot run (for example a missing launcher settings file), and then it ends.
// Line breaks inside a message or a reply are written as %0A (and %0D), and % itself as %25, so
// every message and every reply stays on one line.
using System.Text;

namespace Melmedex.Fluent.Solver.Process
{
    internal static class Wire
    {
        public const string Ok = "ok";
        public const string Error = "error";
        public const string Ready = "ready";
        public const string Event = "event";

        public static string Encode(string text)
        {
            if (text == null)
            {
                return string.Empty;
            }
            return text.Replace("%", "%25").Replace("\r", "%0D").Replace("\n", "%0A");
        }

        public static string Decode(string line)
        {
            if (line == null || line.IndexOf('%') < 0)
            {
                return line;
            }
            var builder = new StringBuilder(line.Length);
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '%' && i + 2 < line.Length)
                {
                    string code = line.Substring(i + 1, 2);
                    if (code == "25" || code == "0A" || code == "0D")
                    {
                        builder.Append(code == "25" ? '%' : code == "0A" ? '\n' : '\r');
                        i += 2;
                        continue;
                    }
                }
                builder.Append(line[i]);
            }
            return builder.ToString();
        }

        /// <summary>Splits a reply line into its status word and the rest.</summary>
        public static void Split(string line, out string status, out string rest)
        {
            int space = line.IndexOf(' ');
            status = space < 0 ? line : line.Substring(0, space);
            rest = space < 0 ? string.Empty : Decode(line.Substring(space + 1));
        }
    }
}
