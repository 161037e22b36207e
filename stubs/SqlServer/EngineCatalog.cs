// SQL Server stand-in (stubs/): not a SQL Server. Catalog views (sysobjects, syscolumns, sys.*) and object ids, computed from SQLite's schema.
using System;
using System.Collections.Generic;
using System.Linq;
using SQLitePCL;

namespace SqlServerStandIn
{
    sealed class EngineCatalog
    {
        readonly EngineSession s;
        readonly Dictionary<string, ColumnInfo> colCache = new(StringComparer.OrdinalIgnoreCase);
        long cacheVersion = -1;
        sqlite3 cacheDb;
        public static readonly HashSet<string> OldCatalog = new() { "sysobjects", "syscolumns", "sysdatabases", "sysindexes", "systypes" };

        public EngineCatalog(EngineSession s) { this.s = s; }
        sqlite3 Db => s.Db;

        /// <summary>Temp views with SQL Server's catalog names; made on each new connection.</summary>
        public const string Views = @"
CREATE TEMP VIEW ""sysobjects"" AS SELECT name || '' COLLATE TSQL AS name, tsql_object_id(name) AS id, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS xtype, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS type,
  1 AS uid, 0 AS parent_obj, '2000-01-01 00:00:00.000' AS crdate, 0 AS status, 0 AS category
  FROM main.sqlite_master WHERE type IN ('table', 'view') AND substr(name, 1, 7) <> 'sqlite_' AND substr(name, 1, 2) <> '__';
CREATE TEMP VIEW ""tempdb.sysobjects"" AS SELECT name || '' COLLATE TSQL AS name, tsql_object_id('tempdb..' || name) AS id, 'U' AS xtype, 'U' AS type, 1 AS uid, 0 AS parent_obj
  FROM temp.sqlite_master WHERE type = 'table' AND substr(name, 1, 7) <> 'sqlite_';
CREATE TEMP VIEW ""syscolumns"" AS SELECT p.name COLLATE TSQL AS name, tsql_object_id(m.name) AS id, tsql_colinfo(p.type, 'xtype') AS xtype, tsql_colinfo(p.type, 'length') AS length,
  p.cid + 1 AS colid, CASE WHEN p.""notnull"" THEN 0 ELSE 1 END AS isnullable, tsql_colinfo(p.type, 'prec') AS prec, tsql_colinfo(p.type, 'scale') AS scale
  FROM main.sqlite_master m JOIN pragma_table_info(m.name, 'main') p WHERE m.type = 'table' AND substr(m.name, 1, 7) <> 'sqlite_' AND substr(m.name, 1, 2) <> '__';
CREATE TEMP VIEW ""sys.objects"" AS SELECT name, id AS object_id, 1 AS schema_id, 0 AS parent_object_id, type, CASE type WHEN 'V' THEN 'VIEW' ELSE 'USER_TABLE' END AS type_desc, 0 AS is_ms_shipped FROM ""sysobjects"";
CREATE TEMP VIEW ""sys.tables"" AS SELECT name, id AS object_id, 1 AS schema_id, 'U' AS type, 'USER_TABLE' AS type_desc, 0 AS is_ms_shipped FROM ""sysobjects"" WHERE type = 'U';
CREATE TEMP VIEW ""sys.columns"" AS SELECT id AS object_id, name, colid AS column_id, tsql_colinfo(NULL, NULL) AS system_type_id, length AS max_length, prec AS precision, scale, isnullable AS is_nullable, 0 AS is_identity FROM ""syscolumns"";
CREATE TEMP VIEW ""sys.schemas"" AS SELECT 'dbo' AS name, 1 AS schema_id, 1 AS principal_id;
CREATE TEMP VIEW ""INFORMATION_SCHEMA.TABLES"" AS SELECT tsql_db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE type WHEN 'V' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM ""sysobjects"";
CREATE TEMP VIEW ""INFORMATION_SCHEMA.COLUMNS"" AS SELECT tsql_db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name || '' COLLATE TSQL AS TABLE_NAME, p.name COLLATE TSQL AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION,
  p.dflt_value AS COLUMN_DEFAULT, CASE WHEN p.""notnull"" THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, tsql_colinfo(p.type, 'name') AS DATA_TYPE, tsql_colinfo(p.type, 'chars') AS CHARACTER_MAXIMUM_LENGTH,
  tsql_colinfo(p.type, 'prec') AS NUMERIC_PRECISION, tsql_colinfo(p.type, 'scale') AS NUMERIC_SCALE
  FROM main.sqlite_master m JOIN pragma_table_info(m.name, 'main') p WHERE m.type IN ('table', 'view') AND substr(m.name, 1, 7) <> 'sqlite_' AND substr(m.name, 1, 2) <> '__';
CREATE TEMP VIEW ""sys.databases"" AS SELECT j.value ->> 'name' COLLATE TSQL AS name, j.value ->> 'id' AS database_id, 'SQL_Latin1_General_CP1_CI_AS' AS collation_name, 0 AS state, 'ONLINE' AS state_desc,
  150 AS compatibility_level, 0 AS is_read_only, 1 AS recovery_model, 'FULL' AS recovery_model_desc, 0x01 AS owner_sid, '2000-01-01 00:00:00.000' AS create_date FROM json_each(tsql_databases()) j;
CREATE TEMP VIEW ""sysdatabases"" AS SELECT name, database_id AS dbid, '' AS filename, 0 AS status, 150 AS cmptlevel FROM ""sys.databases"";
CREATE TEMP VIEW ""sys.filegroups"" AS SELECT 'PRIMARY' AS name, 1 AS data_space_id, 'FG' AS type, 'ROWS_FILEGROUP' AS type_desc, 1 AS is_default, 0 AS is_system, 0 AS is_read_only;
CREATE TEMP VIEW ""sys.database_files"" AS SELECT * FROM main.__files;
CREATE TEMP VIEW ""sys.sysfiles"" AS SELECT file_id AS fileid, name, physical_name AS filename, size, max_size AS maxsize, growth FROM main.__files;";

