using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Resources;

namespace MELDADEX.RMSPOP.DB
{
	public class CommandNetDisplayChannel : Component
	{
		private SqlConnection sqlconRma20055NET;
		private SqlCommand spSelectNetDisplayChannel;
		private SqlCommand cmdSelectDisplayURL;
		private SqlCommand spInsertNetDiplayChannel;
		private SqlCommand cmdInsertDisplayURL;
		private SqlCommand spUpdateNetDiplayURL;
		private SqlCommand cmdUpdateDisplayURL;
		private SqlCommand spDeleteDisplayChannel;
		private SqlCommand cmdDeleteDisplayURL;
		private SqlCommand cmdDeleteDisplayURLByChannelID;
		private System.ComponentModel.IContainer components = null;

		public CommandNetDisplayChannel()
		{
			InitializeComponent();
		}

		public CommandNetDisplayChannel(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		public DataSet SelectDisplayChannel(SqlConnection con, int ID)
		{
			this.spSelectNetDisplayChannel.Connection = con;
			this.spSelectNetDisplayChannel.Parameters["@ID"].Value = ID;
			SqlDataAdapter da = new SqlDataAdapter(this.spSelectNetDisplayChannel);
			DataSet ds = new DataSet();
			da.Fill(ds);
			return ds;
		}

		public DataSet SelectDisplayURL(SqlConnection con, int ID)
		{
			this.cmdSelectDisplayURL.Connection = con;
			this.cmdSelectDisplayURL.Parameters["@ChannelID"].Value = ID;
			SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectDisplayURL);
			DataSet ds = new DataSet();
			da.Fill(ds);
			return ds;
		}
		//Insert Function
		public int InsertNetDisplayChhanel(SqlTransaction tran, Hashtable hsDisplayChannel)
		{
			this.spInsertNetDiplayChannel.Connection = tran.Connection;
			this.spInsertNetDiplayChannel.Transaction = tran;
			this.spInsertNetDiplayChannel.Parameters["@Name"].Value = hsDisplayChannel["Name"];
			this.spInsertNetDiplayChannel.Parameters["@ShowCurrentItem"].Value = hsDisplayChannel["ShowCurrentItem"];
			this.spInsertNetDiplayChannel.Parameters["@LastUpdated"].Value = hsDisplayChannel["LastUpdated"];
			var identity = this.spInsertNetDiplayChannel.ExecuteScalar();
			int rows = Convert.ToInt32(identity);
			return rows;
		}

		public int InsertNetDisplayURL(SqlTransaction tran, Hashtable hsDisplayURL)
		{
            cmdInsertDisplayURL.Connection = tran.Connection;
            cmdInsertDisplayURL.Transaction = tran;
            cmdInsertDisplayURL.Parameters["@ChannelID"].Value = hsDisplayURL["ChannelID"];
			cmdInsertDisplayURL.Parameters["@URL"].Value = hsDisplayURL["URL"];
			cmdInsertDisplayURL.Parameters["@Seconds"].Value = Convert.ToInt16(hsDisplayURL["Seconds"]);
			cmdInsertDisplayURL.Parameters["@LastUpdated"].Value = hsDisplayURL["LastUpdated"];
			cmdInsertDisplayURL.Parameters["@OrderPosition"].Value = hsDisplayURL["OrderPosition"];
			var identity = cmdInsertDisplayURL.ExecuteScalar();
			int rows = Convert.ToInt32(identity);
			return rows;
		}

		//Update
		public int UpdateNetDisplayChhanel(SqlTransaction tran, Hashtable hsDisplayChannel)
		{
			this.spUpdateNetDiplayURL.Connection = tran.Connection;
			this.spUpdateNetDiplayURL.Transaction = tran;
			this.spUpdateNetDiplayURL.Parameters["@ID"].Value = hsDisplayChannel["ID"];
			this.spUpdateNetDiplayURL.Parameters["@Name"].Value = hsDisplayChannel["Name"];
			this.spUpdateNetDiplayURL.Parameters["@ShowCurrentItem"].Value = hsDisplayChannel["ShowCurrentItem"];
			this.spUpdateNetDiplayURL.Parameters["@LastUpdated"].Value = hsDisplayChannel["LastUpdated"];
			int rows = this.spUpdateNetDiplayURL.ExecuteNonQuery();
			return rows;
		}

