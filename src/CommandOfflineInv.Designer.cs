using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace MELDADEX.RMSPOP.DB
{
    public class CommandOfflineInv : System.ComponentModel.Component
	{
        System.Data.SqlClient.SqlConnection sqlConnection;
        System.Data.SqlClient.SqlCommand cmdSelectOfflineInv;
        System.Data.SqlClient.SqlCommand cmdInsertOfflineInv;
        System.Data.SqlClient.SqlCommand cmdUpdateItemQuantity;
        System.Data.SqlClient.SqlCommand cmdSelectSerialNo;
        System.Data.SqlClient.SqlCommand cmdSelectMatrixItem;
        System.Data.SqlClient.SqlCommand cmdUpdateSerialStatus;
        System.Data.SqlClient.SqlCommand cmdSelectItemQuantity;
        System.Data.SqlClient.SqlCommand cmdDeleteInventoryOffline;
        System.Data.SqlClient.SqlCommand cmdUpdatePurchaseOrderID;
        
        int rowsAffected = 0;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


        public CommandOfflineInv()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandOfflineInv));
            this.sqlConnection = new System.Data.SqlClient.SqlConnection();
            this.cmdSelectOfflineInv = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertOfflineInv = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateItemQuantity = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectSerialNo = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectMatrixItem = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateSerialStatus = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectItemQuantity = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteInventoryOffline = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdatePurchaseOrderID = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=sqlhost1.example\\SQL2014;Initial Catalog=MELDADEX_GLACC;Integrated Security=True";
            this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdSelectOfflineInv
            // 
            this.cmdSelectOfflineInv.CommandText = resources.GetString("cmdSelectOfflineInv.CommandText");
            this.cmdSelectOfflineInv.Connection = this.sqlConnection;
            this.cmdSelectOfflineInv.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmdInsertOfflineInv
            // 
            this.cmdInsertOfflineInv.CommandText = resources.GetString("cmdInsertOfflineInv.CommandText");
            this.cmdInsertOfflineInv.Connection = this.sqlConnection;
            this.cmdInsertOfflineInv.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID"),
            new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID"),
            new System.Data.SqlClient.SqlParameter("@DetailID", System.Data.SqlDbType.Int, 4, "DetailID"),
            new System.Data.SqlClient.SqlParameter("@ReasonCodeID", System.Data.SqlDbType.Int, 4, "ReasonCodeID"),
            new System.Data.SqlClient.SqlParameter("@Quantity", System.Data.SqlDbType.Float, 8, "Quantity"),
            new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.NVarChar, 25, "Comment"),
            new System.Data.SqlClient.SqlParameter("@PurchaseOrderID", System.Data.SqlDbType.Int, 4, "PurchaseOrderID"),
            new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date")});
            // 
            // cmdUpdateItemQuantity
            // 
            this.cmdUpdateItemQuantity.CommandText = @"UPDATE       Item
SET                Quantity = @Quantity
WHERE        (ID = @ID)";
            this.cmdUpdateItemQuantity.Connection = this.sqlConnection;
            this.cmdUpdateItemQuantity.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Quantity", System.Data.SqlDbType.Float, 8, "Quantity"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdSelectSerialNo
            // 
            this.cmdSelectSerialNo.CommandText = @"SELECT        ID, ItemID, SerialNumber, SerialNumber2, SerialNumber3, Status
FROM            Serial
WHERE        (ItemID = @ItemID) AND (Status = 0)";
            this.cmdSelectSerialNo.Connection = this.sqlConnection;
            this.cmdSelectSerialNo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID")});
            // 
            // cmdSelectMatrixItem
            // 
            this.cmdSelectMatrixItem.CommandText = resources.GetString("cmdSelectMatrixItem.CommandText");
            this.cmdSelectMatrixItem.Connection = this.sqlConnection;
            this.cmdSelectMatrixItem.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemClassID", System.Data.SqlDbType.Int, 4, "ItemClassID")});
            // 
            // cmdUpdateSerialStatus
            // 
            this.cmdUpdateSerialStatus.CommandText = @"UPDATE       Serial
SET                Status = @Status
WHERE        (ID = @ID)";
            this.cmdUpdateSerialStatus.Connection = this.sqlConnection;
            this.cmdUpdateSerialStatus.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Status", System.Data.SqlDbType.Int, 4, "Status"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdSelectItemQuantity
            // 
            this.cmdSelectItemQuantity.CommandText = resources.GetString("cmdSelectItemQuantity.CommandText");
            this.cmdSelectItemQuantity.Connection = this.sqlConnection;
            this.cmdSelectItemQuantity.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmdDeleteInventoryOffline
            // 
            this.cmdDeleteInventoryOffline.CommandText = @"DELETE FROM InventoryOffline
WHERE        (ID = @ID)";
            this.cmdDeleteInventoryOffline.Connection = this.sqlConnection;
            this.cmdDeleteInventoryOffline.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdUpdatePurchaseOrderID
            // 
            this.cmdUpdatePurchaseOrderID.CommandText = @"UPDATE       InventoryOffline
