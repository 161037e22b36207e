// SQL Server stand-in (stubs/): not a SQL Server. The statements: queries, DML, DDL, variables, databases, each run on SQLite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SQLitePCL;

namespace SqlServerStandIn
{
    public sealed partial class EngineSession
    {
        static string Q(string name) => Translator.Quote(name);
        static string Last(MultiPartIdentifier m) => m.Identifiers[^1].Value;

        int Step(string sql)
        {
            using var q = new Sq(Db, sql);
            q.Bind(Lookup);
            while (q.Step()) { }
            return raw.sqlite3_changes(Db);
        }

        void Affected(int n)
        {
            LastRowCount = n;
            if (!noCount) sink.RowsAffected(n);
        }

        /// <summary>The token index of the keyword before a fragment (INTO before its table, OPTION before hints).</summary>
        static int KeywordBefore(TSqlFragment f, TSqlTokenType type)
        {
            var tk = f.ScriptTokenStream;
            for (int i = f.FirstTokenIndex - 1; i >= 0; i--) if (tk[i].TokenType == type) return i;
            return f.FirstTokenIndex;
        }

        static int KeywordAfter(TSqlFragment after, int end, TSqlTokenType type)
        {
            var tk = after.ScriptTokenStream;
            for (int i = after.LastTokenIndex + 1; i <= end; i++) if (tk[i].TokenType == type) return i;
            return -1;
        }

        string SelectText(SelectStatement st, Translator tr)
        {
            if (st.Into != null) tr.Overrides[KeywordBefore(st.Into, TSqlTokenType.Into)] = (st.Into.LastTokenIndex, " ");
            int end = st.LastTokenIndex;
            if (st.OptimizerHints.Count > 0)
            {
                int opt = KeywordAfter(st.QueryExpression, end, TSqlTokenType.Option);
                if (opt >= 0) end = opt - 1;
            }
            var tk = st.ScriptTokenStream;
            while (end > st.FirstTokenIndex && (tk[end].TokenType == TSqlTokenType.Semicolon || tk[end].TokenType == TSqlTokenType.WhiteSpace)) end--;
            return tr.Tokens(st.FirstTokenIndex, end);
        }

        // ---------- SELECT

        void Select(SelectStatement st)
        {
            var tr = new Translator(this, st);
            string sql = SelectText(st, tr);
            var spec = Translator.First(st.QueryExpression);
            if (st.Into != null) { SelectInto(st, tr, sql); return; }
            if (spec != null && spec.SelectElements.Count > 0 && spec.SelectElements.All(e => e is SelectSetVariable))
            {
                var targets = spec.SelectElements.Cast<SelectSetVariable>().ToList();
                using var q = new Sq(Db, sql);
                q.Bind(Lookup);
                int n = 0;
                while (q.Step())
                {
                    n++;
                    for (int i = 0; i < targets.Count; i++)
                    {
                        object v = q.Value(i);
                        if (targets[i].AssignmentKind == AssignmentKind.AddEquals) v = Add(Lookup(targets[i].Variable.Name), v);
                        Assign(targets[i].Variable.Name, v);
                    }
                }
                LastRowCount = n;
                return;
            }
            Query(sql, tr, st.QueryExpression);
        }

        /// <summary>
        /// When either side is a string, both are joined as text, whereas SQL Server converts the
        /// string to the numeric side's type and fails if it cannot.
        /// </summary>
        static object Add(object a, object b) =>
            a == null || b == null ? null : a is string || b is string ? Convert.ToString(a) + Convert.ToString(b) : a is long la && b is long lb ? la + lb : (object)(Convert.ToDouble(a) + Convert.ToDouble(b));

        /// <summary>The result columns: declared types of plain columns, SQL Server's types of expressions.</summary>
        ColumnInfo[] Columns(Sq q, Translator tr, QueryExpression qe)
        {
            int n = q.ColumnCount;
            var els = tr.Elements(qe);
            var map = new (string Name, ColumnInfo Type)?[n];
            int stars = els.Count(e => e.Star);
            if (stars == 0 && els.Count == n) for (int i = 0; i < n; i++) map[i] = (els[i].Name, els[i].Type);
            else if (stars == 1)
            {
                int si = els.FindIndex(e => e.Star), after = els.Count - si - 1;
                for (int i = 0; i < si && i < n; i++) map[i] = (els[i].Name, els[i].Type);
                for (int k = 0; k < after && n - after + k >= 0; k++) map[n - after + k] = (els[si + 1 + k].Name, els[si + 1 + k].Type);
            }
            var cols = new ColumnInfo[n];
            for (int i = 0; i < n; i++)
            {
                var decl = SqlTypes.FromDecl(q.DeclType(i));
                var t = (qe is BinaryQueryExpression ? map[i]?.Type ?? decl : decl ?? map[i]?.Type) ?? (map[i] == null ? tr.StarColumn(qe, q.Name(i)) : null);
                cols[i] = SqlTypes.Copy(t) ?? new ColumnInfo { Type = (SqlType)(-1) };
                cols[i].Name = map[i]?.Name ?? q.Name(i) ?? "";
            }
            return cols;
        }

