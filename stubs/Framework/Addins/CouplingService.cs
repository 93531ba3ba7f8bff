// Stand-in for the coupling service of the host's system coupling: it listens on 127.0.0.1 for
// the solvers that take part in a coupled analysis and keeps the name each one registers with
// (one line "participant <name>", answered "ok"). No data is exchanged. Not the real host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer
{
    public sealed class CouplingService : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly List<string> _participants = new List<string>();

        /// <summary>Starts listening on 127.0.0.1 at the port (0: any free port).</summary>
        public CouplingService(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _listener.BeginAcceptTcpClient(Accept, null);
        }

        public int Port { get; }

        /// <summary>The names the participants registered with, in order.</summary>
        public IList<string> Participants
        {
            get
            {
                lock (_participants)
                {
                    return _participants.ToList();
                }
            }
        }

        private void Accept(IAsyncResult result)
        {
            TcpClient client;
            try
            {
                client = _listener.EndAcceptTcpClient(result);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            _listener.BeginAcceptTcpClient(Accept, null);
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream);
                var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\n" };
                string line = reader.ReadLine();
                if (line != null && line.StartsWith("participant ", StringComparison.Ordinal))
                {
                    lock (_participants)
                    {
                        _participants.Add(line.Substring("participant ".Length));
                    }
                    writer.WriteLine("ok");
                }
                else
                {
                    writer.WriteLine("error expected: participant <name>");
                }
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
