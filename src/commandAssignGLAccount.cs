/*
 * Wraps a fixed set of SqlCommand objects, built once by Initialize from inline SQL and resource
 * strings, that read the Department, Tax, Tender and POA_Charge lists and insert, update and
 * delete rows of the Accounting table. Every public method takes a SqlTransaction and rebinds its
 * command to that transaction's connection before executing, so all work joins whatever
 * transaction the caller opened and later commits or rolls back. The select methods return freshly
 * filled DataTables or a DataSet, and the write methods return the count reported by
 * ExecuteNonQuery. Because the commands and their parameter collections are instance fields,
 * overlapping calls on one instance would overwrite each other's values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using MELDADEX.RMSPOP.Common;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace MELDADEX.RMSPOP.DB {
    /// <summary>
    /// Component that owns the Accounting commands; the constructor builds them all, so an instance
    /// is ready for use as soon as it is created.
    /// </summary>
    public class commandAssignGLAccount : Component {
        /// <summary>
        /// Each command field is created once in Initialize and reused by its method, which
        /// overwrites its Connection, Transaction and parameter values on every call rather than
        /// building a new command.
        /// </summary>
        private SqlCommand cmdSelectAccounting;

        private SqlCommand cmdUpdateAccounting;

        private SqlCommand cmdInsertAccounting;

        private SqlCommand cmdSelectDepartment;

        private SqlCommand cmdInsertAccounting_Department;

        private SqlCommand cmdInsertAccounting_TaxTotals;

        private SqlCommand cmdSelectTax;

        private SqlCommand cmdInsertAccounting_Batch;

        private SqlCommand cmdInsertAccounting_TaxRounding;

        private SqlCommand cmdSelectTender;

        private SqlCommand cmdSelectTenderOpen;

        private SqlCommand cmdInsertAccounting_TenderOpen;

        /// <summary>
        /// Design-time connection handed to most commands in Initialize; no code here opens it, and
        /// every method replaces it with the caller's transaction connection before executing.
        /// </summary>
        private SqlConnection MELDADEX_ConnectionString;

        private SqlCommand cmdUpdateAccounting_Department;

        private SqlCommand cmdUpdateAccounting_TaxTotals;

        private SqlCommand cmdUpdateAccounting_TenderOpen;

        private SqlCommand cmdUpdateAccounting_Tender;

        private SqlCommand cmdUpdateAccounting_TaxRounding;

        private SqlCommand cmdUpdateAccounting_Batch;

        private SqlCommand cmdInsertAccounting_Tender;

        private SqlCommand cmdDeleteDepartmentFromAccounting;

        private SqlCommand cmdDeleteTaxFromAccounting;

        private SqlCommand cmdDeleteTenderFromAccounting;

        /// <summary>
        /// Holds the count from the most recent update, delete or upsert call; insert methods
        /// return their count through a local variable and leave this field unchanged.
        /// </summary>
        private Int32 _rowsAffected;

        public commandAssignGLAccount() {
            // All commands, their SQL text and their parameter collections must exist before any
            // public method runs, because the methods index parameters by name and would fail on
            // an empty collection.
            this.Initialize();
        }

        /// <summary>
        /// Returns the ID and Name of every Department row. The transaction's connection is already
        /// open, so Fill runs on it without opening or closing it; an empty table gives a DataTable
        /// with columns but zero rows. A null trans throws NullReferenceException on the first
        /// line.
        /// </summary>
        public System.Data.DataTable SelectDepartment(SqlTransaction trans) {
            cmdSelectDepartment.Connection = trans.Connection;
            cmdSelectDepartment.Transaction = trans;
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmdSelectDepartment);
            System.Data.DataTable dataTable = new System.Data.DataTable();
            sqlDataAdapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Unlike the other selects, this builds a new command on each call and returns only
        /// POA_Charge rows whose Inactive flag is 0, with their ID, Code and Description.
        /// </summary>
        public System.Data.DataTable SelectCharges(SqlTransaction trans) {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            var cmdSQL = new SqlCommand("SELECT [ID],[Code],[Description] From [POA_Charge] WHERE [Inactive]=0", trans.Connection);
            cmdSQL.Transaction = trans;
            SqlDataAdapter dataAdapter = new SqlDataAdapter(cmdSQL);
            dataAdapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Returns every Tax row ordered by Description. The query divides Percentage by 100 and
        /// exposes the result under the column name Expr1, so callers must read that name rather
        /// than Percentage.
        /// </summary>
        public System.Data.DataTable SelectTax(SqlTransaction trans) {
            cmdSelectTax.Connection = trans.Connection;
            cmdSelectTax.Transaction = trans;
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmdSelectTax);
            System.Data.DataTable dataTable = new System.Data.DataTable();
            sqlDataAdapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Returns a DataSet rather than a DataTable because the select text comes from resources;
        /// Fill adds one table per result set it returns, named Table, Table1 and so on in order.
        /// </summary>
        public System.Data.DataSet SelectAccounting(SqlTransaction trans) {
            cmdSelectAccounting.Connection = trans.Connection;
            cmdSelectAccounting.Transaction = trans;
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmdSelectAccounting);
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.Fill(dataSet);
            return dataSet;
        }

        /// <summary>
        /// Returns tenders whose AdditionalDetailType is one of 0, 1, 2, 3, 6, 7, 8 or 9, ordered
        /// by Description; tenders with any other type are left out.
        /// </summary>
        public System.Data.DataTable SelectTender(SqlTransaction trans) {
            cmdSelectTender.Connection = trans.Connection;
            cmdSelectTender.Transaction = trans;
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmdSelectTender);
            System.Data.DataTable dataTable = new System.Data.DataTable();
            sqlDataAdapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Returns tenders whose AdditionalDetailType is 0, 1 or 6, with no ORDER BY, so row order
        /// is whatever the server yields. Every row here also appears in SelectTender's result.
        /// </summary>
        public System.Data.DataTable SelectTenderOpen(SqlTransaction trans) {
            cmdSelectTenderOpen.Connection = trans.Connection;
            cmdSelectTenderOpen.Transaction = trans;
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmdSelectTenderOpen);
            System.Data.DataTable dataTable = new System.Data.DataTable();
            sqlDataAdapter.Fill(dataTable);
            return dataTable;
        }

        public Int32 UpdateAccounting(SqlTransaction tran, Int32 ID, String CreditAmount, String DebitAmount) {
            this.cmdUpdateAccounting.Connection = tran.Connection;
            this.cmdUpdateAccounting.Transaction = tran;
            this.cmdUpdateAccounting.Parameters["@ID"].Value = ID;
            this.cmdUpdateAccounting.Parameters["@CreditAccount"].Value = CreditAmount;
            this.cmdUpdateAccounting.Parameters["@DebitAccount"].Value = DebitAmount;
            this._rowsAffected = this.cmdUpdateAccounting.ExecuteNonQuery();
            return this._rowsAffected;
        }

        /// <summary>
        /// Changes only DisplayPosition of the row matching TableName, FieldName and DetailID,
        /// leaving its Description as it was; use UpdateOrInsertAccounting when the description
        /// must change too. Returns 0 when no row matches.
        /// </summary>
        public Int32 UpdateAccounting_Batch(SqlTransaction tran, String TableName, String FieldName, Int32 DetailID, Int32 DisplayPosition) {
            this.cmdUpdateAccounting_Batch.Connection = tran.Connection;
            this.cmdUpdateAccounting_Batch.Transaction = tran;
            this.cmdUpdateAccounting_Batch.Parameters["@TableName"].Value = TableName;
            this.cmdUpdateAccounting_Batch.Parameters["@FieldName"].Value = FieldName;
            this.cmdUpdateAccounting_Batch.Parameters["@DetailID"].Value = DetailID;
            this.cmdUpdateAccounting_Batch.Parameters["@DisplayPosition"].Value = DisplayPosition;
            this._rowsAffected = this.cmdUpdateAccounting_Batch.ExecuteNonQuery();
            return this._rowsAffected;
        }

        /// <summary>
        /// Adds one Accounting row with caller-chosen TableName and FieldName, typed Int and
        /// NVarChar parameters, and the store number. It does not check for an existing row first,
        /// so calling it for a key that already exists depends entirely on the resource SQL and
        /// table constraints.
        /// </summary>
        public Int32 InsertAccounting_Batch(SqlTransaction trans, String TableName, String FieldName, Int32 DetailID, String Description, Int32 DisplayPosition, Int32 StoreID) {
            var returnV = 0;
            this.cmdInsertAccounting_Batch.Connection = trans.Connection;
            this.cmdInsertAccounting_Batch.Transaction = trans;
            this.cmdInsertAccounting_Batch.Parameters["@TableName"].Value = TableName;
            this.cmdInsertAccounting_Batch.Parameters["@FieldName"].Value = FieldName;
            this.cmdInsertAccounting_Batch.Parameters["@DetailID"].Value = DetailID;
            this.cmdInsertAccounting_Batch.Parameters["@Description"].Value = Description;
            this.cmdInsertAccounting_Batch.Parameters["@DisplayPosition"].Value = DisplayPosition;
            this.cmdInsertAccounting_Batch.Parameters["@StoreID"].Value = StoreID;
            // ExecuteNonQuery already returns an int; the count is the number of rows the
            // statement reports, or -1 if the statement reports none.
            var v = cmdInsertAccounting_Batch.ExecuteNonQuery();
            returnV = (int)v;
            return returnV;
        }

        /// <summary>
        /// Adds the tax rounding row using only a display position and store number; its other
        /// column values come from the resource SQL. Both parameters are declared VarChar of size
        /// 1024, so the integer arguments are sent as text.
        /// </summary>
        public Int32 InsertAccounting_TaxRounding(SqlTransaction trans, Int32 DisplayPosition, Int32 StoreID) {
            var returnV = 0;
            this.cmdInsertAccounting_TaxRounding.Connection = trans.Connection;
            this.cmdInsertAccounting_TaxRounding.Transaction = trans;
            this.cmdInsertAccounting_TaxRounding.Parameters["@DisplayPosition"].Value = DisplayPosition;
            this.cmdInsertAccounting_TaxRounding.Parameters["@StoreID"].Value = StoreID;
            var v = cmdInsertAccounting_TaxRounding.ExecuteNonQuery();
            returnV = (int)v;
            return returnV;
        }

        /// <summary>
        /// Moves the single tax rounding row, the one with TableName 'TaxRounding', FieldName
        /// 'Amount' and DetailID 0. A result of 0 means that row does not exist yet, and
        /// InsertAccounting_TaxRounding is the separate call that creates it.
        /// </summary>
        public Int32 UpdateAccounting_TaxRounding(SqlTransaction tran, Int32 DisplayPosition) {
            this.cmdUpdateAccounting_TaxRounding.Connection = tran.Connection;
            this.cmdUpdateAccounting_TaxRounding.Transaction = tran;
            this.cmdUpdateAccounting_TaxRounding.Parameters["@DisplayPosition"].Value = DisplayPosition;
            this._rowsAffected = this.cmdUpdateAccounting_TaxRounding.ExecuteNonQuery();
            return this._rowsAffected;
        }

        /// <summary>
        /// Adds one department row; TableName is not a parameter here, so it is supplied by the
        /// resource SQL. All five parameters are declared VarChar of size 1024, so DetailID,
        /// DisplayPosition and StoreID are sent as text.
        /// </summary>
        public Int32 InsertAccounting_Department(SqlTransaction trans, String FieldName, Int32 DetailID, String Description, Int32 DisplayPosition, Int32 StoreID) {
            var returnV = 0;
            this.cmdInsertAccounting_Department.Connection = trans.Connection;
            this.cmdInsertAccounting_Department.Transaction = trans;
            this.cmdInsertAccounting_Department.Parameters["@FieldName"].Value = FieldName;
            this.cmdInsertAccounting_Department.Parameters["@DetailID"].Value = DetailID;
            this.cmdInsertAccounting_Department.Parameters["@Description"].Value = Description;
            this.cmdInsertAccounting_Department.Parameters["@DisplayPosition"].Value = DisplayPosition;
            this.cmdInsertAccounting_Department.Parameters["@StoreID"].Value = StoreID;
            var v = cmdInsertAccounting_Department.ExecuteNonQuery();
            returnV = (int)v;
            return returnV;
        }

        public Int32 UpdateAccounting_Department(SqlTransaction tran, String FieldName, Int32 DetailID, String Description, Int32 DisplayPosition) {
            this.cmdUpdateAccounting_Department.Connection = tran.Connection;
            this.cmdUpdateAccounting_Department.Transaction = tran;
            this.cmdUpdateAccounting_Department.Parameters["@FieldName"].Value = FieldName;
            this.cmdUpdateAccounting_Department.Parameters["@DetailID"].Value = DetailID;
            this.cmdUpdateAccounting_Department.Parameters["@Description"].Value = Description;
            this.cmdUpdateAccounting_Department.Parameters["@DisplayPosition"].Value = DisplayPosition;
            this._rowsAffected = this.cmdUpdateAccounting_Department.ExecuteNonQuery();
            return this._rowsAffected;
        }

        /// <summary>
        /// Upsert for any Accounting row keyed by TableName, FieldName and DetailID, using a
        /// command built for this call. It first runs an UPDATE; only if that touches no row does
        /// it switch the same command to an INSERT and run again. For example, a key with no row
        /// gives 0 from the UPDATE, the INSERT then adds one, and 1 is returned; a key matching two
        /// rows returns 2 with no insert.
        /// </summary>
        public Int32 UpdateOrInsertAccounting(SqlTransaction tran, string tableName, String FieldName, Int32 DetailID, String Description, Int32 DisplayPosition, Int32 storeID) {
            var cmd = new SqlCommand(@"UPDATE Accounting  SET Description = @Description, DisplayPosition = @DisplayPosition 
        WHERE(DetailID = @DetailID) AND(FieldName = @FieldName) AND(TableName = @TableName)", tran.Connection);
            cmd.Transaction = tran;
            // @StoreID is added up front even though the UPDATE text does not use it, so the same
            // parameter collection serves the INSERT without changes. An update never changes the
            // StoreID of an existing row.
            cmd.Parameters.AddRange(new SqlParameter[] {
                    new SqlParameter("@TableName",tableName)
                    ,new SqlParameter("@FieldName",FieldName)
                    ,new SqlParameter("@Description",Description)
                    ,new SqlParameter("@DetailID",DetailID)
                    ,new SqlParameter("@DisplayPosition",DisplayPosition)
                    ,new SqlParameter("@StoreID",storeID) });
            _rowsAffected = cmd.ExecuteNonQuery();
            // Reusing the command keeps it on the same transaction, so both the UPDATE and the
            // INSERT commit or roll back together with the caller's other work.
            if (_rowsAffected == 0) {
                cmd.CommandText = @"INSERT INTO [Accounting]([TableName],[FieldName],[Description],[DetailID],[DisplayPosition],[StoreID])
                     VALUES(@TableName,@FieldName,@Description,@DetailID,@DisplayPosition,@StoreID)";
                _rowsAffected = cmd.ExecuteNonQuery();
            }
            return _rowsAffected;
        }

        /// <summary>
        /// Adds a tax totals row for one tax DetailID; TableName and FieldName come from the
        /// resource SQL. The four parameters are declared VarChar of size 1024, so numeric
        /// arguments are sent as text.
        /// </summary>
        public Int32 InsertAccounting_TaxTotals(SqlTransaction trans, Int32 DetailID, String Description, Int32 DisplayPosition, Int32 StoreID) {
            var returnV = 0;
            this.cmdInsertAccounting_TaxTotals.Connection = trans.Connection;
            this.cmdInsertAccounting_TaxTotals.Transaction = trans;
            this.cmdInsertAccounting_TaxTotals.Parameters["@DetailID"].Value = DetailID;
            this.cmdInsertAccounting_TaxTotals.Parameters["@Description"].Value = Description;
            this.cmdInsertAccounting_TaxTotals.Parameters["@DisplayPosition"].Value = DisplayPosition;
            this.cmdInsertAccounting_TaxTotals.Parameters["@StoreID"].Value = StoreID;
            var v = cmdInsertAccounting_TaxTotals.ExecuteNonQuery();
            returnV = (int)v;
            return returnV;
        }

        /// <summary>
        /// Updates DisplayPosition and Description of the row whose TableName is 'TaxTotals',
        /// FieldName is 'Total' and DetailID matches. Returns 0 when that tax has no totals row
        /// yet.
        /// </summary>
        public Int32 UpdateAccounting_TaxTotals(SqlTransaction tran, Int32 DetailID, String Description, Int32 DisplayPosition) {
            this.cmdUpdateAccounting_TaxTotals.Connection = tran.Connection;
            this.cmdUpdateAccounting_TaxTotals.Transaction = tran;
            this.cmdUpdateAccounting_TaxTotals.Parameters["@DetailID"].Value = DetailID;
            this.cmdUpdateAccounting_TaxTotals.Parameters["@Description"].Value = Description;
            this.cmdUpdateAccounting_TaxTotals.Parameters["@DisplayPosition"].Value = DisplayPosition;
            this._rowsAffected = this.cmdUpdateAccounting_TaxTotals.ExecuteNonQuery();
            return this._rowsAffected;
        }

        /// <summary>
        /// Adds an open tender row for one tender DetailID; TableName and FieldName come from the
        /// resource SQL, and the four parameters are declared VarChar of size 1024.
        /// </summary>
        public Int32 InsertAccounting_TenderOpen(SqlTransaction trans, Int32 DetailID, String Description, Int32 DisplayPosition, Int32 StoreID) {
            var returnV = 0;
            this.cmdInsertAccounting_TenderOpen.Connection = trans.Connection;
            this.cmdInsertAccounting_TenderOpen.Transaction = trans;
            this.cmdInsertAccounting_TenderOpen.Parameters["@DetailID"].Value = DetailID;
            this.cmdInsertAccounting_TenderOpen.Parameters["@Description"].Value = Description;
            this.cmdInsertAccounting_TenderOpen.Parameters["@DisplayPosition"].Value = DisplayPosition;
            this.cmdInsertAccounting_TenderOpen.Parameters["@StoreID"].Value = StoreID;
            var v = cmdInsertAccounting_TenderOpen.ExecuteNonQuery();
            returnV = (int)v;
            return returnV;
        }

        /// <summary>
        /// Changes only DisplayPosition of the row whose TableName is 'TenderTotals', FieldName is
        /// 'Open' and DetailID matches; its description is left untouched. Returns 0 when no such
        /// row exists.
        /// </summary>
        public Int32 UpdateAccounting_TenderOpen(SqlTransaction tran, Int32 DetailID, Int32 DisplayPosition) {
            this.cmdUpdateAccounting_TenderOpen.Connection = tran.Connection;
            this.cmdUpdateAccounting_TenderOpen.Transaction = tran;
            this.cmdUpdateAccounting_TenderOpen.Parameters["@DetailID"].Value = DetailID;
            this.cmdUpdateAccounting_TenderOpen.Parameters["@DisplayPosition"].Value = DisplayPosition;
            this._rowsAffected = this.cmdUpdateAccounting_TenderOpen.ExecuteNonQuery();
            return this._rowsAffected;
        }

        /// <summary>
        /// Adds a tender row with the given FieldName, so one tender can own several rows that
        /// differ by FieldName. TableName comes from the resource SQL, and all parameters are
        /// declared VarChar of size 1024.
        /// </summary>
        public Int32 InsertAccounting_Tender(SqlTransaction trans, String FieldName, Int32 DetailID, String Description, Int32 DisplayPosition, Int32 StoreID) {
            var returnV = 0;
            this.cmdInsertAccounting_Tender.Connection = trans.Connection;
            this.cmdInsertAccounting_Tender.Transaction = trans;
            this.cmdInsertAccounting_Tender.Parameters["@FieldName"].Value = FieldName;
            this.cmdInsertAccounting_Tender.Parameters["@DetailID"].Value = DetailID;
            this.cmdInsertAccounting_Tender.Parameters["@Description"].Value = Description;
            this.cmdInsertAccounting_Tender.Parameters["@DisplayPosition"].Value = DisplayPosition;
            this.cmdInsertAccounting_Tender.Parameters["@StoreID"].Value = StoreID;
            var v = cmdInsertAccounting_Tender.ExecuteNonQuery();
            returnV = (int)v;
            return returnV;
        }

        /// <summary>
        /// Updates Description and DisplayPosition of the tender row matching FieldName and
        /// DetailID, with SQL text loaded from resources. Returns 0 when no row matches.
        /// </summary>
        public Int32 UpdateAccounting_Tender(SqlTransaction tran, String FieldName, Int32 DetailID, String Description, Int32 DisplayPosition) {
            this.cmdUpdateAccounting_Tender.Connection = tran.Connection;
            this.cmdUpdateAccounting_Tender.Transaction = tran;
            this.cmdUpdateAccounting_Tender.Parameters["@FieldName"].Value = FieldName;
            this.cmdUpdateAccounting_Tender.Parameters["@DetailID"].Value = DetailID;
            this.cmdUpdateAccounting_Tender.Parameters["@Description"].Value = Description;
            this.cmdUpdateAccounting_Tender.Parameters["@DisplayPosition"].Value = DisplayPosition;
            this._rowsAffected = this.cmdUpdateAccounting_Tender.ExecuteNonQuery();
            return this._rowsAffected;
        }

        /// <summary>
        /// Removes Accounting rows with TableName 'Charge' whose DetailID has no POA_CHARGE row.
        /// For example, a row with DetailID 5 and no charge with ID 5 is deleted, while a row with
        /// DetailID 0 is kept even with no match. Inactive charges still exist in POA_CHARGE, so
        /// their rows are kept even though SelectCharges leaves them out.
        /// </summary>
        public Int32 DeleteChargesFromAccounting(SqlTransaction tran) {
            var cmd = new SqlCommand(@"DELETE FROM [A] FROM [Accounting] AS [A] LEFT OUTER JOIN
            [POA_CHARGE] AS [C] ON [A].[TableName] = 'Charge' AND [A].[DetailID] = [C].[ID]
            WHERE([A].[TableName] = 'Charge') AND([C].[ID] IS NULL) AND([A].[DetailID] <> 0)", tran.Connection);
            cmd.Transaction = tran;
            this._rowsAffected = cmd.ExecuteNonQuery();
            return this._rowsAffected;
        }

        /// <summary>
        /// Runs the resource-held department delete with no parameters and returns its row count;
        /// like every method here, it does nothing permanent until the caller commits the
        /// transaction.
        /// </summary>
        public Int32 DeleteDepartmentFromAccounting(SqlTransaction tran) {
            this.cmdDeleteDepartmentFromAccounting.Connection = tran.Connection;
            this.cmdDeleteDepartmentFromAccounting.Transaction = tran;
            this._rowsAffected = this.cmdDeleteDepartmentFromAccounting.ExecuteNonQuery();
            return this._rowsAffected;
        }

        /// <summary>
        /// Runs the resource-held tax delete with no parameters and returns its row count.
        /// </summary>
        public Int32 DeleteTaxFromAccounting(SqlTransaction tran) {
            this.cmdDeleteTaxFromAccounting.Connection = tran.Connection;
            this.cmdDeleteTaxFromAccounting.Transaction = tran;
            this._rowsAffected = this.cmdDeleteTaxFromAccounting.ExecuteNonQuery();
            return this._rowsAffected;
        }

        /// <summary>
        /// Runs the resource-held tender delete with no parameters and returns its row count.
        /// </summary>
        public Int32 DeleteTenderFromAccounting(SqlTransaction tran) {
            this.cmdDeleteTenderFromAccounting.Connection = tran.Connection;
            this.cmdDeleteTenderFromAccounting.Transaction = tran;
            this._rowsAffected = this.cmdDeleteTenderFromAccounting.ExecuteNonQuery();
            return this._rowsAffected;
        }

        private void Initialize() {
            // The resource manager reads the longer SQL texts from this class's embedded resources
            // by key. The keys must match the GetString calls below, or the affected command ends
            // up with no usable text and fails when executed.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(commandAssignGLAccount));
            this.cmdSelectAccounting = new System.Data.SqlClient.SqlCommand();
            MELDADEX_ConnectionString = new System.Data.SqlClient.SqlConnection();
            this.cmdUpdateAccounting = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertAccounting = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectDepartment = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertAccounting_Department = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertAccounting_TaxTotals = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectTax = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertAccounting_Batch = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertAccounting_TaxRounding = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectTender = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectTenderOpen = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertAccounting_TenderOpen = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertAccounting_Tender = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateAccounting_Department = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateAccounting_TaxTotals = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateAccounting_TenderOpen = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateAccounting_Tender = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateAccounting_TaxRounding = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateAccounting_Batch = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteDepartmentFromAccounting = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteTaxFromAccounting = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteTenderFromAccounting = new System.Data.SqlClient.SqlCommand();

            // cmdSelectAccounting
            this.cmdSelectAccounting.CommandText = resources.GetString("cmdSelectAccounting.CommandText");
            this.cmdSelectAccounting.Connection = MELDADEX_ConnectionString;

            // MELDADEX_ConnectionString
            MELDADEX_ConnectionString.ConnectionString = "Data Source=sqlhost.example\\SQL2014;Initial Catalog=posdata2005;Integrated Security=True";

            // With this set to false, server errors raise SqlException instead of going to the
            // InfoMessage event; it applies only to this design-time connection, which the methods
            // replace.
            MELDADEX_ConnectionString.FireInfoMessageEventOnUserErrors = false;

            // cmdUpdateAccounting
            this.cmdUpdateAccounting.CommandText = @"UPDATE       Accounting
SET                DebitAccount = @DebitAccount, CreditAccount = @CreditAccount
WHERE        (ID = @ID)";
            // Parameters are listed in a different order from the SQL, which is harmless because
            // SqlClient binds them by name. The trailing source column and DataRowVersion
            // arguments matter only to a DataAdapter.
            this.cmdUpdateAccounting.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@DebitAccount", System.Data.SqlDbType.NVarChar, 100, "DebitAccount"),
                        new System.Data.SqlClient.SqlParameter("@CreditAccount", System.Data.SqlDbType.NVarChar, 100, "CreditAccount"),
                        new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // cmdInsertAccounting
            this.cmdInsertAccounting.CommandText = resources.GetString("cmdInsertAccounting.CommandText");
            // cmdSelectDepartment
            this.cmdSelectDepartment.CommandText = @"SELECT        ID, Name
FROM            Department";
            // cmdSelectTax, cmdSelectTenderOpen, cmdUpdateAccounting and cmdInsertAccounting get
            // no design-time connection here; the first three receive one from the transaction
            // when their methods run.
            this.cmdSelectDepartment.Connection = MELDADEX_ConnectionString;

            // cmdInsertAccounting_Department
            this.cmdInsertAccounting_Department.CommandText = resources.GetString("cmdInsertAccounting_Department.CommandText");
            this.cmdInsertAccounting_Department.Connection = MELDADEX_ConnectionString;
            // Every parameter of this insert is declared VarChar of size 1024 regardless of the
            // value it carries, so integer arguments reach the server as text.
            this.cmdInsertAccounting_Department.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@FieldName", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@DetailID", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@DisplayPosition", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.VarChar, 1024)});

            // cmdInsertAccounting_TaxTotals
            this.cmdInsertAccounting_TaxTotals.CommandText = resources.GetString("cmdInsertAccounting_TaxTotals.CommandText");
            this.cmdInsertAccounting_TaxTotals.Connection = MELDADEX_ConnectionString;
            this.cmdInsertAccounting_TaxTotals.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@DetailID", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@DisplayPosition", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.VarChar, 1024)});

            // cmdSelectTax
            this.cmdSelectTax.CommandText = @"SELECT        ID, Code, Description, Percentage / 100 AS Expr1, UsePartialDollar
FROM            Tax
ORDER BY Description";
            // cmdInsertAccounting_Batch
            this.cmdInsertAccounting_Batch.CommandText = resources.GetString("cmdInsertAccounting_Batch.CommandText");
            this.cmdInsertAccounting_Batch.Connection = MELDADEX_ConnectionString;
            // Unlike the other inserts, the batch insert uses typed parameters: NVarChar of size
            // 30 for TableName and FieldName, 50 for Description, and Int for the numeric values.
            // Longer strings are truncated to the declared size.
            this.cmdInsertAccounting_Batch.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@TableName", System.Data.SqlDbType.NVarChar, 30, "TableName"),
                        new System.Data.SqlClient.SqlParameter("@FieldName", System.Data.SqlDbType.NVarChar, 30, "FieldName"),
                        new System.Data.SqlClient.SqlParameter("@DetailID", System.Data.SqlDbType.Int, 4, "DetailID"),
                        new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 50, "Description"),
                        new System.Data.SqlClient.SqlParameter("@DisplayPosition", System.Data.SqlDbType.Int, 4, "DisplayPosition"),
                        new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID")});
            // cmdInsertAccounting_TaxRounding
            this.cmdInsertAccounting_TaxRounding.CommandText = resources.GetString("cmdInsertAccounting_TaxRounding.CommandText");
            this.cmdInsertAccounting_TaxRounding.Connection = MELDADEX_ConnectionString;
            // Only two parameters are declared, so the resource SQL for this insert must take
            // everything else as fixed values.
            this.cmdInsertAccounting_TaxRounding.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@DisplayPosition", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.VarChar, 1024)});

            // cmdSelectTender
            this.cmdSelectTender.CommandText = @"SELECT        ID, Description, AdditionalDetailType
FROM            Tender
WHERE        (AdditionalDetailType IN (0, 1, 2, 3, 6, 7, 8, 9))
ORDER BY Description";
            this.cmdSelectTender.Connection = MELDADEX_ConnectionString;

            // cmdSelectTenderOpen
            this.cmdSelectTenderOpen.CommandText = @"SELECT        ID, Description, AdditionalDetailType
FROM            Tender
WHERE        (AdditionalDetailType IN (0, 1, 6))";
            // cmdInsertAccounting_TenderOpen
            this.cmdInsertAccounting_TenderOpen.CommandText = resources.GetString("cmdInsertAccounting_TenderOpen.CommandText");
            this.cmdInsertAccounting_TenderOpen.Connection = MELDADEX_ConnectionString;
            this.cmdInsertAccounting_TenderOpen.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@DetailID", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@DisplayPosition", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.VarChar, 1024)});
            // cmdInsertAccounting_Tender
            this.cmdInsertAccounting_Tender.CommandText = resources.GetString("cmdInsertAccounting_Tender.CommandText");
            this.cmdInsertAccounting_Tender.Connection = MELDADEX_ConnectionString;
            this.cmdInsertAccounting_Tender.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@FieldName", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@DetailID", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@DisplayPosition", System.Data.SqlDbType.VarChar, 1024),
                        new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.VarChar, 1024)});
            // cmdUpdateAccounting_Department
            this.cmdUpdateAccounting_Department.CommandText = resources.GetString("cmdUpdateAccounting_Department.CommandText");
            this.cmdUpdateAccounting_Department.Connection = MELDADEX_ConnectionString;
            // The NVarChar sizes, 50 for Description and 30 for FieldName, cap what is sent;
            // longer strings are truncated to those lengths.
            this.cmdUpdateAccounting_Department.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 50, "Description"),
                        new System.Data.SqlClient.SqlParameter("@DisplayPosition", System.Data.SqlDbType.Int, 4, "DisplayPosition"),
                        new System.Data.SqlClient.SqlParameter("@DetailID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DetailID", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@FieldName", System.Data.SqlDbType.NVarChar, 30, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FieldName", System.Data.DataRowVersion.Original, null)});

            // cmdUpdateAccounting_TaxTotals
            this.cmdUpdateAccounting_TaxTotals.CommandText = @"UPDATE       Accounting
SET                DisplayPosition = @DisplayPosition, Description = @Description
WHERE        (TableName = 'TaxTotals') AND (FieldName = 'Total') AND (DetailID = @DetailID)";
            this.cmdUpdateAccounting_TaxTotals.Connection = MELDADEX_ConnectionString;
            this.cmdUpdateAccounting_TaxTotals.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@DisplayPosition", System.Data.SqlDbType.Int, 4, "DisplayPosition"),
                        new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 50, "Description"),
                        new System.Data.SqlClient.SqlParameter("@DetailID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DetailID", System.Data.DataRowVersion.Original, null)});
            // cmdUpdateAccounting_TenderOpen
            this.cmdUpdateAccounting_TenderOpen.CommandText = @"UPDATE       Accounting
SET                DisplayPosition = @DisplayPosition
WHERE        (TableName = 'TenderTotals') AND (FieldName = 'Open') AND (DetailID = @DetailID)";
            this.cmdUpdateAccounting_TenderOpen.Connection = MELDADEX_ConnectionString;
            // Only DisplayPosition and DetailID are declared, matching the two placeholders in the
            // UPDATE above; adding a placeholder to the SQL would need a matching parameter here
            // and a value set in UpdateAccounting_TenderOpen.
            this.cmdUpdateAccounting_TenderOpen.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@DisplayPosition", System.Data.SqlDbType.Int, 4, "DisplayPosition"),
                        new System.Data.SqlClient.SqlParameter("@DetailID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DetailID", System.Data.DataRowVersion.Original, null)});

            // cmdUpdateAccounting_Tender
            this.cmdUpdateAccounting_Tender.CommandText = resources.GetString("cmdUpdateAccounting_Tender.CommandText");
            this.cmdUpdateAccounting_Tender.Connection = MELDADEX_ConnectionString;
            this.cmdUpdateAccounting_Tender.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 50, "Description"),
                        new System.Data.SqlClient.SqlParameter("@DisplayPosition", System.Data.SqlDbType.Int, 4, "DisplayPosition"),
                        new System.Data.SqlClient.SqlParameter("@FieldName", System.Data.SqlDbType.NVarChar, 30, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FieldName", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@DetailID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DetailID", System.Data.DataRowVersion.Original, null)});

            // cmdUpdateAccounting_TaxRounding
            this.cmdUpdateAccounting_TaxRounding.CommandText = @"UPDATE       Accounting
SET                DisplayPosition = @DisplayPosition
WHERE        (TableName = 'TaxRounding') AND (FieldName = 'Amount') AND (DetailID = 0)";
            this.cmdUpdateAccounting_TaxRounding.Connection = MELDADEX_ConnectionString;
            // The WHERE clause fixes DetailID at 0, so this command can only ever touch the one
            // tax rounding row.
            this.cmdUpdateAccounting_TaxRounding.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@DisplayPosition", System.Data.SqlDbType.Int, 4, "DisplayPosition")});

            // cmdUpdateAccounting_Batch
            this.cmdUpdateAccounting_Batch.CommandText = @"UPDATE       Accounting
SET                DisplayPosition = @DisplayPosition
WHERE        (TableName = @TableName) AND (FieldName = @FieldName) AND (DetailID = @DetailID)";
            this.cmdUpdateAccounting_Batch.Connection = MELDADEX_ConnectionString;
            // Every key column is a parameter here, which lets UpdateAccounting_Batch reposition a
            // row in any table section, not only batch rows.
            this.cmdUpdateAccounting_Batch.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@DisplayPosition", System.Data.SqlDbType.Int, 4, "DisplayPosition"),
                        new System.Data.SqlClient.SqlParameter("@TableName", System.Data.SqlDbType.NVarChar, 30, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TableName", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@FieldName", System.Data.SqlDbType.NVarChar, 30, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FieldName", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@DetailID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DetailID", System.Data.DataRowVersion.Original, null)});

            // cmdDeleteDepartmentFromAccounting
            this.cmdDeleteDepartmentFromAccounting.CommandText = resources.GetString("cmdDeleteDepartmentFromAccounting.CommandText");
            // The three delete commands take no parameters, so which rows they remove is decided
            // entirely by their resource SQL.
            this.cmdDeleteDepartmentFromAccounting.Connection = MELDADEX_ConnectionString;

            this.cmdDeleteTaxFromAccounting.CommandText = resources.GetString("cmdDeleteTaxFromAccounting.CommandText");
            this.cmdDeleteTaxFromAccounting.Connection = MELDADEX_ConnectionString;

            this.cmdDeleteTenderFromAccounting.CommandText = resources.GetString("cmdDeleteTenderFromAccounting.CommandText");
            this.cmdDeleteTenderFromAccounting.Connection = MELDADEX_ConnectionString;
        }
    }
}