        void Query(string sql, Translator tr, QueryExpression qe)
        {
            using var q = new Sq(Db, sql);
            q.Bind(Lookup);
            var cols = Columns(q, tr, qe);
            var unknown = cols.Select((c, i) => (int)c.Type == -1 ? i : -1).Where(i => i >= 0).ToList();
            int count = 0;
            if (unknown.Count == 0)
            {
                sink.BeginResultSet(cols);
                while (q.Step()) { sink.Row(ToRow(q.Row(), cols)); count++; }
            }
            else
            {
                var rows = new List<object[]>();
                while (q.Step()) rows.Add(q.Row());
                foreach (int i in unknown)
                {
                    var v = rows.Select(r => r[i]).FirstOrDefault(x => x != null);
                    // The type of a column SQLite cannot name is guessed from its first non-null
                    // value, and becomes int when every value is NULL, whereas SQL Server knows
                    // each result type before any row is read.
                    var t = SqlTypes.FromValue(v) ?? SqlTypes.Make(SqlType.Int);
                    t.Name = cols[i].Name;
                    cols[i] = t;
                }
                sink.BeginResultSet(cols);
                foreach (var r in rows) { sink.Row(ToRow(r, cols)); count++; }
            }
            sink.EndResultSet(count);
            LastRowCount = count;
        }

        static object[] ToRow(object[] row, ColumnInfo[] cols)
        {
            var r = new object[row.Length];
            for (int i = 0; i < row.Length; i++)
            {
                try { r[i] = SqlTypes.ToClr(row[i], cols[i]); }
                catch (OverflowException) { throw new TSqlError(8115, "Arithmetic overflow error converting expression to data type " + cols[i].Type.ToString().ToLowerInvariant() + "."); }
            }
            return r;
        }

        static bool IsTemp(SchemaObjectName o) => o.BaseIdentifier.Value.StartsWith("#") || (o.DatabaseIdentifier?.Value.Equals("tempdb", StringComparison.OrdinalIgnoreCase) ?? false);

        void SelectInto(SelectStatement st, Translator tr, string sql)
        {
            ColumnInfo[] cols;
            using (var q = new Sq(Db, sql)) { q.Bind(Lookup); cols = Columns(q, tr, st.QueryExpression); }
            var spec = Translator.First(st.QueryExpression);
            var defs = new List<string>();
            for (int i = 0; i < cols.Length; i++)
            {
                bool identity = spec.SelectElements.Count == cols.Length && spec.SelectElements[i] is SelectScalarExpression se && se.Expression is IdentityFunctionCall;
                var c = cols[i];
                string name = string.IsNullOrEmpty(c.Name) ? "Column" + (i + 1) : c.Name;
                defs.Add(Q(name) + (identity ? " INTEGER PRIMARY KEY AUTOINCREMENT" : (int)c.Type == -1 ? "" : " " + SqlTypes.Decl(c) + (SqlTypes.IsText(c) ? " COLLATE " + TFunc.Collation : "")));
            }
            string table = st.Into.BaseIdentifier.Value;
            Sq.Exec(Db, "CREATE " + (IsTemp(st.Into) ? "TEMP " : "") + "TABLE " + Q(table) + " (" + string.Join(", ", defs) + ")");
            Affected(Step("INSERT INTO " + Q(table) + " " + sql));
        }

        // ---------- INSERT, UPDATE, DELETE

        (string Text, string Table) Target(TableReference t, Translator tr)
        {
            switch (t)
            {
                case NamedTableReference n: return (tr.TableName(n.SchemaObject, out _), n.SchemaObject.BaseIdentifier.Value);
                case VariableTableReference v: return (Q(v.Variable.Name.ToLowerInvariant()), v.Variable.Name.ToLowerInvariant());
                default: throw new TSqlError(40000, "The SQL Server stand-in cannot write to " + t.GetType().Name + ".");
            }
        }

        List<(string Name, string Type, bool Identity)> TableColumns(string table)
        {
            string ident = Catalog.Identity(table);
            return Sq.Rows(Db, "SELECT name, type FROM pragma_table_info(?)", table)
                .Select(r => ((string)r[0], (string)r[1], ident != null && ident.Equals((string)r[0], StringComparison.OrdinalIgnoreCase))).ToList();
        }

