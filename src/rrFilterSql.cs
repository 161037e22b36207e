/*
 * Builds the WHERE and JOIN text of parameterised SQL Server queries from filter conditions, and
 * assembles full SELECT commands. BuildSelect starts from a query's select and join text, then
 * either runs BuildFilter over the filter conditions or uses a select list, and adds the query's
 * own filters and an ORDER BY. BuildFilter turns each condition into a bracketed expression
 * through GetConditionExpr. It numbers parameters @f1, @f2 and so on from a shared counter, and
 * records needed relations in a hashtable. BuildJoin then turns that hashtable into join clauses,
 * so it must run after the filter has been built.
 */
using MELDADEX.APP.Common.Helper;
using MELDADEX.APP.Resources;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

namespace MELDADEX.RMSPOP.DB
{
    using ExtMethods;

    /// <summary>
    /// Sql Filter Helper class
    /// </summary>
    public class rrFilterSql
    {
        #region static method

        /// <summary>
        /// The private constructor stops instances from being created, because every member is
        /// static.
        /// </summary>
        private rrFilterSql()
        {
        }

        /// <summary>
        /// Do filter sql string building
        /// </summary>
        /// <param name="sqlText"></param>
        /// <param name="sqlParam"></param>
        /// <param name="filters"></param>
        /// <param name="tableView"></param>
        /// <param name="fpNumner"></param>
        public static void BuildFilter(StringBuilder sqlText, ArrayList sqlParam, Hashtable sqlRel, ArrayList exlRel, rrFilterConditions filters, rrTableView tableView, ref int fpNumner)
        {
            // The having text is discarded. The view's underlying table supplies the relations and
            // naming rules.
            string havingExpr = string.Empty;
            BuildFilter(sqlText, sqlParam, sqlRel, exlRel, filters, tableView.Table, ref fpNumner, out havingExpr);
        }

        public static void BuildFilter(StringBuilder sqlText, ArrayList sqlParam, Hashtable sqlRel, ArrayList exlRel, rrFilterConditions filters, rrTable table, ref int fpNumner)
        {
            string havingExpr = string.Empty;
            BuildFilter(sqlText, sqlParam, sqlRel, exlRel, filters, table, ref fpNumner, out havingExpr);
        }

        public static void BuildFilter(StringBuilder sqlText, ArrayList sqlParam, Hashtable sqlRel, ArrayList exlRel, rrFilterConditions filters, rrTable table, ref int fpNumner, out string havingExpr, bool hiddenColumnsFiltersOnly = false)
        {
            ArrayList conds = filters.GetConditions(hiddenColumnsFiltersOnly);
            StringBuilder objHaving = new StringBuilder();
            havingExpr = string.Empty;
            int n;
            for (n = 0; n < conds.Count; n++)
            {
                rrFilterConditionSql cond = (rrFilterConditionSql)conds[n];
                // The first condition has no connector. Each later condition's LogicalOr decides
                // whether it joins the previous text with OR or AND. Grouping comes only from each
                // condition's bracket counts, not from operator precedence.
                if (n != 0)
                {
                    if (cond.LogicalOr)
                        sqlText.Append(" OR ");
                    else
                        sqlText.Append(" AND ");
                }

                sqlText.Append(GetConditionExpr(sqlParam, sqlRel, exlRel, table, ref fpNumner, cond));
            }
            // Every DateTime-typed parameter in the list is retyped to Date, including parameters
            // that were added before this call. Date filters therefore compare whole days.
            for (int p = 0; p < sqlParam.Count; p++)
            {
                SqlParameter param = (SqlParameter)sqlParam[p];

                if (param.SqlDbType == SqlDbType.DateTime)
                {
                    param.SqlDbType = SqlDbType.Date;
                }
            }
            havingExpr = objHaving.ToString();
        }

