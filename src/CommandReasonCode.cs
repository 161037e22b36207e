/*
 * Reads, inserts, updates and deletes rows of the ReasonCode table. It uses four SqlCommand
 * objects that InitializeComponent builds once per instance and every call reuses. Each method
 * points its command at the caller's connection or transaction, copies the arguments into the
 * preset parameters and runs it. Reads come back as a DataSet, and writes return a scalar
 * converted to int or an affected-row count. Because parameter values and counter live on the
 * instance, calls on one instance should not overlap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Text;
using System.Data;
using System.Collections;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Summary description for CommandReasonCode.
    /// </summary>
    public class CommandReasonCode : System.ComponentModel.Component
    {
        /// <summary>
        /// Designer connection that InitializeComponent attaches to each command; every public
        /// method replaces it with the caller's connection before running, so these methods never
        /// open it.
        /// </summary>
        private SqlConnection sqlConnection;
        private SqlCommand selectReasonCodeCommand;
        private SqlCommand insertCommand;
        private SqlCommand updateCommand;
        private SqlCommand deleteCommand;
        /// <summary>
        /// Holds the affected-row count of the latest update or delete; each such call overwrites
        /// it.
        /// </summary>
        private int counter = 0;
        private System.ComponentModel.IContainer components = null;

        public CommandReasonCode()
        {
            InitializeComponent();
        }
        public CommandReasonCode(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        #region " ReasonCode "

        /// <summary>
        /// Fill opens a closed connection and closes it again, so con may be open or closed; an ID
        /// with no matching row yields one table with zero rows.
        /// </summary>
        public DataSet SelectReasonCode(SqlConnection con, int ID)
        {

            selectReasonCodeCommand.Connection = con;
            selectReasonCodeCommand.Parameters["@ID"].Value = ID;

            SqlDataAdapter ada = new SqlDataAdapter(selectReasonCodeCommand);
            DataSet dsReasonCode = new DataSet();

            ada.Fill(dsReasonCode);

            return dsReasonCode;
        }

        /// <summary>
        /// Keys absent from hsReasonCode give null parameter values, not DBNull, and tran must
        /// belong to an open connection because ExecuteScalar needs one.
        /// </summary>
        public int InsertReasonCode(SqlTransaction tran, Hashtable hsReasonCode)
        {
            insertCommand.Connection = tran.Connection;
            insertCommand.Transaction = tran;

            insertCommand.Parameters["@Code"].Value = hsReasonCode["Code"];
            insertCommand.Parameters["@Description"].Value = hsReasonCode["Description"];
            insertCommand.Parameters["@Type"].Value = hsReasonCode["Type"];
            insertCommand.Parameters["@StartDate"].Value = hsReasonCode["StartDate"];
            insertCommand.Parameters["@EndDate"].Value = hsReasonCode["EndDate"];



            // Convert.ToInt32 turns a null scalar (no rows returned) into 0 and throws on DBNull,
            // so the method returns 0 when the insert text yields nothing.
            object result = System.Convert.ToInt32(insertCommand.ExecuteScalar());

            int ReasonCodeID = (int)result;

            return ReasonCodeID;

        }

        public int UpdateReasonCode(SqlTransaction tran, Hashtable hsReasonCode)
        {
            updateCommand.Connection = tran.Connection;
            updateCommand.Transaction = tran;

            updateCommand.Parameters["@ID"].Value = hsReasonCode["ID"];
            updateCommand.Parameters["@Code"].Value = hsReasonCode["Code"];
            updateCommand.Parameters["@Description"].Value = hsReasonCode["Description"];
            updateCommand.Parameters["@Type"].Value = hsReasonCode["Type"];
            updateCommand.Parameters["@StartDate"].Value = hsReasonCode["StartDate"];
            updateCommand.Parameters["@EndDate"].Value = hsReasonCode["EndDate"];


            // Rows changed: 1 for an existing ID, 0 when no row has that ID.
            counter = updateCommand.ExecuteNonQuery();

            return counter;
        }

        public int DeleteReasonCode(SqlTransaction tran, int ID)
        {
            deleteCommand.Connection = tran.Connection;
            deleteCommand.Transaction = tran;

            deleteCommand.Parameters["@ID"].Value = ID;

            // A result of 0 means no row with this ID existed as seen inside the transaction.
            counter = deleteCommand.ExecuteNonQuery();

            return counter;
        }


        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are disposed only on the Dispose() path, never during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the commands with their SQL and typed parameters. Parameter sizes cap what is
        /// sent, so a 30-character Code reaches the database as its first 25. The insert text is
        /// loaded from the resource file, so its SQL is edited there.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandReasonCode));
            this.sqlConnection = new System.Data.SqlClient.SqlConnection();
            this.selectReasonCodeCommand = new System.Data.SqlClient.SqlCommand();
            this.insertCommand = new System.Data.SqlClient.SqlCommand();
            this.updateCommand = new System.Data.SqlClient.SqlCommand();
            this.deleteCommand = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=dbhost.example\\SQL2008;Initial Catalog=WAMV17;User ID=sa";
            this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
            // 
            // selectReasonCodeCommand
            // 
            this.selectReasonCodeCommand.CommandText = "SELECT        ID, Code, Description, Type, StartDate, EndDate\r\nFROM            Re" +
    "asonCode\r\nWHERE        (ID = @ID)";
            this.selectReasonCodeCommand.Connection = this.sqlConnection;
            this.selectReasonCodeCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // insertCommand
            // 
            this.insertCommand.CommandText = resources.GetString("cmdInsertReasonCode.CommandText");
            this.insertCommand.Connection = this.sqlConnection;
            this.insertCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 25, "Code"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 50, "Description"),
            new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.Int, 4, "Type"),
            new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 8, "StartDate"),
            new System.Data.SqlClient.SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 8, "EndDate")});
            // 
            // updateCommand
            // 
            this.updateCommand.CommandText = "UPDATE       ReasonCode\r\nSET                Code = @Code, Description = @Description, " +
    "Type = @Type, StartDate = @StartDate, EndDate = @EndDate\r\nWHERE        (ID = @ID)";
            this.updateCommand.Connection = this.sqlConnection;
            this.updateCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 25, "Code"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 50, "Description"),
            new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.Int, 4, "Type"),
            new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 8, "StartDate"),
            new System.Data.SqlClient.SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 8, "EndDate"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // deleteCommand
            // 
            this.deleteCommand.CommandText = "DELETE FROM ReasonCode\r\nWHERE        (ID = @ID)";
            this.deleteCommand.Connection = this.sqlConnection;
            this.deleteCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});

        }
    }

}
