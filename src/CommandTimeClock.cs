/*
 * Wraps fixed SQL commands for time-clock rows and the cashier list. The commands are built once
 * per instance in InitializeComponent and reused by every call. The two readers point a command at
 * the caller's connection and fill a new DataSet. The insert, update and delete writers bind a
 * command to the connection and transaction of the caller's SqlTransaction, copy Hashtable values
 * into named parameters and execute it. The command objects are fields shared by all calls on one
 * instance, so each call resets Connection, Transaction and parameter values before running.
 */
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
   public class CommandTimeClock : System.ComponentModel.Component
    {
      private System.Data.SqlClient.SqlConnection sqlConnection1;
      private System.Data.SqlClient.SqlCommand cmdSelectTimeClockbyID;
      private System.Data.SqlClient.SqlCommand cmdInsertTimeClock;
      private System.Data.SqlClient.SqlCommand cmdUpdateTimeClock;
      private System.Data.SqlClient.SqlCommand cmdDeleteTimeClock;
      private System.Data.SqlClient.SqlCommand SlctCashiersCmd;

      private System.ComponentModel.IContainer components = null;

      public CommandTimeClock()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Adding the instance to the container lets the container dispose it together with its other
      /// components.
      /// </summary>
      public CommandTimeClock(System.ComponentModel.IContainer container)
      {
         container.Add(this);
         InitializeComponent();
      }

      /// <summary>
      /// Returns the ID and Name of every Cashier row in the DataSet's first table.
      /// </summary>
      public System.Data.DataSet SelectCashierName (SqlConnection con)
      {
         System.Data.SqlClient.SqlDataAdapter adapter;
         System.Data.DataSet dsTemp;


         SlctCashiersCmd.Connection = con;


         dsTemp = new System.Data.DataSet();
         adapter = new System.Data.SqlClient.SqlDataAdapter(SlctCashiersCmd);

         // Fill opens a closed connection and closes it again afterwards, and it leaves an already
         // open connection open.
         adapter.Fill(dsTemp);
         return dsTemp;
      }

      public System.Data.DataSet SelectTimeClock(System.Data.SqlClient.SqlConnection con, int ID)
      {
         System.Data.SqlClient.SqlDataAdapter adapter;
         System.Data.DataSet dsTemp;


         cmdSelectTimeClockbyID.Connection = con;

         cmdSelectTimeClockbyID.Parameters["@ID"].Value = ID;

         dsTemp = new System.Data.DataSet();
         adapter = new System.Data.SqlClient.SqlDataAdapter(cmdSelectTimeClockbyID);

         adapter.Fill(dsTemp);
         return dsTemp;
      }



      /// <summary>
      /// Expects the keys CashierID, TimeIn and TimeOut. StoreID is not passed in: the INSERT reads
      /// it from the Configuration table through a scalar subquery, which fails if that table holds
      /// more than one row. Returns the new row's identity.
      /// </summary>
      public int InsertTimeClock(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsTimeClock)
      {
         object newId;
         int id;

         cmdInsertTimeClock.Connection = tran.Connection;
         cmdInsertTimeClock.Transaction = tran;

         cmdInsertTimeClock.Parameters["@CashierID"].Value = hsTimeClock["CashierID"];
         cmdInsertTimeClock.Parameters["@TimeIn"].Value = hsTimeClock["TimeIn"];
         // A missing or null TimeOut becomes DBNull.Value, so the row is stored with a NULL
         // TimeOut. CashierID and TimeIn get no such mapping, so they must be present.
         cmdInsertTimeClock.Parameters["@TimeOut"].Value = (hsTimeClock["TimeOut"] == null) ? System.DBNull.Value : hsTimeClock["TimeOut"];

         // SCOPE_IDENTITY() comes back as a decimal, so Convert.ToInt32 turns it into an int
         // before the boxed value is unboxed. For example, decimal 57 becomes 57.
         newId = System.Convert.ToInt32( cmdInsertTimeClock.ExecuteScalar());
         id = (int)newId;
         return id;
      }

      /// <summary>
      /// Overwrites all three columns of the row whose ID equals hsTimeClock["ID"]. Returns the
      /// number of rows affected, which is 0 when no row has that ID.
      /// </summary>
      public int UpdateTimeClock(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsTimeClock)
      {
         int nmrOfRows;

         cmdUpdateTimeClock.Connection = tran.Connection;
         cmdUpdateTimeClock.Transaction = tran;

         cmdUpdateTimeClock.Parameters["@ID"].Value = hsTimeClock["ID"];
         cmdUpdateTimeClock.Parameters["@CashierID"].Value = hsTimeClock["CashierID"];
         cmdUpdateTimeClock.Parameters["@TimeIn"].Value = hsTimeClock["TimeIn"];
         cmdUpdateTimeClock.Parameters["@TimeOut"].Value = (hsTimeClock["TimeOut"] == null) ? System.DBNull.Value : hsTimeClock["TimeOut"];


         nmrOfRows = cmdUpdateTimeClock.ExecuteNonQuery();
         return nmrOfRows;
      }

      /// <summary>
      /// Returns the number of rows removed, which is 0 when no row has that ID.
      /// </summary>
      public int DeleteTimeClock(System.Data.SqlClient.SqlTransaction tran, int ID)
      {
         int nmrOfRows;

         cmdDeleteTimeClock.Connection = tran.Connection;
         cmdDeleteTimeClock.Transaction = tran;

         cmdDeleteTimeClock.Parameters["@ID"].Value = ID;

         nmrOfRows = cmdDeleteTimeClock.ExecuteNonQuery();
         return nmrOfRows;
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
      /// The parameter names added here must match the names indexed in the methods above, because
      /// a lookup by a missing name throws. Each method replaces the Connection set here before it
      /// runs.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandTimeClock));
         this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
         this.cmdSelectTimeClockbyID = new System.Data.SqlClient.SqlCommand();
         this.cmdInsertTimeClock = new System.Data.SqlClient.SqlCommand();
         this.cmdUpdateTimeClock = new System.Data.SqlClient.SqlCommand();
         this.cmdDeleteTimeClock = new System.Data.SqlClient.SqlCommand();
         this.SlctCashiersCmd = new System.Data.SqlClient.SqlCommand();
         // 
         // sqlConnection1
         // 
         this.sqlConnection1.ConnectionString = "Data Source=sqlhost1.example\\sql14;Initial Catalog=store;User ID=sa";
         this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
         // 
         // cmdSelectTimeClockbyID
         // 
         this.cmdSelectTimeClockbyID.CommandText = resources.GetString("cmdSelectTimeClockbyID.CommandText");
         this.cmdSelectTimeClockbyID.Connection = this.sqlConnection1;
         this.cmdSelectTimeClockbyID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
         // 
         // cmdInsertTimeClock
         // 
         this.cmdInsertTimeClock.CommandText = "INSERT INTO TimeClock\r\n                         (CashierID, TimeIn, TimeOut,StoreID)\r\nVALUES        (@CashierID,@TimeIn,@TimeOut,(Select StoreID From [Configuration]))\r\nselect SCOPE_IDENTITY()";
         this.cmdInsertTimeClock.Connection = this.sqlConnection1;
         this.cmdInsertTimeClock.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CashierID", System.Data.SqlDbType.Int, 4, "CashierID"),
            new System.Data.SqlClient.SqlParameter("@TimeIn", System.Data.SqlDbType.DateTime, 8, "TimeIn"),
            new System.Data.SqlClient.SqlParameter("@TimeOut", System.Data.SqlDbType.DateTime, 8, "TimeOut")});
         // 
         // cmdUpdateTimeClock
         // 
         this.cmdUpdateTimeClock.CommandText = "UPDATE       TimeClock\r\nSET                CashierID = @CashierID, TimeIn = @TimeIn, TimeOut = @TimeOut\r\nWHERE        (ID = @ID)";
         this.cmdUpdateTimeClock.Connection = this.sqlConnection1;
         this.cmdUpdateTimeClock.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CashierID", System.Data.SqlDbType.Int, 4, "CashierID"),
            new System.Data.SqlClient.SqlParameter("@TimeIn", System.Data.SqlDbType.DateTime, 8, "TimeIn"),
            new System.Data.SqlClient.SqlParameter("@TimeOut", System.Data.SqlDbType.DateTime, 8, "TimeOut"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
         // 
         // cmdDeleteTimeClock
         // 
         this.cmdDeleteTimeClock.CommandText = "DELETE FROM TimeClock\r\nWHERE        (ID = @ID)";
         this.cmdDeleteTimeClock.Connection = this.sqlConnection1;
         this.cmdDeleteTimeClock.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
         // 
         // SlctCashiersCmd
         // 
         this.SlctCashiersCmd.CommandText = "SELECT        ID, Name\r\nFROM            Cashier";
         this.SlctCashiersCmd.Connection = this.sqlConnection1;
      }

      #endregion

   }
}