        /// <summary>
        /// Returns one condition as "(column operator parameter)". New parameters go into sqlParam,
        /// and the relation of a joined column goes into sqlRel. fpNumber is pre-incremented once
        /// for each parameter, or twice for BETWEEN.
        /// </summary>
        private static string GetConditionExpr(ArrayList sqlParam, Hashtable sqlRel, ArrayList exlRel, rrTable table, ref int fpNumber, rrFilterConditionSql cond)
        {
            StringBuilder sql = new StringBuilder();

            object objValue = cond.Value;
            object objValue2 = cond.Value2;

            rrFilterComparisionOperator op = cond.Operator;

            string sqlFM = string.Empty;
            // Marks the three SubDescription fields. They store "no value" as an empty string
            // rather than NULL, so null tests and LIKE values are handled differently for them.
            bool bSubDescFM = cond.Column.Field.Equals("[SubDescription1]", StringComparison.OrdinalIgnoreCase) || cond.Column.Field.Equals("[SubDescription2]", StringComparison.OrdinalIgnoreCase) || cond.Column.Field.Equals("[SubDescription3]", StringComparison.OrdinalIgnoreCase);

            string sqlPN = (cond.Column.Caption != null && cond.Column.Caption.ToFormattedSqlColumnTitle().Equals(cond.Column.Field.ToFormattedSqlColumnTitle(), StringComparison.OrdinalIgnoreCase)) ? cond.Column.Field.ToFormattedSqlColumnTitle() : cond.Column.Field.ToSqlColumnNamedFormat();
            // The loop runs OpenBrackets + 1 times, so every condition gets at least one enclosing
            // pair. For example, OpenBrackets 1 and CloseBrackets 1 give "((" ... "))".
            for (int m = 0; m <= cond.OpenBrackets; m++)
                sql.Append("(");
            // A column with a table name is written as Table.Column. Its relation is taken from
            // the primary table's Relations and cached in sqlRel so that BuildJoin can emit the
            // join. A missing relation throws.
            if (cond.Column.Table != null && cond.Column.Table != string.Empty)
            {
                // register the relation of the column's table when it is not excluded; "A" is the
                // primary table itself and needs no join
                if (sqlRel != null && cond.Column.Table != "A" && exlRel != null && !exlRel.Contains(cond.Column.Table.ToLower()))
                {
                    rrTableRelation rel = sqlRel[cond.Column.Table] as rrTableRelation;
                    if (rel == null)
                    {
                        rel = table.Relations[cond.Column.Table] as rrTableRelation;
                        if (rel == null)
                            throw new ArgumentNullException();
                        sqlRel.Add(cond.Column.Table, rel);
                    }
                }

                // This special case filters suppliers through a subquery on SupplierList.
                // Incrementing the condition's CloseBrackets makes the closing loop emit the extra
                // ")" that ends the IN subquery. It changes the condition object that was passed
                // in.
                if (table.Name == "ConfigSupplier" && cond.Column.Table == "SupplierList" && cond.Column.Name == "ReorderNumber")
                {
                    sql.Append("A.ID IN (SELECT DISTINCT SupplierID FROM SupplierList WHERE ReorderNumber ");
                    cond.CloseBrackets++;
                }
                else
                {
                    sql.AppendFormat("{0}.{1} ", cond.Column.Table.ToSqlColumnNamedFormat(), sqlPN);
                }
            }
            else
            {
                // Date and DateTime columns are converted to Date with style 101, so a stored time
                // of day does not affect the comparison.
                if (cond.Column.Type == rrTableColumnType.Date || cond.Column.Type == rrTableColumnType.DateTime)
                {
                    sql.AppendFormat("Convert(Date, {0}{1},101) ", GetPrimaryTableNameField(table, cond.Column), (table.UsePrimaryTableName ? cond.Column.Field : sqlPN));
                }
                else
                {
                    // ExtendedDescription and Notes are converted to nVarchar(4000). Double
                    // columns are converted to float. Decimal columns use the current culture's
                    // currency digits, so 2 digits gives decimal(19,2).
                    if (cond.Column.Name != "ExtendedDescription" && cond.Column.Name != "Notes")
                    {
                        string st = string.Empty;
                        switch (cond.Column.Type)
                        {
                            case rrTableColumnType.Double:
                                st = string.Format("Convert(float,{0}{1})", GetPrimaryTableNameField(table, cond.Column), (table.UsePrimaryTableName ? cond.Column.Field : sqlPN));
                                break;
                            case rrTableColumnType.Decimal:
                                st = string.Format("Convert(decimal(19," + CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalDigits
                                + "),{0}{1})", GetPrimaryTableNameField(table, cond.Column), (table.UsePrimaryTableName ? cond.Column.Field : sqlPN));
                                break;
                            default:
                                st = string.Format("{0}{1}", GetPrimaryTableNameField(table, cond.Column), (table.UsePrimaryTableName ? cond.Column.Field : sqlPN));
                                break;
                        }
                        sql.Append(st);
                    }
                    else
                    {
                        sql.AppendFormat("CONVERT(nVarchar(4000),{0}{1},0) ", GetPrimaryTableNameField(table, cond.Column), (table.UsePrimaryTableName ? cond.Column.Field : sqlPN));
                    }
                }
            }
            // Appends the comparison operator. For a string-backed Option column whose value is
            // DBNull, Equals and NotEquals become a null test instead: "= ''" or "<> ''" for
            // SubDescription fields, otherwise IS NULL or IS NOT NULL. The parameter section then
            // adds no parameter.
            switch (op)
            {
                case rrFilterComparisionOperator.Equals:
                    if (cond.Column.Type == rrTableColumnType.Option && cond.Column.SourceColumnType == typeof(string) && objValue == DBNull.Value)
                        sql.Append((bSubDescFM) ? " = ''" : " IS NULL");
                    else
                        sql.Append("= ");
                    break;
                case rrFilterComparisionOperator.NotEquals:
                    if (cond.Column.Type == rrTableColumnType.Option && cond.Column.SourceColumnType == typeof(string) && objValue == DBNull.Value)
                        sql.Append((bSubDescFM) ? " <> ''" : " IS NOT NULL ");
                    else
                        sql.Append("<> ");
                    break;
                case rrFilterComparisionOperator.LessThan:
                    sql.Append("< ");
                    break;
                case rrFilterComparisionOperator.LessThanOrEqualTo:
                    sql.Append("<= ");
                    break;
                case rrFilterComparisionOperator.GreaterThan:
                    sql.Append("> ");
                    break;
                case rrFilterComparisionOperator.GreaterThanOrEqualTo:
                    sql.Append(">= ");
                    break;
                case rrFilterComparisionOperator.Like:
                    if (cond.LogicalNot)
                        sql.Append(" NOT LIKE ");
                    else
                        sql.Append(" LIKE ");
                    break;
                case rrFilterComparisionOperator.Between:
                    if (cond.LogicalNot)
                        sql.Append(" NOT BETWEEN ");
                    else
                        sql.Append(" BETWEEN ");
                    break;
                // Blank is a pure null test; LogicalNot turns it into IS NOT NULL. No parameter
                // follows.
                case rrFilterComparisionOperator.Blank:
                    if (cond.LogicalNot)
                        sql.Append(" IS NOT NULL");
                    else
                        sql.Append(" IS NULL");
                    break;
            }
            // Appends the parameter placeholders and registers their values. Every value travels
            // as a SqlParameter and is never written into the SQL text.
            switch (op)
            {
                case rrFilterComparisionOperator.Between:
                    // BETWEEN uses two consecutive numbers taken from Value and Value2. With the
                    // counter at 3 this gives "@f4 AND @f5". For date columns both parameters are
                    // typed Date.
                    string pName1 = string.Format("@f{0}", ++fpNumber);
                    sql.Append(pName1);
                    sql.Append(" AND ");
                    string pName2 = string.Format("@f{0}", ++fpNumber);
                    sql.Append(pName2);
                    if (cond.Column.Type == rrTableColumnType.DateTime || cond.Column.Type == rrTableColumnType.Date)
                    {
                        SqlParameter paramFrom = new SqlParameter(pName1, System.Data.SqlDbType.Date);
                        paramFrom.Value = objValue;
                        SqlParameter paramTo = new SqlParameter(pName2, System.Data.SqlDbType.Date);
                        paramTo.Value = objValue2;
                        sqlParam.Add(paramFrom);
                        sqlParam.Add(paramTo);
                    }
                    else
                    {
                        sqlParam.Add(new SqlParameter(pName1, objValue));
                        sqlParam.Add(new SqlParameter(pName2, objValue2));
                    }
                    break;
                case rrFilterComparisionOperator.Blank:
                    break;
                case rrFilterComparisionOperator.Like:
                    string pName;
                    // The | operator binds tighter than &&, so Category or SubDescription fields
                    // take the pattern from Value2, and only when their source type is string. A
                    // SubDescription with a DBNull Value gets an empty pattern.
                    if ((cond.Column.Field == "[Category]") | bSubDescFM && cond.Column.SourceColumnType == typeof(string))
                        sqlFM = ((objValue == DBNull.Value) & bSubDescFM) ? "" : Convert.ToString(objValue2);
                    else
                        sqlFM = Convert.ToString(objValue);
                    // A pattern that does not already end in % is wrapped on both sides. "abc"
                    // becomes "%abc%", while "abc%" is kept as a prefix match.
                    if (!sqlFM.EndsWith("%"))
                        sqlFM = "%" + sqlFM + "%";
                    sql.Append(pName = string.Format("@f{0}", ++fpNumber));
                    sqlParam.Add(new SqlParameter(pName, sqlFM));
                    break;
                default:
                    // This matches the null-test case written by the operator switch, so no
                    // placeholder or parameter is added.
                    bool bOption = cond.Column.Type == rrTableColumnType.Option && cond.Column.SourceColumnType == typeof(string) && objValue == DBNull.Value;
                    if (bOption)
                        break;
                    // For a column with SubType 9, a comma-separated value becomes a bracketed
                    // list with one parameter per item. For example, "x,y" gives "(@f1,@f2)".
                    // Items are not trimmed. A single item falls through to the ordinary single
                    // parameter.
                    bool bInList = cond.Column.SubType == 9;
                    pName = null;
                    if (bInList)
                    {
                        string[] list = Convert.ToString(objValue).Split(',');
                        if (list.Length > 1)
                        {
                            sql.Append("(");
                            string objQ = string.Empty;
                            foreach (string s in list)
                            {
                                pName = s;
                                objQ += string.Format("@f{0},", ++fpNumber);
                                sqlParam.Add(new SqlParameter(string.Format("@f{0}", fpNumber), string.Format("{0}", pName)));
                            }
                            sql.Append(objQ.Substring(0, objQ.Length - 1));
                            sql.Append(")");
                            break;
                        }
                    }

                    pName = string.Format("@f{0}", ++fpNumber);
                    sql.Append(pName);

                    // The parameter type depends on the column type. A string-backed Option column
                    // sends Value2 as NVarChar instead of Value, Text sends NVarChar, and other
                    // types let SqlParameter infer the type from the value.
                    switch (cond.Column.Type)
                    {
                        case rrTableColumnType.Option:
                            bInList = cond.Column.SourceColumnType == typeof(string);
                            if (bInList)
                            {
                                SqlParameter orderParam = new SqlParameter(pName, System.Data.SqlDbType.NVarChar);
                                orderParam.Value = objValue2;
                                sqlParam.Add(orderParam);
                            }
                            else
                            {
                                sqlParam.Add(new SqlParameter(pName, objValue));
                            }
                            break;
                        case rrTableColumnType.Text:
                            SqlParameter textParam = new SqlParameter(pName, System.Data.SqlDbType.NVarChar);
                            textParam.Value = objValue;
                            sqlParam.Add(textParam);
                            break;
                        case rrTableColumnType.DateTime:
                            // This DateTime parameter is retyped to Date by BuildFilter's final
                            // loop.
                            SqlParameter param = new SqlParameter(pName, System.Data.SqlDbType.DateTime);
                            param.Value = objValue;
                            sqlParam.Add(param);
                            break;
                        case rrTableColumnType.Date:
                            // The value is parsed with the current culture, reformatted by
                            // DecimalHelper.ToSQLString, and passed as a Date parameter holding
                            // that string.
                            DateTime dt = DateTime.Parse(objValue.ToString());
                            string setDate = DecimalHelper.ToSQLString(dt);
                            SqlParameter paramDate = new SqlParameter(pName, System.Data.SqlDbType.Date);
                            paramDate.Value = setDate;
                            sqlParam.Add(paramDate);
                            break;
                        default:
                            sqlParam.Add(new SqlParameter(pName, objValue));
                            break;

                    }
                    break;
            }

            // For the POA_Supplier Inactive flag filtered on "0", rows whose Inactive is NULL also
            // match. The OR is added inside the condition's brackets, so it stays local to this
            // condition.
            if (cond.Column.Table == "POA_Supplier" && cond.Column.Name.ToLower() == "inactive" && cond.Value != null && cond.Value.ToString() == "0")
            {
                sql.Append(string.Format(" OR {0}.Inactive IS NULL ", cond.Column.Table));
            }

            // This loop closes the brackets opened above, plus any extra bracket added for the
            // subquery case.
            for (int m = 0; m <= cond.CloseBrackets; m++)
                sql.Append(")");

            return sql.ToString();
        }

