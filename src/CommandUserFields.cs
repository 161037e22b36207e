/*
 * Wraps SQL commands for reading and writing user-field definitions and for reading a title list,
 * built once per instance and shared by every call on it. The readers attach a command to the
 * caller's connection and fill a new DataSet. The writers attach a command to the caller's
 * transaction, copy Hashtable entries into named parameters and execute it. They replace a null
 * name or an empty format with a single space and a null list with DBNull. Apart from the title
 * query, the query text comes from resources, so the parameter names here must match that text.
 */
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
   public class CommandUserFields : System.ComponentModel.Component
    {
      private System.Data.SqlClient.SqlConnection sqlConnection1;
      private System.Data.SqlClient.SqlCommand cmdSelectUserFields;
      private System.Data.SqlClient.SqlCommand sqlUpdateUserFields;
      private System.Data.SqlClient.SqlCommand sqlInsertUserFields;
      private System.Data.SqlClient.SqlConnection sqlConnection2;
      private System.Data.SqlClient.SqlCommand sqlSelectTitle;

      private System.ComponentModel.IContainer components = null;

      public CommandUserFields()
      {
         InitializeComponent();
      }

      public CommandUserFields(System.ComponentModel.IContainer container)
      {
         container.Add(this);
         InitializeComponent();
      }

      /// <summary>
      /// Returns ID and Title for every row of ICW_Dimension.
      /// </summary>
      public System.Data.DataSet SelectTitle(System.Data.SqlClient.SqlConnection con)
      {
         System.Data.SqlClient.SqlDataAdapter adapter;
         System.Data.DataSet dsTemp;


         sqlSelectTitle.Connection = con;

         dsTemp = new System.Data.DataSet();
         adapter = new System.Data.SqlClient.SqlDataAdapter(sqlSelectTitle);

         adapter.Fill(dsTemp);
         return dsTemp;
      }

      

      public System.Data.DataSet SelectUserFields(System.Data.SqlClient.SqlConnection con, int number)
      {
         System.Data.SqlClient.SqlDataAdapter adapter;
         System.Data.DataSet dsTemp;


         cmdSelectUserFields.Connection = con;
         cmdSelectUserFields.Parameters["@Num"].Value = number;

         dsTemp = new System.Data.DataSet();
         adapter = new System.Data.SqlClient.SqlDataAdapter(cmdSelectUserFields);

         adapter.Fill(dsTemp);
         return dsTemp;
      }

      public int UpdateUserFields(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsUserField)
      {
         int nmrOfRows;
         int nmr;

         sqlUpdateUserFields.Connection = tran.Connection;
         sqlUpdateUserFields.Transaction = tran;

         sqlUpdateUserFields.Parameters["@ID"].Value = hsUserField["Number"];
         sqlUpdateUserFields.Parameters["@Name"].Value = hsUserField["FieldName"] ?? " ";
         sqlUpdateUserFields.Parameters["@FType"].Value = hsUserField["FieldType"];
         sqlUpdateUserFields.Parameters["@Length"].Value = hsUserField["MaxLength"];
         // Format must exist in the table, because calling ToString on a null entry throws before
         // the query runs. An empty Format becomes " ", while a value such as "0.00" passes
         // through unchanged.
         sqlUpdateUserFields.Parameters["@Format"].Value = (string.IsNullOrEmpty(hsUserField["Format"].ToString())) ? " " : hsUserField["Format"];

         sqlUpdateUserFields.Parameters["@Format1"].Value = hsUserField["Format1"];
         sqlUpdateUserFields.Parameters["@Format2"].Value = hsUserField["Format2"];
         sqlUpdateUserFields.Parameters["@ListValues"].Value = hsUserField["ListValues"] ?? System.DBNull.Value;

         nmr = sqlUpdateUserFields.ExecuteNonQuery();
         nmrOfRows = nmr;
         return nmrOfRows;

      }

      public void InsertUserFields(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsUserField)
      {
         sqlInsertUserFields.Connection = tran.Connection;
         sqlInsertUserFields.Transaction = tran;

         sqlInsertUserFields.Parameters["@Number"].Value = hsUserField["Number"];
         sqlInsertUserFields.Parameters["@Name"].Value = hsUserField["FieldName"] ?? " ";
         sqlInsertUserFields.Parameters["@FType"].Value = hsUserField["FieldType"];
         sqlInsertUserFields.Parameters["@Length"].Value = hsUserField["MaxLength"];
         sqlInsertUserFields.Parameters["@Format"].Value = (string.IsNullOrEmpty(hsUserField["Format"].ToString())) ? " " : hsUserField["Format"];
         sqlInsertUserFields.Parameters["@Format1"].Value = hsUserField["Format1"];
         sqlInsertUserFields.Parameters["@Format2"].Value = hsUserField["Format2"];
         sqlInsertUserFields.Parameters["@ListValues"].Value = hsUserField["ListValues"] ?? System.DBNull.Value;

         sqlInsertUserFields.ExecuteNonQuery();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Wires three commands to sqlConnection2 and the update command to sqlConnection1. Each
      /// method replaces these connections with the caller's before running.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandUserFields));
         this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
         this.cmdSelectUserFields = new System.Data.SqlClient.SqlCommand();
         this.sqlConnection2 = new System.Data.SqlClient.SqlConnection();
         this.sqlUpdateUserFields = new System.Data.SqlClient.SqlCommand();
         this.sqlInsertUserFields = new System.Data.SqlClient.SqlCommand();
         this.sqlSelectTitle = new System.Data.SqlClient.SqlCommand();
         // 
         // sqlConnection1
         // 
         this.sqlConnection1.ConnectionString = "Data Source=sqlhost2.example\\SQL2008;Initial Catalog=storedb;User ID=sa";
         this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
         // 
         // cmdSelectUserFields
         // 
         this.cmdSelectUserFields.CommandText = resources.GetString("cmdSelectUserFields.CommandText");
         this.cmdSelectUserFields.Connection = this.sqlConnection2;
         this.cmdSelectUserFields.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Num", System.Data.SqlDbType.Int, 4, "Number")});
         // 
         // sqlConnection2
         // 
         this.sqlConnection2.ConnectionString = "Data Source=sqlhost2.example\\SQL2008;Initial Catalog=storedb;User ID=sa";
         this.sqlConnection2.FireInfoMessageEventOnUserErrors = false;
         // 
         // sqlUpdateUserFields
         // 
         this.sqlUpdateUserFields.CommandText = resources.GetString("cmdUpdateUserField.CommandText");
         this.sqlUpdateUserFields.Connection = this.sqlConnection1;
         this.sqlUpdateUserFields.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 30, "Name"),
            new System.Data.SqlClient.SqlParameter("@FType", System.Data.SqlDbType.SmallInt, 2, "FType"),
            new System.Data.SqlClient.SqlParameter("@Length", System.Data.SqlDbType.Int, 4, "Length"),
            new System.Data.SqlClient.SqlParameter("@Format", System.Data.SqlDbType.NVarChar, 30, "Format"),
            new System.Data.SqlClient.SqlParameter("@Format1", System.Data.SqlDbType.Int, 4, "Format1"),
            new System.Data.SqlClient.SqlParameter("@Format2", System.Data.SqlDbType.Int, 4, "Format2"),
            new System.Data.SqlClient.SqlParameter("@ListValues", System.Data.SqlDbType.Text, 2147483647, "ListValues"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Number", System.Data.DataRowVersion.Original, null)});
         // 
         // sqlInsertUserFields
         // 
         this.sqlInsertUserFields.CommandText = resources.GetString("cmdInsertUserFields.CommandText");
         this.sqlInsertUserFields.Connection = this.sqlConnection2;
         this.sqlInsertUserFields.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Number", System.Data.SqlDbType.Int, 4, "Number"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 30, "Name"),
            new System.Data.SqlClient.SqlParameter("@FType", System.Data.SqlDbType.SmallInt, 2, "FType"),
            new System.Data.SqlClient.SqlParameter("@Length", System.Data.SqlDbType.Int, 4, "Length"),
            new System.Data.SqlClient.SqlParameter("@Format", System.Data.SqlDbType.NVarChar, 30, "Format"),
            new System.Data.SqlClient.SqlParameter("@Format1", System.Data.SqlDbType.Int, 4, "Format1"),
            new System.Data.SqlClient.SqlParameter("@Format2", System.Data.SqlDbType.Int, 4, "Format2"),
            new System.Data.SqlClient.SqlParameter("@ListValues", System.Data.SqlDbType.Text, 2147483647, "ListValues")});
         // 
         // sqlSelectTitle
         // 
         this.sqlSelectTitle.CommandText = "SELECT        ID, Title\r\nFROM            ICW_Dimension AS A";
         this.sqlSelectTitle.Connection = this.sqlConnection2;
      }

      #endregion

   }
}
