// SQL Server stand-in (stubs/): not a SQL Server. Rewrites one parsed T-SQL statement into SQLite text, and infers SQL Server's result types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>The tables a FROM clause brings in: alias or name, and either a table or a derived query.</summary>
    sealed class Scope
    {
        public Scope Parent;
        public readonly List<(string Name, string Table, QueryExpression Derived)> Tables = new();
    }

    /// <summary>
    /// Emits SQLite text for T-SQL fragments: tokens are copied as they are, except the fragments that SQLite
    /// reads otherwise (TOP, functions, CAST/CONVERT, +, table hints, names with dbo. or #, N'..', 0x..).
    /// </summary>
    sealed class Translator : TSqlFragmentVisitor
    {
        readonly EngineSession s;
        readonly IList<TSqlParserToken> tk;
        readonly Dictionary<int, List<TSqlFragment>> starts = new();
        readonly Dictionary<TSqlFragment, Scope> scopes = new();
        readonly HashSet<TSqlFragment> active = new();
        /// <summary>Token ranges replaced by fixed text (start token -> end token, text).</summary>
        public readonly Dictionary<int, (int End, string Text)> Overrides = new();
        /// <summary>In UPDATE ... FROM, unqualified columns get their table's name, since the target is joined twice.</summary>
        public bool QualifyColumns;
        Scope cur = new Scope();
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public Translator(EngineSession s, TSqlFragment statement)
        {
            this.s = s;
            tk = statement.ScriptTokenStream;
            s.Catalog.Refresh();
            statement.Accept(this);
        }

        // ---------- collecting: scopes and the fragments that need rewriting

        public override void Visit(TSqlFragment node)
        {
            if (!scopes.ContainsKey(node)) scopes[node] = cur;
            if (node.FirstTokenIndex >= 0 && Wants(node))
            {
                if (!starts.TryGetValue(node.FirstTokenIndex, out var l)) starts[node.FirstTokenIndex] = l = new List<TSqlFragment>();
                l.Add(node);
            }
        }

        public override void ExplicitVisit(QuerySpecification node) => InScope(node.FromClause, null, () => base.ExplicitVisit(node));
        public override void ExplicitVisit(UpdateSpecification node) => InScope(node.FromClause, node.Target, () => base.ExplicitVisit(node));
        public override void ExplicitVisit(DeleteSpecification node) => InScope(node.FromClause, node.Target, () => base.ExplicitVisit(node));

        void InScope(FromClause from, TableReference target, Action visit)
        {
            var sc = new Scope { Parent = cur };
            if (from != null) foreach (var t in from.TableReferences) AddTables(sc, t);
            if (target != null && sc.Tables.Count == 0) AddTables(sc, target);
            var old = cur; cur = sc;
            visit();
            cur = old;
        }

        void AddTables(Scope sc, TableReference t)
        {
            switch (t)
            {
                case NamedTableReference n:
                    sc.Tables.Add((n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value, n.SchemaObject.BaseIdentifier.Value, null)); break;
                case QueryDerivedTable d: sc.Tables.Add((d.Alias?.Value ?? "", null, d.QueryExpression)); break;
                case JoinTableReference j: AddTables(sc, j.FirstTableReference); AddTables(sc, j.SecondTableReference); break;
                case JoinParenthesisTableReference p: AddTables(sc, p.Join); break;
                case VariableTableReference v: sc.Tables.Add((v.Alias?.Value ?? v.Variable.Name, v.Variable.Name, null)); break;
            }
        }

        static bool Wants(TSqlFragment f) => f switch
        {
            QuerySpecification q => q.TopRowFilter != null || q.OffsetClause != null,
            SelectScalarExpression e => e.ColumnName != null && e.ColumnName.FirstTokenIndex < e.Expression.FirstTokenIndex,
            SelectSetVariable _ or NamedTableReference _ or VariableTableReference _ or ColumnReferenceExpression _ => true,
            FunctionCall _ or CastCall _ or ConvertCall _ or TryCastCall _ or TryConvertCall _ or LeftFunctionCall _ or RightFunctionCall _ => true,
            GlobalVariableExpression _ or ParameterlessCall _ or IIfCall _ or IdentityFunctionCall _ => true,
            BinaryExpression b => b.BinaryExpressionType is BinaryExpressionType.Add or BinaryExpressionType.BitwiseXor or BinaryExpressionType.Divide,
            BooleanComparisonExpression _ or BooleanTernaryExpression _ or ExistsPredicate _ => true,
            _ => false,
        };

        // ---------- emitting

        public string Emit(TSqlFragment f)
        {
            if (f == null) return "";
            if (f.FirstTokenIndex < 0) return "";
            if (!active.Add(f)) return Tokens(f.FirstTokenIndex, f.LastTokenIndex);
            try { return Rewrite(f) ?? Tokens(f.FirstTokenIndex, f.LastTokenIndex); }
            finally { active.Remove(f); }
        }

        public string Tokens(int a, int b)
        {
            var sb = new StringBuilder();
            for (int i = a; i <= b; i++)
            {
                if (Overrides.TryGetValue(i, out var ov) && ov.End <= b) { sb.Append(ov.Text); i = ov.End; continue; }
                TSqlFragment pick = null;
                if (starts.TryGetValue(i, out var l))
                    foreach (var f in l)
                        if (!active.Contains(f) && f.LastTokenIndex <= b && (pick == null || f.LastTokenIndex > pick.LastTokenIndex)) pick = f;
                if (pick != null) { sb.Append(' ').Append(Emit(pick)).Append(' '); i = pick.LastTokenIndex; continue; }
                sb.Append(Token(i));
            }
            return sb.ToString();
        }

        static readonly HashSet<string> sqliteReserved = new(StringComparer.OrdinalIgnoreCase)
        { "limit", "offset", "notnull", "isnull", "returning", "autoincrement", "window", "indexed", "nothing", "glob", "regexp", "match", "escape", "collate", "vacuum", "pragma", "attach", "detach", "analyze", "reindex", "temp", "temporary", "instead", "raise", "abort", "fail", "ignore", "conflict", "exclusive", "deferred", "immediate", "virtual", "without", "filter", "groups", "others", "ties", "exclude", "materialized", "generated", "always" };

        string Token(int i)
        {
            var t = tk[i];
            string x = t.Text;
            switch (t.TokenType)
            {
                case TSqlTokenType.Variable: return x.ToLowerInvariant();
                case TSqlTokenType.UnicodeStringLiteral: return x.Substring(1);
                case TSqlTokenType.HexLiteral: return Hex(x);
                case TSqlTokenType.Money: return x.TrimStart('$');
                case TSqlTokenType.Exists: return " "; // ExistsPredicate writes it
                case TSqlTokenType.Identifier:
                    // Every collation named after COLLATE is replaced by one fixed collation, so
                    // all of them compare alike here, unlike SQL Server, where each named
                    // collation sets its own case and accent rules.
                    if (PrevKeyword(i) == TSqlTokenType.Collate) return TFunc.Collation;
                    if (x.StartsWith("#") || sqliteReserved.Contains(x)) return Quote(x);
                    return x;
                case TSqlTokenType.QuotedIdentifier:
                    if (x.StartsWith("[")) return Quote(x.Substring(1, x.Length - 2).Replace("]]", "]"));
                    return x;
                default: return x;
            }
        }

        TSqlTokenType PrevKeyword(int i)
        {
            for (int j = i - 1; j >= 0; j--)
                if (tk[j].TokenType != TSqlTokenType.WhiteSpace && tk[j].TokenType != TSqlTokenType.MultilineComment && tk[j].TokenType != TSqlTokenType.SingleLineComment) return tk[j].TokenType;
            return TSqlTokenType.None;
        }

        static string Hex(string x)
        {
            string h = x.Substring(2);
            if (h.Length % 2 == 1) h = "0" + h;
            // Hex literals of up to eight digits become plain integers (0x1F gives 31), while SQL
            // Server types every 0x literal as varbinary; longer ones stay binary as SQLite blob
            // literals.
            if (h.Length <= 8 && h.Length > 0) return long.Parse(h, NumberStyles.HexNumber, Inv).ToString(Inv);
            return "X'" + h + "'";
        }

        public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

        /// <summary>A table's name as SQLite knows it: no database or dbo, catalog views by their stand-in names.</summary>
        public string TableName(SchemaObjectName o, out bool catalog)
        {
            catalog = false;
            string db = o.DatabaseIdentifier?.Value, schema = o.SchemaIdentifier?.Value, name = o.BaseIdentifier.Value;
            string lower = name.ToLowerInvariant();
            if (schema != null && (schema.Equals("sys", StringComparison.OrdinalIgnoreCase) || schema.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)))
            {
                catalog = true;
                // another database's files (master.sys.database_files): that database's own list
                if (lower == "database_files" && db != null && !db.Equals(s.Database, StringComparison.OrdinalIgnoreCase))
                    return Quote(s.Attach(db)) + "." + Quote("__files");
                return Quote(schema.Equals("sys", StringComparison.OrdinalIgnoreCase) ? "sys." + lower : "INFORMATION_SCHEMA." + name.ToUpperInvariant());
            }
            if (EngineCatalog.OldCatalog.Contains(lower))
            {
                catalog = true;
                return Quote(db != null && db.Equals("tempdb", StringComparison.OrdinalIgnoreCase) ? "tempdb." + lower : lower);
            }
            if (db != null && !db.Equals("tempdb", StringComparison.OrdinalIgnoreCase) && !db.Equals(s.Database, StringComparison.OrdinalIgnoreCase))
                return Quote(s.Attach(db)) + "." + Quote(name);
            return Quote(name);
        }

        // ---------- rewriting fragment by fragment; null: copy the tokens

        string Rewrite(TSqlFragment f)
        {
            switch (f)
            {
                case QuerySpecification q: return Query(q);
                case SelectScalarExpression e: return Emit(e.Expression) + " AS " + Alias(e.ColumnName);
                case SelectSetVariable v: return Emit(v.Expression);
                case NamedTableReference n:
                    {
                        string name = TableName(n.SchemaObject, out bool catalog);
                        string alias = n.Alias != null ? Quote(n.Alias.Value) : catalog ? Quote(n.SchemaObject.BaseIdentifier.Value) : null;
                        return name + (alias == null ? "" : " AS " + alias);
                    }
                case VariableTableReference vt: return Quote(vt.Variable.Name.ToLowerInvariant()) + (vt.Alias != null ? " AS " + Quote(vt.Alias.Value) : " AS " + Quote(vt.Variable.Name));
                case ColumnReferenceExpression c: return Column(c);
                case FunctionCall fc: return Function(fc);
                case CastCall cc: return Convert(cc.Parameter, cc.DataType, null);
                case TryCastCall tc: return Convert(tc.Parameter, tc.DataType, null);
                case ConvertCall cv: return Convert(cv.Parameter, cv.DataType, cv.Style);
                case TryConvertCall tv: return Convert(tv.Parameter, tv.DataType, tv.Style);
                case LeftFunctionCall l: return "tsql_left(" + Args(l.Parameters) + ")";
                case RightFunctionCall r: return "tsql_right(" + Args(r.Parameters) + ")";
                case IIfCall iif: return "(CASE WHEN " + Emit(iif.Predicate) + " THEN " + Emit(iif.ThenExpression) + " ELSE " + Emit(iif.ElseExpression) + " END)";
                // IDENTITY(type, seed, increment) in SELECT INTO yields NULL for every row here,
                // whereas SQL Server fills the new column with numbered identity values.
                case IdentityFunctionCall _: return "NULL";
                case ExistsPredicate ep: return "EXISTS " + Emit(ep.Subquery);
                case ParameterlessCall p:
                    // CURRENT_USER, SESSION_USER, SYSTEM_USER and USER all become the literal
                    // 'dbo' here; SQL Server returns the session's actual user name, and for
                    // SYSTEM_USER a login name.
                    return p.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? "tsql_getdate()" : "'dbo'";
                case GlobalVariableExpression g: return Global(g.Name);
                case BinaryExpression b: return Binary(b);
                case BooleanComparisonExpression bc:
                    {
                        var lt = TypeOf(bc.FirstExpression); var rt = TypeOf(bc.SecondExpression);
                        if (SqlTypes.IsDate(lt) == SqlTypes.IsDate(rt)) return null;
                        return DateSide(bc.FirstExpression, rt) + Tokens(bc.FirstExpression.LastTokenIndex + 1, bc.SecondExpression.FirstTokenIndex - 1) + DateSide(bc.SecondExpression, lt);
                    }
                case BooleanTernaryExpression bt:
                    {
                        var t0 = TypeOf(bt.FirstExpression);
                        if (!SqlTypes.IsDate(t0)) return null;
                        return Emit(bt.FirstExpression) + Tokens(bt.FirstExpression.LastTokenIndex + 1, bt.SecondExpression.FirstTokenIndex - 1)
                            + DateSide(bt.SecondExpression, t0) + " AND " + DateSide(bt.ThirdExpression, t0);
                    }
            }
            return null;
        }

        /// <summary>A value compared with or stored into a date: normalized to the stored date text unless it is a date already.</summary>
        public string DateSide(ScalarExpression e, ColumnInfo other)
        {
            if (!SqlTypes.IsDate(other) || SqlTypes.IsDate(TypeOf(e)) || e is NullLiteral) return Emit(e);
            return "tsql_dt(" + Emit(e) + ")";
        }

        string Alias(IdentifierOrValueExpression a) => a.Identifier != null ? Quote(a.Identifier.Value) : Quote(a.Value);

        string Query(QuerySpecification q)
        {
            var added = new List<int>();
            void Skip(TSqlFragment f) { if (f != null && f.FirstTokenIndex >= 0) { Overrides[f.FirstTokenIndex] = (f.LastTokenIndex, " "); added.Add(f.FirstTokenIndex); } }
            // The PERCENT and WITH TIES options are skipped along with the clause and only the
            // number becomes LIMIT, so TOP 10 PERCENT returns ten rows here, where SQL Server
            // returns ten percent of them, and WITH TIES adds no tied rows.
            Skip(q.TopRowFilter); Skip(q.OffsetClause);
            try
            {
                string text = Tokens(q.FirstTokenIndex, q.LastTokenIndex);
                if (q.OffsetClause != null)
                    text += " LIMIT " + (q.OffsetClause.FetchExpression != null ? Emit(q.OffsetClause.FetchExpression) : "-1") + " OFFSET " + Emit(q.OffsetClause.OffsetExpression);
                else if (q.TopRowFilter != null)
                    text += " LIMIT " + Emit(q.TopRowFilter.Expression);
                return text;
            }
            finally { foreach (var i in added) Overrides.Remove(i); }
        }

        string Column(ColumnReferenceExpression c)
        {
            var ids = c.MultiPartIdentifier?.Identifiers;
            if (ids == null || ids.Count == 0)
            {
                if (c.ColumnType == Microsoft.SqlServer.TransactSql.ScriptDom.ColumnType.PseudoColumnIdentity) return "rowid";
                return null;
            }
            if (ids.Count > 2) return string.Join(".", ids.Skip(ids.Count - 2).Select(i => Quote(i.Value)));
            if (ids.Count == 1 && QualifyColumns && c.ColumnType == Microsoft.SqlServer.TransactSql.ScriptDom.ColumnType.Regular)
            {
                var owner = Owner(c, ids[0].Value);
                if (owner != null) return Quote(owner) + "." + Quote(ids[0].Value);
            }
            return null;
        }

        /// <summary>Which FROM entry of the column's own scope has the column.</summary>
        string Owner(TSqlFragment at, string col)
        {
            var sc = scopes.TryGetValue(at, out var x) ? x : cur;
            foreach (var t in sc.Tables)
                if (ColumnOf(t, col, sc) != null) return t.Name;
            return null;
        }

        string Args(IList<ScalarExpression> ps) => string.Join(", ", ps.Select(Emit));

        string Global(string name)
        {
            switch (name.ToUpperInvariant())
            {
                // @@IDENTITY is sent to the same function as SCOPE_IDENTITY(), so both give one
                // value here, unlike SQL Server, where @@IDENTITY also reflects identity values
                // inserted by triggers in other scopes.
                case "@@IDENTITY": return "tsql_scope_identity()";
                case "@@ROWCOUNT": return "tsql_rowcount()";
                case "@@TRANCOUNT": return "tsql_trancount()";
                // @@ERROR is always 0 here, whereas SQL Server returns the error number of the
                // previous statement when that statement failed.
                case "@@ERROR": return "0";
                case "@@SPID": return s.Spid.ToString();
                case "@@VERSION": return "'SQL Server stand-in on SQLite'";
                // Both names are the fixed text 'localhost', while SQL Server returns the actual
                // server name and service name of the instance.
                case "@@SERVERNAME": case "@@SERVICENAME": return "'localhost'";
                // @@LANGUAGE and @@DATEFIRST are fixed values, so SET LANGUAGE or SET DATEFIRST
                // leaves them unchanged, unlike SQL Server, where both follow the session's
                // current settings.
                case "@@LANGUAGE": return "'us_english'";
                case "@@DATEFIRST": return "7";
                // @@FETCH_STATUS is always -1, unlike SQL Server, which reports the outcome of the
                // session's last cursor FETCH (0 when it returned a row).
                case "@@FETCH_STATUS": return "-1";
                case "@@MAX_PRECISION": return "38";
                // Every other global, such as @@OPTIONS or @@NESTLEVEL, becomes 0, while SQL
                // Server returns its actual setting or count.
                default: return "0";
            }
        }

        string Binary(BinaryExpression b)
        {
            string A() => Emit(b.FirstExpression);
            string B() => Emit(b.SecondExpression);
            if (b.BinaryExpressionType == BinaryExpressionType.BitwiseXor)
            {
                string a = A(), c = B();
                return "((" + a + " | " + c + ") - (" + a + " & " + c + "))";
            }
            var lt = TypeOf(b.FirstExpression); var rt = TypeOf(b.SecondExpression);
            if (b.BinaryExpressionType == BinaryExpressionType.Divide)
            {
                // money, decimal and float may be stored as whole numbers: SQLite would divide them as integers
                bool exact(ColumnInfo t) => t != null && SqlTypes.Rank(t.Type) >= 10 && SqlTypes.Rank(t.Type) <= 15;
                if (exact(lt) && exact(rt)) return null;
                return "(CAST(" + A() + " AS REAL) / " + B() + ")";
            }
            if (SqlTypes.IsString(lt) && SqlTypes.IsString(rt)) return "(" + A() + " || " + B() + ")";
            if (SqlTypes.IsDate(lt) && SqlTypes.IsNumeric(rt)) return "tsql_dateadd('day', " + B() + ", " + A() + ")";
            if (SqlTypes.IsNumeric(lt) && SqlTypes.IsDate(rt)) return "tsql_dateadd('day', " + A() + ", " + B() + ")";
            if (SqlTypes.IsNumeric(lt) && SqlTypes.IsNumeric(rt)) return null;
            return "tsql_add(" + A() + ", " + B() + ")";
        }

        public static string TypeText(DataTypeReference d)
        {
            switch (d)
            {
                case SqlDataTypeReference sd:
                    {
                        string n = sd.SqlDataTypeOption.ToString().ToLowerInvariant();
                        if (sd.Parameters.Count == 0) return n;
                        return n + "(" + string.Join(",", sd.Parameters.Select(p => p is MaxLiteral ? "max" : p.Value)) + ")";
                    }
                case XmlDataTypeReference _: return "xml";
                case UserDataTypeReference ud:
                    return ud.Name.BaseIdentifier.Value.ToLowerInvariant() + (ud.Parameters.Count == 0 ? "" : "(" + string.Join(",", ud.Parameters.Select(p => p is MaxLiteral ? "max" : p.Value)) + ")");
                default: return "nvarchar(max)";
            }
        }

        public static ColumnInfo TypeOfRef(DataTypeReference d)
        {
            var text = TypeText(d);
            int p = text.IndexOf('(');
            if (p < 0) return SqlTypes.FromName(text);
            var args = text.Substring(p + 1).TrimEnd(')').Split(',');
            return SqlTypes.FromName(text.Substring(0, p), args[0], args.Length > 1 ? args[1] : null);
        }

        string Convert(ScalarExpression value, DataTypeReference type, ScalarExpression style)
        {
            var src = TypeOf(value);
            return "tsql_convert(" + Emit(value) + ", " + Lit(TypeText(type)) + ", " + (style == null ? "NULL" : Emit(style)) + ", " + (src == null ? "NULL" : Lit(SqlTypes.Decl(src))) + ")";
        }

        static readonly Dictionary<string, string> simple = new(StringComparer.OrdinalIgnoreCase)
        {
            ["ISNULL"] = "ifnull", ["GETDATE"] = "tsql_getdate", ["SYSDATETIME"] = "tsql_getdate", ["CURRENT_TIMESTAMP"] = "tsql_getdate",
            ["GETUTCDATE"] = "tsql_getutcdate", ["SYSUTCDATETIME"] = "tsql_getutcdate",
            ["LEN"] = "tsql_len", ["DATALENGTH"] = "tsql_datalength", ["SUBSTRING"] = "tsql_substring", ["UPPER"] = "tsql_upper", ["LOWER"] = "tsql_lower",
            ["LTRIM"] = "tsql_ltrim", ["RTRIM"] = "tsql_rtrim", ["TRIM"] = "tsql_trim", ["CHARINDEX"] = "tsql_charindex", ["REPLACE"] = "tsql_replace",
            ["SPACE"] = "tsql_space", ["REPLICATE"] = "tsql_replicate", ["REVERSE"] = "tsql_reverse", ["STUFF"] = "tsql_stuff", ["PATINDEX"] = "tsql_patindex",
            ["ISNUMERIC"] = "tsql_isnumeric", ["ISDATE"] = "tsql_isdate", ["NEWID"] = "tsql_newid", ["FLOOR"] = "tsql_floor", ["CEILING"] = "tsql_ceiling",
            ["POWER"] = "tsql_power", ["SQRT"] = "tsql_sqrt", ["SIGN"] = "tsql_sign", ["IDENT_CURRENT"] = "tsql_ident_current",
            ["SCOPE_IDENTITY"] = "tsql_scope_identity", ["OBJECT_ID"] = "tsql_object_id", ["OBJECT_NAME"] = "tsql_object_name",
            ["OBJECTPROPERTY"] = "tsql_objectproperty", ["COL_LENGTH"] = "tsql_col_length", ["DB_NAME"] = "tsql_db_name",
            ["CHAR"] = "char", ["NCHAR"] = "char", ["ASCII"] = "unicode", ["UNICODE"] = "unicode", ["COUNT_BIG"] = "count",
            ["ERROR_MESSAGE"] = "tsql_error_message", ["ERROR_NUMBER"] = "tsql_error_number", ["ERROR_SEVERITY"] = "tsql_error_severity", ["ERROR_STATE"] = "tsql_error_state",
        };

        string Function(FunctionCall fc)
        {
            string name = fc.FunctionName.Value.ToUpperInvariant();
            var ps = fc.Parameters;
            if (fc.CallTarget != null)
            {
                string target = fc.CallTarget switch
                {
                    MultiPartIdentifierCallTarget m => string.Join(".", m.MultiPartIdentifier.Identifiers.Skip(Math.Max(0, m.MultiPartIdentifier.Identifiers.Count - 2)).Select(i => Quote(i.Value))),
                    ExpressionCallTarget e => Emit(e.Expression),
                    _ => "NULL",
                };
                switch (name)
                {
                    case "VALUE": return "tsql_xml_value(" + target + ", " + Args(ps) + ")";
                    case "QUERY": return "tsql_xml_query(" + target + ", " + Args(ps) + ")";
                    case "EXIST": return "tsql_xml_exist(" + target + ", " + Args(ps) + ")";
                    default: throw new TSqlError(4121, "Cannot find either column \"" + target + "\" or the user-defined function or aggregate \"" + fc.FunctionName.Value + "\".");
                }
            }
            string Part() => Lit(ps[0] is ColumnReferenceExpression c ? c.MultiPartIdentifier.Identifiers.Last().Value : ps[0] is StringLiteral sl ? sl.Value : Emit(ps[0]));
            string Rest(int from) => string.Join(", ", ps.Skip(from).Select(Emit));
            switch (name)
            {
                case "YEAR": case "MONTH": case "DAY": return "tsql_datepart('" + name.ToLowerInvariant() + "', " + Args(ps) + ")";
                case "DATEADD": return "tsql_dateadd(" + Part() + ", " + Rest(1) + ")";
                case "DATEDIFF": return "tsql_datediff(" + Part() + ", " + Rest(1) + ")";
                case "DATEPART": return "tsql_datepart(" + Part() + ", " + Rest(1) + ")";
                case "DATENAME": return "tsql_datename(" + Part() + ", " + Rest(1) + ")";
                case "STR": return "tsql_str(" + Emit(ps[0]) + ", " + (ps.Count > 1 ? Emit(ps[1]) : "NULL") + ", " + (ps.Count > 2 ? Emit(ps[2]) : "NULL") + ")";
                case "ROUND": return "tsql_round(" + Args(ps) + ")";
                case "CONCAT": return "(" + string.Join(" || ", ps.Select(p => "ifnull(tsql_convert(" + Emit(p) + ", 'nvarchar(max)', NULL, NULL), '')")) + ")";
                // Any argument is dropped and the result is always 'dbo', whereas SQL Server
                // returns the login or database user name, for the given id or sid when one is
                // passed.
                case "SUSER_SNAME": case "SUSER_NAME": case "USER_NAME": case "CURRENT_USER": case "SYSTEM_USER": return "'dbo'";
                // HOST_NAME and APP_NAME are fixed here, while SQL Server reports the workstation
                // name and application name that the client connection supplied.
                case "HOST_NAME": return "'localhost'";
                case "APP_NAME": return "''";
                // Any seed argument is dropped and random() runs per row, whereas SQL Server
                // evaluates RAND() once per reference in a query, so all rows share one value, and
                // RAND(seed) repeats the same sequence.
                case "RAND": return "(abs(random()) / 9223372036854775808.0)";
                case "ISNULL":
                    if (ps.Count == 2 && SqlTypes.IsDate(TypeOf(ps[0]))) return "ifnull(" + Emit(ps[0]) + ", " + DateSide(ps[1], TypeOf(ps[0])) + ")";
                    break;
            }
            if (simple.TryGetValue(name, out string mapped))
                return mapped + "(" + (fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + Args(ps) + ")" + (fc.OverClause != null ? " " + Emit(fc.OverClause) : "");
            return null;
        }

        // ---------- types of expressions, as SQL Server would give them

        static ColumnInfo T(SqlType t, int size = -1, byte p = 0, byte sc = 0) => SqlTypes.Make(t, size, p, sc);

        public ColumnInfo TypeOf(ScalarExpression e)
        {
            switch (e)
            {
                case null: return null;
                case ColumnReferenceExpression c: return ColumnType(c);
                case IntegerLiteral i: return long.TryParse(i.Value, out long il) && il <= int.MaxValue ? T(SqlType.Int) : T(SqlType.Decimal, -1, 19, 0);
                case NumericLiteral n:
                    {
                        string v = n.Value.TrimStart('-', '+');
                        int dot = v.IndexOf('.');
                        byte scale = (byte)(dot < 0 ? 0 : v.Length - dot - 1);
                        byte prec = (byte)Math.Max(scale, v.Replace(".", "").TrimStart('0').Length);
                        return T(SqlType.Decimal, -1, Math.Max((byte)1, prec), scale);
                    }
                case RealLiteral _: return T(SqlType.Float);
                case MoneyLiteral _: return T(SqlType.Money);
                case StringLiteral sl: return T(sl.IsNational ? SqlType.NVarChar : SqlType.VarChar, Math.Max(1, sl.Value.Length));
                case BinaryLiteral _: return T(SqlType.VarBinary, 8000);
                case NullLiteral _: return null;
                case VariableReference v: return s.VariableType(v.Name);
                case GlobalVariableExpression g:
                    return g.Name.ToUpperInvariant() switch { "@@IDENTITY" => T(SqlType.Decimal, -1, 38, 0), "@@VERSION" or "@@SERVERNAME" or "@@LANGUAGE" => T(SqlType.NVarChar, 128), "@@SPID" => T(SqlType.SmallInt), _ => T(SqlType.Int) };
                case CastCall cc: return TypeOfRef(cc.DataType);
                case ConvertCall cv: return TypeOfRef(cv.DataType);
                case TryCastCall tc: return TypeOfRef(tc.DataType);
                case TryConvertCall tv: return TypeOfRef(tv.DataType);
                case ParenthesisExpression p: return TypeOf(p.Expression);
                case UnaryExpression u: return TypeOf(u.Expression);
                case ScalarSubquery sq: return FirstColumnType(sq.QueryExpression);
                case LeftFunctionCall l: return StringOf(TypeOf(l.Parameters[0]));
                case RightFunctionCall r: return StringOf(TypeOf(r.Parameters[0]));
                case ParameterlessCall p: return p.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? T(SqlType.DateTime) : T(SqlType.NVarChar, 128);
                case CoalesceExpression co: return co.Expressions.Select(TypeOf).Aggregate((ColumnInfo)null, SqlTypes.Higher);
                case NullIfExpression ni: return TypeOf(ni.FirstExpression);
                case IIfCall iif: return SqlTypes.Higher(TypeOf(iif.ThenExpression), TypeOf(iif.ElseExpression));
                case SearchedCaseExpression sc:
                    return sc.WhenClauses.Select(w => TypeOf(w.ThenExpression)).Append(TypeOf(sc.ElseExpression)).Aggregate((ColumnInfo)null, SqlTypes.Higher);
                case SimpleCaseExpression sc2:
                    return sc2.WhenClauses.Select(w => TypeOf(w.ThenExpression)).Append(TypeOf(sc2.ElseExpression)).Aggregate((ColumnInfo)null, SqlTypes.Higher);
                case BinaryExpression b:
                    {
                        var lt = TypeOf(b.FirstExpression); var rt = TypeOf(b.SecondExpression);
                        if (b.BinaryExpressionType == BinaryExpressionType.Add && SqlTypes.IsString(lt) && SqlTypes.IsString(rt))
                            return T(SqlTypes.IsUnicode(lt) || SqlTypes.IsUnicode(rt) ? SqlType.NVarChar : SqlType.VarChar, lt.Size < 0 || rt.Size < 0 ? -1 : Math.Min(8000, lt.Size + rt.Size));
                        if (SqlTypes.IsDate(lt) || SqlTypes.IsDate(rt)) return T(SqlType.DateTime);
                        var h = SqlTypes.Higher(lt, rt);
                        if (h != null && h.Type == SqlType.Bit) return T(SqlType.Int);
                        if (h != null && (h.Type == SqlType.TinyInt || h.Type == SqlType.SmallInt) && b.BinaryExpressionType != BinaryExpressionType.BitwiseAnd && b.BinaryExpressionType != BinaryExpressionType.BitwiseOr) return T(SqlType.Int);
                        if (h != null && h.Type == SqlType.Decimal && (b.BinaryExpressionType == BinaryExpressionType.Divide || b.BinaryExpressionType == BinaryExpressionType.Multiply)) return T(SqlType.Decimal, -1, 38, Math.Max(h.Scale, (byte)6));
                        return h;
                    }
                case FunctionCall fc: return FunctionType(fc);
                case IdentityFunctionCall idf: return TypeOfRef(idf.DataType);
            }
            return null;
        }

        static ColumnInfo StringOf(ColumnInfo t) => SqlTypes.IsString(t) ? t : T(SqlType.VarChar, 8000);

        ColumnInfo FunctionType(FunctionCall fc)
        {
            string name = fc.FunctionName.Value.ToUpperInvariant();
            var ps = fc.Parameters;
            ColumnInfo A(int i) => ps.Count > i ? TypeOf(ps[i]) : null;
            if (fc.CallTarget != null)
                return name switch { "VALUE" => ps.Count > 1 && ps[1] is StringLiteral sl ? SqlTypes.FromDecl(sl.Value) : null, "EXIST" => T(SqlType.Bit), "QUERY" => T(SqlType.Xml), _ => null };
            switch (name)
            {
                case "COUNT": return T(SqlType.Int);
                case "COUNT_BIG": case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "NTILE": return T(SqlType.BigInt);
                case "SUM":
                    {
                        var t = A(0);
                        if (t == null) return null;
                        if (t.Type == SqlType.TinyInt || t.Type == SqlType.SmallInt || t.Type == SqlType.Bit) return T(SqlType.Int);
                        if (t.Type == SqlType.Decimal) return T(SqlType.Decimal, -1, 38, t.Scale);
                        if (t.Type == SqlType.Real) return T(SqlType.Float);
                        return t;
                    }
                case "AVG":
                    {
                        var t = A(0);
                        if (t == null) return null;
                        if (t.Type == SqlType.TinyInt || t.Type == SqlType.SmallInt || t.Type == SqlType.Bit) return T(SqlType.Int);
                        if (t.Type == SqlType.Decimal) return T(SqlType.Decimal, -1, 38, Math.Max(t.Scale, (byte)6));
                        return t;
                    }
                case "MIN": case "MAX": case "ABS": case "FLOOR": case "CEILING": case "ROUND": case "SIGN":
                case "LAG": case "LEAD": case "FIRST_VALUE": case "LAST_VALUE": return A(0);
                case "ISNULL": return A(0) ?? A(1);
                case "GETDATE": case "GETUTCDATE": case "SYSDATETIME": case "SYSUTCDATETIME": case "CURRENT_TIMESTAMP": return T(SqlType.DateTime);
                case "DATEADD": return SqlTypes.IsDate(A(2)) ? A(2) : T(SqlType.DateTime);
                case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY": case "LEN": case "CHARINDEX": case "PATINDEX":
                case "DATALENGTH": case "OBJECT_ID": case "OBJECTPROPERTY": case "ISNUMERIC": case "ISDATE": case "ASCII": case "UNICODE":
                case "ERROR_NUMBER": case "ERROR_SEVERITY": case "ERROR_STATE": return T(SqlType.Int);
                case "COL_LENGTH": return T(SqlType.SmallInt);
                case "DATENAME": case "OBJECT_NAME": case "DB_NAME": case "SUSER_SNAME": case "USER_NAME": case "HOST_NAME": case "APP_NAME": case "ERROR_MESSAGE": return T(SqlType.NVarChar, 128);
                case "SUBSTRING": case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM": case "REPLACE": case "REVERSE": case "STUFF": case "REPLICATE": return StringOf(A(0));
                case "SPACE": case "STR": return T(SqlType.VarChar, 8000);
                // CHAR and NCHAR are typed varchar(1) and nvarchar(1) here, while SQL Server
                // returns char(1) and nchar(1).
                case "CHAR": return T(SqlType.VarChar, 1);
                case "NCHAR": return T(SqlType.NVarChar, 1);
                // CONCAT is always typed nvarchar(4000), while SQL Server types it varchar when no
                // argument is Unicode and as a max type when an argument is one.
                case "CONCAT": return T(SqlType.NVarChar, 4000);
                case "NEWID": return T(SqlType.UniqueIdentifier);
                case "IDENT_CURRENT": case "SCOPE_IDENTITY": return T(SqlType.Decimal, -1, 38, 0);
                case "POWER": case "SQRT": case "RAND": case "LOG": case "EXP": case "PI": case "SQUARE": return T(SqlType.Float);
                case "COALESCE": return ps.Select(TypeOf).Aggregate((ColumnInfo)null, SqlTypes.Higher);
            }
            return null;
        }

        ColumnInfo ColumnType(ColumnReferenceExpression c)
        {
            var ids = c.MultiPartIdentifier?.Identifiers;
            if (ids == null || ids.Count == 0) return null;
            string col = ids[^1].Value, qual = ids.Count > 1 ? ids[^2].Value : null;
            for (var sc = scopes.TryGetValue(c, out var x) ? x : cur; sc != null; sc = sc.Parent)
                foreach (var t in sc.Tables)
                {
                    if (qual != null && !qual.Equals(t.Name, StringComparison.OrdinalIgnoreCase) && !qual.Equals(t.Table, StringComparison.OrdinalIgnoreCase)) continue;
                    var r = ColumnOf(t, col, sc);
                    if (r != null) return r;
                }
            return null;
        }

        ColumnInfo ColumnOf((string Name, string Table, QueryExpression Derived) t, string col, Scope sc)
        {
            if (t.Table != null) return s.Catalog.ColumnType(t.Table, col);
            var q = First(t.Derived);
            if (q == null) return null;
            foreach (var el in q.SelectElements)
            {
                if (el is SelectScalarExpression se)
                {
                    string n = se.ColumnName != null ? (se.ColumnName.Identifier?.Value ?? se.ColumnName.Value) : (se.Expression as ColumnReferenceExpression)?.MultiPartIdentifier?.Identifiers[^1].Value;
                    if (col.Equals(n, StringComparison.OrdinalIgnoreCase)) return TypeOf(se.Expression);
                }
                else if (el is SelectStarExpression)
                {
                    var inner = scopes.TryGetValue(el, out var isc) ? isc : null;
                    if (inner != null) foreach (var it in inner.Tables) { var r = ColumnOf(it, col, inner); if (r != null) return r; }
                }
            }
            return null;
        }

        public static QuerySpecification First(QueryExpression q) => q switch
        {
            QuerySpecification qs => qs,
            BinaryQueryExpression b => First(b.FirstQueryExpression),
            QueryParenthesisExpression p => First(p.QueryExpression),
            _ => null,
        };

        ColumnInfo FirstColumnType(QueryExpression q)
        {
            var spec = First(q);
            return spec?.SelectElements.FirstOrDefault() is SelectScalarExpression se ? TypeOf(se.Expression) : null;
        }

        /// <summary>A column that a * brings in, by its name.</summary>
        public ColumnInfo StarColumn(QueryExpression q, string name)
        {
            var spec = First(q);
            if (spec == null || !scopes.TryGetValue(spec, out var sc)) return null;
            foreach (var t in sc.Tables) { var r = ColumnOf(t, name, sc); if (r != null) return r; }
            return null;
        }

        /// <summary>Each output column's name and type as far as the query text tells (null where a * stands).</summary>
        public List<(string Name, ColumnInfo Type, bool Star)> Elements(QueryExpression q)
        {
            if (q is QueryParenthesisExpression qp) return Elements(qp.QueryExpression);
            if (q is BinaryQueryExpression bq)
            {
                // UNION: names from the first branch, types by precedence over all branches
                var a = Elements(bq.FirstQueryExpression); var b = Elements(bq.SecondQueryExpression);
                if (a.Count == b.Count)
                    for (int i = 0; i < a.Count; i++) a[i] = (a[i].Name, SqlTypes.Higher(a[i].Type, b[i].Type), a[i].Star || b[i].Star);
                return a;
            }
            var r = new List<(string, ColumnInfo, bool)>();
            var spec = First(q);
            if (spec == null) return r;
            foreach (var el in spec.SelectElements)
            {
                if (el is SelectScalarExpression se)
                {
                    string n = se.ColumnName != null ? (se.ColumnName.Identifier?.Value ?? se.ColumnName.Value)
                        : se.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null ? cr.MultiPartIdentifier.Identifiers[^1].Value : "";
                    r.Add((n, TypeOf(se.Expression), false));
                }
                else if (el is SelectSetVariable sv) r.Add((sv.Variable.Name, TypeOf(sv.Expression), false));
                else r.Add((null, null, true));
            }
            return r;
        }
    }
}