        public const string FilesTable = @"CREATE TABLE IF NOT EXISTS main.__files (file_id INT, file_guid UNIQUEIDENTIFIER, type TINYINT, type_desc NVARCHAR(60), data_space_id INT,
  name NVARCHAR(128), physical_name NVARCHAR(260), state TINYINT, state_desc NVARCHAR(60), size INT, max_size INT, growth INT, is_media_read_only BIT, is_read_only BIT,
  is_sparse BIT, is_percent_growth BIT, is_name_reserved BIT, drop_lsn DECIMAL(25,0))";

        /// <summary>The files of a database as CREATE DATABASE or the defaults name them (sizes in 8 KB pages).</summary>
        public sealed class FileSpec { public string Name, Path; public int Type, Size = 1024, MaxSize = -1, Growth = 8192; public bool Percent; }

        public static void WriteFiles(sqlite3 db, IEnumerable<FileSpec> files)
        {
            Sq.Exec(db, FilesTable);
            Sq.Exec(db, "DELETE FROM main.__files");
            int id = 1;
            foreach (var f in files.OrderBy(f => f.Type))
                Sq.Rows(db, "INSERT INTO main.__files VALUES (?, ?, ?, ?, ?, ?, ?, 0, 'ONLINE', ?, ?, ?, 0, 0, 0, ?, 0, NULL)",
                    (long)id++, Guid.NewGuid().ToString(), (long)f.Type, f.Type == 0 ? "ROWS" : "LOG", f.Type == 0 ? 1L : 0L, f.Name, f.Path, (long)f.Size, (long)f.MaxSize, (long)f.Growth, f.Percent ? 1L : 0L);
        }

        public static List<FileSpec> DefaultFiles(string folder, string db) => new()
        {
            new FileSpec { Name = db, Path = System.IO.Path.Combine(folder, db + ".mdf"), Type = 0 },
            new FileSpec { Name = db + "_log", Path = System.IO.Path.Combine(folder, db + "_log.ldf"), Type = 1, Growth = 10, Percent = true },
        };

        // ---------- object ids: a stable number per name, SQL Server's int

