// Stand-in for SQL Server: SqlServerStandIn.exe --port N --db FILE --scripts DIR — serves TDS on 127.0.0.1 until killed.
using System;
using System.IO;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The default port is 14330, unlike a default SQL Server instance, which listens on
            // 1433.
            int port = 14330;
            string dbFile = "evveren.db", scripts = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i].ToLowerInvariant())
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--db": dbFile = args[i + 1]; break;
                    case "--scripts": scripts = args[i + 1]; break;
                    default: Console.Error.WriteLine("usage: SqlServerStandIn.exe [--port N] [--db FILE] [--scripts DIR]"); return 2;
                }
            }
            scripts = scripts ?? FindScripts(AppDomain.CurrentDomain.BaseDirectory) ?? FindScripts(Environment.CurrentDirectory);
            if (scripts == null) { Console.Error.WriteLine("No 'database' folder found; pass --scripts DIR."); return 2; }
            using (var db = new Engine.Database(Path.GetFullPath(dbFile), Path.GetFullPath(scripts)))
            using (var server = new Tds.TdsServer(db, port))
            {
                server.Start();
                Console.WriteLine("SqlServerStandIn listening on 127.0.0.1," + server.Port + " (db " + Path.GetFullPath(dbFile) + ")");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        static string FindScripts(string dir)
        {
            for (var d = new DirectoryInfo(dir); d != null; d = d.Parent)
            {
                string s = Path.Combine(d.FullName, "database");
                if (Directory.Exists(s)) return s;
            }
            return null;
        }
    }
}
