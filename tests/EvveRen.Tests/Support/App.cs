using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using EvveRen.ManuManage;
using SqlServerStandIn.Engine;
using SqlServerStandIn.Tds;
using Xunit;

namespace EvveRen.Tests
{
    /// <summary>
    /// The program as the tests see it: the SQL Server stand-in in-process on a free port with a fresh database made from
    /// database/*.sql, and PMModules set as the program's start sets it (the seed administrator, UID 1, signed in).
    /// </summary>
    public sealed class App : IDisposable
    {
        public static string Conn;
        private readonly string dbFile;
        private readonly Database db;
        private readonly TdsServer server;

        public App()
        {
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
            dbFile = Path.Combine(Path.GetTempPath(), "evveren-test-" + Guid.NewGuid().ToString("N") + ".db");
            db = new Database(dbFile, FindUp("database"));
            server = new TdsServer(db, 0);
            server.Start();
            Conn = "Data Source=127.0.0.1," + server.Port + ";Initial Catalog=EvveRen;User ID=sa;Password=sa;";
            PMModules.DbConnectionString = PMModules.DbConnectionString2 = Conn;
            SignIn(1);
        }

        public static void SignIn(int uid)
        {
            PMModules.Censor = new UserCensor(uid);
        }

        /// <summary>Runs SQL against the test database (arrange and assert).</summary>
        public static DataTable Query(string sql, params SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataTable(Conn, CommandType.Text, sql, parameters);
        }

        public static object Scalar(string sql, params SqlParameter[] parameters)
        {
            DataTable dt = Query(sql, parameters);
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }

        public static void Exec(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(Conn))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A folder of the checkout these tests were built from.</summary>
        public static string FindUp(string name)
        {
            for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            {
                string p = Path.Combine(d.FullName, name);
                if (Directory.Exists(p) && d.GetFiles("EvveRen.slnx").Length > 0) return p;
            }
            throw new DirectoryNotFoundException(name + " not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }

        public void Dispose()
        {
            server.Stop();
            db.Dispose();
            try { File.Delete(dbFile); } catch (IOException) { }
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<App> { }
}
