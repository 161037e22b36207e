/*
 * Runs single-row reads and writes against the SalesRep table through four SqlCommand objects.
 * InitializeComponent builds them once, and every call reuses them. Each public method points its
 * command at the caller's connection or transaction, copies its arguments into the named
 * parameters, and executes. Parameter values therefore persist between calls on one instance. The
 * read takes a plain connection. Insert, update and delete run on the connection of the caller's
 * transaction, and the caller commits or rolls back.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
	/// <summary>
	/// Summary description for CommandSalesRep.
	/// </summary>
	public class CommandSalesRep : System.ComponentModel.Component
	{
		private SqlConnection connection;
		private SqlCommand cmdSelectSalesRep;
		private SqlCommand cmdInsertSalesRep;
		private SqlCommand cmdUpdateSalesRep;
		private SqlCommand cmdDeleteSalesRep;
		/// <summary>
		/// Shared by UpdateSalesRep and DeleteSalesRep; it holds the count from whichever of them
		/// ran last.
		/// </summary>
		int rowsAffected = 0;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CommandSalesRep()
		{
			InitializeComponent();
		}

		public CommandSalesRep(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Returns a new DataSet holding the rows whose ID equals ID, so an unknown ID gives an
		/// empty table rather than an error. Fill opens a closed connection and closes it again
		/// afterwards.
		/// </summary>
		public DataSet SelectSalesRep(SqlConnection con, int ID)
		{
			this.cmdSelectSalesRep.Connection = con;
			this.cmdSelectSalesRep.Parameters["@ID"].Value = ID;

			SqlDataAdapter myDA = new SqlDataAdapter(this.cmdSelectSalesRep);
			DataSet myDS = new DataSet();
			myDA.Fill(myDS);

			return myDS;
		}

		/// <summary>
		/// Each hashtable key must match its parameter name exactly, since a missing key reads as
		/// null. The scalar from the resource-held insert text goes through Convert.ToInt32, so a
		/// null result becomes 0 and a DBNull throws.
		/// </summary>
		public int InsertSalesRep(SqlTransaction tran, System.Collections.Hashtable hsCust)
		{
			cmdInsertSalesRep.Connection = tran.Connection;
			this.cmdInsertSalesRep.Transaction = tran;

            cmdInsertSalesRep.Parameters["@HQID"].Value = hsCust["HQID"];
            cmdInsertSalesRep.Parameters["@LastUpdated"].Value = hsCust["LastUpdated"];

            cmdInsertSalesRep.Parameters["@Number"].Value = hsCust["Number"];
			cmdInsertSalesRep.Parameters["@StoreID"].Value = hsCust["StoreID"];
			cmdInsertSalesRep.Parameters["@Name"].Value = hsCust["Name"];
            cmdInsertSalesRep.Parameters["@PercentOfSale"].Value = hsCust["PercentOfSale"];
            cmdInsertSalesRep.Parameters["@PercentOfProfit"].Value = hsCust["PercentOfProfit"];
			cmdInsertSalesRep.Parameters["@FixedRate"].Value = hsCust["FixedRate"];
			cmdInsertSalesRep.Parameters["@EmailAddress"].Value = hsCust["EmailAddress"];
			cmdInsertSalesRep.Parameters["@Telephone"].Value = hsCust["Telephone"];

			Object scalar = Convert.ToInt32(cmdInsertSalesRep.ExecuteScalar());
			int AID = (int)scalar;
			return AID;
		}

		/// <summary>
		/// Uses the same key mapping as InsertSalesRep plus ID, which picks the row. It returns the
		/// rows changed, so 0 means no row had that ID.
		/// </summary>
		public int UpdateSalesRep(SqlTransaction tran, System.Collections.Hashtable hsCust)
		{
			this.cmdUpdateSalesRep.Connection = tran.Connection;
			this.cmdUpdateSalesRep.Transaction = tran;
			
			cmdUpdateSalesRep.Parameters["@ID"].Value = hsCust["ID"]; 
            cmdUpdateSalesRep.Parameters["@HQID"].Value = hsCust["HQID"];
            cmdUpdateSalesRep.Parameters["@LastUpdated"].Value = hsCust["LastUpdated"];

            cmdUpdateSalesRep.Parameters["@Number"].Value = hsCust["Number"];
			cmdUpdateSalesRep.Parameters["@StoreID"].Value = hsCust["StoreID"];
			cmdUpdateSalesRep.Parameters["@Name"].Value = hsCust["Name"];
            cmdUpdateSalesRep.Parameters["@PercentOfSale"].Value = hsCust["PercentOfSale"];
            cmdUpdateSalesRep.Parameters["@PercentOfProfit"].Value = hsCust["PercentOfProfit"];
			cmdUpdateSalesRep.Parameters["@FixedRate"].Value = hsCust["FixedRate"];
			cmdUpdateSalesRep.Parameters["@EmailAddress"].Value = hsCust["EmailAddress"];
            cmdUpdateSalesRep.Parameters["@Telephone"].Value = hsCust["Telephone"];

			rowsAffected = this.cmdUpdateSalesRep.ExecuteNonQuery();
			return rowsAffected;
		}

		/// <summary>
		/// Returns the number of rows deleted, which is 0 when ID is not present.
		/// </summary>
		public int DeleteSalesRep(SqlTransaction tran,int ID)
		{
			this.cmdDeleteSalesRep.Connection =tran.Connection;
			this.cmdDeleteSalesRep.Transaction = tran;

			cmdDeleteSalesRep.Parameters["@ID"].Value = ID;

			rowsAffected = this.cmdDeleteSalesRep.ExecuteNonQuery();
			return rowsAffected;

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer adds to it, so usually only the base
			// cleanup runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandSalesRep));
			this.connection = new SqlConnection();
			this.cmdSelectSalesRep = new SqlCommand();
			this.cmdInsertSalesRep = new SqlCommand();
			this.cmdUpdateSalesRep = new SqlCommand();
			this.cmdDeleteSalesRep = new SqlCommand();
			// 
			// connection
			// 
			this.connection.ConnectionString = "Data Source=dbserver.example\\SQL2008;Initial Catalog=WAMV17;User ID=sa";
			this.connection.FireInfoMessageEventOnUserErrors = false;
			// 
			// cmdSelectSalesRep
			// 
			this.cmdSelectSalesRep.CommandText = "SELECT    *   \r\nFROM            SalesRep\r\nWHERE        (ID = @ID)";
			this.cmdSelectSalesRep.Connection = this.connection;
			this.cmdSelectSalesRep.Parameters.AddRange(new SqlParameter[] {
				new SqlParameter("@ID", SqlDbType.Int, 4, "ID")});
			// 
			// cmdInsertSalesRep
			// 
			this.cmdInsertSalesRep.CommandText = resources.GetString("cmdInsertSalesRep.CommandText");
			this.cmdInsertSalesRep.Connection = this.connection;
			this.cmdInsertSalesRep.Parameters.AddRange(new SqlParameter[] {
				new SqlParameter("@HQID", SqlDbType.Int, 4, "HQID"),
				new SqlParameter("@LastUpdated", SqlDbType.DateTime, 8, "LastUpdated"),
				new SqlParameter("@Number", SqlDbType.NVarChar, 10, "Number"),
				new SqlParameter("@StoreID", SqlDbType.Int, 4, "StoreID"),
				new SqlParameter("@Name", SqlDbType.NVarChar, 30, "Name"),
				new SqlParameter("@PercentOfSale", SqlDbType.Real, 4, "PercentOfSale"),
				new SqlParameter("@PercentOfProfit", SqlDbType.Real, 4, "PercentOfProfit"),
				new SqlParameter("@FixedRate", SqlDbType.Money, 8, "FixedRate"),
				new SqlParameter("@EmailAddress", SqlDbType.NVarChar, 255, "EmailAddress"),
				new SqlParameter("@Telephone", SqlDbType.NVarChar, 30, "Telephone")});
			// 
			// cmdUpdateSalesRep
			// 
			this.cmdUpdateSalesRep.CommandText = resources.GetString("cmdUpdateSalesRep.CommandText");
			this.cmdUpdateSalesRep.Connection = this.connection;
			this.cmdUpdateSalesRep.Parameters.AddRange(new SqlParameter[] {
				new SqlParameter("@HQID", SqlDbType.Int, 4, "HQID"),
				new SqlParameter("@LastUpdated", SqlDbType.DateTime, 8, "LastUpdated"),
				new SqlParameter("@Number", SqlDbType.NVarChar, 10, "Number"),
				new SqlParameter("@StoreID", SqlDbType.Int, 4, "StoreID"),
				new SqlParameter("@Name", SqlDbType.NVarChar, 30, "Name"),
				new SqlParameter("@PercentOfSale", SqlDbType.Real, 4, "PercentOfSale"),
				new SqlParameter("@PercentOfProfit", SqlDbType.Real, 4, "PercentOfProfit"),
				new SqlParameter("@FixedRate", SqlDbType.Money, 8, "FixedRate"),
				new SqlParameter("@EmailAddress", SqlDbType.NVarChar, 255, "EmailAddress"),
				new SqlParameter("@Telephone", SqlDbType.NVarChar, 30, "Telephone"),
				new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, null)});
			// 
			// cmdDeleteSalesRep
			// 
			this.cmdDeleteSalesRep.CommandText = "DELETE FROM SalesRep\r\nWHERE        (ID = @ID)";
			this.cmdDeleteSalesRep.Connection = this.connection;
			this.cmdDeleteSalesRep.Parameters.AddRange(new SqlParameter[] {
				new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, null)});
		}
	}
}