        /// <summary>
        /// return inmemory alias or empty string depends on the primary table name
        /// </summary>
        /// <param name="table"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private static string GetPrimaryTableNameField(rrTable table, rrTableColumn column = null)
        {
            // A column whose Field already contains a dot is treated as qualified and gets no
            // prefix.
            bool useTableField = false;
            useTableField = (column == null) ? false : column.Field.Split('.').Length > 1;
            // Returns "" when the table uses its own name, otherwise "A.", the alias of the
            // primary table. For example, "[Price]" becomes "A.[Price]", while "B.Price" is left
            // as it is.
            return (table.UsePrimaryTableName ? string.Empty : useTableField ? string.Empty : "A.");
        }

        /// <summary>
        /// Add table key to query sql building
        /// </summary>
        /// <param name="sqlText"></param>
        /// <param name="sqlParam"></param>
        /// <param name="table"></param>
        /// <param name="ID"></param>
        /// <param name="fpNumner"></param>
        public static void AddTableKey(StringBuilder sqlText, ArrayList sqlParam, rrTable table, int ID, ref int fpNumner)
        {
            // An ID of 0 adds nothing and leaves the counter unchanged.
            if (ID == 0)
                return;

            // add key
            string pName = string.Format("@f{0}", ++fpNumner);
            // Without UsePrimaryTableName, a key "ID" with the counter at 0 gives "(A.[ID] =
            // @f1)". With UsePrimaryTableName the key is used exactly as stored.
            sqlText.AppendFormat("({0}{1} = {2})", GetPrimaryTableNameField(table), (table.UsePrimaryTableName ? table.Key : string.Format("[{0}]", table.Key)), pName);

            // add parameters
            sqlParam.Add(new SqlParameter(pName, ID));
        }