SET                PurchaseOrderID = @PurchaseOrderID
WHERE        (ID = @ID)";
            this.cmdUpdatePurchaseOrderID.Connection = this.sqlConnection;
            this.cmdUpdatePurchaseOrderID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@PurchaseOrderID", System.Data.SqlDbType.Int, 4, "PurchaseOrderID"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
		}
		#endregion


		public CommandOfflineInv(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		public DataSet SelectOfflineInv(SqlConnection con, int ID)
		{
			this.cmdSelectOfflineInv.Connection = con;
			this.cmdSelectOfflineInv.Parameters["@ID"].Value = ID;

			System.Data.DataSet data_set = new DataSet();
			System.Data.SqlClient.SqlDataAdapter data_adapter = new SqlDataAdapter(this.cmdSelectOfflineInv);
			data_adapter.Fill(data_set);
			return data_set;
		}

        public DataSet SelectSerialNo(SqlConnection con, int ItemID)
        {
            this.cmdSelectSerialNo.Connection = con;
            this.cmdSelectSerialNo.Parameters["@ItemID"].Value = ItemID;

            System.Data.DataSet data_set = new DataSet();
            System.Data.SqlClient.SqlDataAdapter data_adapter = new SqlDataAdapter(this.cmdSelectSerialNo);
            data_adapter.Fill(data_set);
            return data_set;
        }

        public DataSet SelectMatrixItem(SqlConnection con, int ItemClassID)
        {
            this.cmdSelectMatrixItem.Connection = con;
            this.cmdSelectMatrixItem.Parameters["@ItemClassID"].Value = ItemClassID;

            System.Data.DataSet data_set = new DataSet();
            System.Data.SqlClient.SqlDataAdapter data_adapter = new SqlDataAdapter(this.cmdSelectMatrixItem);
            data_adapter.Fill(data_set);
            return data_set;
        }

        public DataSet SelectItemQuantity(SqlConnection con, int ID)
        {
            this.cmdSelectItemQuantity.Connection = con;
            this.cmdSelectItemQuantity.Parameters["@ID"].Value = ID;

            System.Data.DataSet data_set = new DataSet();
            System.Data.SqlClient.SqlDataAdapter data_adapter = new SqlDataAdapter(this.cmdSelectItemQuantity);
            data_adapter.Fill(data_set);
            return data_set;
        }

        public int InsertOfflineInv(SqlTransaction tran, Hashtable hsOfflineInv)
        {
            this.cmdInsertOfflineInv.Connection = tran.Connection;
            this.cmdInsertOfflineInv.Transaction = tran;
            this.cmdInsertOfflineInv.Parameters["@StoreID"].Value = hsOfflineInv["StoreID"];
            this.cmdInsertOfflineInv.Parameters["@ItemID"].Value = hsOfflineInv["ItemID"];
            this.cmdInsertOfflineInv.Parameters["@DetailID"].Value = hsOfflineInv["DetailID"];
            this.cmdInsertOfflineInv.Parameters["@ReasonCodeID"].Value = hsOfflineInv["ReasonCodeID"];
            this.cmdInsertOfflineInv.Parameters["@Quantity"].Value = hsOfflineInv["Quantity"];
            this.cmdInsertOfflineInv.Parameters["@Comment"].Value = hsOfflineInv["Comment"];
            this.cmdInsertOfflineInv.Parameters["@PurchaseOrderID"].Value = hsOfflineInv["PurchaseOrderID"];
            this.cmdInsertOfflineInv.Parameters["@Date"].Value = hsOfflineInv["Date"];
            object result;

            result = Convert.ToInt32(this.cmdInsertOfflineInv.ExecuteScalar());

            return (int)result;
        }

        public int UpdatePurchaseOrderID(SqlTransaction tran, int _ID, int PurchaseOrderID)
        {
            this.cmdUpdatePurchaseOrderID.Connection = tran.Connection;
            this.cmdUpdatePurchaseOrderID.Transaction = tran; 
            this.cmdUpdatePurchaseOrderID.Parameters["@ID"].Value = _ID;
            this.cmdUpdatePurchaseOrderID.Parameters["@PurchaseOrderID"].Value = PurchaseOrderID;

            rowsAffected = this.cmdUpdatePurchaseOrderID.ExecuteNonQuery();

            return rowsAffected;
        }

        public int UpdateItemQuantity(SqlTransaction tran, int _ID, double _quantity)
        {
            this.cmdUpdateItemQuantity.Connection = tran.Connection;
            this.cmdUpdateItemQuantity.Transaction = tran;
            this.cmdUpdateItemQuantity.Parameters["@ID"].Value = _ID;
            this.cmdUpdateItemQuantity.Parameters["@Quantity"].Value = _quantity;

            rowsAffected = this.cmdUpdateItemQuantity.ExecuteNonQuery();

            return rowsAffected;
        }

        public int UpdateSerialStatus(SqlTransaction tran, int ID, int Status)
        {
            this.cmdUpdateSerialStatus.Connection = tran.Connection;
            this.cmdUpdateSerialStatus.Transaction = tran;
            this.cmdUpdateSerialStatus.Parameters["@ID"].Value = ID;
            this.cmdUpdateSerialStatus.Parameters["@Status"].Value = Status;

            rowsAffected = this.cmdUpdateSerialStatus.ExecuteNonQuery();

            return rowsAffected;
        }

        public int DeleteInventoryOffline(SqlTransaction tran, int ID)
        {
            this.cmdDeleteInventoryOffline.Connection = tran.Connection;
            this.cmdDeleteInventoryOffline.Transaction = tran;
            this.cmdDeleteInventoryOffline.Parameters["@ID"].Value = ID;

            rowsAffected = this.cmdDeleteInventoryOffline.ExecuteNonQuery();

            return rowsAffected;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
	}
}
