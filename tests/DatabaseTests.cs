/*
 * Tests CommandCreateDatabase against the server behind the shared Db fixture, mostly through
 * connections switched to master. Tests that create a database give it a fresh NewName so they
 * cannot collide, then reach it through a connection string whose InitialCatalog is swapped for
 * that name. The restore test needs CreateDatabase, then the inspect calls, then RestoreDatabase,
 * in that order: the inspect calls supply the log name and log file path that RestoreDatabase
 * takes.
 */
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;
using Xunit;

namespace Tests
{
    /// <summary>The server's databases: check, list, create, inspect and restore (CommandCreateDatabase).</summary>
    public class DatabaseTests : IClassFixture<Db>
    {
        readonly Db db;
        public DatabaseTests(Db db) { this.db = db; }

        /// <summary>
        /// Evaluated again on every use; the inspect and restore tests keep one instance in a local
        /// across their calls.
        /// </summary>
        CommandCreateDatabase Cmd => db.Access().DO.CommandCreateDatabase;

        /// <summary>
        /// Size settings passed to CreateDatabase; in the create test 10MB becomes 1280 pages of 8
        /// KB, 10% sets is_percent_growth, and UNLIMITED shows as max_size -1.
        /// </summary>
        static Dictionary<string, string> Sizes(string initial = "10MB") =>
            new Dictionary<string, string> { { "InitialSize", initial }, { "FileGrowth", "10%" }, { "MaxSize", "UNLIMITED" } };

        /// <summary>A connection to master, as a database-setup screen holds it.</summary>
        SqlConnection Master()
        {
            var cn = db.Open();
            cn.ChangeDatabase("master");
            return cn;
        }

        /// <summary>
        /// "N" plus the first ten hex digits of a new GUID, so every name starts with a letter and
        /// differs on each call.
        /// </summary>
        static string NewName() => "N" + Guid.NewGuid().ToString("N").Substring(0, 10);

        [Fact]
        public void CheckDatabase_GivesCollationAndNameOnlyOfAnExistingDatabase()
        {
            using (var cn = Master())
            {
                // Passes the name lower-cased; the single row returned carries the server's own
                // casing in DatabaseName2, so the lookup ignores case.
                var row = Cmd.CheckDatabase(cn, db.Name.ToLowerInvariant()).Tables[0].Rows;
                Assert.Equal(1, row.Count);
                Assert.Equal((object)db.Name, row[0]["DatabaseName2"]);
                Assert.Equal("SQL_Latin1_General_CP1_CI_AS", row[0]["Collation"]);
                // An unknown name yields an empty table rather than an exception.
                Assert.Empty(Cmd.CheckDatabase(cn, "NoSuchDatabase").Tables[0].Rows);
            }
        }

        [Fact]
        public void GetAllDatabse_ListsTheServersDatabasesByName_AndLeavesTheConnectionUsable()
        {
            using (var cn = Master())
            {
                var names = Cmd.GetAllDatabse(cn);
                Assert.Contains(db.Name, names);
                Assert.Contains("master", names);
                // The names come back sorted case-insensitively.
                Assert.Equal(names.OrderBy(n => n, StringComparer.OrdinalIgnoreCase), names);
                // The same connection still answers a query after the listing.
                Assert.Single(Cmd.CheckDatabase(cn, db.Name).Tables[0].Rows);
            }
        }

        [Fact]
        public void MasterDBDetails_GivesMastersFiles()
        {
            using (var cn = db.Open())
            {
                var rows = Cmd.MasterDBDetails(cn).Tables[0].Rows.Cast<System.Data.DataRow>().ToList();
                Assert.Equal(new[] { "master", "master_log" }, rows.Select(r => (string)r["Name"]));
                // Type 0 marks the data file, which comes first in the rows.
                Assert.Equal(0, Convert.ToInt32(rows[0]["Type"]));
                Assert.EndsWith("master.mdf", (string)rows[0]["FileName"]);
            }
        }

