/*
 * Runs select, insert, update, delete and duplicate-name checks against the ItemCustomProperty
 * table through five reusable SQL commands. InitializeComponent builds each command once with its
 * SQL text and typed parameters. Each public method then points the shared command at the caller's
 * connection, or at the transaction's connection for writes, fills in parameter values and
 * executes it. Because the commands are instance fields, one instance should not run calls
 * concurrently, as they would overwrite each other's parameter values.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using MELDADEX.APP.DB;
#endregion

namespace MELDADEX.RMSPOP.DB
{
	#region CommandItemCustomProperty Class
	///<summary>
    /// Represents a collection of commands for CRUD
	///</summary>
	public class CommandItemCustomProperty: Component
	{

		#region Class Member Declarations

		/// <summary>
		/// Holds the row count of the last update or delete; insert returns its own local instead.
		/// </summary>
		private Int32 intResult = 0;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private SqlConnection sqlconDataMain;

		/// <summary>
		/// These commands get their SQL and parameters in InitializeComponent; the methods only set
		/// values, connections and transactions.
		/// </summary>
		private SqlCommand cmdSelectItemCustomProperty;
		private SqlCommand cmdInsertItemCustomProperty;
		private SqlCommand cmdUpdateItemCustomProperty;
		private SqlCommand cmdDeleteItemCustomProperty;
		private SqlCommand cmdSelectDuplicateName;

		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor
		public CommandItemCustomProperty()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Adding to the container means disposing the container also disposes this component.
		/// </summary>
		public CommandItemCustomProperty(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}
		#endregion

		#region SelectItemCustomProperty
		public DataSet SelectItemCustomProperty(SqlConnection con, Int32 ID)
		{
			cmdSelectItemCustomProperty.Connection = con;
			
			// SqlDataAdapter.Fill opens and closes the connection itself when it is closed, so con
			// need not be open.
			cmdSelectItemCustomProperty.Parameters["@ID"].Value = ID;
			
			DataSet  dstResult = new DataSet();
			SqlDataAdapter sqladapter = new SqlDataAdapter( cmdSelectItemCustomProperty );
			sqladapter.Fill(dstResult);
			
			return dstResult;
		}
		#endregion

		#region Update
		/// <summary>
		/// Reads keys Name, Type, Inactive, ListValue and ID from the hashtable. Convert.ToString
		/// turns a missing key into an empty string, and Convert.ToInt32 turns a missing ID into 0.
		/// Returns the affected row count, 0 when no row has that ID.
		/// </summary>
		public Int32 UpdateItemCustomProperty(SqlTransaction tran, Hashtable hsDept)
		{
			cmdUpdateItemCustomProperty.Connection  = tran.Connection;
			cmdUpdateItemCustomProperty.Transaction = tran;

			cmdUpdateItemCustomProperty.Parameters["@Name"].Value	= Convert.ToString( hsDept["Name"] );
			cmdUpdateItemCustomProperty.Parameters["@Type"].Value	= Convert.ToString( hsDept["Type"] );
			cmdUpdateItemCustomProperty.Parameters["@Inactive"].Value	= Convert.ToString( hsDept["Inactive"] );
			cmdUpdateItemCustomProperty.Parameters["@ListValue"].Value	= Convert.ToString( hsDept["ListValue"] );

			cmdUpdateItemCustomProperty.Parameters["@ID"].Value = Convert.ToInt32(hsDept["ID"]);

			intResult = cmdUpdateItemCustomProperty.ExecuteNonQuery();
			return intResult;
		}
		#endregion

		#region Insert
		public Int32 InsertItemCustomProperty(SqlTransaction tran, Hashtable hsDept)
		{
			cmdInsertItemCustomProperty.Connection  = tran.Connection;
			cmdInsertItemCustomProperty.Transaction = tran;

			cmdInsertItemCustomProperty.Parameters["@Name"].Value	= Convert.ToString( hsDept["Name"] );
			cmdInsertItemCustomProperty.Parameters["@Type"].Value	= Convert.ToString( hsDept["Type"] );
			cmdInsertItemCustomProperty.Parameters["@Inactive"].Value	= Convert.ToString( hsDept["Inactive"] );
			cmdInsertItemCustomProperty.Parameters["@ListValue"].Value	= Convert.ToString( hsDept["ListValue"] );

			// Converts the scalar from the resource-stored insert text to Int32; a null result
			// becomes 0, while DBNull throws.
			Object o = Convert.ToInt32(cmdInsertItemCustomProperty.ExecuteScalar());
			Int32 intResult = (Int32) o;
			return intResult;
		}
		#endregion

		#region Delete
		public Int32 DeleteItemCustomProperty(SqlTransaction tran,  Int32 ID)
		{
			cmdDeleteItemCustomProperty.Connection  = tran.Connection;
			cmdDeleteItemCustomProperty.Transaction = tran;

			cmdDeleteItemCustomProperty.Parameters["@ID"].Value = ID;

			intResult = cmdDeleteItemCustomProperty.ExecuteNonQuery();
			return intResult;
		}
		#endregion

		#region SelectDuplicateName
		/// <summary>
		/// Returns true when a row other than id already uses name. Pass the edited row's own ID so
		/// it is not counted against itself. con must already be open, because ExecuteReader does
		/// not open it.
		/// </summary>
		public bool SelectDuplicateName(SqlConnection con,int id,string name)
		{
			cmdSelectDuplicateName.Connection = con;
			cmdSelectDuplicateName.Parameters["@ID"].Value = id;
			cmdSelectDuplicateName.Parameters["@Name"].Value = name;

			SqlDataReader dr = cmdSelectDuplicateName.ExecuteReader();

			bool hasRows = false;
			if (dr.HasRows)
			{
				dr.Read();
				hasRows = true;
			}

			// Closing the reader frees the connection for the caller's next command.
			dr.Close();

			return hasRows;
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		#region Win Form designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandItemCustomProperty));
			this.sqlconDataMain = new System.Data.SqlClient.SqlConnection();
			this.cmdSelectItemCustomProperty = new System.Data.SqlClient.SqlCommand();
			this.cmdInsertItemCustomProperty = new System.Data.SqlClient.SqlCommand();
			this.cmdUpdateItemCustomProperty = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteItemCustomProperty = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectDuplicateName = new System.Data.SqlClient.SqlCommand();
			// 
			// sqlconDataMain
			// 
			this.sqlconDataMain.ConnectionString = "Data Source=dbhost.example\\MSSQLSERVER01;Initial Catalog=SampleStore;Integrated Secu" +
            "rity=true";
			this.sqlconDataMain.FireInfoMessageEventOnUserErrors = false;
			// 
			// cmdSelectItemCustomProperty
			// 
			this.cmdSelectItemCustomProperty.CommandText = "SELECT        ID, Name, Type, Inactive, ListValue\r\nFROM            ItemCustomProperty" +
    "\r\nWHERE        (ID = @ID)";
			this.cmdSelectItemCustomProperty.Connection = this.sqlconDataMain;
			this.cmdSelectItemCustomProperty.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
			// 
			// cmdInsertItemCustomProperty
			// 
			this.cmdInsertItemCustomProperty.CommandText = resources.GetString("cmdInsertItemCustomProperty.CommandText");
			this.cmdInsertItemCustomProperty.Connection = this.sqlconDataMain;
			this.cmdInsertItemCustomProperty.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 255, "Name"),
            new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.SmallInt, 2, "Type"),
            new System.Data.SqlClient.SqlParameter("@Inactive", System.Data.SqlDbType.Bit, 1, "Inactive"),
            new System.Data.SqlClient.SqlParameter("@ListValue", System.Data.SqlDbType.Text, 2147483647, "ListValue")});
			// 
			// cmdUpdateItemCustomProperty
			// 
			this.cmdUpdateItemCustomProperty.CommandText = "UPDATE       ItemCustomProperty\r\nSET                Name = @Name, Type = @Type," +
    " Inactive = @Inactive, ListValue = @ListValue\r\nWHERE        (ID = @ID)";
			this.cmdUpdateItemCustomProperty.Connection = this.sqlconDataMain;
			this.cmdUpdateItemCustomProperty.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 255, "Name"),
            new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.SmallInt, 2, "Type"),
            new System.Data.SqlClient.SqlParameter("@Inactive", System.Data.SqlDbType.Bit, 1, "Inactive"),
            new System.Data.SqlClient.SqlParameter("@ListValue", System.Data.SqlDbType.Text, 2147483647, "ListValue"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdDeleteItemCustomProperty
			// 
			this.cmdDeleteItemCustomProperty.CommandText = "DELETE FROM ItemCustomProperty\r\nWHERE        (ID = @ID)";
			this.cmdDeleteItemCustomProperty.Connection = this.sqlconDataMain;
			this.cmdDeleteItemCustomProperty.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdSelectDuplicateName
			// 
			this.cmdSelectDuplicateName.CommandText = "SELECT        Name\r\nFROM            ItemCustomProperty\r\nWHERE        (Name =" +
    " @Name) AND (ID <> @ID)";
			this.cmdSelectDuplicateName.Connection = this.sqlconDataMain;
			this.cmdSelectDuplicateName.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.Variant, 1024, "Name"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Variant, 1024)});
		}
		#endregion

	}
	#endregion


}