        static int Hash(string s)
        {
            uint h = 2166136261;
            foreach (char c in s.ToLowerInvariant()) { h ^= c; h *= 16777619; }
            // Object ids here come from a case-insensitive hash of the name, from 1000 up, so a
            // table dropped and recreated under the same name keeps its id, whereas SQL Server
            // assigns a new id when an object is created.
            return (int)(h & 0x3FFFFFFF) + 1000;
        }

        /// <summary>"[dbo].[Item]", "tempdb..#x", "Item" -> (temp?, name).</summary>
        static (bool Temp, string Name) Split(string name)
        {
            var parts = new List<string>();
            var cur = new System.Text.StringBuilder();
            bool br = false;
            foreach (char c in name.Trim())
            {
                if (c == '[' && !br) { br = true; continue; }
                if (c == ']' && br) { br = false; continue; }
                if (c == '.' && !br) { parts.Add(cur.ToString()); cur.Clear(); continue; }
                cur.Append(c);
            }
            parts.Add(cur.ToString());
            string n = parts[^1].Trim('"');
            bool temp = n.StartsWith("#") || (parts.Count >= 3 && parts[^3].Equals("tempdb", StringComparison.OrdinalIgnoreCase));
            return (temp, n);
        }

        IEnumerable<(string Name, string Type, bool Temp)> Objects()
        {
            foreach (var r in Sq.Rows(Db, "SELECT name, type FROM main.sqlite_master WHERE type IN ('table','view') AND substr(name,1,7) <> 'sqlite_' AND substr(name,1,2) <> '__'"))
                yield return ((string)r[0], (string)r[1], false);
            foreach (var r in Sq.Rows(Db, "SELECT name, type FROM temp.sqlite_master WHERE type = 'table' AND substr(name,1,7) <> 'sqlite_'"))
                yield return ((string)r[0], (string)r[1], true);
        }

        public object ObjectId(string name)
        {
            var (temp, n) = Split(name);
            string schema = temp ? "temp" : "main";
            // Only tables and views are found here, whereas SQL Server's OBJECT_ID also finds
            // procedures, functions and constraints.
            var found = Sq.Scalar(Db, "SELECT name FROM " + schema + ".sqlite_master WHERE type IN ('table','view') AND name = ? COLLATE NOCASE", n);
            if (found == null) return null;
            return (long)Hash((temp ? "#temp#" : "") + (string)found);
        }

        public object ObjectName(int id) => Objects().Where(o => Hash((o.Temp ? "#temp#" : "") + o.Name) == id).Select(o => o.Name).FirstOrDefault();

        public object ObjectProperty(int id, string prop)
        {
            var o = Objects().Where(x => Hash((x.Temp ? "#temp#" : "") + x.Name) == id).ToList();
            if (o.Count == 0) return null;
            switch (prop.ToLowerInvariant())
            {
                case "isusertable": case "istable": return o[0].Type == "table" ? 1L : 0L;
                case "isview": return o[0].Type == "view" ? 1L : 0L;
                case "tablehasidentity": return Identity(o[0].Name) != null ? 1L : 0L;
                // Any property not listed gives 0 in this stub, whereas SQL Server answers each
                // property it knows from the object itself and gives NULL for a property name it
                // does not know.
                default: return 0L;
            }
        }

        /// <summary>The identity column of a table (its INTEGER PRIMARY KEY AUTOINCREMENT), or null.</summary>
        public string Identity(string table)
        {
            var sql = Sq.Scalar(Db, "SELECT sql FROM (SELECT sql, name FROM temp.sqlite_master UNION ALL SELECT sql, name FROM main.sqlite_master) WHERE name = ? COLLATE NOCASE", table) as string;
            if (sql == null || sql.IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) < 0) return null;
            var m = System.Text.RegularExpressions.Regex.Match(sql, "\"((?:[^\"]|\"\")+)\"\\s+INTEGER\\s+PRIMARY\\s+KEY\\s+AUTOINCREMENT", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value.Replace("\"\"", "\"") : null;
        }

        public object IdentCurrent(string name)
        {
            var (temp, n) = Split(name);
            if (Identity(n) == null) return null;
            object v = null;
            try { v = Sq.Scalar(Db, "SELECT seq FROM " + (temp ? "temp" : "main") + ".sqlite_sequence WHERE name = ? COLLATE NOCASE", n); }
            catch (TSqlError) { }
            return v is long l && l > 0 ? l : 1L;
        }

