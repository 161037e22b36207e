/*
 * Writes a worksheet and its dependent rows inside a caller-supplied transaction.
 * InsertIntoWorkSheet must run first: it inserts the header and returns the new ID from
 * Scope_Identity(). The caller then passes that ID to the history, store and item methods. Every
 * method rebinds its stored command to the transaction's connection, so all rows commit or roll
 * back together.
 */
namespace MELDADEX.RMSPOP.DB
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using System.Collections;


	public class CommandWorksheet250 : System.ComponentModel.Component
	{
		#region " Component Designer generated code "

		public CommandWorksheet250()
		{
			//This call is required by the Component Designer.
			InitializeComponent();
		}

		public CommandWorksheet250(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		#endregion

		#region " Variables "

		private System.Data.SqlClient.SqlConnection sqlConnection1;
		System.Data.SqlClient.SqlCommand cmdInsertIntoWorkSheet;
		/// <summary>
		/// Affected-row count of the last history or store insert.
		/// </summary>
		private int intReturnType=0;
		System.Data.SqlClient.SqlCommand cmdInsertIntoWorkSheetHistory;
		System.Data.SqlClient.SqlCommand cmdInsertIntoWorkSheetStore;
		System.Data.SqlClient.SqlCommand cmdInsertIntoWorkSheetItemUpdate;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region " Public Methods "

		/// <summary>
		/// Hashtable values are assigned without conversion, so they must already fit the Int and
		/// NVarChar(100) parameter types.
		/// </summary>
		public int InsertIntoWorkSheet(System.Data.SqlClient.SqlTransaction tran,System.Collections.Hashtable hsWS)
		{

			cmdInsertIntoWorkSheet.Connection=tran.Connection;

			cmdInsertIntoWorkSheet.Transaction=tran;

			
			cmdInsertIntoWorkSheet.Parameters["@Style"].Value =(hsWS["Style"]);
			cmdInsertIntoWorkSheet.Parameters["@Status"].Value =(hsWS["Status"]);
			cmdInsertIntoWorkSheet.Parameters["@Notes"].Value =(hsWS["Notes"]);
			cmdInsertIntoWorkSheet.Parameters["@Title"].Value =(hsWS["Title"]);

			// Scope_Identity() returns a numeric value, so it is converted to int before the
			// unboxing cast; for example, decimal 42 becomes 42.
			object newid=Convert.ToInt32(cmdInsertIntoWorkSheet.ExecuteScalar());

			int intNewID =(int)newid;
			return intNewID;
		}

		/// <summary>
		/// Adds one history row with the comment, which is declared NVarChar(255); returns the
		/// affected-row count, 1 on success.
		/// </summary>
		public int InsertIntoWorkSheetHistory(System.Data.SqlClient.SqlTransaction tran, int WSID, string Comment)
		{

			cmdInsertIntoWorkSheetHistory.Connection=tran.Connection;

			cmdInsertIntoWorkSheetHistory.Transaction=tran;

			
			cmdInsertIntoWorkSheetHistory.Parameters["@WorkSheetID"].Value=WSID;
			cmdInsertIntoWorkSheetHistory.Parameters["@Comment"].Value=Comment;

			intReturnType=cmdInsertIntoWorkSheetHistory.ExecuteNonQuery();

			return intReturnType;
		}

		/// <summary>
		/// Inserts one WorksheetStore row for every store except CurrentStoreID; with 5 stores it
		/// returns 4.
		/// </summary>
		public int InsertIntoWorkSheetStore(System.Data.SqlClient.SqlTransaction tran, int CurrentStoreID, int WorkSheetID)
		{

			cmdInsertIntoWorkSheetStore.Connection=tran.Connection;

			cmdInsertIntoWorkSheetStore.Transaction=tran;

			
			cmdInsertIntoWorkSheetStore.Parameters["@StoreID"].Value=CurrentStoreID;
			cmdInsertIntoWorkSheetStore.Parameters["@WorkSheetID"].Value=WorkSheetID;


			intReturnType=cmdInsertIntoWorkSheetStore.ExecuteNonQuery();

			return intReturnType;

		}

		/// <summary>
		/// Adds one item row per call, so callers call it once for each item on the worksheet.
		/// </summary>
		public void InsertIntoWorkSheetItemUpdate(System.Data.SqlClient.SqlTransaction tran, int WorkSheetID, int ItemID)
		{

			cmdInsertIntoWorkSheetItemUpdate.Connection=tran.Connection;

			cmdInsertIntoWorkSheetItemUpdate.Transaction=tran;

			
			cmdInsertIntoWorkSheetItemUpdate.Parameters["@WorkSheetID"].Value=WorkSheetID;
			cmdInsertIntoWorkSheetItemUpdate.Parameters["@ItemID"].Value=ItemID;

			cmdInsertIntoWorkSheetItemUpdate.ExecuteNonQuery();
		}

		#endregion

		#region " Dispose "
		protected override void  Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		/// <summary>
		/// Builds the four insert commands and their typed parameters; each method later replaces
		/// the connection set here.
		/// </summary>
		private void InitializeComponent() {

		    this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
		    this.cmdInsertIntoWorkSheet = new System.Data.SqlClient.SqlCommand();
		    this.cmdInsertIntoWorkSheetHistory = new System.Data.SqlClient.SqlCommand();
		    this.cmdInsertIntoWorkSheetStore = new System.Data.SqlClient.SqlCommand();
		    this.cmdInsertIntoWorkSheetItemUpdate = new System.Data.SqlClient.SqlCommand();
		    // 
		    // sqlConnection1
		    // 
		    this.sqlConnection1.ConnectionString = "Data Source=dbhost.example;Initial Catalog=HQ;Persist Security Info=True;User ID=sa;Pa" +
		        "ssword=<password>";
		    this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
		    // 
		    // cmdInsertIntoWorkSheet
		    // 
		    this.cmdInsertIntoWorkSheet.CommandText = "Insert Into WorkSheet (Style , Status , Notes, Title )\r\nValues (@Style , @Status " +
		        ", @Notes , @Title)\r\nSelect Scope_Identity()";
		    this.cmdInsertIntoWorkSheet.Connection = this.sqlConnection1;
		    this.cmdInsertIntoWorkSheet.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
		                    new System.Data.SqlClient.SqlParameter("@Style", System.Data.SqlDbType.Int, 4, "Style"),
		                    new System.Data.SqlClient.SqlParameter("@Status", System.Data.SqlDbType.Int, 4, "Status"),
		                    new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.NVarChar, 100, "Notes"),
		                    new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 100, "Title")});
		    // 
		    // cmdInsertIntoWorkSheetHistory
		    // 
		    this.cmdInsertIntoWorkSheetHistory.CommandText = "INSERT INTO WorksheetHistory\r\n                      (WorksheetID, Comment)" +
		        "\r\nVALUES     (@WorkSheetID,@COmment)";
		    this.cmdInsertIntoWorkSheetHistory.Connection = this.sqlConnection1;
		    this.cmdInsertIntoWorkSheetHistory.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
		                    new System.Data.SqlClient.SqlParameter("@WorkSheetID", System.Data.SqlDbType.Int, 4, "WorksheetID"),
		                    new System.Data.SqlClient.SqlParameter("@COmment", System.Data.SqlDbType.NVarChar, 255, "Comment")});
		    // 
		    // cmdInsertIntoWorkSheetStore
		    // 
		    this.cmdInsertIntoWorkSheetStore.CommandText = "INSERT INTO WorksheetStore\r\n                      (StoreID, WorksheetID)" +
		        "\r\nSELECT     ID, @WorkSheetID AS Expr1\r\nFROM         Store\r\nWHERE     (ID" +
		        " <> @StoreID)";
		    this.cmdInsertIntoWorkSheetStore.Connection = this.sqlConnection1;
		    this.cmdInsertIntoWorkSheetStore.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
		                    new System.Data.SqlClient.SqlParameter("@WorksheetID", System.Data.SqlDbType.Int, 4, "WorksheetID"),
		                    new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID")});
		    // 
		    // cmdInsertIntoWorkSheetItemUpdate
		    // 
		    this.cmdInsertIntoWorkSheetItemUpdate.CommandText = "INSERT INTO Worksheet_ItemUpdate\r\n                      (WorksheetID, ItemI" +
		        "D)\r\nVALUES     (@WorksheetID,@ItemID)";
		    this.cmdInsertIntoWorkSheetItemUpdate.Connection = this.sqlConnection1;
		    this.cmdInsertIntoWorkSheetItemUpdate.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
		                    new System.Data.SqlClient.SqlParameter("@WorksheetID", System.Data.SqlDbType.Int, 4, "WorksheetID"),
		                    new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID")});
		}

	}
}
