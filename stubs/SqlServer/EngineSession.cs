// SQL Server stand-in (stubs/): not a SQL Server. One client connection's state: its SQLite connection, variables, transaction; runs T-SQL batches.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SQLitePCL;

namespace SqlServerStandIn
{
    public sealed partial class EngineSession : IDisposable
    {
        internal readonly Engine Engine;
        internal readonly EngineCatalog Catalog;
        SqliteConnection conn;
        internal sqlite3 Db => conn.Handle;
        public string Database { get; private set; }
        public bool InTransaction => TranCount > 0;

        static int lastSpid = 50;
        internal readonly int Spid = System.Threading.Interlocked.Increment(ref lastSpid);
        internal object LastIdentity;
        internal int LastRowCount;
        internal int TranCount;
        internal TSqlError LastError;
        bool noCount;

        sealed class Var { public ColumnInfo Type; public object Value; }
        Dictionary<string, Var> vars = new(StringComparer.OrdinalIgnoreCase);
        readonly List<string> tableVars = new();
        IResultSink sink;

        sealed class ReturnSignal : Exception { }
        sealed class BreakSignal : Exception { public bool Continue; }

        internal EngineSession(Engine engine, string name, string path)
        {
            Engine = engine;
            Catalog = new EngineCatalog(this);
            Connect(name, path);
        }

        void Connect(string name, string path)
        {
            var c = Engine.Connect(path);
            try
            {
                TFunc.Register(c, this);
                try { Sq.Exec(c.Handle, "PRAGMA journal_mode=WAL"); } catch (TSqlError) { }
                Sq.Exec(c.Handle, "PRAGMA busy_timeout=15000; PRAGMA trusted_schema=ON; PRAGMA synchronous=NORMAL; PRAGMA recursive_triggers=OFF;");
                if (Sq.Scalar(c.Handle, "SELECT 1 FROM main.sqlite_master WHERE name = '__files'") == null)
                    EngineCatalog.WriteFiles(c.Handle, EngineCatalog.DefaultFiles(Engine.DataFolder, name));
                Sq.Exec(c.Handle, EngineCatalog.Views);
            }
            catch { c.Dispose(); throw; }
            conn?.Dispose();
            conn = c;
            Database = name;
            attached.Clear();
        }

        public void Dispose() { conn?.Dispose(); conn = null; }

        // ---------- transactions

        public void BeginTransaction()
        {
            if (TranCount == 0) Sq.Exec(Db, "BEGIN IMMEDIATE");
            TranCount++;
        }

        public void Commit()
        {
            if (TranCount == 0) throw new TSqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--TranCount == 0) Sq.Exec(Db, "COMMIT");
        }

        public void Rollback()
        {
            if (TranCount == 0) throw new TSqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            TranCount = 0;
            if (raw.sqlite3_get_autocommit(Db) == 0) Sq.Exec(Db, "ROLLBACK");
        }

        // ---------- variables

        internal ColumnInfo VariableType(string name) => vars.TryGetValue(name, out var v) ? v.Type : null;

        object Lookup(string name)
        {
            if (vars.TryGetValue(name, out var v)) return v.Value;
            throw new TSqlError(137, "Must declare the scalar variable \"" + name + "\".", 15);
        }

        void Assign(string name, object value)
        {
            if (!vars.TryGetValue(name, out var v)) throw new TSqlError(137, "Must declare the scalar variable \"" + name + "\".", 15);
            v.Value = v.Type == null ? value : SqlTypes.ToSqlite(SqlTypes.ToClr(value, v.Type), v.Type.Type);
        }

        // ---------- batches

        static readonly IResultSink nullSink = new NullSink();
        sealed class NullSink : IResultSink
        {
            public void BeginResultSet(IReadOnlyList<ColumnInfo> columns) { }
            public void Row(object[] values) { }
            public void EndResultSet(int rowCount) { }
            public void RowsAffected(int count) { }
            public void DatabaseChanged(string database) { }
        }

        public void Execute(string sql, IReadOnlyList<ParamValue> parameters, IResultSink sink)
        {
            this.sink = sink ?? nullSink;
            vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            if (parameters != null)
                foreach (var p in parameters)
                {
                    string n = p.Name.StartsWith("@") ? p.Name : "@" + p.Name;
                    vars[n] = new Var { Type = SqlTypes.Make(p.Type, p.Size, p.Precision, p.Scale), Value = SqlTypes.ToSqlite(p.Value, p.Type) };
                }
            try { RunText(sql); }
            catch (ReturnSignal) { }
            finally
            {
                foreach (var t in tableVars) try { Sq.Exec(Db, "DROP TABLE IF EXISTS temp." + Translator.Quote(t)); } catch (TSqlError) { }
                tableVars.Clear();
                if (TranCount > 0 && raw.sqlite3_get_autocommit(Db) != 0) TranCount = 0;
            }
        }