        void Insert(InsertStatement st)
        {
            var spec = st.InsertSpecification;
            var tr = new Translator(this, st);
            var (target, table) = Target(spec.Target, tr);
            var cols = spec.Columns.Select(c => Last(c.MultiPartIdentifier)).ToList();
            bool defaults = spec.InsertSource is ValuesInsertSource dv && dv.IsDefaultValues;
            if (cols.Count == 0 && !defaults)
            {
                cols = TableColumns(table).Where(c => !c.Identity).Select(c => c.Name).ToList();
                if (cols.Count == 0) throw new TSqlError(208, "Invalid object name '" + table + "'.");
            }
            string source;
            switch (spec.InsertSource)
            {
                case ValuesInsertSource v when v.IsDefaultValues: source = "DEFAULT VALUES"; break;
                case ValuesInsertSource v:
                    {
                        var types = cols.Select(c => Catalog.ColumnType(table, c)).ToList();
                        source = "VALUES " + string.Join(", ", v.RowValues.Select(r =>
                        {
                            if (r.ColumnValues.Count != cols.Count)
                                throw new TSqlError(r.ColumnValues.Count > cols.Count ? 110 : 109, "There are " + (r.ColumnValues.Count > cols.Count ? "more" : "fewer") + " columns in the INSERT statement than values specified in the VALUES clause.");
                            return "(" + string.Join(", ", r.ColumnValues.Select((e, i) => e is DefaultLiteral ? DefaultOf(table, cols[i]) : tr.DateSide(e, types[i]))) + ")";
                        }));
                        break;
                    }
                case SelectInsertSource s: source = tr.Emit(s.Select); break;
                default: throw new TSqlError(40000, "The SQL Server stand-in does not run INSERT ... EXEC.");
            }
            string sql = (st.WithCtesAndXmlNamespaces != null ? tr.Emit(st.WithCtesAndXmlNamespaces) + " " : "")
                + "INSERT INTO " + target + (cols.Count > 0 ? " (" + string.Join(", ", cols.Select(Q)) + ")" : "") + " " + source;
            int n = Step(sql);
            if (n > 0 && Catalog.Identity(table) != null) LastIdentity = raw.sqlite3_last_insert_rowid(Db);
            Affected(n);
        }

        string DefaultOf(string table, string col)
        {
            var r = Sq.Rows(Db, "SELECT dflt_value FROM pragma_table_info(?) WHERE name = ? COLLATE NOCASE", table, col);
            return r.Count > 0 && r[0][0] is string d ? d : "NULL";
        }

        /// <summary>The FROM entry that names the target of UPDATE/DELETE ... FROM: (table, name used in the query).</summary>
        static (string Table, string Ref)? FindTarget(FromClause from, string name)
        {
            IEnumerable<NamedTableReference> All(TableReference t) => t switch
            {
                NamedTableReference n => new[] { n },
                JoinTableReference j => All(j.FirstTableReference).Concat(All(j.SecondTableReference)),
                JoinParenthesisTableReference p => All(p.Join),
                _ => Array.Empty<NamedTableReference>(),
            };
            foreach (var n in from.TableReferences.SelectMany(All))
            {
                string bn = n.SchemaObject.BaseIdentifier.Value;
                if (n.Alias != null ? n.Alias.Value.Equals(name, StringComparison.OrdinalIgnoreCase) : bn.Equals(name, StringComparison.OrdinalIgnoreCase))
                    return (bn, n.Alias?.Value ?? bn);
            }
            // A table named once in FROM is the target even under an alias (UPDATE T ... FROM T AS A JOIN ...).
            var same = from.TableReferences.SelectMany(All).Where(n => n.SchemaObject.BaseIdentifier.Value.Equals(name, StringComparison.OrdinalIgnoreCase)).ToList();
            if (same.Count == 1) return (same[0].SchemaObject.BaseIdentifier.Value, same[0].Alias?.Value ?? name);
            return null;
        }

