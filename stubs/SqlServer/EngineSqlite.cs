// SQL Server stand-in (stubs/): not a SQL Server. A thin layer over SQLite's own statement calls.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using SQLitePCL;

namespace SqlServerStandIn
{
    /// <summary>One prepared SQLite statement: bind, step, read columns with their declared types.</summary>
    sealed class Sq : IDisposable
    {
        readonly sqlite3 db;
        sqlite3_stmt st;
        public readonly string Sql;

        public Sq(sqlite3 db, string sql)
        {
            this.db = db; Sql = sql;
            int rc = raw.sqlite3_prepare_v2(db, sql, out st, out string _);
            if (rc != raw.SQLITE_OK) throw Error(db, sql);
        }

        public int ColumnCount => raw.sqlite3_column_count(st);
        public string Name(int i) => raw.sqlite3_column_name(st, i).utf8_to_string();
        public string DeclType(int i) => raw.sqlite3_column_decltype(st, i).utf8_to_string();

        /// <summary>Binds each @name of the statement from the lookup (names are lower case).</summary>
        public void Bind(Func<string, object> lookup)
        {
            int n = raw.sqlite3_bind_parameter_count(st);
            for (int i = 1; i <= n; i++)
            {
                string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                if (name == null) continue;
                Bind(i, lookup(name));
            }
        }

        public void Bind(int i, object v)
        {
            switch (v)
            {
                case null: case DBNull _: raw.sqlite3_bind_null(st, i); break;
                case long l: raw.sqlite3_bind_int64(st, i, l); break;
                case double d: raw.sqlite3_bind_double(st, i, d); break;
                case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
                default: raw.sqlite3_bind_text(st, i, v.ToString()); break;
            }
        }

        /// <summary>True while there is a row.</summary>
        public bool Step()
        {
            int rc = raw.sqlite3_step(st);
            if (rc == raw.SQLITE_ROW) return true;
            if (rc == raw.SQLITE_DONE) return false;
            throw Error(db, Sql);
        }

        public object Value(int i)
        {
            switch (raw.sqlite3_column_type(st, i))
            {
                case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(st, i);
                case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(st, i);
                case raw.SQLITE_TEXT: return raw.sqlite3_column_text(st, i).utf8_to_string();
                case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(st, i).ToArray();
                default: return null;
            }
        }

        public object[] Row()
        {
            var r = new object[ColumnCount];
            for (int i = 0; i < r.Length; i++) r[i] = Value(i);
            return r;
        }

        public void Dispose() { st?.Dispose(); st = null; }

        /// <summary>Runs one statement with no parameters; gives the first column of its first row.</summary>
        public static object Scalar(sqlite3 db, string sql, params object[] args)
        {
            using var q = new Sq(db, sql);
            for (int i = 0; i < args.Length; i++) q.Bind(i + 1, args[i]);
            return q.Step() ? q.Value(0) : null;
        }

        public static List<object[]> Rows(sqlite3 db, string sql, params object[] args)
        {
            using var q = new Sq(db, sql);
            for (int i = 0; i < args.Length; i++) q.Bind(i + 1, args[i]);
            var rows = new List<object[]>();
            while (q.Step()) rows.Add(q.Row());
            return rows;
        }

        public static void Exec(sqlite3 db, string sql)
        {
            int rc = raw.sqlite3_exec(db, sql, null, null, out string err);
            if (rc != raw.SQLITE_OK) throw Error(db, sql, err);
        }

        /// <summary>SQLite's error as SQL Server would name it.</summary>
        public static TSqlError Error(sqlite3 db, string sql, string msg = null)
        {
            msg ??= raw.sqlite3_errmsg(db).utf8_to_string();
            Match m;
            if ((m = Regex.Match(msg, @"^no such table: (?:\w+\.)?(.+)$")).Success)
                return new TSqlError(208, "Invalid object name '" + m.Groups[1].Value + "'.");
            if ((m = Regex.Match(msg, @"^no such column: (.+)$")).Success)
                return new TSqlError(207, "Invalid column name '" + Regex.Replace(m.Groups[1].Value, " - should this be.*$", "").Split('.')[^1].Trim('"') + "'.");
            if ((m = Regex.Match(msg, @"^(?:UNIQUE|PRIMARY KEY) constraint failed: ([^.]+)\.(.+?)(?:,.*)?$")).Success)
                return new TSqlError(2627, "Violation of PRIMARY KEY or UNIQUE KEY constraint on '" + m.Groups[2].Value + "'. Cannot insert duplicate key in object 'dbo." + m.Groups[1].Value + "'.", 14);
            if ((m = Regex.Match(msg, @"^NOT NULL constraint failed: ([^.]+)\.(.+)$")).Success)
                return new TSqlError(515, "Cannot insert the value NULL into column '" + m.Groups[2].Value + "', table 'dbo." + m.Groups[1].Value + "'; column does not allow nulls. INSERT fails.");
            if ((m = Regex.Match(msg, @"^CHECK constraint failed: 2628:(.*):(.+)$")).Success)
                return new TSqlError(2628, "String or binary data would be truncated in table '" + System.IO.Path.GetFileNameWithoutExtension(raw.sqlite3_db_filename(db, "main").utf8_to_string())
                    + ".dbo." + m.Groups[1].Value + "', column '" + m.Groups[2].Value + "'.");
            if ((m = Regex.Match(msg, @"^(?:table|index|view) (?:""?)(.+?)(?:""?) already exists$")).Success)
                return new TSqlError(2714, "There is already an object named '" + m.Groups[1].Value + "' in the database.");
            if ((m = Regex.Match(msg, @"^ambiguous column name: (.+)$")).Success)
                return new TSqlError(209, "Ambiguous column name '" + m.Groups[1].Value.Split('.')[^1] + "'.");
            if ((m = Regex.Match(msg, @"^near ""(.*)"": syntax error$")).Success)
                return new TSqlError(102, "Incorrect syntax near '" + m.Groups[1].Value + "'. (SQLite: " + sql + ")");
            // SQLite gives up after the session's 15-second busy_timeout and reports 1222, whereas
            // SQL Server by default waits for a lock with no time limit (LOCK_TIMEOUT -1).
            if (msg.StartsWith("database is locked") || msg.StartsWith("database table is locked"))
                return new TSqlError(1222, "Lock request time out period exceeded.");
            if (msg.StartsWith("no such function"))
                return new TSqlError(195, "'" + msg.Substring(msg.IndexOf(':') + 1).Trim() + "' is not a recognized built-in function name.");
            var custom = Regex.Match(msg, @"^TSQL(\d+): (.*)$", RegexOptions.Singleline);
            if (custom.Success) return new TSqlError(int.Parse(custom.Groups[1].Value), custom.Groups[2].Value);
            return new TSqlError(50000, msg + " (SQLite: " + sql + ")");
        }
    }
}
