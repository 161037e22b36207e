/*
 * Wraps parameterised SQL commands for the ShippingCarrier and ShippingService tables, where each
 * service row belongs to a carrier through CarrierID. InitializeComponent builds every command
 * once with its text and typed parameters, and the public methods only fill in values and run
 * them. The select methods take an open or closed connection and return a filled DataSet. The
 * insert, update and delete methods take a SqlTransaction and bind the command to its connection
 * first, so their writes commit or roll back with the caller's transaction.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
	public class CommandShippingCarrier : Component
	{
		#region
		/// <summary>
		/// Default connection that every command is bound to at construction; each public method
		/// replaces it with the connection or transaction it is given.
		/// </summary>
		private System.Data.SqlClient.SqlConnection conRMSPOP;
		private System.Data.SqlClient.SqlCommand cmdSelectShippingCarrier;
		private System.Data.SqlClient.SqlCommand cmdDeleteShippingCarrier;
		private System.Data.SqlClient.SqlCommand cmdInsertShippingCarrier;
		private System.Data.SqlClient.SqlCommand cmdUpdateShippingCarrier;
		private System.Data.SqlClient.SqlCommand cmdSelectShippingService;
		private System.Data.SqlClient.SqlCommand cmdInsertShippingService;
		private System.Data.SqlClient.SqlCommand cmdDeleteShippingService;
		private System.Data.SqlClient.SqlCommand cmdUpdateShippingService;
		/// <summary>
		/// Holds the row count of the last update or delete call; it is shared by those methods and
		/// is overwritten on each call.
		/// </summary>
		private int result = 0;
		private System.Data.SqlClient.SqlCommand cmdDeleteAllShippingService;
		private System.ComponentModel.IContainer components = null;
		#endregion
		public CommandShippingCarrier()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adds the component to the given container so the container's disposal also disposes it.
		/// </summary>
		public CommandShippingCarrier(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		#region Select All Functions For ShippingService
		/// <summary>
		/// Selects the services whose CarrierID equals ID. Fill opens the connection if it is
		/// closed and closes it again afterwards, so the caller need not open it. An unknown ID
		/// gives a DataSet with one empty table.
		/// </summary>
		public DataSet SelectShippingService(SqlConnection con,int ID)
		{
			cmdSelectShippingService.Connection = con;
			cmdSelectShippingService.Parameters["@CarrierID"].Value = ID;
			
			SqlDataAdapter da = new SqlDataAdapter(cmdSelectShippingService);
			
			DataSet ds = new DataSet();
			da.Fill(ds);
			
			return ds;
		}
		#endregion
		#region Select All Functions For ShippingCarrier
		/// <summary>
		/// Same pattern as SelectShippingService, but filtered on the carrier's own ID, so it
		/// returns at most the rows that share that key.
		/// </summary>
		public DataSet SelectShippingCarrier(SqlConnection con,int ID)
		{
			cmdSelectShippingCarrier.Connection = con;
			cmdSelectShippingCarrier.Parameters["@ID"].Value = ID;
			
			SqlDataAdapter da = new SqlDataAdapter(cmdSelectShippingCarrier);
			
			DataSet ds = new DataSet();
			da.Fill(ds);
			
			return ds;
		}
		#endregion
		/// <summary>
		/// Runs only from the constructors. Each command keeps its parameters for its lifetime, so
		/// the public methods can find a parameter by name and set only its Value.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandShippingCarrier));
			this.conRMSPOP = new System.Data.SqlClient.SqlConnection();
			this.cmdSelectShippingCarrier = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteShippingCarrier = new System.Data.SqlClient.SqlCommand();
			this.cmdInsertShippingCarrier = new System.Data.SqlClient.SqlCommand();
			this.cmdUpdateShippingCarrier = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectShippingService = new System.Data.SqlClient.SqlCommand();
			this.cmdInsertShippingService = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteShippingService = new System.Data.SqlClient.SqlCommand();
			this.cmdUpdateShippingService = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteAllShippingService = new System.Data.SqlClient.SqlCommand();
			// 
			// conRMSPOP
			// 
			this.conRMSPOP.ConnectionString = "Data Source=dbserver.example\\SQL2008;Initial Catalog=WAMV17;User ID=sa";
			this.conRMSPOP.FireInfoMessageEventOnUserErrors = false;
			// 
			// cmdSelectShippingCarrier
			// 
			this.cmdSelectShippingCarrier.CommandText = "SELECT        ID, Name, URL, TrackingURL, ShippingURL, LastUpdated\r\nFROM            ShippingCarrier\r\nWHERE        (ID = @ID)";
			this.cmdSelectShippingCarrier.Connection = this.conRMSPOP;
			this.cmdSelectShippingCarrier.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
			// 
			// cmdDeleteShippingCarrier
			// 
			this.cmdDeleteShippingCarrier.CommandText = "DELETE FROM ShippingCarrier\r\nWHERE        (ID = @ID)";
			this.cmdDeleteShippingCarrier.Connection = this.conRMSPOP;
			this.cmdDeleteShippingCarrier.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdInsertShippingCarrier
			// 
			this.cmdInsertShippingCarrier.CommandText = resources.GetString("cmdInsertShippingCarrier.CommandText");
			this.cmdInsertShippingCarrier.Connection = this.conRMSPOP;
			this.cmdInsertShippingCarrier.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 255, "Name"),
            new System.Data.SqlClient.SqlParameter("@URL", System.Data.SqlDbType.NVarChar, 255, "URL"),
            new System.Data.SqlClient.SqlParameter("@TrackingURL", System.Data.SqlDbType.NVarChar, 255, "TrackingURL"),
            new System.Data.SqlClient.SqlParameter("@ShippingURL", System.Data.SqlDbType.NVarChar, 255, "ShippingURL"),
            new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated")});
			// 
			// cmdUpdateShippingCarrier
			// 
			this.cmdUpdateShippingCarrier.CommandText = "UPDATE       ShippingCarrier\r\nSET                Name = @Name, URL = @URL, Trackin" +
				"gURL = @TrackingURL, ShippingURL = @ShippingURL, LastUpdated = @LastUpdated" +
				"\r\nWHERE        (ID = @ID)";
			this.cmdUpdateShippingCarrier.Connection = this.conRMSPOP;
			this.cmdUpdateShippingCarrier.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 255, "Name"),
            new System.Data.SqlClient.SqlParameter("@URL", System.Data.SqlDbType.NVarChar, 255, "URL"),
            new System.Data.SqlClient.SqlParameter("@TrackingURL", System.Data.SqlDbType.NVarChar, 255, "TrackingURL"),
            new System.Data.SqlClient.SqlParameter("@ShippingURL", System.Data.SqlDbType.NVarChar, 255, "ShippingURL"),
            new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdSelectShippingService
			// 
			this.cmdSelectShippingService.CommandText = resources.GetString("cmdSelectShippingService.CommandText");
			this.cmdSelectShippingService.Connection = this.conRMSPOP;
			this.cmdSelectShippingService.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CarrierID", System.Data.SqlDbType.Int, 4, "CarrierID")});
			// 
			// cmdInsertShippingService
			// 
			this.cmdInsertShippingService.CommandText = resources.GetString("cmdInsertShippingService.CommandText");
			this.cmdInsertShippingService.Connection = this.conRMSPOP;
			this.cmdInsertShippingService.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CarrierID", System.Data.SqlDbType.Int, 4, "CarrierID"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "Name"),
            new System.Data.SqlClient.SqlParameter("@ChargeByWeight", System.Data.SqlDbType.Bit, 1, "ChargeByWeight"),
            new System.Data.SqlClient.SqlParameter("@Interpolate", System.Data.SqlDbType.Bit, 1, "Interpolate"),
            new System.Data.SqlClient.SqlParameter("@Value1", System.Data.SqlDbType.Float, 8, "Value1"),
            new System.Data.SqlClient.SqlParameter("@Charge1", System.Data.SqlDbType.Money, 8, "Charge1"),
            new System.Data.SqlClient.SqlParameter("@Value2", System.Data.SqlDbType.Float, 8, "Value2"),
            new System.Data.SqlClient.SqlParameter("@Charge2", System.Data.SqlDbType.Money, 8, "Charge2"),
            new System.Data.SqlClient.SqlParameter("@Value3", System.Data.SqlDbType.Float, 8, "Value3"),
            new System.Data.SqlClient.SqlParameter("@Charge3", System.Data.SqlDbType.Money, 8, "Charge3"),
            new System.Data.SqlClient.SqlParameter("@Value4", System.Data.SqlDbType.Float, 8, "Value4"),
            new System.Data.SqlClient.SqlParameter("@Charge4", System.Data.SqlDbType.Money, 8, "Charge4"),
            new System.Data.SqlClient.SqlParameter("@Value5", System.Data.SqlDbType.Float, 8, "Value5"),
            new System.Data.SqlClient.SqlParameter("@Charge5", System.Data.SqlDbType.Money, 8, "Charge5"),
            new System.Data.SqlClient.SqlParameter("@Value6", System.Data.SqlDbType.Float, 8, "Value6"),
            new System.Data.SqlClient.SqlParameter("@Charge6", System.Data.SqlDbType.Money, 8, "Charge6"),
            new System.Data.SqlClient.SqlParameter("@Value7", System.Data.SqlDbType.Float, 8, "Value7"),
            new System.Data.SqlClient.SqlParameter("@Charge7", System.Data.SqlDbType.Money, 8, "Charge7"),
            new System.Data.SqlClient.SqlParameter("@Value8", System.Data.SqlDbType.Float, 8, "Value8"),
            new System.Data.SqlClient.SqlParameter("@Charge8", System.Data.SqlDbType.Money, 8, "Charge8"),
            new System.Data.SqlClient.SqlParameter("@Value9", System.Data.SqlDbType.Float, 8, "Value9"),
            new System.Data.SqlClient.SqlParameter("@Charge9", System.Data.SqlDbType.Money, 8, "Charge9"),
            new System.Data.SqlClient.SqlParameter("@Value10", System.Data.SqlDbType.Float, 8, "Value10"),
            new System.Data.SqlClient.SqlParameter("@Charge10", System.Data.SqlDbType.Money, 8, "Charge10"),
            new System.Data.SqlClient.SqlParameter("@Value11", System.Data.SqlDbType.Float, 8, "Value11"),
            new System.Data.SqlClient.SqlParameter("@Charge11", System.Data.SqlDbType.Money, 8, "Charge11"),
            new System.Data.SqlClient.SqlParameter("@Value12", System.Data.SqlDbType.Float, 8, "Value12"),
            new System.Data.SqlClient.SqlParameter("@Charge12", System.Data.SqlDbType.Money, 8, "Charge12"),
            new System.Data.SqlClient.SqlParameter("@Value13", System.Data.SqlDbType.Float, 8, "Value13"),
            new System.Data.SqlClient.SqlParameter("@Charge13", System.Data.SqlDbType.Money, 8, "Charge13"),
            new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated"),
            new System.Data.SqlClient.SqlParameter("@Charge15", System.Data.SqlDbType.Money, 8, "Charge15"),
            new System.Data.SqlClient.SqlParameter("@Value15", System.Data.SqlDbType.Float, 8, "Value15"),
            new System.Data.SqlClient.SqlParameter("@Charge14", System.Data.SqlDbType.Money, 8, "Charge14"),
            new System.Data.SqlClient.SqlParameter("@Value14", System.Data.SqlDbType.Float, 8, "Value14")});
			// 
			// cmdDeleteShippingService
			// 
			this.cmdDeleteShippingService.CommandText = "DELETE FROM ShippingService\r\nWHERE        (ID = @ID)";
			this.cmdDeleteShippingService.Connection = this.conRMSPOP;
			this.cmdDeleteShippingService.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdUpdateShippingService
			// 
			this.cmdUpdateShippingService.CommandText = resources.GetString("cmdUpdateShippingService.CommandText");
			this.cmdUpdateShippingService.Connection = this.conRMSPOP;
			this.cmdUpdateShippingService.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CarrierID", System.Data.SqlDbType.Int, 4, "CarrierID"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "Name"),
            new System.Data.SqlClient.SqlParameter("@ChargeByWeight", System.Data.SqlDbType.Bit, 1, "ChargeByWeight"),
            new System.Data.SqlClient.SqlParameter("@Interpolate", System.Data.SqlDbType.Bit, 1, "Interpolate"),
            new System.Data.SqlClient.SqlParameter("@Value1", System.Data.SqlDbType.Float, 8, "Value1"),
            new System.Data.SqlClient.SqlParameter("@Charge1", System.Data.SqlDbType.Money, 8, "Charge1"),
            new System.Data.SqlClient.SqlParameter("@Value2", System.Data.SqlDbType.Float, 8, "Value2"),
            new System.Data.SqlClient.SqlParameter("@Charge2", System.Data.SqlDbType.Money, 8, "Charge2"),
            new System.Data.SqlClient.SqlParameter("@Value3", System.Data.SqlDbType.Float, 8, "Value3"),
            new System.Data.SqlClient.SqlParameter("@Charge3", System.Data.SqlDbType.Money, 8, "Charge3"),
            new System.Data.SqlClient.SqlParameter("@Value4", System.Data.SqlDbType.Float, 8, "Value4"),
            new System.Data.SqlClient.SqlParameter("@Charge4", System.Data.SqlDbType.Money, 8, "Charge4"),
            new System.Data.SqlClient.SqlParameter("@Value5", System.Data.SqlDbType.Float, 8, "Value5"),
            new System.Data.SqlClient.SqlParameter("@Charge5", System.Data.SqlDbType.Money, 8, "Charge5"),
            new System.Data.SqlClient.SqlParameter("@Value6", System.Data.SqlDbType.Float, 8, "Value6"),
            new System.Data.SqlClient.SqlParameter("@Charge6", System.Data.SqlDbType.Money, 8, "Charge6"),
            new System.Data.SqlClient.SqlParameter("@Value7", System.Data.SqlDbType.Float, 8, "Value7"),
            new System.Data.SqlClient.SqlParameter("@Charge7", System.Data.SqlDbType.Money, 8, "Charge7"),
            new System.Data.SqlClient.SqlParameter("@Value8", System.Data.SqlDbType.Float, 8, "Value8"),
            new System.Data.SqlClient.SqlParameter("@Charge8", System.Data.SqlDbType.Money, 8, "Charge8"),
            new System.Data.SqlClient.SqlParameter("@Value9", System.Data.SqlDbType.Float, 8, "Value9"),
            new System.Data.SqlClient.SqlParameter("@Charge9", System.Data.SqlDbType.Money, 8, "Charge9"),
            new System.Data.SqlClient.SqlParameter("@Value10", System.Data.SqlDbType.Float, 8, "Value10"),
            new System.Data.SqlClient.SqlParameter("@Charge10", System.Data.SqlDbType.Money, 8, "Charge10"),
            new System.Data.SqlClient.SqlParameter("@Value11", System.Data.SqlDbType.Float, 8, "Value11"),
            new System.Data.SqlClient.SqlParameter("@Charge11", System.Data.SqlDbType.Money, 8, "Charge11"),
            new System.Data.SqlClient.SqlParameter("@Value12", System.Data.SqlDbType.Float, 8, "Value12"),
            new System.Data.SqlClient.SqlParameter("@Charge12", System.Data.SqlDbType.Money, 8, "Charge12"),
            new System.Data.SqlClient.SqlParameter("@Value13", System.Data.SqlDbType.Float, 8, "Value13"),
            new System.Data.SqlClient.SqlParameter("@Charge13", System.Data.SqlDbType.Money, 8, "Charge13"),
            new System.Data.SqlClient.SqlParameter("@Value14", System.Data.SqlDbType.Float, 8, "Value14"),
            new System.Data.SqlClient.SqlParameter("@Charge14", System.Data.SqlDbType.Money, 8, "Charge14"),
            new System.Data.SqlClient.SqlParameter("@Value15", System.Data.SqlDbType.Float, 8, "Value15"),
            new System.Data.SqlClient.SqlParameter("@Charge15", System.Data.SqlDbType.Money, 8, "Charge15"),
            new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdDeleteAllShippingService
			// 
			this.cmdDeleteAllShippingService.CommandText = "DELETE FROM ShippingService\r\nWHERE        (CarrierID = @ID)";
			this.cmdDeleteAllShippingService.Connection = this.conRMSPOP;
			this.cmdDeleteAllShippingService.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CarrierID", System.Data.DataRowVersion.Original, null)});

		}
		#region INSERT FUNCTION FOR ShippingService
		/// <summary>
		/// Returns the value of ExecuteNonQuery, which is a row count (1 for one inserted row), not
		/// the new row's ID.
		/// </summary>
		public int InsertShippingService(SqlTransaction tran,Hashtable hsShippingSer)
		{
			cmdInsertShippingService.Connection = tran.Connection;
			cmdInsertShippingService.Transaction = tran;

			cmdInsertShippingService.Parameters["@CarrierID"].Value = hsShippingSer["CarrierID"];
			cmdInsertShippingService.Parameters["@Name"].Value = hsShippingSer["Name"];
			cmdInsertShippingService.Parameters["@ChargeByWeight"].Value = hsShippingSer["ChargeByWeight"];
			cmdInsertShippingService.Parameters["@Interpolate"].Value = hsShippingSer["Interpolate"];

			string value=string.Empty;
			string charge=string.Empty;
			// Covers the fifteen Value/Charge pairs. For example, i = 3 fills @Value3 and @Charge3
			// from the keys "Value3" and "Charge3". The parameter names must match these generated
			// names or the indexer lookup fails.
			for(int i=1;i<16;i++)
			{
				value=string.Format("Value{0}",i);
				charge=string.Format("Charge{0}",i);
				// If a key is absent from the Hashtable, its parameter gets 0 instead of null. A
				// caller can therefore supply only the pairs it uses.
				cmdInsertShippingService.Parameters["@"+value].Value = ((hsShippingSer[value]==null)?0:hsShippingSer[value]);
				cmdInsertShippingService.Parameters["@"+charge].Value = ((hsShippingSer[charge]==null)?0:hsShippingSer[charge]);
			}

			cmdInsertShippingService.Parameters["@LastUpdated"].Value = hsShippingSer["LastUpdated"];

			object IDResult = Convert.ToInt32(cmdInsertShippingService.ExecuteNonQuery());

			int ResultingID = (int)IDResult;

			return ResultingID;
		}
		#endregion
		#region INSERT FUNCTION FOR ShippingCarrier
		/// <summary>
		/// Unlike the service insert, this uses ExecuteScalar and returns the first column of the
		/// first row that the command text yields, converted to int. A null scalar converts to 0.
		/// </summary>
		public int InsertShippingCarrier(SqlTransaction tran,Hashtable hsShippingCar)
		{
			cmdInsertShippingCarrier.Connection = tran.Connection;
			cmdInsertShippingCarrier.Transaction = tran;

			cmdInsertShippingCarrier.Parameters["@Name"].Value = hsShippingCar["Name"];
			cmdInsertShippingCarrier.Parameters["@URL"].Value = hsShippingCar["URL"];
			cmdInsertShippingCarrier.Parameters["@TrackingURL"].Value = hsShippingCar["TrackingURL"];
			cmdInsertShippingCarrier.Parameters["@ShippingURL"].Value = hsShippingCar["ShippingURL"];
			cmdInsertShippingCarrier.Parameters["@LastUpdated"].Value = hsShippingCar["LastUpdated"];

			object IDResult = Convert.ToInt32(cmdInsertShippingCarrier.ExecuteScalar());

			int ResultingID = (int)IDResult;

			return ResultingID;
		}

		#endregion
		#region UPDATE FUNCTION FOR ShippingService
		/// <summary>
		/// The service row is chosen by the "ID" key, and all of its fields are overwritten.
		/// Value/Charge keys that are missing become 0, as in the insert.
		/// </summary>
		public int UpdateShippingService(SqlTransaction tran,Hashtable hsShippingSer)
		{
			cmdUpdateShippingService.Connection = tran.Connection;
			cmdUpdateShippingService.Transaction = tran;

			cmdUpdateShippingService.Parameters["@ID"].Value = hsShippingSer["ID"];
			cmdUpdateShippingService.Parameters["@CarrierID"].Value = hsShippingSer["CarrierID"];
			cmdUpdateShippingService.Parameters["@Name"].Value = hsShippingSer["Name"];
			cmdUpdateShippingService.Parameters["@ChargeByWeight"].Value = hsShippingSer["ChargeByWeight"];
			cmdUpdateShippingService.Parameters["@Interpolate"].Value = hsShippingSer["Interpolate"];

			string value=string.Empty;
			string charge=string.Empty;
			for(int i=1;i<16;i++)
			{
				value=string.Format("Value{0}",i);
				charge=string.Format("Charge{0}",i);
				cmdUpdateShippingService.Parameters["@"+value].Value = ((hsShippingSer[value]==null)?0:hsShippingSer[value]);
				cmdUpdateShippingService.Parameters["@"+charge].Value = ((hsShippingSer[charge]==null)?0:hsShippingSer[charge]);
			}

			cmdUpdateShippingService.Parameters["@LastUpdated"].Value = hsShippingSer["LastUpdated"];

			// A result of 0 means no row had that ID.
			result=cmdUpdateShippingService.ExecuteNonQuery();

			return result;
		}
		#endregion
		#region UPDATE FUNCTION FOR ShippingCarrier
		/// <summary>
		/// All five carrier fields are overwritten for the row whose ID comes from the "ID" key.
		/// The Hashtable must therefore carry every field, not only the changed ones.
		/// </summary>
		public int UpdateShippingCarrier(SqlTransaction tran,Hashtable hsShippingCar)
		{
			cmdUpdateShippingCarrier.Connection = tran.Connection;
			cmdUpdateShippingCarrier.Transaction = tran;

			cmdUpdateShippingCarrier.Parameters["@ID"].Value = hsShippingCar["ID"];
			cmdUpdateShippingCarrier.Parameters["@Name"].Value = hsShippingCar["Name"];
			cmdUpdateShippingCarrier.Parameters["@URL"].Value = hsShippingCar["URL"];
			cmdUpdateShippingCarrier.Parameters["@TrackingURL"].Value = hsShippingCar["TrackingURL"];
			cmdUpdateShippingCarrier.Parameters["@ShippingURL"].Value = hsShippingCar["ShippingURL"];
			cmdUpdateShippingCarrier.Parameters["@LastUpdated"].Value = hsShippingCar["LastUpdated"];

			result=cmdUpdateShippingCarrier.ExecuteNonQuery();

			return result;
		}
		#endregion
		#region DELETE FUNCTION FOR ShippingService
		public int DeleteShippingService(SqlTransaction tran,int ID)
		{
			cmdDeleteShippingService.Connection = tran.Connection;
			cmdDeleteShippingService.Transaction = tran;
			cmdDeleteShippingService.Parameters["@ID"].Value = ID ;
			result=cmdDeleteShippingService.ExecuteNonQuery();

			return result;
		}
		#endregion
		#region DELETE ALL  FUNCTION FOR ShippingService
		/// <summary>
		/// Deletes every service of carrier ID in one statement and returns how many were removed.
		/// Running it before DeleteShippingCarrier in the same transaction removes a carrier
		/// together with its services.
		/// </summary>
		public int DeleteAllAhippingService(SqlTransaction tran,int ID)
		{
			cmdDeleteAllShippingService.Connection = tran.Connection;
			cmdDeleteAllShippingService.Transaction = tran;
			cmdDeleteAllShippingService.Parameters["@ID"].Value = ID ;
			result=cmdDeleteAllShippingService.ExecuteNonQuery();

			return result;
		}
		#endregion
		#region DELETE FUNCTION FOR ShippingCarrier
		/// <summary>
		/// Returns the number of rows deleted, 0 if the ID does not exist.
		/// </summary>
		public int DeleteShippingCarrier(SqlTransaction tran,int ID)
		{
			cmdDeleteShippingCarrier.Connection = tran.Connection;
			cmdDeleteShippingCarrier.Transaction = tran;
			cmdDeleteShippingCarrier.Parameters["@ID"].Value = ID ;
			result=cmdDeleteShippingCarrier.ExecuteNonQuery();

			return result;
		}
		#endregion
		/// <summary>
		/// Only the designer's components container is disposed here. The command and connection
		/// fields are not in it.
		/// </summary>
		protected override void Dispose( bool disposing )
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
	}
}
