using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using SqlServerStandIn;
using Xunit;

// AppSettings is process-wide, so test classes take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>One SQL Server stand-in for the test run, on a free loopback port with a fresh data folder.</summary>
    public static class StandIn
    {
        static readonly Lazy<StandInServer> server = new Lazy<StandInServer>(() =>
        {
            string data = Path.Combine(Path.GetTempPath(), "rmspop-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            var s = new StandInServer(0, data, Path.Combine(AppContext.BaseDirectory, "Database", "RMSPOP.sql"));
            s.Start();
            return s;
        });

        public static int Port => server.Value.Port;
    }

    /// <summary>A fresh store database for one test class (a class fixture), started from the database script.</summary>
    public class Db
    {
        public readonly string Name = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>Created on master, as on a server, before anything uses it.</summary>
        public Db()
        {
            using (var cn = new SqlConnection(new SqlConnectionStringBuilder(ConnectionString) { InitialCatalog = "master" }.ConnectionString))
            {
                cn.Open();
                new SqlCommand("CREATE DATABASE [" + Name + "]", cn).ExecuteNonQuery();
            }
        }

        public dbConnection Connection => new dbConnection { Server = "127.0.0.1," + StandIn.Port, Database = Name, User = "sa", Password = "x" };

        public string ConnectionString => Connection.ToString();

        /// <summary>What the program does at its start: the session, the application setting, the gateway.</summary>
        public DataAccess Access(bool pos2009 = false)
        {
            AppSettings.Database.ConnectionString = ConnectionString;
            return new DataAccess(new SessionRMS(Connection) { IsPOS2009 = pos2009 });
        }

        public SqlConnection Open()
        {
            var cn = new SqlConnection(ConnectionString);
            cn.Open();
            return cn;
        }

        static SqlCommand Command(SqlConnection cn, string sql, object[] args)
        {
            var cmd = new SqlCommand(sql, cn);
            for (int i = 0; i < args.Length; i += 2)
                cmd.Parameters.AddWithValue((string)args[i], args[i + 1] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Runs SQL; args are name, value pairs.</summary>
        public int Exec(string sql, params object[] args)
        {
            using (var cn = Open()) return Command(cn, sql, args).ExecuteNonQuery();
        }

        /// <summary>Runs a save in a transaction on its own connection, as the program does, and commits.</summary>
        public T Save<T>(Func<SqlTransaction, T> save)
        {
            using (var cn = Open())
            using (var tran = cn.BeginTransaction())
            {
                T result = save(tran);
                tran.Commit();
                return result;
            }
        }

        public void Save(Action<SqlTransaction> save) => Save(t => { save(t); return 0; });

        public object Scalar(string sql, params object[] args)
        {
            using (var cn = Open()) return Command(cn, sql, args).ExecuteScalar();
        }

        public DataTable Table(string sql, params object[] args)
        {
            var table = new DataTable();
            using (var cn = Open()) new SqlDataAdapter(Command(cn, sql, args)).Fill(table);
            return table;
        }
    }

    /// <summary>The Hashtables that the save methods take.</summary>
    public static class Args
    {
        /// <summary>Key, value pairs.</summary>
        public static Hashtable Ht(params object[] kv)
        {
            var h = new Hashtable();
            for (int i = 0; i < kv.Length; i += 2) h[kv[i]] = kv[i + 1];
            return h;
        }

        /// <summary>Gives each of the keys not in h yet the same value.</summary>
        public static Hashtable Rest(Hashtable h, string keys, object value)
        {
            foreach (string k in keys.Split(' ')) if (!h.ContainsKey(k)) h[k] = value;
            return h;
        }
    }
}