        void Update(UpdateStatement st)
        {
            var spec = st.UpdateSpecification;
            var tr = new Translator(this, st);
            var (target, table) = Target(spec.Target, tr);
            string refName = null;
            if (spec.FromClause != null)
            {
                var found = FindTarget(spec.FromClause, table);
                if (found != null) { table = found.Value.Table; refName = found.Value.Ref; target = Q(table); tr.QualifyColumns = true; }
            }
            var sets = new List<string>();
            foreach (var sc in spec.SetClauses)
            {
                if (sc is not AssignmentSetClause a || a.Column == null) throw new TSqlError(40000, "The SQL Server stand-in runs only SET column = value in UPDATE.");
                string col = Last(a.Column.MultiPartIdentifier);
                string val = tr.DateSide(a.NewValue, Catalog.ColumnType(table, col));
                string cur = refName != null ? Q(refName) + "." + Q(col) : Q(col);
                val = a.AssignmentKind switch
                {
                    AssignmentKind.AddEquals => "tsql_add(" + cur + ", " + val + ")",
                    AssignmentKind.SubtractEquals => "(" + cur + " - " + val + ")",
                    AssignmentKind.MultiplyEquals => "(" + cur + " * " + val + ")",
                    AssignmentKind.DivideEquals => "(" + cur + " / " + val + ")",
                    AssignmentKind.BitwiseOrEquals => "(" + cur + " | " + val + ")",
                    AssignmentKind.BitwiseAndEquals => "(" + cur + " & " + val + ")",
                    _ => val,
                };
                sets.Add(Q(col) + " = " + val);
                if (a.Variable != null) throw new TSqlError(40000, "The SQL Server stand-in does not run SET @v = column = value.");
            }
            string where = spec.WhereClause?.SearchCondition != null ? tr.Emit(spec.WhereClause.SearchCondition) : null;
            string sql;
            if (refName != null)
                sql = "UPDATE " + target + " AS \"__t\" SET " + string.Join(", ", sets) + " " + tr.Emit(spec.FromClause)
                    + " WHERE \"__t\".rowid = " + Q(refName) + ".rowid" + (where != null ? " AND (" + where + ")" : "");
            else
                sql = "UPDATE " + target + " SET " + string.Join(", ", sets) + (spec.FromClause != null ? " " + tr.Emit(spec.FromClause) : "") + (where != null ? " WHERE " + where : "");
            Affected(Step(sql));
        }

        void Delete(DeleteStatement st)
        {
            var spec = st.DeleteSpecification;
            var tr = new Translator(this, st);
            var (target, table) = Target(spec.Target, tr);
            string where = spec.WhereClause?.SearchCondition != null ? tr.Emit(spec.WhereClause.SearchCondition) : null;
            string sql;
            if (spec.FromClause != null)
            {
                var found = FindTarget(spec.FromClause, table);
                string from = tr.Emit(spec.FromClause);
                if (found == null) { from = "FROM " + target + ", " + from.TrimStart().Substring(4); found = (table, table); }
                sql = "DELETE FROM " + Q(found.Value.Table) + " WHERE rowid IN (SELECT " + Q(found.Value.Ref) + ".rowid " + from + (where != null ? " WHERE " + where : "") + ")";
            }
            else sql = "DELETE FROM " + target + (where != null ? " WHERE " + where : "");
            Affected(Step(sql));
        }

        // ---------- DDL

        string ColumnDef(string table, ColumnDefinition c, Translator tr, bool identityKey, bool pk, string dflt, bool alter)
        {
            string name = Q(c.ColumnIdentifier.Value);
            if (c.ComputedColumnExpression != null) return name + " AS (" + tr.Emit(c.ComputedColumnExpression) + ")";
            if (identityKey) return name + " INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL";
            var t = Translator.TypeOfRef(c.DataType) ?? SqlTypes.Make(SqlType.NVarChar, -1);
            bool notNull = c.Constraints.OfType<NullableConstraintDefinition>().Any(n => !n.Nullable) || pk;
            dflt ??= c.DefaultConstraint?.Expression != null ? tr.Emit(c.DefaultConstraint.Expression) : null;
            // An added NOT NULL column with no default is made nullable here, whereas SQL Server
            // accepts it only when the table is empty and keeps it NOT NULL.
            if (alter && notNull && dflt == null) notNull = false;
            var sb = new System.Text.StringBuilder(name + " " + SqlTypes.Decl(t));
            if (pk) sb.Append(" PRIMARY KEY");
            if (notNull) sb.Append(" NOT NULL");
            if (c.Constraints.OfType<UniqueConstraintDefinition>().Any(u => !u.IsPrimaryKey)) sb.Append(" UNIQUE");
            if (dflt != null) sb.Append(" DEFAULT (" + dflt + ")");
            if (SqlTypes.IsText(t)) sb.Append(" COLLATE " + TFunc.Collation);
            // a value longer than its column is refused (2628), as SQL Server does; trailing blanks may go
            if (t.Size > 0 && Translator.TypeText(c.DataType).Split('(')[0] is "char" or "varchar" or "nchar" or "nvarchar" or "binary" or "varbinary")
                sb.Append(" CONSTRAINT " + Q("2628:" + table + ":" + c.ColumnIdentifier.Value) + " CHECK (length(" + (SqlTypes.IsString(t) ? "rtrim(" + name + ", ' ')" : name) + ") <= " + t.Size + ")");
            return sb.ToString();
        }

        static List<string> KeyColumns(UniqueConstraintDefinition u) => u.Columns.Select(c => Last(c.Column.MultiPartIdentifier)).ToList();

