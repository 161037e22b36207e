/*
 * Builds SQL SELECT statements from an rrTableView's query parts and filter lists and runs them
 * against the session's connection string. The FillList entry points and FillReport fill a
 * DataSet, while FillListNew returns the statement text with parameter values written in instead
 * of running it. Each builder collects join targets and SqlParameters through rrFilterSql and
 * numbers parameters @f1, @f2 and so on through one counter passed by ref. It then AND-joins the
 * criteria into a single WHERE clause. GetList maps rows from caller-supplied query text to
 * recLookup entries, and GetMaxBatchNumber reads one aggregate from Journal.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Text;
using MELDADEX.RMSPOP.Common;
using System.Text.RegularExpressions;
using MELDADEX.Entities.ExtendedProperties;

namespace MELDADEX.RMSPOP.DB
{
    public class DbSelect
    {
        /// <summary>
        /// Supplies the connection string for every query run here; set once by the internal
        /// constructor.
        /// </summary>
        SessionRMS session;

        internal DbSelect(SessionRMS session)
        {
            this.session = session;
        }

        /// <summary>
        /// Loads the whole view with no key criterion; TOP applies only when the view has no user
        /// filters, WithLimit is set and MaxRecords is above 0.
        /// </summary>
        public void FillList(DataSet ds, rrTableView tableView)
        {
            FillList(ds, tableView, 0, null);
        }
        /// <summary>
        /// Returns the statement for the whole view as text, without a key criterion and without
        /// running it.
        /// </summary>
        public string FillListNew(DataSet ds, rrTableView tableView)
        {
            return FillListNew(ds, tableView, 0);
        }
        /// <summary>
        /// A nonzero ID adds a key criterion through rrFilterSql.AddTableKey and turns TOP off; ID
        /// 0 behaves like FillList.
        /// </summary>
        public void FillListByID(DataSet ds, rrTableView tableView, int ID)
        {
            FillList(ds, tableView, ID, null);
        }
        public void FillListByKeyColumn(DataSet ds, rrTableView tableView, string keyColumn)
        {
            FillList(ds, tableView, 0, keyColumn);
        }
        /// <summary>
        /// Assembles SELECT [TOP n], Select with placeholders resolved, Query.Join, filter joins,
        /// WHERE, GROUP BY, HAVING and ORDER BY, then fills the DataTable named after
        /// tableView.Table.Name. A null Query or Select returns without touching ds.
        /// </summary>
        void FillList(DataSet ds, rrTableView tableView, int ID, string keyColumn)
        {
            if (tableView.Query == null || tableView.Query.Select == null)
                return;
            // BuildFilter records here the tables its conditions reference and BuildJoin reads
            // them, so the join step must come after every BuildFilter call.
            Hashtable tables = new Hashtable();
            ArrayList related = new ArrayList();
            ArrayList parms = new ArrayList();
            StringBuilder filter = new StringBuilder();
            StringBuilder userFilter = new StringBuilder();
            // Filter text for the %FLTR_EXPR...% placeholders inside Select, built with the last
            // BuildFilter argument true; filter and userFilter go to the outer WHERE instead.
            StringBuilder filter2 = new StringBuilder();
            StringBuilder subquery = new StringBuilder();
            StringBuilder hcriteria = new StringBuilder();
            // Passed by ref to every call that adds a parameter, so names stay unique across the
            // key, system and user filters.
            int fparmcount = 0;
            bool top = false;
            // Each BuildFilter call overwrites this, so the HAVING text comes from the last call
            // made.
            string newHaving = String.Empty;

            rrFilterSql.AddJoin(related, tableView.Query.Related);

            //----------------- BUILD FILTERS


            if (keyColumn != null)
            {
                string[] kkk = keyColumn.Split(':');
                string kparm = string.Format("@f{0}", ++fparmcount);
                hcriteria.AppendFormat("(A.[{0}] = {1})", kkk[1], kparm);
                parms.Add(new SqlParameter(kparm, kkk[3]));
            }

            if (ID != 0)
                rrFilterSql.AddTableKey(hcriteria, parms, tableView.Table, ID, ref fparmcount);

            if (tableView.HasSystFilters)
            {
                // When Select holds a placeholder, the same system conditions are built a second
                // time; both calls add parameters to parms because both texts end up in the
                // statement.
                rrFilterSql.BuildFilter(filter, parms, tables, related, tableView.SystFilters, tableView.Table, ref fparmcount, out newHaving, false);
                if (Regex.IsMatch(tableView.Query.Select, @"%FLTR_EXPR\S*%"))
                {
                    rrFilterSql.BuildFilter(filter2, parms, tables, related, tableView.SystFilters, tableView.Table, ref fparmcount, out newHaving, true);
                }
            }
            if (tableView.HasUserFilters)
            {
                rrFilterSql.BuildFilter(userFilter, parms, tables, related, tableView.UserFilters, tableView.Table, ref fparmcount, out newHaving, false);
                if (Regex.IsMatch(tableView.Query.Select, @"%FLTR_EXPR\S*%"))
                {
                    int systLength = filter2.Length;
                    rrFilterSql.BuildFilter(filter2, parms, tables, related, tableView.UserFilters, tableView.Table, ref fparmcount, out newHaving, true);
                    // When both lists gave hidden-column filters, each is bracketed and they are
                    // joined with AND, as in the outer WHERE.
                    if (systLength > 0 && filter2.Length > systLength)
                        filter2.Insert(systLength, ") AND (").Insert(0, "(").Append(")");
                }
            }
            else
                top = (ID == 0 && tableView.WithLimit && tableView.MaxRecords > 0);

            //----------------- BUILD TOP SQL

            if (top)
                subquery.AppendFormat("SELECT TOP {0} ", tableView.MaxRecords);
            else
                subquery.Append("SELECT ");

            string itemQuery;
            // With %FLTR_EXPR_AND% in Select the text is added to a WHERE that Select already has;
            // otherwise %FLTR_EXPR% becomes a WHERE. Example: filter2 "X" turns "... FROM T
            // %FLTR_EXPR%" into "... FROM T  WHERE X".
            if (filter2.Length > 0)
            {
                if (tableView.Query.Select.Contains("%FLTR_EXPR_AND%"))
                    itemQuery = Regex.Replace(tableView.Query.Select, "%FLTR_EXPR_AND%", " AND (" + filter2.ToString() + ")");
                else
                    itemQuery = Regex.Replace(tableView.Query.Select, "%FLTR_EXPR%", " WHERE " + filter2.ToString());
            }
            else
            {
                // With no placeholder filters, every %FLTR_EXPR...% token is removed so none is
                // left in the SQL.
                itemQuery = Regex.Replace(tableView.Query.Select, @"%FLTR_EXPR\S*%", String.Empty);
            }

            subquery.Append(itemQuery);
            subquery.Append(" ");
            subquery.Append(tableView.Query.Join);
            subquery.Append(" ");
            // Appends joins for the tables collected by the filter builds above.
            rrFilterSql.BuildJoin(subquery, tables, tableView.Table);

            //----------------- BUILD MAIN HAVING CRITERIA

            if (tableView.Query.Filters != null && tableView.Query.Filters != string.Empty)
            {
                // Criteria are joined in a fixed order (key, Query.Filters, system, user), each in
                // brackets and separated by AND. A key plus a user filter X gives "(A.[Code] =
                // @f1) AND (X)".
                if (hcriteria.Length > 0)
                    hcriteria.Append(" AND ");
                hcriteria.AppendFormat("({0})", tableView.Query.Filters);
            }
            if (filter.Length > 0)
            {
                if (hcriteria.Length > 0)
                    hcriteria.Append(" AND ");
                hcriteria.AppendFormat("({0})", filter.ToString());
            }
            if (userFilter.Length > 0)
            {
                if (hcriteria.Length > 0)
                    hcriteria.Append(" AND ");
                hcriteria.AppendFormat("({0})", userFilter.ToString());
            }

            //----------------- BUILD MAIN SQL

            if (hcriteria.Length > 0)
                subquery.AppendFormat("WHERE {0} ", hcriteria.ToString());
            if (!string.IsNullOrEmpty(tableView.GroupByCriteria))
                subquery.AppendFormat(" GROUP BY {0}", tableView.GroupByCriteria);
            // Added only when a BuildFilter call returned non-empty HAVING text, after any GROUP
            // BY from GroupByCriteria.
            if (!string.IsNullOrEmpty(newHaving))
                subquery.AppendFormat(" HAVING {0}", newHaving);
            if (tableView.HasSortColumn)
                subquery.AppendFormat(" ORDER BY {0}", tableView.SortColumn);



            // A Select naming a .sql file between the two markers skips the built statement:
            // InventoryValuationReport loads ds from the user filters and the method returns.
            if (tableView.Query.Select.Contains(".sql") && tableView.Query.Select.Contains("<BeginSqlFileName>") && tableView.Query.Select.Contains("<EndSqlFileName>"))
            {
                InventoryValuationReport.LoadInventoryValuationReport(tableView.UserFilters, ds, false);
                return;
            }

            string subQueryStr = subquery.ToString();
            // The token is replaced on the finished statement, so it may sit in Select, Join or
            // filter text. It becomes " AND Inactive = 0" unless a user filter's Name contains
            // "Inactive" or "Cashier", in which case it is removed with nothing added.
            if (subQueryStr.Contains("%FLTR_INACTIVE%"))
            {
                bool inActiveFilter = false;
                if (tableView.HasUserFilters)
                {
                    foreach (var item in tableView.UserFilters)
                    {
                        // An item that is not an rrFilterCondition, or has a null Name, throws
                        // here; the catch ends the scan with the flag unchanged, so later items
                        // are not checked.
                        try
                        {
                            if ((item as rrFilterCondition).Name.Contains("Inactive") ||
                                (item as rrFilterCondition).Name.Contains("Cashier"))
                            {
                                inActiveFilter = true;
                                break;
                            }
                        }
                        catch (Exception)
                        {
                            break;
                        }
                    }
                }

                if (inActiveFilter)
                    subQueryStr = Regex.Replace(subQueryStr, @"%FLTR_INACTIVE%", string.Empty);
                else
                    subQueryStr = Regex.Replace(subQueryStr, @"%FLTR_INACTIVE%", @" AND Inactive = 0");

            }
            // Values travel as command parameters rather than in the text, and rows land in the
            // table named tableView.Table.Name.
            SqlHelper.FillDataset(session.ConnectionString, CommandType.Text, subQueryStr, ds, new string[] { tableView.Table.Name }, (SqlParameter[])parms.ToArray(typeof(SqlParameter)));



        }

        /// <summary>
        /// Builds the same kind of statement as FillList but returns it as plain SQL text. It has
        /// no keyColumn, no placeholder handling and no GROUP BY or HAVING, but it can add an index
        /// hint. A null Query or Select gives "".
        /// </summary>
        string FillListNew(DataSet ds, rrTableView tableView, int ID)
        {
            string queryToGenerateSqlFileForLIstView = "";
            if (tableView.Query == null || tableView.Query.Select == null)
            {
                queryToGenerateSqlFileForLIstView = "";
                return queryToGenerateSqlFileForLIstView;
            }

            Hashtable tables = new Hashtable();
            ArrayList related = new ArrayList();
            ArrayList parms = new ArrayList();
            StringBuilder filter = new StringBuilder();
            StringBuilder userFilter = new StringBuilder();
            StringBuilder subquery = new StringBuilder();
            StringBuilder hcriteria = new StringBuilder();
            int fparmcount = 0;
            bool top = false;

            rrFilterSql.AddJoin(related, tableView.Query.Related);

            //----------------- BUILD FILTERS

            if (ID != 0)
                rrFilterSql.AddTableKey(hcriteria, parms, tableView.Table, ID, ref fparmcount);
            if (tableView.HasSystFilters)
                rrFilterSql.BuildFilter(filter, parms, tables, related, tableView.SystFilters, tableView.Table, ref fparmcount);

            if (tableView.HasUserFilters)
                rrFilterSql.BuildFilter(userFilter, parms, tables, related, tableView.UserFilters, tableView.Table, ref fparmcount);
            else
                top = (ID == 0 && tableView.WithLimit && tableView.MaxRecords > 0);

            //----------------- BUILD TOP SQL

            if (top)
                subquery.AppendFormat("SELECT TOP {0} ", tableView.MaxRecords);
            else
                subquery.Append("SELECT ");
            subquery.Append(tableView.Query.Select);
            subquery.Append(" ");
            // The hint is written straight after Select's text and before Query.Join, and only
            // when TOP is in use.
            if (top && tableView.HasDatabaseIndex)
                subquery.AppendFormat("WITH ( INDEX( {0} ) ) ", tableView.DatabaseIndex);
            subquery.Append(tableView.Query.Join);
            subquery.Append(" ");
            rrFilterSql.BuildJoin(subquery, tables, tableView.Table);

            //----------------- BUILD MAIN HAVING CRITERIA

            if (tableView.Query.Filters != null && tableView.Query.Filters != string.Empty)
            {
                if (hcriteria.Length > 0)
                    hcriteria.Append(" AND ");
                hcriteria.AppendFormat("({0})", tableView.Query.Filters);
            }
            if (filter.Length > 0)
            {
                if (hcriteria.Length > 0)
                    hcriteria.Append(" AND ");
                hcriteria.AppendFormat("({0})", filter.ToString());
            }
            if (userFilter.Length > 0)
            {
                if (hcriteria.Length > 0)
                    hcriteria.Append(" AND ");
                hcriteria.AppendFormat("({0})", userFilter.ToString());
            }

            //----------------- BUILD MAIN SQL

            if (hcriteria.Length > 0)
                subquery.AppendFormat("WHERE {0} ", hcriteria.ToString());
            if (tableView.HasSortColumn)
                subquery.AppendFormat("ORDER BY {0}", tableView.SortColumn);

            // Strings get quotes and doubled single quotes: O'Brien becomes 'O''Brien'. Date
            // values may be DateTime or the date text rrFilterSql gives Date columns. Booleans are
            // written 1 and 0, numbers and dates in the invariant culture, so SQL Server reads them
            // whatever the user's culture. The last parameter goes first, so @f1 is never replaced
            // inside @f10..@f19.
            for (int i = parms.Count - 1; i >= 0; i--)
            {
                SqlParameter parm = (SqlParameter)parms[i];
                if (parm.DbType == DbType.String)
                    subquery.Replace(parm.ParameterName, "'" + Convert.ToString(parm.Value).Replace("'", "''") + "'");
                else if (parm.DbType == DbType.DateTime || parm.DbType == DbType.Date)
                    subquery.Replace(parm.ParameterName, "'" + Convert.ToDateTime(parm.Value).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
                else if (parm.DbType == DbType.Boolean)
                    subquery.Replace(parm.ParameterName, Convert.ToBoolean(parm.Value) ? "1" : "0");
                else
                    subquery.Replace(parm.ParameterName, Convert.ToString(parm.Value, CultureInfo.InvariantCulture));
            }

            queryToGenerateSqlFileForLIstView = subquery.ToString();

            return queryToGenerateSqlFileForLIstView;
        }

        /// <summary>
        /// Runs SELECT, Select, WHERE and ORDER BY with parameters, with no TOP, joins or
        /// placeholder handling. ds must already hold a table, because the rows go to the table
        /// named like its first one.
        /// </summary>
        public void FillReport(DataSet ds, rrTableView tableView)
        {
            if (tableView.Query == null || tableView.Query.Select == null)
                return;
            // Null tables and related give BuildFilter no join collections, and no join text is
            // appended later.
            Hashtable tables = null;
            ArrayList related = null;
            ArrayList parms = new ArrayList();
            StringBuilder filter = new StringBuilder();
            StringBuilder userFilter = new StringBuilder();
            StringBuilder hcriteria = new StringBuilder();
            StringBuilder query = new StringBuilder();
            int fparmcount = 0;

            //----------------- BUILD FILTERS

            if (tableView.HasSystFilters)
                rrFilterSql.BuildFilter(filter, parms, tables, related, tableView.SystFilters, tableView.Table, ref fparmcount);
            // User filters are given the whole tableView rather than tableView.Table, which
            // selects another BuildFilter overload.
            if (tableView.HasUserFilters)
                rrFilterSql.BuildFilter(userFilter, parms, tables, related, tableView.UserFilters, tableView, ref fparmcount);


            //----------------- BUILD MAIN SQL

            query.Append("SELECT ");

            query.Append(tableView.Query.Select);
            query.Append(" ");

            if (tableView.Query.Filters != null && tableView.Query.Filters != string.Empty)
            {
                if (hcriteria.Length > 0)
                    hcriteria.Append(" AND ");
                hcriteria.AppendFormat("({0})", tableView.Query.Filters);
            }
            if (filter.Length > 0)
            {
                if (hcriteria.Length > 0)
                    hcriteria.Append(" AND ");
                hcriteria.AppendFormat("({0})", filter.ToString());
            }
            if (userFilter.Length > 0)
            {
                if (hcriteria.Length > 0)
                    hcriteria.Append(" AND ");
                hcriteria.AppendFormat("({0})", userFilter.ToString());
            }
            if (hcriteria.Length > 0)
                query.AppendFormat("WHERE {0} ", hcriteria.ToString());
            if (tableView.HasSortColumn)
                query.AppendFormat("ORDER BY {0}", tableView.SortColumn);


            SqlHelper.FillDataset(session.ConnectionString, CommandType.Text, query.ToString(), ds, new string[] { ds.Tables[0].TableName }, (SqlParameter[])parms.ToArray(typeof(SqlParameter)));

        }

        /// <summary>
        /// Runs the query text as given. Column 0 is read as Int32 and columns 1 and 2 as strings
        /// for the recLookup constructor; a fourth column, if present, becomes Tag. A NULL in any
        /// of these makes its Get call throw, and a null query returns an empty array.
        /// </summary>
        public recLookup[] GetList(string query)
        {
            ArrayList all = new ArrayList();

            if (query != null)
            {
                recLookup lk;
                using (SqlDataReader dr = SqlHelper.ExecuteReader(session.ConnectionString, CommandType.Text, query))
                {
                    while (dr.Read())
                    {
                        lk = new recLookup(dr.GetInt32(0), dr.GetString(1), dr.GetString(2));
                        if (dr.FieldCount > 3)
                            lk.Tag = dr.GetString(3);
                        all.Add(lk);
                    }
                    dr.Close();
                }
            }
            return ((recLookup[])all.ToArray(typeof(recLookup)));
        }

        public int GetMaxBatchNumber()
        {
            // Only Journal rows with non-empty ReceiptText and no ReceiptCompressed count toward
            // the maximum.
            string selectString = @"SELECT  MAX(A.BatchNumber) 
                            FROM Journal A              
                            WHERE A.ReceiptText IS NOT NULL AND A.ReceiptText NOT LIKE '' AND A.ReceiptCompressed IS NULL";

            using (SqlDataReader dr = SqlHelper.ExecuteReader(session.ConnectionString, CommandType.Text, selectString))
            {
                // MAX over no matching rows still returns one row holding NULL, which maps to -1.
                if (dr.Read() && !dr.IsDBNull(0))
                {
                    return dr.GetInt32(0);
                }
                else
                {
                    return -1;
                }

            }
        }
    }
}