        /// <summary>Parses T-SQL text and runs its statements in order.</summary>
        void RunText(string sql)
        {
            var script = new TSql160Parser(true).Parse(new StringReader(sql), out IList<ParseError> errors) as TSqlScript;
            if (errors.Count > 0)
                throw new TSqlError(errors[0].Message.StartsWith("Incorrect syntax") ? 102 : 156, errors[0].Message);
            // Variables stay declared across GO batches in the same text, unlike SQL Server, where
            // each batch has its own variables, so a DECLARE repeated in a later batch raises 134
            // here.
            foreach (var batch in script.Batches)
                foreach (var st in batch.Statements) Run(st);
        }

        void RunAll(IEnumerable<TSqlStatement> list) { foreach (var st in list) Run(st); }

        void Run(TSqlStatement st)
        {
            try { RunOne(st); }
            catch (TSqlError) { throw; }
            catch (ReturnSignal) { throw; }
            catch (BreakSignal) { throw; }
            catch (SqliteException e) { throw new TSqlError(50000, e.Message); }
            catch (OverflowException e) { throw new TSqlError(8115, "Arithmetic overflow error converting expression to data type. " + e.Message); }
            catch (FormatException e) { throw new TSqlError(245, "Conversion failed: " + e.Message); }
        }

        void RunOne(TSqlStatement st)
        {
            switch (st)
            {
                case SelectStatement s: Select(s); break;
                case InsertStatement s: Insert(s); break;
                case UpdateStatement s: Update(s); break;
                case DeleteStatement s: Delete(s); break;
                case CreateTableStatement s: CreateTable(s); break;
                case AlterTableAddTableElementStatement s: AlterAdd(s); break;
                case AlterTableAlterColumnStatement s: AlterColumn(s); break;
                case AlterTableDropTableElementStatement s: AlterDrop(s); break;
                case DropTableStatement s: DropTable(s); break;
                case TruncateTableStatement s: Truncate(s); break;
                case CreateIndexStatement s: CreateIndex(s); break;
                case DropIndexStatement s:
                    foreach (var c in s.DropIndexClauses.OfType<DropIndexClause>())
                        Sq.Exec(Db, "DROP INDEX IF EXISTS " + Translator.Quote(c.Object.BaseIdentifier.Value + "_" + c.Index.Value));
                    break;
                case CreateViewStatement s: CreateView(s.SchemaObjectName, s.SelectStatement, false); break;
                case CreateOrAlterViewStatement s: CreateView(s.SchemaObjectName, s.SelectStatement, true); break;
                case AlterViewStatement s: CreateView(s.SchemaObjectName, s.SelectStatement, true); break;
                case DropViewStatement s:
                    foreach (var o in s.Objects) Sq.Exec(Db, "DROP VIEW " + (s.IsIfExists ? "IF EXISTS " : "") + Translator.Quote(o.BaseIdentifier.Value));
                    break;
                case DeclareVariableStatement s: Declare(s); break;
                case DeclareTableVariableStatement s: DeclareTable(s); break;
                case SetVariableStatement s: SetVariable(s); break;
                case IfStatement s:
                    if (Predicate(s.Predicate, s)) Run(s.ThenStatement);
                    else if (s.ElseStatement != null) Run(s.ElseStatement);
                    break;
                case WhileStatement s: While(s); break;
                case BeginEndBlockStatement s: RunAll(s.StatementList.Statements); break;
                case TryCatchStatement s:
                    try { RunAll(s.TryStatements.Statements); }
                    catch (TSqlError e) { LastError = e; RunAll(s.CatchStatements.Statements); }
                    break;
                case BreakStatement _: throw new BreakSignal();
                case ContinueStatement _: throw new BreakSignal { Continue = true };
                case ReturnStatement _: throw new ReturnSignal();
                // PRINT is accepted and sends nothing, whereas SQL Server sends the text to the
                // client as an informational message.
                case PrintStatement _: break;
                case RaiseErrorStatement s: RaiseError(s); break;
                case ThrowStatement s:
                    // THROW with no arguments re-raises the last caught error wherever it appears,
                    // or does nothing if none was caught, whereas SQL Server allows it only inside
                    // a CATCH block and otherwise raises an error.
                    if (s.ErrorNumber == null) { if (LastError != null) throw LastError; break; }
                    throw new TSqlError(Convert.ToInt32(Eval(s.ErrorNumber, s)), Convert.ToString(Eval(s.Message, s)));
                case BeginTransactionStatement _: BeginTransaction(); break;
                case CommitTransactionStatement _: Commit(); break;
                case RollbackTransactionStatement _: Rollback(); break;
                // SAVE TRANSACTION does nothing here, and ROLLBACK always undoes the whole
                // transaction, whereas SQL Server sets a savepoint that ROLLBACK TRANSACTION with
                // its name can return to.
                case SaveTransactionStatement _: break;
                case UseStatement s: Use(s.DatabaseName.Value); break;
                case PredicateSetStatement s:
                    if ((s.Options & SetOptions.NoCount) != 0) noCount = s.IsOn;
                    break;
                case CreateDatabaseStatement s: CreateDatabase(s); break;
                case DropDatabaseStatement s:
                    foreach (var d in s.Databases)
                        if (!Engine.Drop(d.Value) && !s.IsIfExists) throw new TSqlError(3701, "Cannot drop the database '" + d.Value + "', because it does not exist or you do not have permission.");
                    break;
                case BackupDatabaseStatement s: Backup(s); break;
                case RestoreStatement s: Restore(s); break;
                // ALTER DATABASE is accepted and changes nothing, unlike SQL Server.
                case AlterDatabaseStatement _: break;
                case ExecuteStatement s: Exec(s); break;
                // GOTO and labels are accepted and ignored, so execution just goes on to the next
                // statement, whereas SQL Server jumps to the label.
                case GoToStatement _: case LabelStatement _: break;
                // These statements are accepted and create, change or drop nothing, so later EXEC
                // of a procedure still fails and no function, trigger, permission or schema takes
                // effect, unlike SQL Server.
                case CreateProcedureStatement _: case CreateFunctionStatement _: case CreateTriggerStatement _: case AlterProcedureStatement _:
                case AlterFunctionStatement _: case AlterTriggerStatement _: case DropProcedureStatement _: case DropFunctionStatement _: case DropTriggerStatement _:
                case GrantStatement _: case DenyStatement _: case RevokeStatement _: case CheckpointStatement _: case CreateStatisticsStatement _: case UpdateStatisticsStatement _:
                case CreateOrAlterProcedureStatement _: case CreateOrAlterFunctionStatement _: case CreateOrAlterTriggerStatement _: case AlterIndexStatement _:
                case CreateSchemaStatement _: case CreateTypeStatement _: case CreateUserStatement _: case CreateLoginStatement _: case CreateRoleStatement _:
                case AlterTableConstraintModificationStatement _: case AlterTableTriggerModificationStatement _: case AlterTableSetStatement _:
                    break;
                default:
                    if (st.GetType().Name.StartsWith("Set")) break; // SET options: accepted
                    throw new TSqlError(40000, "The SQL Server stand-in does not run " + st.GetType().Name + ".");
            }
        }

