// SQL Server stand-in (stubs/): not a SQL Server. Listens on loopback for TDS clients, one thread per connection.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn
{
    public sealed class StandInServer : IDisposable
    {
        readonly Engine engine;
        readonly TcpListener listener;
        readonly ConcurrentDictionary<TdsConnection, Thread> connections = new ConcurrentDictionary<TdsConnection, Thread>();
        Thread acceptThread;
        volatile bool stopped;
        int lastSpid = 50;

        /// <param name="port">0 = any free port; read the chosen one from <see cref="Port"/> after <see cref="Start"/>.</param>
        public StandInServer(int port, string dataFolder, string modelScriptPath)
        {
            engine = new Engine(dataFolder, modelScriptPath);
            listener = new TcpListener(IPAddress.Loopback, port);
            Port = port;
        }

        public int Port { get; private set; }

        public void Start()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            acceptThread = new Thread(Accept) { IsBackground = true, Name = "tds accept" };
            acceptThread.Start();
        }

        void Accept()
        {
            while (!stopped)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                client.NoDelay = true;
                var connection = new TdsConnection(client, engine, (ushort)Interlocked.Increment(ref lastSpid));
                var thread = new Thread(() => { try { connection.Run(); } finally { connections.TryRemove(connection, out _); } })
                { IsBackground = true, Name = "tds connection" };
                connections[connection] = thread;
                thread.Start();
            }
        }

        /// <summary>Stops listening, closes every connection and waits (briefly) for their sessions to close.</summary>
        public void Dispose()
        {
            if (stopped) return;
            stopped = true;
            listener.Stop();
            acceptThread?.Join(1000);
            foreach (var (connection, thread) in connections)
            {
                connection.Close();
                thread.Join(2000);
            }
        }
    }
}