        void CreateTable(CreateTableStatement st)
        {
            var tr = new Translator(this, st);
            var def = st.Definition;
            // Only the table's last name part is used, so schemas are dropped and dbo.T and
            // other.T are the same table here, unlike SQL Server.
            string table = st.SchemaObjectName.BaseIdentifier.Value;
            var idCol = def.ColumnDefinitions.FirstOrDefault(c => c.IdentityOptions != null);
            List<string> pk = null;
            foreach (var u in def.TableConstraints.OfType<UniqueConstraintDefinition>().Where(u => u.IsPrimaryKey)) pk = KeyColumns(u);
            foreach (var c in def.ColumnDefinitions)
                if (c.Constraints.OfType<UniqueConstraintDefinition>().Any(u => u.IsPrimaryKey)) pk = new List<string> { c.ColumnIdentifier.Value };
            var defaults = def.TableConstraints.OfType<DefaultConstraintDefinition>().Where(d => d.Column != null)
                .ToDictionary(d => d.Column.Value, d => tr.Emit(d.Expression), StringComparer.OrdinalIgnoreCase);
            bool pkIsId = idCol != null && pk != null && pk.Count == 1 && pk[0].Equals(idCol.ColumnIdentifier.Value, StringComparison.OrdinalIgnoreCase);
            bool singlePk = idCol == null && pk != null && pk.Count == 1;
            var parts = new List<string>();
            foreach (var c in def.ColumnDefinitions)
            {
                bool isPk = singlePk && pk[0].Equals(c.ColumnIdentifier.Value, StringComparison.OrdinalIgnoreCase);
                parts.Add(ColumnDef(table, c, tr, c == idCol, isPk, defaults.TryGetValue(c.ColumnIdentifier.Value, out var d) ? d : null, false));
            }
            // Only PRIMARY KEY, UNIQUE and DEFAULT constraints reach SQLite. FOREIGN KEY and CHECK
            // constraints are not created, so unlike SQL Server they are never enforced.
            if (pk != null && !pkIsId && !singlePk) parts.Add((idCol != null ? "UNIQUE (" : "PRIMARY KEY (") + string.Join(", ", pk.Select(Q)) + ")");
            foreach (var u in def.TableConstraints.OfType<UniqueConstraintDefinition>().Where(u => !u.IsPrimaryKey))
                parts.Add("UNIQUE (" + string.Join(", ", KeyColumns(u).Select(Q)) + ")");
            Sq.Exec(Db, "CREATE " + (IsTemp(st.SchemaObjectName) ? "TEMP " : "") + "TABLE " + Q(table) + " (" + string.Join(", ", parts) + ")");
            foreach (var c in def.ColumnDefinitions.Where(c => c.DataType != null && Translator.TypeText(c.DataType) is "timestamp" or "rowversion"))
            {
                // SQL Server fills a rowversion column on every insert and update
                string col = Q(c.ColumnIdentifier.Value), set = "BEGIN UPDATE " + Q(table) + " SET " + col + " = tsql_rowversion() WHERE rowid = NEW.rowid; END";
                Sq.Exec(Db, "CREATE TRIGGER " + Q(table + "_" + c.ColumnIdentifier.Value + "_ins") + " AFTER INSERT ON " + Q(table) + " " + set);
                Sq.Exec(Db, "CREATE TRIGGER " + Q(table + "_" + c.ColumnIdentifier.Value + "_upd") + " AFTER UPDATE ON " + Q(table) + " WHEN NEW." + col + " IS OLD." + col + " " + set);
            }
            // Only the identity seed is used. A non-default increment is ignored and values always
            // rise by one, whereas SQL Server steps by the declared increment.
            if (idCol?.IdentityOptions?.IdentitySeed != null)
            {
                long seed = System.Convert.ToInt64(Eval(idCol.IdentityOptions.IdentitySeed, st));
                if (seed != 1)
                    Sq.Exec(Db, "INSERT INTO " + (IsTemp(st.SchemaObjectName) ? "temp." : "main.") + "sqlite_sequence (name, seq) VALUES ('" + table.Replace("'", "''") + "', " + (seed - 1) + ")");
            }
        }