        public object ColLength(string table, string col)
        {
            var t = ColumnType(Split(table).Name, col);
            if (t == null) return null;
            return (long)ColInfo(t, "length");
        }

        /// <summary>A column's SQL Server type, from its declared type in SQLite; cached until the schema changes.</summary>
        /// <summary>Drops cached column types if the schema changed (each statement asks once).</summary>
        public void Refresh()
        {
            long v = Convert.ToInt64(Sq.Scalar(Db, "PRAGMA schema_version")) * 1000003 + Convert.ToInt64(Sq.Scalar(Db, "PRAGMA temp.schema_version"));
            if (v != cacheVersion || Db != cacheDb) { colCache.Clear(); cacheVersion = v; cacheDb = Db; }
        }

        public ColumnInfo ColumnType(string table, string col)
        {
            string key = table + "\0" + col;
            if (colCache.TryGetValue(key, out var c)) return c;
            c = null;
            foreach (var schema in new[] { "temp", "main" })
            {
                int rc = raw.sqlite3_table_column_metadata(Db, schema, table, col, out string type, out string _, out int _, out int _, out int _);
                if (rc == raw.SQLITE_OK) { c = SqlTypes.FromDecl(type); break; }
            }
            colCache[key] = c;
            return c;
        }

        /// <summary>syscolumns-style facts of a declared type: xtype, length (bytes), prec, scale, name, chars.</summary>
        public static object ColInfo(string decl, string what)
        {
            var c = SqlTypes.FromDecl(decl);
            return c == null ? null : ColInfo(c, what);
        }

        static object ColInfo(ColumnInfo c, string what)
        {
            bool uni = c.Type == SqlType.NVarChar || c.Type == SqlType.NText;
            switch (what)
            {
                case "xtype":
                    return (long)(c.Type switch
                    {
                        SqlType.Int => 56, SqlType.SmallInt => 52, SqlType.TinyInt => 48, SqlType.BigInt => 127, SqlType.Bit => 104, SqlType.Real => 59, SqlType.Float => 62,
                        SqlType.Money => 60, SqlType.Decimal => 106, SqlType.DateTime => 61, SqlType.Date => 40, SqlType.NVarChar => 231, SqlType.VarChar => 167,
                        SqlType.NText => 99, SqlType.Text => 35, SqlType.Image => 34, SqlType.VarBinary => 165, SqlType.UniqueIdentifier => 36, SqlType.Xml => 241, _ => 98,
                    });
                // Decimal always reports 9 bytes here, whereas SQL Server stores 5, 9, 13 or 17
                // bytes depending on the precision.
                case "length":
                    return (long)(c.Type switch
                    {
                        SqlType.Int => 4, SqlType.SmallInt => 2, SqlType.TinyInt => 1, SqlType.BigInt => 8, SqlType.Bit => 1, SqlType.Real => 4, SqlType.Float => 8,
                        SqlType.Money => 8, SqlType.Decimal => 9, SqlType.DateTime => 8, SqlType.Date => 3, SqlType.UniqueIdentifier => 16,
                        SqlType.NText or SqlType.Text or SqlType.Image or SqlType.Xml => 16,
                        _ => c.Size < 0 ? -1 : uni ? c.Size * 2 : c.Size,
                    });
                case "chars": return SqlTypes.IsString(c) || c.Type == SqlType.VarBinary ? (long)c.Size : null;
                // Precision and scale are given only for decimal, money and int here, whereas SQL
                // Server also gives precision for smallint, tinyint, bigint, real, float and
                // datetime.
                case "prec": return c.Type == SqlType.Decimal || c.Type == SqlType.Money ? (long)c.Precision : c.Type == SqlType.Int ? 10L : null;
                case "scale": return c.Type == SqlType.Decimal || c.Type == SqlType.Money ? (long)c.Scale : c.Type == SqlType.Int ? 0L : null;
                // The type name is the enum name in lower case, so Variant reads as "variant"
                // here, whereas SQL Server names that type sql_variant.
                case "name": return c.Type.ToString().ToLowerInvariant();
                default: return null;
            }
        }
    }
}