        void RaiseError(RaiseErrorStatement s)
        {
            string msg = Convert.ToString(Eval(s.FirstParameter, s));
            int sev = Convert.ToInt32(Eval(s.SecondParameter, s));
            var args = s.OptionalParameters.Select(p => Eval(p, s)).ToList();
            int ai = 0;
            msg = System.Text.RegularExpressions.Regex.Replace(msg, @"%[-+ 0#]*\d*(?:\.\d+)?[dsiuxXo]", m => ai < args.Count ? Convert.ToString(args[ai++]) : m.Value);
            // Severity 10 or below returns without sending any message, whereas SQL Server sends
            // an informational message, and width and precision in placeholders are ignored when
            // arguments are substituted.
            if (sev >= 11) throw new TSqlError(50000, msg, (byte)Math.Min(sev, 25));
        }

        void While(WhileStatement s)
        {
            for (int n = 0; Predicate(s.Predicate, s); n++)
            {
                if (n > 1000000) throw new TSqlError(40001, "WHILE loop ran too long in the stand-in.");
                try { Run(s.Statement); }
                catch (BreakSignal b) { if (!b.Continue) break; }
            }
        }

        void Use(string name)
        {
            string path = Engine.Find(name);
            if (path == null && name.Equals("master", StringComparison.OrdinalIgnoreCase)) path = Engine.Ensure("master", null);
            if (path == null) throw new TSqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            // USE inside an open transaction rolls it back here, whereas SQL Server allows USE in
            // a transaction and keeps it open.
            if (TranCount > 0) { Sq.Exec(Db, "ROLLBACK"); TranCount = 0; }
            string real = Path.GetFileNameWithoutExtension(path);
            if (!real.Equals(Database, StringComparison.Ordinal)) Connect(real, path);
            sink.DatabaseChanged(real);
        }

        readonly List<string> attached = new();

        /// <summary>Another database named in a query: attached under its own name.</summary>
        internal string Attach(string db)
        {
            if (db.Equals("master", StringComparison.OrdinalIgnoreCase) && Database.Equals("master", StringComparison.OrdinalIgnoreCase)) return "main";
            string key = db.ToLowerInvariant();
            if (!attached.Contains(key))
            {
                string path = Engine.Find(db) ?? (db.Equals("master", StringComparison.OrdinalIgnoreCase) ? Engine.Ensure("master", null) : null)
                    ?? throw new TSqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
                Sq.Exec(Db, "ATTACH DATABASE '" + path.Replace("'", "''") + "' AS " + Translator.Quote(key));
                attached.Add(key);
            }
            return key;
        }
    }
}