        [Fact]
        public void CreateDatabase_MakesADatabaseWithTheScriptsTablesAndTheGivenFiles()
        {
            string name = NewName();
            using (var cn = Master())
            {
                // Creation runs on the master connection; the new database is then opened through
                // its own connection.
                Cmd.CreateDatabase(cn, name, @"D:\Store Data", Sizes());
            }
            var created = new SqlConnectionStringBuilder(db.ConnectionString) { InitialCatalog = name }.ConnectionString;
            using (var cn = new SqlConnection(created))
            {
                cn.Open();
                // The Department table exists and is empty, so the creation script made its
                // tables.
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM Department", cn).ExecuteScalar()));
                var file = new SqlCommand("SELECT physical_name, size, max_size, is_percent_growth FROM sys.database_files WHERE type = 0", cn).ExecuteReader();
                Assert.True(file.Read());
                // 10MB is 10 × 1024 / 8 = 1280 pages; -1 is unlimited, and true matches the 10%
                // growth.
                Assert.Equal((@"D:\Store Data\" + name + ".mdf", 1280, -1, true), (file.GetString(0), file.GetInt32(1), file.GetInt32(2), file.GetBoolean(3)));
            }
        }

        [Fact]
        public void CreateDatabase_RefusesABadSizeBeforeTouchingTheServer()
        {
            string name = NewName();
            using (var cn = Master())
            {
                // The size text carries extra SQL after the value; CreateDatabase throws
                // ArgumentException naming InitialSize, and the database list then shows that no
                // database was made.
                var e = Assert.Throws<ArgumentException>(() => Cmd.CreateDatabase(cn, name, @"D:\Data", Sizes("10MB) DROP DATABASE x --")));
                Assert.Equal("InitialSize", e.ParamName);
                Assert.DoesNotContain(name, Cmd.GetAllDatabse(cn));
            }
        }

        [Fact]
        public void InspectCalls_OnOneConnection_GiveTheFilegroupAndTheFilesOfADatabase()
        {
            string name = NewName();
            var cmd = Cmd;
            using (var cn = Master())
            {
                cmd.CreateDatabase(cn, name, @"D:\Data", Sizes());
                string primary = cmd.GetPrimary(cn, name);
                Assert.Equal("PRIMARY", primary);
                Assert.Equal(name, cmd.GetDBName(cn, name, primary));
                string log = cmd.GetDBlogName(cn, name);
                Assert.Equal(name + "_log", log);
                Assert.Equal(@"D:\Data\" + name + ".mdf", cmd.GetDBmdfFileName(cn, name, primary));
                string ldf = cmd.GetDBldfFileName(cn, name, log);
                Assert.Equal(@"D:\Data\[" + name + "_log].ldf", ldf);
                // An unknown log name gives an empty string, not an exception.
                Assert.Equal("", cmd.GetDBldfFileName(cn, name, "nolog"));
            }
        }

        [Fact]
        public void RestoreDatabase_BringsBackTheRowsOfTheBackup()
        {
            string name = NewName();
            var cmd = Cmd;
            string connect = new SqlConnectionStringBuilder(db.ConnectionString) { InitialCatalog = name }.ConnectionString;
            using (var cn = Master())
            {
                cmd.CreateDatabase(cn, name, @"D:\Data", Sizes());
                using (var other = new SqlConnection(connect))
                {
                    other.Open();
                    // Dairy is the only row when the backup is taken; the update and the Meat
                    // insert after it must be gone once the database is restored.
                    new SqlCommand("INSERT INTO Department (code, Name) VALUES ('D1', N'Dairy')", other).ExecuteNonQuery();
                    new SqlCommand("BACKUP DATABASE [" + name + "] TO DISK = 'E:\\Backups\\" + name + ".bak'", other).ExecuteNonQuery();
                    new SqlCommand("UPDATE Department SET Name = N'Bakery'; INSERT INTO Department (code, Name) VALUES ('D2', N'Meat')", other).ExecuteNonQuery();
                }
                // The log name and log file path come from the live database, so the restore puts
                // the log back where it was while the data file moves.
                string log = cmd.GetDBlogName(cn, name), ldf = cmd.GetDBldfFileName(cn, name, log);
                // RESTORE cannot replace a database that is this session's current one, so the
                // connection returns to master first.
                cn.ChangeDatabase("master");
                cmd.RestoreDatabase(cn, @"E:\Backups\" + name + ".bak", name, log, @"F:\Moved\" + name + ".mdf", ldf);
            }
            using (var cn = new SqlConnection(connect))
            {
                cn.Open();
                // ExecuteScalar gives the first row's Name, ordered by code; Dairy rather than
                // Bakery shows that the post-backup update is undone.
                var names = new SqlCommand("SELECT Name FROM Department ORDER BY code", cn).ExecuteScalar();
                Assert.Equal("Dairy", names);
                Assert.Equal(1, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM Department", cn).ExecuteScalar()));
                // The data file now sits at the path given to RestoreDatabase.
                Assert.Equal(@"F:\Moved\" + name + ".mdf", new SqlCommand("SELECT physical_name FROM sys.database_files WHERE type = 0", cn).ExecuteScalar());
            }
        }
    }
}
