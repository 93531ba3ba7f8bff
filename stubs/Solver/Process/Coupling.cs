// Stand-in for the flow solver's link to a coupling service: a solver started with -schost=,
// -scport= and -scname= (or told %cx-rpc-connect) registers with the service under its name, in
// the line format of the host stand-in's CouplingService. Not the real solver.
using System;
using System.IO;
using System.Net.Sockets;

namespace Melmedex.Fluent.Solver.Process
{
    internal static class Coupling
    {
        /// <summary>Registers with the coupling service at host:port; throws with a readable message when it cannot.</summary>
        public static void Register(string host, int port, string name)
        {
            try
            {
                using (var client = new TcpClient(host, port))
                using (var stream = client.GetStream())
                {
                    var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\n" };
                    writer.WriteLine("participant " + name);
                    string reply = new StreamReader(stream).ReadLine();
                    if (reply != "ok")
                    {
                        throw new IOException("the coupling service at " + host + ":" + port + " refused the participant " + name + ": " + reply);
                    }
                }
            }
            catch (SocketException e)
            {
                throw new IOException("no coupling service at " + host + ":" + port + ": " + e.Message);
            }
        }
    }
}
