namespace MELDADEX.RMSPOP.DB
{
    partial class CommandConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandConfiguration));
            this.cmdInsertIntoConfiguration = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection2 = new System.Data.SqlClient.SqlConnection();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.cmdInsertICWConfig = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateICWConfig = new System.Data.SqlClient.SqlCommand();
            this.cmdProcItemCreateTab = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectItemCreate = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertPasswordPolicy = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection3 = new System.Data.SqlClient.SqlConnection();
            // 
            // cmdInsertIntoConfiguration
            // 
            this.cmdInsertIntoConfiguration.CommandText = resources.GetString("cmdInsertIntoConfiguration.CommandText");
            this.cmdInsertIntoConfiguration.Connection = this.sqlConnection3;
            this.cmdInsertIntoConfiguration.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@StoreName", System.Data.SqlDbType.NVarChar, 30, "StoreName"),
            new System.Data.SqlClient.SqlParameter("@StoreAddress1", System.Data.SqlDbType.NVarChar, 30, "StoreAddress1"),
            new System.Data.SqlClient.SqlParameter("@StoreAddress2", System.Data.SqlDbType.NVarChar, 30, "StoreAddress2"),
            new System.Data.SqlClient.SqlParameter("@StoreCity", System.Data.SqlDbType.NVarChar, 30, "StoreCity"),
            new System.Data.SqlClient.SqlParameter("@StoreZip", System.Data.SqlDbType.NVarChar, 15, "StoreZip"),
            new System.Data.SqlClient.SqlParameter("@StoreState", System.Data.SqlDbType.NVarChar, 20, "StoreState"),
            new System.Data.SqlClient.SqlParameter("@StoreCountry", System.Data.SqlDbType.NVarChar, 20, "StoreCountry"),
            new System.Data.SqlClient.SqlParameter("@StorePhone", System.Data.SqlDbType.NVarChar, 14, "StorePhone"),
            new System.Data.SqlClient.SqlParameter("@StoreFax", System.Data.SqlDbType.NVarChar, 14, "StoreFax"),
            new System.Data.SqlClient.SqlParameter("@StoreEmail", System.Data.SqlDbType.NVarChar, 255, "StoreEmail"),
            new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID"),
            new System.Data.SqlClient.SqlParameter("@LayawayExpirationDays", System.Data.SqlDbType.SmallInt, 2, "LayawayExpirationDays"),
            new System.Data.SqlClient.SqlParameter("@LayawayDeposit", System.Data.SqlDbType.Real, 4, "LayawayDeposit"),
            new System.Data.SqlClient.SqlParameter("@BackOrderExpirationDays", System.Data.SqlDbType.SmallInt, 2, "BackOrderExpirationDays"),
            new System.Data.SqlClient.SqlParameter("@BackorderDeposit", System.Data.SqlDbType.Float, 8, "BackorderDeposit"),
            new System.Data.SqlClient.SqlParameter("@WorkOrderDueDays", System.Data.SqlDbType.SmallInt, 2, "WorkOrderDueDays"),
            new System.Data.SqlClient.SqlParameter("@WorkOrderDeposit", System.Data.SqlDbType.Float, 8, "WorkOrderDeposit"),
            new System.Data.SqlClient.SqlParameter("@QuoteExpirationDays", System.Data.SqlDbType.SmallInt, 2, "QuoteExpirationDays"),
            new System.Data.SqlClient.SqlParameter("@CostUpdateMethod", System.Data.SqlDbType.Int, 4, "CostUpdateMethod"),
            new System.Data.SqlClient.SqlParameter("@UseLandedCost", System.Data.SqlDbType.Bit, 1, "UseLandedCost"),
            new System.Data.SqlClient.SqlParameter("@DefaultDistributionMethod", System.Data.SqlDbType.Int, 4, "DefaultDistributionMethod"),
            new System.Data.SqlClient.SqlParameter("@PriceCalculationRule", System.Data.SqlDbType.Int, 4, "PriceCalculationRule"),
            new System.Data.SqlClient.SqlParameter("@TaxSystem", System.Data.SqlDbType.Int, 4, "TaxSystem"),
            new System.Data.SqlClient.SqlParameter("@TaxBasis", System.Data.SqlDbType.Int, 4, "TaxBasis"),
            new System.Data.SqlClient.SqlParameter("@TaxField", System.Data.SqlDbType.Int, 4, "TaxField"),
            new System.Data.SqlClient.SqlParameter("@ItemTaxID", System.Data.SqlDbType.Int, 4, "ItemTaxID"),
            new System.Data.SqlClient.SqlParameter("@VATDetailID", System.Data.SqlDbType.NVarChar, 50, "VATDetailID"),
            new System.Data.SqlClient.SqlParameter("@VATRegistrationNumber", System.Data.SqlDbType.NVarChar, 20, "VATRegistrationNumber"),
            new System.Data.SqlClient.SqlParameter("@AccountingInterface", System.Data.SqlDbType.Int, 4, "AccountingInterface")});
            // 
            // sqlConnection2
            // 
            this.sqlConnection2.ConnectionString = "Data Source=devhost1.example\\SQL12;Initial Catalog=StoreTest;User ID=sa";
            this.sqlConnection2.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=devhost2.example\\SQL2008;Initial Catalog=StoreDb;User ID=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdInsertICWConfig
            // 
            this.cmdInsertICWConfig.CommandText = "INSERT INTO ICW_Config\r\n                         (ID, Value, Data)\r\nVALUES        (@ID,@Value,@Data)";
            this.cmdInsertICWConfig.Connection = this.sqlConnection1;
            this.cmdInsertICWConfig.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 50, "Value"),
            new System.Data.SqlClient.SqlParameter("@Data", System.Data.SqlDbType.NText, 1073741823, "Data")});
            // 
            // cmdUpdateICWConfig
            // 
            this.cmdUpdateICWConfig.CommandText = "UPDATE       ICW_Config\r\nSET                Value = @Value, Data = @Data, ID = @ID\r\nWHERE        (ID = @ID)";
            this.cmdUpdateICWConfig.Connection = this.sqlConnection2;
            this.cmdUpdateICWConfig.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 50, "Value"),
            new System.Data.SqlClient.SqlParameter("@Data", System.Data.SqlDbType.NText, 1073741823, "Data"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmdProcItemCreateTab
            // 
            this.cmdProcItemCreateTab.CommandText = "DELETE FROM ICW_Config";
            this.cmdProcItemCreateTab.Connection = this.sqlConnection1;
            // 
            // cmdSelectItemCreate
            // 
            this.cmdSelectItemCreate.CommandText = "SELECT        ID, Value, Data\r\nFROM            ICW_Config\r\nWHERE        (ID <> 100)";
            this.cmdSelectItemCreate.Connection = this.sqlConnection1;
            // 
            // cmdInsertPasswordPolicy
            // 
            this.cmdInsertPasswordPolicy.CommandText = resources.GetString("cmdInsertPasswordPolicy.CommandText");
            this.cmdInsertPasswordPolicy.Connection = this.sqlConnection3;
            this.cmdInsertPasswordPolicy.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@PasswordExpireCheck", System.Data.SqlDbType.Bit, 1, "PasswordExpireCheck"),
            new System.Data.SqlClient.SqlParameter("@ReminderPeriod", System.Data.SqlDbType.Int, 4, "ReminderPeriod"),
            new System.Data.SqlClient.SqlParameter("@PasswordWillExpire", System.Data.SqlDbType.Int, 4, "PasswordWillExpire"),
            new System.Data.SqlClient.SqlParameter("@KeepPasswordHistory", System.Data.SqlDbType.Int, 4, "KeepPasswordHistory"),
            new System.Data.SqlClient.SqlParameter("@AccountLockedCheck", System.Data.SqlDbType.Bit, 1, "AccountLockedCheck"),
            new System.Data.SqlClient.SqlParameter("@LockOutAttempts", System.Data.SqlDbType.Int, 4, "LockOutAttempts"),
            new System.Data.SqlClient.SqlParameter("@LockOutPeriod", System.Data.SqlDbType.Int, 4, "LockOutPeriod"),
            new System.Data.SqlClient.SqlParameter("@ComplexityRequired", System.Data.SqlDbType.Bit, 1, "ComplexityRequired"),
            new System.Data.SqlClient.SqlParameter("@PasswordLength", System.Data.SqlDbType.Int, 4, "PasswordLength"),
            new System.Data.SqlClient.SqlParameter("@NoOfUpperCase", System.Data.SqlDbType.Int, 4, "NoOfUpperCase"),
            new System.Data.SqlClient.SqlParameter("@NoOfNumeric", System.Data.SqlDbType.Int, 4, "NoOfNumeric"),
            new System.Data.SqlClient.SqlParameter("@NoOfSpecialChar", System.Data.SqlDbType.Int, 4, "NoOfSpecialChar")});
            // 
            // sqlConnection3
            // 
            this.sqlConnection3.ConnectionString = "Data Source=devhost3.example\\SQL2014;Initial Catalog=StoreDemo;User ID=sa";
            this.sqlConnection3.FireInfoMessageEventOnUserErrors = false;

        }

        #endregion

        private System.Data.SqlClient.SqlCommand cmdInsertIntoConfiguration;
        private System.Data.SqlClient.SqlCommand cmdInsertQuantityDiscount;
        private System.Data.SqlClient.SqlCommand cmdQuantityDiscount;
        private System.Data.SqlClient.SqlCommand cmdSelectQuantityDiscount;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Data.SqlClient.SqlCommand cmdInsertICWConfig;
        private System.Data.SqlClient.SqlCommand cmdUpdateICWConfig;
        private System.Data.SqlClient.SqlCommand cmdProcItemCreateTab;
        private System.Data.SqlClient.SqlCommand cmdSelectItemCreate;
        private System.Data.SqlClient.SqlConnection sqlConnection2;
        private System.Data.SqlClient.SqlCommand cmdInsertPasswordPolicy;
        private System.Data.SqlClient.SqlConnection sqlConnection3;
    }
}
