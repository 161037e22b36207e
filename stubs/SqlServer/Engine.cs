// SQL Server stand-in (stubs/): not a SQL Server. Its SQL engine: one SQLite file per database, T-SQL run statement by statement on SQLite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class Engine
    {
        readonly string folder, modelScript;
        readonly object createLock = new();
        static readonly string[] SystemDatabases = { "master", "tempdb", "model", "msdb" };

        public Engine(string dataFolder, string modelScriptPath)
        {
            folder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(folder);
            modelScript = modelScriptPath;
        }

        internal string DataFolder => folder;

        /// <summary>null/empty -> master. The system databases always exist; any other must have been created (4060 as a login's error).</summary>
        public EngineSession Open(string database)
        {
            if (string.IsNullOrWhiteSpace(database)) database = "master";
            string path = SystemDatabases.Contains(database, StringComparer.OrdinalIgnoreCase) ? Ensure(database, null) : Find(database)
                ?? throw new TSqlError(4060, "Cannot open database \"" + database + "\" requested by the login. The login failed.", 11);
            return new EngineSession(this, NameOf(path), path);
        }

        static string NameOf(string path) => Path.GetFileNameWithoutExtension(path);

        /// <summary>The file of a database (names without case), or null.</summary>
        internal string Find(string name)
        {
            // In this stub tempdb resolves to master's file, so its objects live with master's,
            // whereas SQL Server keeps tempdb as a separate database.
            if (name.Equals("tempdb", StringComparison.OrdinalIgnoreCase)) name = "master";
            return Directory.EnumerateFiles(folder, "*.db").FirstOrDefault(f => NameOf(f).Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        internal string Ensure(string name, List<EngineCatalog.FileSpec> files)
        {
            lock (createLock)
            {
                string p = Find(name);
                if (p != null) return p;
                Create(name, files);
                return Find(name);
            }
        }

        /// <summary>A new database: a copy of model (built from the model script the first time).</summary>
        internal void Create(string name, List<EngineCatalog.FileSpec> files)
        {
            lock (createLock)
            {
                string target = Path.Combine(folder, name + ".db");
                string tmp = target + "." + Guid.NewGuid().ToString("N") + ".new";
                if (name.Equals("model", StringComparison.OrdinalIgnoreCase)) BuildModel(tmp);
                else
                {
                    string model = Find("model");
                    if (model != null && modelScript != null && File.Exists(modelScript) && File.GetLastWriteTimeUtc(modelScript) > File.GetLastWriteTimeUtc(model))
                    { Drop("model"); model = null; } // the script changed since model was built
                    model ??= Ensure("model", null);
                    using var c = Connect(model);
                    Sq.Exec(c.Handle, "VACUUM INTO '" + tmp.Replace("'", "''") + "'");
                }
                using (var c = Connect(tmp))
                    EngineCatalog.WriteFiles(c.Handle, files ?? EngineCatalog.DefaultFiles(folder, name));
                try { File.Move(tmp, target); }
                catch (IOException) when (File.Exists(target)) { File.Delete(tmp); } // another process made it first
            }
        }

        void BuildModel(string path)
        {
            using var s = new EngineSession(this, "model", path);
            if (modelScript == null || !File.Exists(modelScript)) return;
            foreach (var piece in SplitGo(File.ReadAllText(modelScript)))
            {
                try { s.Execute(piece, Array.Empty<ParamValue>(), null); }
                catch (TSqlError e) { Console.Error.WriteLine("model script: " + e.Number + " " + e.Message + "\n  in: " + piece.Trim().Split('\n')[0]); }
            }
        }

        /// <summary>A script's pieces between GO lines.</summary>
        public static IEnumerable<string> SplitGo(string script) =>
            Regex.Split(script, @"^\s*GO\s*(?:--.*)?$", RegexOptions.Multiline | RegexOptions.IgnoreCase).Where(p => p.Trim().Length > 0);

        internal static SqliteConnection Connect(string path)
        {
            var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
            c.Open();
            c.CreateCollation(TFunc.Collation, TFunc.Compare);
            return c;
        }

        internal bool Drop(string name)
        {
            lock (createLock)
            {
                string p = Find(name);
                if (p == null) return false;
                foreach (var f in new[] { p, p + "-wal", p + "-shm" }) File.Delete(f);
                return true;
            }
        }

        /// <summary>Where a BACKUP or RESTORE disk path lands here: the path itself if its folder exists, else the data folder.</summary>
        internal string DiskPath(string path)
        {
            try
            {
                string dir = Path.GetDirectoryName(path);
                if (Path.IsPathRooted(path) && !string.IsNullOrEmpty(dir) && Directory.Exists(dir) && !path.Contains('\\')) return path;
            }
            catch (ArgumentException) { }
            // A path that contains a backslash, is not rooted or whose folder is missing lands in
            // the backup folder under the data folder here, whereas SQL Server writes to the path
            // as given or fails.
            string file = path.Split('\\', '/').Last();
            Directory.CreateDirectory(Path.Combine(folder, "backup"));
            return Path.Combine(folder, "backup", file.Length == 0 ? "backup.bak" : file);
        }

        /// <summary>The databases master.sys.databases lists, as JSON for the catalog view.</summary>
        internal string DatabasesJson()
        {
            var names = SystemDatabases.ToList();
            names.AddRange(Directory.EnumerateFiles(folder, "*.db").Select(NameOf)
                .Where(n => !SystemDatabases.Contains(n, StringComparer.OrdinalIgnoreCase)).OrderBy(n => n, StringComparer.OrdinalIgnoreCase));
            var sb = new StringBuilder("[");
            // database_id is the position in this sorted list, so creating a database whose name
            // sorts earlier renumbers the later ones, whereas SQL Server's database ids stay
            // fixed.
            for (int i = 0; i < names.Count; i++)
                sb.Append(i == 0 ? "" : ",").Append("{\"name\":\"").Append(names[i].Replace("\\", "\\\\").Replace("\"", "\\\"")).Append("\",\"id\":").Append(i + 1).Append('}');
            return sb.Append(']').ToString();
        }
    }
}