        /// <summary>
        /// Do join sql query string building
        /// </summary>
        /// <param name="sqlText"></param>
        /// <param name="sqlRel"></param>
        /// <param name="table"></param>
        public static void BuildJoin(StringBuilder sqlText, Hashtable sqlRel, rrTable table)
        {
            // Hashtable enumeration order is unspecified, so the joins may appear in any order.
            // Each join refers only to the primary table.
            foreach (DictionaryEntry o in sqlRel)
            {
                rrTableRelation r = (rrTableRelation)o.Value;

                // add cross table join
                if (r.InnerJoin)
                    sqlText.Append("INNER JOIN ");
                else
                    sqlText.Append("LEFT OUTER JOIN ");
                // Produces "[T] ON A.[fk] = [T].[pk]". Here {3} is the primary-table prefix, {2}
                // the foreign key on the primary table and {1} the key column of the joined table.
                sqlText.AppendFormat("[{0}] ON {3}[{2}] = [{0}].[{1}] ", r.Table, r.PrimaryKey, r.ForeignKey, GetPrimaryTableNameField(table));

                // append custom relation where appropiate
                if (r.Filter != null && r.Filter.Length > 0)
                    sqlText.AppendFormat("AND {1}{0} ", r.Filter, GetPrimaryTableNameField(table));
            }
        }

