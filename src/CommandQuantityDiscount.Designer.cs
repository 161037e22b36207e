namespace MELDADEX.RMSPOP.DB
{
    public partial class CommandQuantityDiscount
    {
        private System.Data.SqlClient.SqlConnection sqlConnection;
        private System.Data.SqlClient.SqlCommand cmdSelectDiscountFromID;
        private System.Data.SqlClient.SqlCommand cmdUpdateDiscount;
        private System.Data.SqlClient.SqlCommand cmdInsertDiscount;
        private System.Data.SqlClient.SqlCommand cmdDelete;
        private System.ComponentModel.IContainer components = null;
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MELDADEX.RMSPOP.DB.CommandQuantityDiscount));
            this.sqlConnection = new System.Data.SqlClient.SqlConnection();
            this.cmdSelectDiscountFromID = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateDiscount = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertDiscount = new System.Data.SqlClient.SqlCommand();
            this.cmdDelete = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=dbhost.example\\SQL2008;Initial Catalog=WAMV17;User ID=sa";
            this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdSelectDiscountFromID
            // 
            this.cmdSelectDiscountFromID.CommandText = resources.GetString("cmdSelectDiscountFromID.CommandText");
            this.cmdSelectDiscountFromID.Connection = this.sqlConnection;
            this.cmdSelectDiscountFromID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmdUpdateDiscount
            // 
            this.cmdUpdateDiscount.CommandText = resources.GetString("cmdUpdateDiscount.CommandText");
            this.cmdUpdateDiscount.Connection = this.sqlConnection;
            this.cmdUpdateDiscount.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
            new System.Data.SqlClient.SqlParameter("@DiscountOddItems", System.Data.SqlDbType.Bit, 1, "DiscountOddItems"),
            new System.Data.SqlClient.SqlParameter("@Quantity1", System.Data.SqlDbType.Float, 8, "Quantity1"),
            new System.Data.SqlClient.SqlParameter("@Price1", System.Data.SqlDbType.Money, 8, "Price1"),
            new System.Data.SqlClient.SqlParameter("@Price1A", System.Data.SqlDbType.Money, 8, "Price1A"),
            new System.Data.SqlClient.SqlParameter("@Price1B", System.Data.SqlDbType.Money, 8, "Price1B"),
            new System.Data.SqlClient.SqlParameter("@Price1C", System.Data.SqlDbType.Money, 8, "Price1C"),
            new System.Data.SqlClient.SqlParameter("@Quantity2", System.Data.SqlDbType.Float, 8, "Quantity2"),
            new System.Data.SqlClient.SqlParameter("@Price2", System.Data.SqlDbType.Money, 8, "Price2"),
            new System.Data.SqlClient.SqlParameter("@Price2A", System.Data.SqlDbType.Money, 8, "Price2A"),
            new System.Data.SqlClient.SqlParameter("@Price2B", System.Data.SqlDbType.Money, 8, "Price2B"),
            new System.Data.SqlClient.SqlParameter("@Price2C", System.Data.SqlDbType.Money, 8, "Price2C"),
            new System.Data.SqlClient.SqlParameter("@Quantity3", System.Data.SqlDbType.Float, 8, "Quantity3"),
            new System.Data.SqlClient.SqlParameter("@Price3", System.Data.SqlDbType.Money, 8, "Price3"),
            new System.Data.SqlClient.SqlParameter("@Price3B", System.Data.SqlDbType.Money, 8, "Price3B"),
            new System.Data.SqlClient.SqlParameter("@Price3A", System.Data.SqlDbType.Money, 8, "Price3A"),
            new System.Data.SqlClient.SqlParameter("@Price3C", System.Data.SqlDbType.Money, 8, "Price3C"),
            new System.Data.SqlClient.SqlParameter("@Quantity4", System.Data.SqlDbType.Float, 8, "Quantity4"),
            new System.Data.SqlClient.SqlParameter("@Price4", System.Data.SqlDbType.Money, 8, "Price4"),
            new System.Data.SqlClient.SqlParameter("@Price4A", System.Data.SqlDbType.Money, 8, "Price4A"),
            new System.Data.SqlClient.SqlParameter("@Price4B", System.Data.SqlDbType.Money, 8, "Price4B"),
            new System.Data.SqlClient.SqlParameter("@Price4C", System.Data.SqlDbType.Money, 8, "Price4C"),
            new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.Int, 4, "Type"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice1", System.Data.SqlDbType.Float, 8, "PercentOffPrice1"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice1A", System.Data.SqlDbType.Float, 8, "PercentOffPrice1A"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice1B", System.Data.SqlDbType.Float, 8, "PercentOffPrice1B"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice1C", System.Data.SqlDbType.Float, 8, "PercentOffPrice1C"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice2", System.Data.SqlDbType.Float, 8, "PercentOffPrice2"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice2A", System.Data.SqlDbType.Float, 8, "PercentOffPrice2A"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice2B", System.Data.SqlDbType.Float, 8, "PercentOffPrice2B"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice2C", System.Data.SqlDbType.Float, 8, "PercentOffPrice2C"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice3", System.Data.SqlDbType.Float, 8, "PercentOffPrice3"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice3A", System.Data.SqlDbType.Float, 8, "PercentOffPrice3A"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice3B", System.Data.SqlDbType.Float, 8, "PercentOffPrice3B"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice3C", System.Data.SqlDbType.Float, 8, "PercentOffPrice3C"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice4", System.Data.SqlDbType.Float, 8, "PercentOffPrice4"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice4A", System.Data.SqlDbType.Float, 8, "PercentOffPrice4A"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice4B", System.Data.SqlDbType.Float, 8, "PercentOffPrice4B"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice4C", System.Data.SqlDbType.Float, 8, "PercentOffPrice4C"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdInsertDiscount
            // 
            this.cmdInsertDiscount.CommandText = resources.GetString("cmdInsertDiscount.CommandText");
            this.cmdInsertDiscount.Connection = this.sqlConnection;
            this.cmdInsertDiscount.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
            new System.Data.SqlClient.SqlParameter("@DiscountOddItems", System.Data.SqlDbType.Bit, 1, "DiscountOddItems"),
            new System.Data.SqlClient.SqlParameter("@Quantity1", System.Data.SqlDbType.Float, 8, "Quantity1"),
            new System.Data.SqlClient.SqlParameter("@Price1", System.Data.SqlDbType.Money, 8, "Price1"),
            new System.Data.SqlClient.SqlParameter("@Price1A", System.Data.SqlDbType.Money, 8, "Price1A"),
            new System.Data.SqlClient.SqlParameter("@Price1B", System.Data.SqlDbType.Money, 8, "Price1B"),
            new System.Data.SqlClient.SqlParameter("@Price1C", System.Data.SqlDbType.Money, 8, "Price1C"),
            new System.Data.SqlClient.SqlParameter("@Quantity2", System.Data.SqlDbType.Float, 8, "Quantity2"),
            new System.Data.SqlClient.SqlParameter("@Price2", System.Data.SqlDbType.Money, 8, "Price2"),
            new System.Data.SqlClient.SqlParameter("@Price2A", System.Data.SqlDbType.Money, 8, "Price2A"),
            new System.Data.SqlClient.SqlParameter("@Price2B", System.Data.SqlDbType.Money, 8, "Price2B"),
            new System.Data.SqlClient.SqlParameter("@Price2C", System.Data.SqlDbType.Money, 8, "Price2C"),
            new System.Data.SqlClient.SqlParameter("@Quantity3", System.Data.SqlDbType.Float, 8, "Quantity3"),
            new System.Data.SqlClient.SqlParameter("@Price3", System.Data.SqlDbType.Money, 8, "Price3"),
            new System.Data.SqlClient.SqlParameter("@Price3A", System.Data.SqlDbType.Money, 8, "Price3A"),
            new System.Data.SqlClient.SqlParameter("@Price3B", System.Data.SqlDbType.Money, 8, "Price3B"),
            new System.Data.SqlClient.SqlParameter("@Price3C", System.Data.SqlDbType.Money, 8, "Price3C"),
            new System.Data.SqlClient.SqlParameter("@Quantity4", System.Data.SqlDbType.Float, 8, "Quantity4"),
            new System.Data.SqlClient.SqlParameter("@Price4", System.Data.SqlDbType.Money, 8, "Price4"),
            new System.Data.SqlClient.SqlParameter("@Price4A", System.Data.SqlDbType.Money, 8, "Price4A"),
            new System.Data.SqlClient.SqlParameter("@Price4B", System.Data.SqlDbType.Money, 8, "Price4B"),
            new System.Data.SqlClient.SqlParameter("@Price4C", System.Data.SqlDbType.Money, 8, "Price4C"),
            new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.Int, 4, "Type"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice1", System.Data.SqlDbType.Float, 8, "PercentOffPrice1"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice1A", System.Data.SqlDbType.Float, 8, "PercentOffPrice1A"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice1B", System.Data.SqlDbType.Float, 8, "PercentOffPrice1B"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice1C", System.Data.SqlDbType.Float, 8, "PercentOffPrice1C"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice2", System.Data.SqlDbType.Float, 8, "PercentOffPrice2"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice2A", System.Data.SqlDbType.Float, 8, "PercentOffPrice2A"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice2B", System.Data.SqlDbType.Float, 8, "PercentOffPrice2B"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice2C", System.Data.SqlDbType.Float, 8, "PercentOffPrice2C"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice3", System.Data.SqlDbType.Float, 8, "PercentOffPrice3"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice3A", System.Data.SqlDbType.Float, 8, "PercentOffPrice3A"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice3B", System.Data.SqlDbType.Float, 8, "PercentOffPrice3B"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice3C", System.Data.SqlDbType.Float, 8, "PercentOffPrice3C"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice4", System.Data.SqlDbType.Float, 8, "PercentOffPrice4"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice4A", System.Data.SqlDbType.Float, 8, "PercentOffPrice4A"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice4B", System.Data.SqlDbType.Float, 8, "PercentOffPrice4B"),
            new System.Data.SqlClient.SqlParameter("@PercentOffPrice4C", System.Data.SqlDbType.Float, 8, "PercentOffPrice4C")});
            // 
            // cmdDelete
            // 
            this.cmdDelete.CommandText = "DELETE FROM QuantityDiscount\r\nWHERE        (ID = @ID)";
            this.cmdDelete.Connection = this.sqlConnection;
            this.cmdDelete.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
        }
        #endregion
    }
}