        void AlterAdd(AlterTableAddTableElementStatement st)
        {
            var tr = new Translator(this, st);
            string table = st.SchemaObjectName.BaseIdentifier.Value;
            foreach (var c in st.Definition.ColumnDefinitions)
                Sq.Exec(Db, "ALTER TABLE " + Q(table) + " ADD COLUMN " + ColumnDef(table, c, tr, false, false, null, true));
            foreach (var d in st.Definition.TableConstraints.OfType<DefaultConstraintDefinition>().Where(d => d.Column != null))
                if (DefaultOf(table, d.Column.Value) == "NULL")
                {
                    string expr = tr.Emit(d.Expression);
                    EditColumn(table, d.Column.Value, m => m.Value + " DEFAULT (" + expr + ")");
                }
            foreach (var u in st.Definition.TableConstraints.OfType<UniqueConstraintDefinition>())
            {
                var cols = KeyColumns(u);
                string name = u.ConstraintIdentifier?.Value ?? string.Join("_", cols);
                Sq.Exec(Db, "CREATE UNIQUE INDEX IF NOT EXISTS " + Q(table + "_" + name) + " ON " + Q(table) + " (" + string.Join(", ", cols.Select(Q)) + ")");
            }
        }

        /// <summary>ALTER COLUMN: the declared type in SQLite's stored CREATE TABLE is changed in place (values keep their storage).</summary>
        void AlterColumn(AlterTableAlterColumnStatement st)
        {
            if (st.DataType == null) return;
            var t = Translator.TypeOfRef(st.DataType);
            // without NOT NULL, SQL Server makes the column nullable
            string repl = SqlTypes.Decl(t) + (st.AlterTableAlterColumnOption == AlterTableAlterColumnOption.NotNull ? " NOT NULL" : "");
            EditColumn(st.SchemaObjectName.BaseIdentifier.Value, st.ColumnIdentifier.Value, m => m.Groups[1].Value + repl);
        }

