/*
 * Runs SQL commands whose text comes from this component's resources, to build, fill and read a
 * temporary physical inventory table inside a transaction the caller supplies. Each public method
 * binds its command to that transaction and its connection before running it. The command fields
 * live for the whole instance and are reused by every call, which is why each call binds them
 * again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Derives from Component so that a container can hold it and dispose it along with its other
    /// components.
    /// </summary>
    public class CommandPhysicalInv : System.ComponentModel.Component
    {
        private SqlConnection _conn;

        /// <summary>
        /// Set only by CreatetempTable, to the row count of its last run.
        /// </summary>
        private int _intRecordEffected = 0;
        #region SqlCommands

        private SqlCommand cmdDropTable;
        private SqlCommand cmdInsertAllItemsInTemporaryTable;
        private SqlCommand cmdIntoTemporary;
        private SqlCommand cmdSelectAll;
        #endregion
        /// <summary>
        /// Nothing here assigns it, so Dispose skips it unless other code sets it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CommandPhysicalInv()
        {
            InitializeComponents();
        }

        public CommandPhysicalInv(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponents();
        }

        public int CreatetempTable(SqlTransaction tran, int PhysicalInvID)
        {
            int RetVal;
            // SqlCommand requires its Transaction to belong to its Connection, so both are set
            // from the same transaction; otherwise execution throws InvalidOperationException.
            this.cmdIntoTemporary.Connection = tran.Connection;
            cmdIntoTemporary.Transaction = tran;
            // For SQL Server this is the count of rows affected, or -1 for statements such as DDL
            // or when NOCOUNT is on.
            _intRecordEffected = this.cmdIntoTemporary.ExecuteNonQuery();
            RetVal = _intRecordEffected;

            return RetVal;
        }
        public int InsertIntoTempTable(SqlTransaction tran, int hsPhysicalInv)
        {
            this.cmdInsertAllItemsInTemporaryTable.Connection = tran.Connection;
            cmdInsertAllItemsInTemporaryTable.Transaction = tran;
            // A null scalar (no rows) converts to 0. DBNull throws InvalidCastException.
            return Convert.ToInt32(this.cmdInsertAllItemsInTemporaryTable.ExecuteScalar());
        }
        public DataSet SelectAll(SqlTransaction tran, int ID)
        {
            DataSet ds = new DataSet();
            this.cmdSelectAll.Connection = tran.Connection;
            cmdSelectAll.Transaction = tran;
            // Only this command has a parameter, and it gets the ID on each call.
            cmdSelectAll.Parameters["@PINVID"].Value = ID;
            SqlDataAdapter da = new SqlDataAdapter(cmdSelectAll);
            // Fill adds one table per result set, named Table, Table1 and so on, using the
            // transaction's connection, which is already open.
            da.Fill(ds);
            DataSet result;
            result = ds;

            return result;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponents()
        {
            // Command texts are looked up by key in the resources tied to this type; a missing key
            // gives a null CommandText, which fails when the command runs.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandPhysicalInv));

            //
            // _conn
            // 
            this._conn = new System.Data.SqlClient.SqlConnection();
            // Every public method replaces this connection with the transaction's, and nothing
            // here opens it.
            this._conn.ConnectionString = "Data Source=dbserver.example\\SQLINSTANCE;Initial Catalog=SOSample;User ID=<user>;Password=<password>";
            this._conn.FireInfoMessageEventOnUserErrors = false;

            //
            // cmdDropTable
            // 
            this.cmdDropTable = new System.Data.SqlClient.SqlCommand();
            this.cmdDropTable.CommandText = resources.GetString("cmdDropTable.CommandText");
            this.cmdDropTable.Connection = this._conn;

            //
            // cmdIntoTemporary
            // 
            this.cmdIntoTemporary = new System.Data.SqlClient.SqlCommand();
            this.cmdIntoTemporary.CommandText = resources.GetString("cmdIntoTemporary.CommandText");
            this.cmdIntoTemporary.Connection = this._conn;

            //
            // cmdInsertAllItemsInTemporaryTable
            // 
            this.cmdInsertAllItemsInTemporaryTable = new System.Data.SqlClient.SqlCommand();
            // The resource key differs from the field name, so renaming one does not rename the
            // other.
            this.cmdInsertAllItemsInTemporaryTable.CommandText = resources.GetString("cmdInsertAllItems.CommandText");
            this.cmdInsertAllItemsInTemporaryTable.Connection = this._conn;


            //
            // cmdSelectAll
            // 
            this.cmdSelectAll = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectAll.CommandText = resources.GetString("cmdSelectTemporary.CommandText");
            this.cmdSelectAll.Connection = this._conn;
            // Declared as Int with no value; SelectAll fills it in before each run.
            this.cmdSelectAll.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@PINVID", System.Data.SqlDbType.Int)});
        }
    }
}