        /// <summary>
        /// Add join sql query
        /// <base cref="refer to tableview.related property explanation">
        /// </summary>
        /// <param name="sqlRel"></param>
        /// <param name="list"></param>
        public static void AddJoin(ArrayList sqlRel, string list)
        {
            // Table names are lower-cased to match the lower-cased lookup in GetConditionExpr.
            // Relations of tables in this list are not added to sqlRel.
            if (list == null)
                return;

            // build array list of tables relevant to the filter
            string[] objList = list.Split(';');
            // Split never returns null, so this guard does not change the result.
            if (objList == null)
                return;
            foreach (string item in objList)
            {
                sqlRel.Add(item.ToLower());
            }
        }

        /// <summary>
        /// Build a sql command to insert, update, or delete a record
        /// Mode : 0 = Insert, 1 = Update, 2 = Delete
        /// </summary>
        /// <param name="tableView"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static SqlCommand BuildSelect(rrTableView tableView, int mode)
        {
            // Returns null for every input.
            return null;
        }

        /// <summary>
        /// Build a sql command to select records
        /// </summary>
        /// <param name="tq"></param>
        /// <returns></returns>
        public static SqlCommand BuildSelect(rrTableQuery tq, bool isItemUpdatewzd = false)
        {
            // Returns null when the query, its select text or the filter is missing. Callers must
            // handle a null command.
            if (tq == null || tq.Query == null || tq.Query.Select == null || tq.Filter == null)
            {
                return null;
            }

            // initialise sql command and temporary variables
            SqlCommand cm = new SqlCommand();

            // build complex sql string
            StringBuilder objSQL = new StringBuilder();
            StringBuilder objCRI = new StringBuilder();
            ArrayList objParam = new ArrayList();
            // TOP is used only when a limit is requested and MaxRecords is positive. The index
            // hint is added only together with TOP.
            bool asTop = tq.WithLimit && tq.MaxRecords > 0;

            // add the select text to the query command
            if (tq.Query.Select.IndexOf("SELECT") == -1)
                if (asTop)
                    objSQL.AppendFormat("SELECT TOP {0} ", tq.MaxRecords);
                else
                    objSQL.Append("SELECT ");
            objSQL.Append(tq.Query.Select);
            objSQL.Append(" ");
            bool addWith = asTop && tq.HasDatabaseIndex;
            if (addWith)
                objSQL.AppendFormat("WITH ( INDEX( {0} ) ) ", tq.DatabaseIndex);
            // The query's fixed join text comes first. Joins needed by the filter are appended
            // after it, and the WHERE clause follows both.
            objSQL.Append(tq.Query.Join);
            objSQL.Append(" ");

            // A condition filter builds the criteria first, because BuildFilter fills objRelH,
            // which BuildJoin then consumes. Tables named in Query.Related are passed as the list
            // whose relations are not joined again.
            if (tq.Filter.Type == rrFilterQueryType.Filter && tq.Filter.Filters != null && tq.Filter.Filters.Count > 0)
            {
                Hashtable objRelH = new Hashtable();
                ArrayList objRelL = new ArrayList();
                int fpNumber = 0;

                AddJoin(objRelL, tq.Query.Related);
                BuildFilter(objCRI, objParam, objRelH, objRelL, tq.Filter.Filters, tq.Filter.Table, ref fpNumber);

                BuildJoin(objSQL, objRelH, tq.Filter.Table);
            }
            else
            {
                // With a select list, Selects.Expression is a format string whose {0} receives "IN
                // (list)". An empty list gives "IS NULL", so nothing is matched by value.
                string strList = (tq.Filter.Type == rrFilterQueryType.Select && tq.Filter.Selects != null) ? tq.Filter.Selects.GetList() : null;
                if (strList != null)
                {
                    string strValue = (strList == string.Empty) ? "IS NULL" : string.Format("IN ({0})", strList);
                    objCRI.Append("(");
                    objCRI.AppendFormat(tq.Filter.Selects.Expression, strValue);
                    // In the item update wizard, a supplier list of just "0" also matches records
                    // with SupplierID 0. The condition is kept inside the same brackets.
                    if (isItemUpdatewzd && strList == "0" && (tq.Filter.Selects.Caption == AppResource.FLD_ITEM_SUPP ||
                        tq.Filter.Selects.Caption == AppResource.LBL_PRIMARY_SUPP))
                        objCRI.Append(" OR A.SupplierID = 0");
                    objCRI.Append(")");
                }
            }
            // append additional query filters if any
            if (tq.Query.Filters != null && tq.Query.Filters.Length > 0)
            {
                // What is already there and the query's own filters are each kept in brackets
                // and joined with AND.
                if (objCRI.Length > 0)
                    objCRI.Insert(0, "(").Append(") AND ");
                // With existing criteria "x" and query filters "y", the result is "(x) AND (y)";
                // with no criteria it is just "(y)".
                objCRI.AppendFormat("({0})", tq.Query.Filters);
            }

            // add the filter's clause to the select command
            if (objCRI.Length > 0)
                objSQL.AppendFormat("WHERE {0} ", objCRI.ToString());

            // add the sorting clause to the query comand
            if (tq.HasSortColumn)
                objSQL.AppendFormat("ORDER BY {0}", tq.SortColumn);

            // save the query string and parameters
            cm.CommandText = objSQL.ToString();
            // Parameters collected while building the filter are attached in the order they were
            // created, and their names match the @f placeholders in the text.
            foreach (SqlParameter param in objParam)
                cm.Parameters.Add(param);

            return cm;
        }

        #endregion

    }
}
