/*
 * Manages receipt-format records: it reads one by ID, inserts, updates or deletes one, and checks
 * whether another record already uses a title. Six commands are built once in InitializeComponent
 * and reused by every call. Each method binds its command to the caller's connection or
 * transaction, fills the preset parameters and runs it. Writes take their values from a Hashtable
 * keyed by column name, turning null templates into empty strings. Parameter values and counter
 * are per-instance state, so calls on one instance should not overlap.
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
    /// Summary description for CommandReceiptFormats.
    /// </summary>
    public class CommandReceiptFormats : System.ComponentModel.Component
    {
        /// <summary>
        /// Designer connection attached to the commands at construction; each public method
        /// replaces it with the caller's connection before executing.
        /// </summary>
        private SqlConnection sqlConnection;
        private SqlCommand selectReceiptFormats;
        private SqlCommand insertCommand;
        private SqlCommand updateCommand;
        private SqlCommand deleteCommand;
        /// <summary>
        /// Finds rows of the Receipt table that share a title with a different ID; it is built in
        /// InitializeComponent and run only by IsDuplicateTitle.
        /// </summary>
        private SqlCommand cmdIsDuplicateTitle;
        /// <summary>
        /// Affected-row count of the latest update or delete; each such call overwrites it.
        /// </summary>
        private int counter = 0;

        public CommandReceiptFormats()
        {
            InitializeComponent();
        }
        public CommandReceiptFormats(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        #region " ReceiptFormats "

        /// <summary>
        /// Fill opens and closes con itself if it is closed; an unknown ID gives a table with zero
        /// rows.
        /// </summary>
        public DataSet SelectReceiptFormats(SqlConnection con, int ID)
        {
            this.selectReceiptFormats.Connection = con;

            this.selectReceiptFormats.Parameters["@ID"].Value = ID;

            SqlDataAdapter ada = new SqlDataAdapter(selectReceiptFormats);
            DataSet dsreceiptformat = new DataSet();

            ada.Fill(dsreceiptformat);

            return dsreceiptformat;
        }

        /// <summary>
        /// Title, Description and StoreID pass through as given, even when missing (null). Each
        /// template that is missing or null is stored as an empty string instead.
        /// </summary>
        public int InsertReceiptFormats(SqlTransaction tran, Hashtable hsreceiptformat)
        {
            insertCommand.Connection = tran.Connection;
            insertCommand.Transaction = tran;

            insertCommand.Parameters["@Title"].Value = hsreceiptformat["Title"];
            insertCommand.Parameters["@Description"].Value = hsreceiptformat["Description"];
            // The null check turns a missing template key into an empty string for the NText
            // column; DBNull.Value stored in the table is not null and passes through unchanged.
            insertCommand.Parameters["@TemplateCancel"].Value = hsreceiptformat["TemplateCancel"] == null ? "" : hsreceiptformat["TemplateCancel"];
            insertCommand.Parameters["@TemplateDrop"].Value = hsreceiptformat["TemplateDrop"] == null ? "" : hsreceiptformat["TemplateDrop"];
            insertCommand.Parameters["@TemplateLayaway"].Value = hsreceiptformat["TemplateLayaway"] == null ? "" : hsreceiptformat["TemplateLayaway"];
            insertCommand.Parameters["@TemplatePayment"].Value = hsreceiptformat["TemplatePayment"] == null ? "" : hsreceiptformat["TemplatePayment"];
            insertCommand.Parameters["@TemplatePayout"].Value = hsreceiptformat["TemplatePayout"] == null ? "" : hsreceiptformat["TemplatePayout"];
            insertCommand.Parameters["@TemplateQuote"].Value = hsreceiptformat["TemplateQuote"] == null ? "" : hsreceiptformat["TemplateQuote"];
            insertCommand.Parameters["@TemplateSale"].Value = hsreceiptformat["TemplateSale"] == null ? "" : hsreceiptformat["TemplateSale"];
            insertCommand.Parameters["@TemplateWorkOrder"].Value = hsreceiptformat["TemplateWorkOrder"] == null ? "" : hsreceiptformat["TemplateWorkOrder"];
            insertCommand.Parameters["@TemplateReport"].Value = hsreceiptformat["TemplateReport"] == null ? "" : hsreceiptformat["TemplateReport"];
            insertCommand.Parameters["@StoreID"].Value = hsreceiptformat["StoreID"];

            // Convert.ToInt32 maps a null scalar (no rows returned) to 0 and throws on DBNull, so
            // 0 comes back when the insert text returns nothing.
            object result = System.Convert.ToInt32(insertCommand.ExecuteScalar());

            int receiptformatID = (int)result;

            return receiptformatID;

        }

        /// <summary>
        /// Writes every column of the row named by hsreceiptformat["ID"], using the same
        /// empty-string rule for null templates as InsertReceiptFormats.
        /// </summary>
        public int UpdateReceiptFormats(SqlTransaction tran, Hashtable hsreceiptformat)
        {
            updateCommand.Connection = tran.Connection;
            updateCommand.Transaction = tran;

            updateCommand.Parameters["@ID"].Value = hsreceiptformat["ID"];
            updateCommand.Parameters["@Title"].Value = hsreceiptformat["Title"];
            updateCommand.Parameters["@Description"].Value = hsreceiptformat["Description"];
            updateCommand.Parameters["@TemplateCancel"].Value = hsreceiptformat["TemplateCancel"] == null ? "" : hsreceiptformat["TemplateCancel"];
            updateCommand.Parameters["@TemplateDrop"].Value = hsreceiptformat["TemplateDrop"] == null ? "" : hsreceiptformat["TemplateDrop"];
            updateCommand.Parameters["@TemplateLayaway"].Value = hsreceiptformat["TemplateLayaway"] == null ? "" : hsreceiptformat["TemplateLayaway"];
            updateCommand.Parameters["@TemplatePayment"].Value = hsreceiptformat["TemplatePayment"] == null ? "" : hsreceiptformat["TemplatePayment"];
            updateCommand.Parameters["@TemplatePayout"].Value = hsreceiptformat["TemplatePayout"] == null ? "" : hsreceiptformat["TemplatePayout"];
            updateCommand.Parameters["@TemplateQuote"].Value = hsreceiptformat["TemplateQuote"] == null ? "" : hsreceiptformat["TemplateQuote"];
            updateCommand.Parameters["@TemplateSale"].Value = hsreceiptformat["TemplateSale"] == null ? "" : hsreceiptformat["TemplateSale"];
            updateCommand.Parameters["@TemplateWorkOrder"].Value = hsreceiptformat["TemplateWorkOrder"] == null ? "" : hsreceiptformat["TemplateWorkOrder"];
            updateCommand.Parameters["@TemplateReport"].Value = hsreceiptformat["TemplateReport"] == null ? "" : hsreceiptformat["TemplateReport"];
            updateCommand.Parameters["@StoreID"].Value = hsreceiptformat["StoreID"];

            // Rows changed: 1 when the ID exists, 0 when it does not.
            counter = updateCommand.ExecuteNonQuery();

            return counter;

        }

        public int DeleteReceiptFormats(SqlTransaction tran, int ID)
        {
            deleteCommand.Connection = tran.Connection;
            deleteCommand.Transaction = tran;

            deleteCommand.Parameters["@ID"].Value = ID;

            // A result of 0 means no row with this ID existed within the transaction.
            counter = deleteCommand.ExecuteNonQuery();

            return counter;
        }

        #endregion

        /// <summary>
        /// The select, insert and update SQL comes from the resource file under the
        /// cmd...CommandText keys, while the delete and duplicate-title SQL is inline. Title is
        /// capped at 38 characters and Description at 50 in every command that takes them, so
        /// longer values are cut before sending.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandReceiptFormats));
            this.sqlConnection = new System.Data.SqlClient.SqlConnection();
            this.insertCommand = new System.Data.SqlClient.SqlCommand();
            this.selectReceiptFormats = new System.Data.SqlClient.SqlCommand();
            this.updateCommand = new System.Data.SqlClient.SqlCommand();
            this.deleteCommand = new System.Data.SqlClient.SqlCommand();
            this.cmdIsDuplicateTitle = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection.ConnectionString = "Data Source=sqlhost.example\\sql14;Initial Catalog=store;User ID=sa";
            this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
            // 
            // insertCommand
            // 
            this.insertCommand.CommandText = resources.GetString("cmdInsertReceiptFormats.CommandText");
            this.insertCommand.Connection = this.sqlConnection;
            this.insertCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 38, "Title"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 50, "Description"),
            new System.Data.SqlClient.SqlParameter("@TemplateCancel", System.Data.SqlDbType.NText, 1073741823, "TemplateCancel"),
            new System.Data.SqlClient.SqlParameter("@TemplateDrop", System.Data.SqlDbType.NText, 1073741823, "TemplateDrop"),
            new System.Data.SqlClient.SqlParameter("@TemplateLayaway", System.Data.SqlDbType.NText, 1073741823, "TemplateLayaway"),
            new System.Data.SqlClient.SqlParameter("@TemplatePayment", System.Data.SqlDbType.NText, 1073741823, "TemplatePayment"),
            new System.Data.SqlClient.SqlParameter("@TemplatePayout", System.Data.SqlDbType.NText, 1073741823, "TemplatePayout"),
            new System.Data.SqlClient.SqlParameter("@TemplateQuote", System.Data.SqlDbType.NText, 1073741823, "TemplateQuote"),
            new System.Data.SqlClient.SqlParameter("@TemplateReport", System.Data.SqlDbType.NText, 1073741823, "TemplateReport"),
            new System.Data.SqlClient.SqlParameter("@TemplateSale", System.Data.SqlDbType.NText, 1073741823, "TemplateSale"),
            new System.Data.SqlClient.SqlParameter("@TemplateWorkOrder", System.Data.SqlDbType.NText, 1073741823, "TemplateWorkOrder"),
            new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID")});
            // 
            // selectReceiptFormats
            // 
            this.selectReceiptFormats.CommandText = resources.GetString("cmdSelectReceiptFormats.CommandText");
            this.selectReceiptFormats.Connection = this.sqlConnection;
            this.selectReceiptFormats.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // updateCommand
            // 
            this.updateCommand.CommandText = resources.GetString("cmdUpdateReceiptFormats.CommandText");
            this.updateCommand.Connection = this.sqlConnection;
            this.updateCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 38, "Title"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 50, "Description"),
            new System.Data.SqlClient.SqlParameter("@TemplateCancel", System.Data.SqlDbType.NText, 1073741823, "TemplateCancel"),
            new System.Data.SqlClient.SqlParameter("@TemplateDrop", System.Data.SqlDbType.NText, 1073741823, "TemplateDrop"),
            new System.Data.SqlClient.SqlParameter("@TemplateLayaway", System.Data.SqlDbType.NText, 1073741823, "TemplateLayaway"),
            new System.Data.SqlClient.SqlParameter("@TemplatePayment", System.Data.SqlDbType.NText, 1073741823, "TemplatePayment"),
            new System.Data.SqlClient.SqlParameter("@TemplatePayout", System.Data.SqlDbType.NText, 1073741823, "TemplatePayout"),
            new System.Data.SqlClient.SqlParameter("@TemplateQuote", System.Data.SqlDbType.NText, 1073741823, "TemplateQuote"),
            new System.Data.SqlClient.SqlParameter("@TemplateReport", System.Data.SqlDbType.NText, 1073741823, "TemplateReport"),
            new System.Data.SqlClient.SqlParameter("@TemplateSale", System.Data.SqlDbType.NText, 1073741823, "TemplateSale"),
            new System.Data.SqlClient.SqlParameter("@TemplateWorkOrder", System.Data.SqlDbType.NText, 1073741823, "TemplateWorkOrder"),
            new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // deleteCommand
            // 
            this.deleteCommand.CommandText = "DELETE FROM Receipt\r\nWHERE        (ID = @ID)";
            this.deleteCommand.Connection = this.sqlConnection;
            this.deleteCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdIsDuplicateTitle
            // 
            this.cmdIsDuplicateTitle.CommandText = "SELECT        Title\r\nFROM            Receipt\r\nWHERE        (Title = @Title) AN" +
    "D (ID <> @ID)";
            this.cmdIsDuplicateTitle.Connection = this.sqlConnection;
            this.cmdIsDuplicateTitle.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 38, "Title"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
        }

        #region " IsDuplicateReceiptFormats "
        /// <summary>
        /// Unlike the Fill-based select, ExecuteReader needs con to be open already. The method
        /// returns true when any row other than ID has exactly this Title: with ID 5, a row 7
        /// titled the same gives true, while row 5 alone gives false.
        /// </summary>
        public bool IsDuplicateTitle(SqlConnection con, string Title, int ID)
        {
            bool ReceiptFormatsIsDuplicateTitle = false;

            cmdIsDuplicateTitle.Connection = con;

            cmdIsDuplicateTitle.Parameters["@Title"].Value = Title;
            cmdIsDuplicateTitle.Parameters["@ID"].Value = ID;

            SqlDataReader dr = cmdIsDuplicateTitle.ExecuteReader();

            // Only existence matters, so no row is read.
            bool blResult = dr.HasRows;

            if (blResult)
                ReceiptFormatsIsDuplicateTitle = true;

            // Closing the reader frees con for its next command.
            dr.Close();

            return ReceiptFormatsIsDuplicateTitle;
        }
        #endregion
    }

}