		public int UpdateDisplayURL(SqlTransaction tran, Hashtable hsDisplayURL)
		{
            cmdUpdateDisplayURL.Connection = tran.Connection;
            cmdUpdateDisplayURL.Transaction = tran;
           cmdUpdateDisplayURL.Parameters["@ID"].Value = hsDisplayURL["ID"];
            cmdUpdateDisplayURL.Parameters["@ChannelID"].Value = hsDisplayURL["ChannelID"];
            cmdUpdateDisplayURL.Parameters["@URL"].Value = hsDisplayURL["URL"];
            cmdUpdateDisplayURL.Parameters["@Seconds"].Value = Convert.ToInt16(hsDisplayURL["Seconds"]);
            cmdUpdateDisplayURL.Parameters["@LastUpdated"].Value = hsDisplayURL["LastUpdated"];
            cmdUpdateDisplayURL.Parameters["@OrderPosition"].Value = hsDisplayURL["OrderPosition"];
            int rows = cmdUpdateDisplayURL.ExecuteNonQuery();
			return rows;
		}
		//Delete
		public int DeleteDisplayChannel(SqlTransaction tran, int ID)
		{
            this.spDeleteDisplayChannel.Connection = tran.Connection;
            this.spDeleteDisplayChannel.Transaction = tran;
            this.spDeleteDisplayChannel.Parameters["@ID"].Value = ID;
			int rows = this.spDeleteDisplayChannel.ExecuteNonQuery();
			return rows;
		}

		public int DeleteDisplayURL(SqlTransaction tran, int ID)
		{
			this.cmdDeleteDisplayURL.Connection = tran.Connection;
			this.cmdDeleteDisplayURL.Transaction = tran;
			this.cmdDeleteDisplayURL.Parameters["@ID"].Value = ID;
			int rows = this.cmdDeleteDisplayURL.ExecuteNonQuery();
			return rows;
		}

		public int DeleteAllDisplayURLBYChannelID(SqlTransaction tran, int ChannelID)
		{
			this.cmdDeleteDisplayURLByChannelID.Connection = tran.Connection;
			this.cmdDeleteDisplayURLByChannelID.Transaction = tran;
			this.cmdDeleteDisplayURLByChannelID.Parameters["@ChannelID"].Value = ChannelID;
			int rows = this.cmdDeleteDisplayURLByChannelID.ExecuteNonQuery();
			return rows;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandNetDisplayChannel));
			this.sqlconRma20055NET = new System.Data.SqlClient.SqlConnection();
			this.spSelectNetDisplayChannel = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectDisplayURL = new System.Data.SqlClient.SqlCommand();
			this.spInsertNetDiplayChannel = new System.Data.SqlClient.SqlCommand();
			this.cmdInsertDisplayURL = new System.Data.SqlClient.SqlCommand();
			this.spUpdateNetDiplayURL = new System.Data.SqlClient.SqlCommand();
			this.cmdUpdateDisplayURL = new System.Data.SqlClient.SqlCommand();
			this.spDeleteDisplayChannel = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteDisplayURL = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteDisplayURLByChannelID = new System.Data.SqlClient.SqlCommand();