        /// <summary>Rewrites one column's "name TYPE [NOT NULL]" in SQLite's stored CREATE TABLE text.</summary>
        void EditColumn(string table, string col, System.Text.RegularExpressions.MatchEvaluator edit)
        {
            var sql = Sq.Scalar(Db, "SELECT sql FROM main.sqlite_master WHERE type = 'table' AND name = ? COLLATE NOCASE", table) as string
                ?? throw new TSqlError(4902, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
            var re = new System.Text.RegularExpressions.Regex("(\"" + System.Text.RegularExpressions.Regex.Escape(col.Replace("\"", "\"\"")) + "\"\\s+)([A-Z_]+(?:\\([^)]*\\))?)((?:\\s+NOT NULL)?)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (!re.IsMatch(sql)) throw new TSqlError(4924, "ALTER TABLE ALTER COLUMN failed because column '" + col + "' does not exist in table '" + table + "'.");
            string newSql = re.Replace(sql, edit, 1);
            int ver = System.Convert.ToInt32(Sq.Scalar(Db, "PRAGMA schema_version"));
            Sq.Exec(Db, "PRAGMA writable_schema=ON");
            try { Sq.Rows(Db, "UPDATE main.sqlite_master SET sql = ? WHERE type = 'table' AND name = ? COLLATE NOCASE", newSql, table); }
            finally { Sq.Exec(Db, "PRAGMA schema_version=" + (ver + 1) + "; PRAGMA writable_schema=RESET"); }
        }

        void AlterDrop(AlterTableDropTableElementStatement st)
        {
            string table = st.SchemaObjectName.BaseIdentifier.Value;
            foreach (var e in st.AlterTableDropTableElements)
                if (e.TableElementType == TableElementType.Column)
                    Sq.Exec(Db, "ALTER TABLE " + Q(table) + " DROP COLUMN " + Q(e.Name.Value));
        }

        void DropTable(DropTableStatement st)
        {
            foreach (var o in st.Objects)
            {
                string name = o.BaseIdentifier.Value;
                bool temp = IsTemp(o);
                if (Sq.Scalar(Db, "SELECT 1 FROM " + (temp ? "temp" : "main") + ".sqlite_master WHERE type = 'table' AND name = ? COLLATE NOCASE", name) == null)
                {
                    if (st.IsIfExists) continue;
                    throw new TSqlError(3701, "Cannot drop the table '" + name + "', because it does not exist or you do not have permission.", 11);
                }
                Sq.Exec(Db, "DROP TABLE " + (temp ? "temp." : "main.") + Q(name));
            }
        }

        void Truncate(TruncateTableStatement st)
        {
            string name = st.TableName.BaseIdentifier.Value;
            Step("DELETE FROM " + Q(name));
            foreach (var schema in new[] { "main", "temp" })
                try { Sq.Rows(Db, "DELETE FROM " + schema + ".sqlite_sequence WHERE name = ? COLLATE NOCASE", name); } catch (TSqlError) { }
        }

        void CreateIndex(CreateIndexStatement st)
        {
            string table = st.OnName.BaseIdentifier.Value;
            // Only key columns and their sort order are used. INCLUDE columns and a WHERE filter
            // are ignored, so a filtered unique index here applies to every row, unlike SQL
            // Server.
            string cols = string.Join(", ", st.Columns.Select(c => Q(Last(c.Column.MultiPartIdentifier)) + (c.SortOrder == SortOrder.Descending ? " DESC" : "")));
            Sq.Exec(Db, "CREATE " + (st.Unique ? "UNIQUE " : "") + "INDEX " + (IsTemp(st.OnName) ? "temp." : "") + Q(table + "_" + st.Name.Value) + " ON " + Q(table) + " (" + cols + ")");
        }

        void CreateView(SchemaObjectName name, SelectStatement sel, bool replace)
        {
            var tr = new Translator(this, sel);
            if (replace) Sq.Exec(Db, "DROP VIEW IF EXISTS " + Q(name.BaseIdentifier.Value));
            Sq.Exec(Db, "CREATE VIEW " + Q(name.BaseIdentifier.Value) + " AS " + SelectText(sel, tr));
        }

        // ---------- variables and control flow

        /// <summary>A scalar expression's value, as SQLite holds it.</summary>
        object Eval(ScalarExpression e, TSqlFragment statement)
        {
            if (e == null) return null;
            var tr = new Translator(this, statement);
            using var q = new Sq(Db, "SELECT " + tr.Emit(e));
            q.Bind(Lookup);
            return q.Step() ? q.Value(0) : null;
        }

        bool Predicate(BooleanExpression p, TSqlFragment statement)
        {
            var tr = new Translator(this, statement);
            using var q = new Sq(Db, "SELECT CASE WHEN " + tr.Emit(p) + " THEN 1 ELSE 0 END");
            q.Bind(Lookup);
            return q.Step() && q.Value(0) is long l && l == 1;
        }

        void Declare(DeclareVariableStatement st)
        {
            foreach (var d in st.Declarations)
            {
                string name = d.VariableName.Value;
                if (vars.ContainsKey(name)) throw new TSqlError(134, "The variable name '" + name + "' has already been declared. Variable names must be unique within a query batch or stored procedure.", 15);
                vars[name] = new Var { Type = Translator.TypeOfRef(d.DataType) };
                if (d.Value != null) Assign(name, Eval(d.Value, st));
            }
        }

        void DeclareTable(DeclareTableVariableStatement st)
        {
            var tr = new Translator(this, st);
            string name = st.Body.VariableName.Value.ToLowerInvariant();
            var parts = st.Body.Definition.ColumnDefinitions.Select(c => ColumnDef(name, c, tr, c.IdentityOptions != null, false, null, false)).ToList();
            Sq.Exec(Db, "DROP TABLE IF EXISTS temp." + Q(name));
            // Table variables live in SQLite's temp schema, so a ROLLBACK may undo changes made to
            // them, whereas in SQL Server changes to a table variable are kept after ROLLBACK.
            Sq.Exec(Db, "CREATE TEMP TABLE " + Q(name) + " (" + string.Join(", ", parts) + ")");
            tableVars.Add(name);
        }

        void SetVariable(SetVariableStatement st)
        {
            string name = st.Variable.Name;
            object v = Eval(st.Expression, st);
            if (st.AssignmentKind == AssignmentKind.AddEquals) v = Add(Lookup(name), v);
            Assign(name, v);
        }

        void Exec(ExecuteStatement st)
        {
            var spec = st.ExecuteSpecification;
            if (spec.ExecutableEntity is ExecutableStringList sl)
            {
                string text = string.Concat(sl.Strings.Select(s => System.Convert.ToString(Eval(s, st))));
                var saved = vars;
                vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase); // dynamic SQL sees no outer variables
                try { RunText(text); } catch (ReturnSignal) { } finally { vars = saved; }
                return;
            }
            // Every stored procedure call ends in 2812 here, including system procedures such as
            // sp_executesql, whereas SQL Server runs them.
            string proc = (spec.ExecutableEntity as ExecutableProcedureReference)?.ProcedureReference?.ProcedureReference?.Name?.BaseIdentifier?.Value ?? "?";
            throw new TSqlError(2812, "Could not find stored procedure '" + proc + "'.");
        }

        // ---------- databases: CREATE, BACKUP, RESTORE

        void CreateDatabase(CreateDatabaseStatement st)
        {
            string name = st.DatabaseName.Value;
            if (Engine.Find(name) != null || name.Equals("tempdb", StringComparison.OrdinalIgnoreCase))
                throw new TSqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
            var files = new List<EngineCatalog.FileSpec>();
            void Add(FileDeclaration f, int type)
            {
                var spec = new EngineCatalog.FileSpec { Type = type, Name = name + (type == 1 ? "_log" : "") };
                foreach (var o in f.Options)
                    switch (o)
                    {
                        case NameFileDeclarationOption n: spec.Name = n.LogicalFileName.Identifier?.Value ?? n.LogicalFileName.Value; break;
                        case FileNameFileDeclarationOption fn: spec.Path = fn.OSFileName.Value; break;
                        case SizeFileDeclarationOption sz: spec.Size = Pages(sz.Size, sz.Units); break;
                        case MaxSizeFileDeclarationOption mx: spec.MaxSize = mx.Unlimited || mx.MaxSize == null ? -1 : Pages(mx.MaxSize, mx.Units); break;
                        case FileGrowthFileDeclarationOption g:
                            spec.Percent = g.Units == MemoryUnit.Percent;
                            spec.Growth = spec.Percent ? int.Parse(g.GrowthIncrement.Value) : Pages(g.GrowthIncrement, g.Units);
                            break;
                    }
                spec.Path ??= Path.Combine(Engine.DataFolder, spec.Name + (type == 1 ? ".ldf" : ".mdf"));
                files.Add(spec);
            }
            foreach (var g in st.FileGroups) foreach (var f in g.FileDeclarations) Add(f, 0);
            foreach (var f in st.LogOn) Add(f, 1);
            var defaults = EngineCatalog.DefaultFiles(Engine.DataFolder, name);
            if (!files.Any(f => f.Type == 0)) files.Add(defaults[0]);
            if (!files.Any(f => f.Type == 1)) files.Add(defaults[1]);
            Engine.Create(name, files);
        }

        static int Pages(Literal size, MemoryUnit unit)
        {
            double v = double.Parse(size.Value, System.Globalization.CultureInfo.InvariantCulture);
            double kb = unit switch { MemoryUnit.KB => v, MemoryUnit.GB => v * 1024 * 1024, MemoryUnit.TB => v * 1024 * 1024 * 1024, _ => v * 1024 };
            return (int)Math.Min(int.MaxValue, Math.Ceiling(kb / 8));
        }

        string Text(ScalarExpression e, TSqlFragment st) => e is StringLiteral s ? s.Value : System.Convert.ToString(Eval(e, st));
        string Text(IdentifierOrValueExpression e, TSqlFragment st) => e.Identifier?.Value ?? (e.ValueExpression != null ? Text(e.ValueExpression, st) : e.Value);

        void Backup(BackupDatabaseStatement st)
        {
            string name = Text(st.DatabaseName, st);
            string src = Engine.Find(name) ?? throw new TSqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            var dev = st.Devices.FirstOrDefault()?.PhysicalDevice ?? throw new TSqlError(3201, "Cannot open backup device.");
            string dest = Engine.DiskPath(Text(dev, st));
            // An existing backup file is replaced, whereas SQL Server by default (NOINIT) appends
            // a new backup set to the file.
            File.Delete(dest);
            using var c = Engine.Connect(src);
            Sq.Exec(c.Handle, "VACUUM INTO '" + dest.Replace("'", "''") + "'");
        }

        void Restore(RestoreStatement st)
        {
            // RESTORE FILELISTONLY, HEADERONLY and VERIFYONLY return no result here, whereas SQL
            // Server returns result sets or checks the backup.
            if (st.Kind != RestoreStatementKind.Database) return;
            string name = Text(st.DatabaseName, st);
            var dev = st.Devices.FirstOrDefault()?.PhysicalDevice ?? throw new TSqlError(3201, "Cannot open backup device.");
            string raw0 = Text(dev, st), bak = Engine.DiskPath(raw0);
            if (!File.Exists(bak))
                throw new TSqlError(3201, "Cannot open backup device '" + raw0 + "'. Operating system error 2(The system cannot find the file specified.).");
            if (name.Equals(Database, StringComparison.OrdinalIgnoreCase))
                throw new TSqlError(3101, "Exclusive access could not be obtained because the database is in use.");
            var moves = st.Options.OfType<MoveRestoreOption>().Select(m => (Logical: Text(m.LogicalFileName, st), Physical: Text(m.OSFileName, st))).ToList();
            using (var from = Engine.Connect(bak))
            {
                var logical = Sq.Rows(from.Handle, "SELECT name FROM main.__files").Select(r => (string)r[0]).ToList();
                foreach (var m in moves)
                    if (!logical.Contains(m.Logical, StringComparer.OrdinalIgnoreCase))
                        throw new TSqlError(3234, "Logical file '" + m.Logical + "' is not part of database '" + name + "'. Use RESTORE FILELISTONLY to list the logical file names.");
                string path = Engine.Find(name) ?? Path.Combine(Engine.DataFolder, name + ".db");
                using var to = Engine.Connect(path);
                from.BackupDatabase(to);
                foreach (var m in moves)
                    Sq.Rows(to.Handle, "UPDATE main.__files SET physical_name = ? WHERE name = ? COLLATE NOCASE", m.Physical, m.Logical);
            }
        }
    }
}
