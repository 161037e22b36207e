/*
 * Runs a fixed set of SQL statements against physical inventory entries, the Item table and the
 * PhysicalInventory table, each method running one command inside a transaction the caller
 * supplies. Each method first points its command's Connection and Transaction at that transaction,
 * so the caller opens, commits or rolls back, and several calls can form one unit of work.
 * InitializeComponent builds the commands once, and the methods only fill in values and execute.
 */
namespace MELDADEX.RMSPOP.DB
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;

    public class CommandPhysicalInventryEntry : Component
    {
        private SqlConnection sqlConnection;
        private SqlCommand sqlCmdInsertPhyInvEntry;
        private SqlCommand sqlInsertPhysicalInvEntry;
        private SqlCommand sqlUpdatePhysicalInvEntry;
        private SqlCommand sqlDeletePhysicalInvEntry;
        private SqlCommand sqlUpdateItemLastCount;
        private SqlCommand sqlUpdateItemQuantity;
        private SqlCommand sqlUpdatePhysicalInventoryStatus;
        private SqlCommand sqlDeletePhyInvEntryByPhyInvID;
        /// <summary>
        /// Holds the row count of the latest delete; each call overwrites it, so it carries nothing
        /// between calls.
        /// </summary>
        private int returnValue;
        private IContainer components;

        public CommandPhysicalInventryEntry()
        {
            this.InitializeComponent();
        }


        public CommandPhysicalInventryEntry(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        public int DeletePhyInvEntry(SqlTransaction tran, int PhyInvID)
        {
            this.sqlDeletePhyInvEntryByPhyInvID.Connection = tran.Connection;
            this.sqlDeletePhyInvEntryByPhyInvID.Transaction = tran;
            this.sqlDeletePhyInvEntryByPhyInvID.Parameters["@PhyInvID"].Value = PhyInvID;
            // Removes every entry with the given PhysicalInventoryID and returns how many rows
            // went; 0 means none matched, not an error.
            this.returnValue = this.sqlDeletePhyInvEntryByPhyInvID.ExecuteNonQuery();
            return this.returnValue;
        }

        /// <summary>
        /// Update(DataSet) works on the table named "Table": it inserts added rows, updates modified
        /// ones and deletes deleted ones. Updates and deletes bind ID from the row's original version.
        /// </summary>
        public void InsertPhysicalInventoryEntry(SqlTransaction tran, DataSet dsInvEntry)
        {
            // All three adapter commands must share tran, because SqlClient refuses to run a
            // command on a connection with a pending transaction unless the command is enlisted in
            // it; a failing row throws and leaves the rollback to the caller.
            this.sqlInsertPhysicalInvEntry.Connection = tran.Connection;
            this.sqlInsertPhysicalInvEntry.Transaction = tran;
            this.sqlUpdatePhysicalInvEntry.Connection = tran.Connection;
            this.sqlUpdatePhysicalInvEntry.Transaction = tran;
            this.sqlDeletePhysicalInvEntry.Connection = tran.Connection;
            this.sqlDeletePhysicalInvEntry.Transaction = tran;
            using (SqlDataAdapter adapter = new SqlDataAdapter())
            {
                adapter.InsertCommand = this.sqlInsertPhysicalInvEntry;
                adapter.UpdateCommand = this.sqlUpdatePhysicalInvEntry;
                adapter.DeleteCommand = this.sqlDeletePhysicalInvEntry;
                adapter.Update(dsInvEntry);
            }
        }

        public int UpdateItemLastCount(SqlTransaction tran, DateTime? CountTime, string ItemLookupCode)
        {
            this.sqlUpdateItemLastCount.Connection = tran.Connection;
            this.sqlUpdateItemLastCount.Transaction = tran;
            // A null CountTime is sent as DBNull, which clears LastCounted; a value is written to
            // every Item row with that lookup code.
            this.sqlUpdateItemLastCount.Parameters["@CountTime"].Value = (object)CountTime ?? DBNull.Value;
            this.sqlUpdateItemLastCount.Parameters["@ItemLookupCode"].Value = ItemLookupCode;
            return this.sqlUpdateItemLastCount.ExecuteNonQuery();
        }

        public int UpdateItemQuantity(SqlTransaction tran, string ItemLookupCode, double QuantityDelta)
        {
            this.sqlUpdateItemQuantity.Connection = tran.Connection;
            this.sqlUpdateItemQuantity.Transaction = tran;
            // The value is written to Quantity as given: passing 5 for an item holding 12 leaves
            // 5.
            this.sqlUpdateItemQuantity.Parameters["@QuantityDelta"].Value = QuantityDelta;
            this.sqlUpdateItemQuantity.Parameters["@ItemLookupCode"].Value = ItemLookupCode;
            return this.sqlUpdateItemQuantity.ExecuteNonQuery();
        }

        public int UpdateItemStatus(SqlTransaction tran, int ID)
        {
            this.sqlUpdatePhysicalInventoryStatus.Connection = tran.Connection;
            this.sqlUpdatePhysicalInventoryStatus.Transaction = tran;
            // Sets CloseTime to the server's current time and Status to 2 on the PhysicalInventory
            // row with this ID; returns 0 if there is no such row.
            this.sqlUpdatePhysicalInventoryStatus.Parameters["@ID"].Value = ID;
            return this.sqlUpdatePhysicalInventoryStatus.ExecuteNonQuery();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandPhysicalInventryEntry));
            this.sqlConnection = new System.Data.SqlClient.SqlConnection();
            this.sqlCmdInsertPhyInvEntry = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertPhysicalInvEntry = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdatePhysicalInvEntry = new System.Data.SqlClient.SqlCommand();
            this.sqlDeletePhysicalInvEntry = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateItemLastCount = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateItemQuantity = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdatePhysicalInventoryStatus = new System.Data.SqlClient.SqlCommand();
            this.sqlDeletePhyInvEntryByPhyInvID = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection.ConnectionString = "Data Source=dbhost.example\\SQL2008;Initial Catalog=TALVIRIA;User ID=sa";
            this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
            this.sqlCmdInsertPhyInvEntry.CommandText = resources.GetString("sqlCmdInsertPhyInvEntry.CommandText");
            this.sqlCmdInsertPhyInvEntry.Connection = this.sqlConnection;
            this.sqlInsertPhysicalInvEntry.CommandText = resources.GetString("sqlInsertPhysicalInvEntry.CommandText");
            this.sqlInsertPhysicalInvEntry.Connection = this.sqlConnection;
            this.sqlInsertPhysicalInvEntry.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID"), new System.Data.SqlClient.SqlParameter("@PhysicalInventoryID", System.Data.SqlDbType.Int, 4, "PhysicalInventoryID"), new System.Data.SqlClient.SqlParameter("@ReasonCodeID", System.Data.SqlDbType.Int, 4, "ReasonCodeID"), new System.Data.SqlClient.SqlParameter("@CountTime", System.Data.SqlDbType.DateTime, 8, "CountTime"), new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID"), new System.Data.SqlClient.SqlParameter("@BinLocation", System.Data.SqlDbType.NVarChar, 100, "BinLocation"), new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"), new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"), new System.Data.SqlClient.SqlParameter("@QuantityCounted", System.Data.SqlDbType.Float, 8, "QuantityCounted"), new System.Data.SqlClient.SqlParameter("@QuantitySold", System.Data.SqlDbType.Float, 8, "QuantitySold"), new System.Data.SqlClient.SqlParameter("@QuantityReturned", System.Data.SqlDbType.Float, 8, "QuantityReturned"), new System.Data.SqlClient.SqlParameter("@QuantityXferIn", System.Data.SqlDbType.Float, 8, "QuantityXferIn"), new System.Data.SqlClient.SqlParameter("@QuantityXferOut", System.Data.SqlDbType.Float, 8, "QuantityXferOut"), new System.Data.SqlClient.SqlParameter("@QuantityAdjusted", System.Data.SqlDbType.Float, 8, "QuantityAdjusted"), new System.Data.SqlClient.SqlParameter("@QuantityToOffline", System.Data.SqlDbType.Float, 8, "QuantityToOffline"), new System.Data.SqlClient.SqlParameter("@QuantityFromOffline", System.Data.SqlDbType.Float, 8, "QuantityFromOffline"), new System.Data.SqlClient.SqlParameter("@QuantityRefreshed", System.Data.SqlDbType.Float, 8, "QuantityRefreshed") });
            this.sqlUpdatePhysicalInvEntry.CommandText = resources.GetString("sqlUpdatePhysicalInvEntry.CommandText");
            this.sqlUpdatePhysicalInvEntry.Connection = this.sqlConnection;
            this.sqlUpdatePhysicalInvEntry.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID"), new System.Data.SqlClient.SqlParameter("@PhysicalInventoryID", System.Data.SqlDbType.Int, 4, "PhysicalInventoryID"), new System.Data.SqlClient.SqlParameter("@ReasonCodeID", System.Data.SqlDbType.Int, 4, "ReasonCodeID"), new System.Data.SqlClient.SqlParameter("@CountTime", System.Data.SqlDbType.DateTime, 8, "CountTime"), new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID"), new System.Data.SqlClient.SqlParameter("@BinLocation", System.Data.SqlDbType.NVarChar, 100, "BinLocation"), new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"), new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"), new System.Data.SqlClient.SqlParameter("@QuantityCounted", System.Data.SqlDbType.Float, 8, "QuantityCounted"), new System.Data.SqlClient.SqlParameter("@QuantitySold", System.Data.SqlDbType.Float, 8, "QuantitySold"), new System.Data.SqlClient.SqlParameter("@QuantityReturned", System.Data.SqlDbType.Float, 8, "QuantityReturned"), new System.Data.SqlClient.SqlParameter("@QuantityXferIn", System.Data.SqlDbType.Float, 8, "QuantityXferIn"), new System.Data.SqlClient.SqlParameter("@QuantityXferOut", System.Data.SqlDbType.Float, 8, "QuantityXferOut"), new System.Data.SqlClient.SqlParameter("@QuantityAdjusted", System.Data.SqlDbType.Float, 8, "QuantityAdjusted"), new System.Data.SqlClient.SqlParameter("@QuantityToOffline", System.Data.SqlDbType.Float, 8, "QuantityToOffline"), new System.Data.SqlClient.SqlParameter("@QuantityFromOffline", System.Data.SqlDbType.Float, 8, "QuantityFromOffline"), new System.Data.SqlClient.SqlParameter("@QuantityRefreshed", System.Data.SqlDbType.Float, 8, "QuantityRefreshed"), new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null) });
            this.sqlDeletePhysicalInvEntry.CommandText = "DELETE FROM PhysicalInventoryEntry\r\nWHERE        (ID = @ID)";
            this.sqlDeletePhysicalInvEntry.Connection = this.sqlConnection;
            this.sqlDeletePhysicalInvEntry.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null) });
            this.sqlUpdateItemLastCount.CommandText = "UPDATE       Item\r\nSET                LastCounted = @CountTime\r\nWHERE        (ItemLookupCo" +
                "de = @ItemLookupCode)";
            this.sqlUpdateItemLastCount.Connection = this.sqlConnection;
            this.sqlUpdateItemLastCount.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@CountTime", System.Data.SqlDbType.DateTime, 8, "LastCounted"), new System.Data.SqlClient.SqlParameter("@ItemLookupCode", System.Data.SqlDbType.NVarChar, 25, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ItemLookupCode", System.Data.DataRowVersion.Original, null) });
            this.sqlUpdateItemQuantity.CommandText = "UPDATE       Item\r\nSET                Quantity = @QuantityDelta\r\nWHERE        (ItemLo" +
                "okupCode = @ItemLookupCode)";
            this.sqlUpdateItemQuantity.Connection = this.sqlConnection;
            this.sqlUpdateItemQuantity.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@QuantityDelta", System.Data.SqlDbType.Float, 8, "Quantity"), new System.Data.SqlClient.SqlParameter("@ItemLookupCode", System.Data.SqlDbType.NVarChar, 25, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ItemLookupCode", System.Data.DataRowVersion.Original, null) });
            this.sqlUpdatePhysicalInventoryStatus.CommandText = "UPDATE       PhysicalInventory\r\nSET                CloseTime = GETDATE(), Status " +
                "= 2\r\nWHERE        (ID = @ID)";
            this.sqlUpdatePhysicalInventoryStatus.Connection = this.sqlConnection;
            this.sqlUpdatePhysicalInventoryStatus.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null) });
            this.sqlDeletePhyInvEntryByPhyInvID.CommandText = "DELETE FROM PhysicalInventoryEntry\r\nWHERE        (PhysicalInventoryID = @PhyInvI" +
                "D)";
            this.sqlDeletePhyInvEntryByPhyInvID.Connection = this.sqlConnection;
            this.sqlDeletePhyInvEntryByPhyInvID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@PhyInvID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PhysicalInventoryID", System.Data.DataRowVersion.Original, null) });
        }
    }
}
