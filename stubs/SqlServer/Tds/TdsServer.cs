// Stand-in for SQL Server: the TDS endpoint on 127.0.0.1 — accepts connections, one thread and one engine session each.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn.Tds
{
    public sealed class TdsServer : IDisposable
    {
        readonly Engine.Database db;
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;
        int port;

        public TdsServer(Engine.Database db, int port) { this.db = db; this.port = port; }

        public int Port => port;

        public void Start()
        {
            // Binds to loopback only, unlike SQL Server, which can take connections from other
            // hosts; with port 0 the system picks a free port, which Port then reports.
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true, Name = "TDS accept" }.Start();
        }

        void AcceptLoop()
        {
            int spid = 51;
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                client.NoDelay = true;
                lock (clients) clients.Add(client);
                var conn = new TdsConnection(client, db, spid++);
                new Thread(() =>
                {
                    try { conn.Run(); }
                    finally { lock (clients) clients.Remove(client); }
                }) { IsBackground = true, Name = "TDS connection" }.Start();
            }
        }

        public void Stop()
        {
            try { listener?.Stop(); } catch (Exception) { }
            lock (clients) { foreach (var c in clients) try { c.Close(); } catch (Exception) { } clients.Clear(); }
        }

        public void Dispose() => Stop();
    }
}