			//
			// sqlconRma20055NET
			//
			this.sqlconRma20055NET.ConnectionString = "Data Source=dbserver.example\\SQL2014;Initial Catalog=posdb2005;Integrated Security=True";
			this.sqlconRma20055NET.FireInfoMessageEventOnUserErrors = false;
			//
			// spSelectNetDisplayChannel
			//
			this.spSelectNetDisplayChannel.CommandText = "SELECT        Name, ShowCurrentItem, LastUpdated, ID\r\nFROM            Net" +
				"DisplayChannel\r\nWHERE        (ID = @ID)";
			this.spSelectNetDisplayChannel.Connection = this.sqlconRma20055NET;
			this.spSelectNetDisplayChannel.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] 
			{ new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
			//
			// cmdSelectDisplayURL
			//
			this.cmdSelectDisplayURL.CommandText = "SELECT        ID, ChannelID, URL, Seconds, LastUpdated, OrderPosition\r\nFROM   " +
				"         NetDisplayURL\r\nWHERE        (ChannelID = @ChannelID)\r\nORDER BY Orde" +
				"rPosition";
			this.cmdSelectDisplayURL.Connection = this.sqlconRma20055NET;
			this.cmdSelectDisplayURL.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] 
			{ new System.Data.SqlClient.SqlParameter("@ChannelID", System.Data.SqlDbType.Int, 4, "ChannelID")});
			//
			// spInsertNetDiplayChannel
			//
			this.spInsertNetDiplayChannel.CommandText = "INSERT INTO NetDisplayChannel\r\n                         (Name, ShowCurrentItem" +
				", LastUpdated)\r\nVALUES        (@Name,@ShowCurrentItem,@LastUpdated); \r\nSELECT   " +
				"     SCOPE_IDENTITY()";
			this.spInsertNetDiplayChannel.Connection = this.sqlconRma20055NET;
			this.spInsertNetDiplayChannel.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "Name"),
				new System.Data.SqlClient.SqlParameter("@ShowCurrentItem", System.Data.SqlDbType.Bit, 1, "ShowCurrentItem"),
				new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated")});
			//
			// cmdInsertDisplayURL
			//
			this.cmdInsertDisplayURL.CommandText = resources.GetString("cmdInsertDisplayURL.CommandText");
			this.cmdInsertDisplayURL.Connection = this.sqlconRma20055NET;
			this.cmdInsertDisplayURL.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@ChannelID", System.Data.SqlDbType.Int, 8, "ChannelID"),
				new System.Data.SqlClient.SqlParameter("@URL", System.Data.SqlDbType.NVarChar, 255, "URL"),
				new System.Data.SqlClient.SqlParameter("@Seconds", System.Data.SqlDbType.Int, 8, "Seconds"),
				new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated"),
				new System.Data.SqlClient.SqlParameter("@OrderPosition", System.Data.SqlDbType.Int, 4, "OrderPosition")});
			//
			// spUpdateNetDiplayURL
			//
			this.spUpdateNetDiplayURL.CommandText = "UPDATE       NetDisplayChannel\r\nSET                Name = @Name, ShowCurrentItem" +
				" = @ShowCurrentItem, LastUpdated = @LastUpdated\r\nWHERE        (ID = @ID)";
			this.spUpdateNetDiplayURL.Connection = this.sqlconRma20055NET;
			this.spUpdateNetDiplayURL.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "Name"),
				new System.Data.SqlClient.SqlParameter("@ShowCurrentItem", System.Data.SqlDbType.Bit, 1, "ShowCurrentItem"),
				new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated"),
				new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			//
			// cmdUpdateDisplayURL
			//
			this.cmdUpdateDisplayURL.CommandText = "UPDATE       NetDisplayURL\r\nSET                ChannelID = @ChannelID, URL = @U" +
				"RL, Seconds = @Seconds, LastUpdated = @LastUpdated, OrderPosition = @OrderPositio" +
				"n\r\nWHERE        (ID = @ID)";
			this.cmdUpdateDisplayURL.Connection = this.sqlconRma20055NET;
			this.cmdUpdateDisplayURL.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@ChannelID", System.Data.SqlDbType.Int, 4, "ChannelID"),
				new System.Data.SqlClient.SqlParameter("@URL", System.Data.SqlDbType.NVarChar, 255, "URL"),
				new System.Data.SqlClient.SqlParameter("@Seconds", System.Data.SqlDbType.Int, 4, "Seconds"),
				new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated"),
				new System.Data.SqlClient.SqlParameter("@OrderPosition", System.Data.SqlDbType.Int, 4, "OrderPosition"),
				new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			//
			// spDeleteDisplayChannel
			//
			this.spDeleteDisplayChannel.CommandText = "DELETE FROM NetDisplayChannel\r\nWHERE        (ID = @ID)";
			this.spDeleteDisplayChannel.Connection = this.sqlconRma20055NET;
			this.spDeleteDisplayChannel.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			//
			// cmdDeleteDisplayURL
			//
			this.cmdDeleteDisplayURL.CommandText = "DELETE FROM NetDisplayURL\r\nWHERE        (ID = @ID)";
			this.cmdDeleteDisplayURL.Connection = this.sqlconRma20055NET;
			this.cmdDeleteDisplayURL.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			//
			// cmdDeleteDisplayURLByChannelID
			//
			this.cmdDeleteDisplayURLByChannelID.CommandText = "DELETE FROM NetDisplayURL\r\nWHERE        (ChannelID = @ChannelID)";
			this.cmdDeleteDisplayURLByChannelID.Connection = this.sqlconRma20055NET;
			this.cmdDeleteDisplayURLByChannelID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@ChannelID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ChannelID", System.Data.DataRowVersion.Original, null)});
		}
		#endregion
	}
}
