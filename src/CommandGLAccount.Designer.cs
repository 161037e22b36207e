namespace MELDADEX.RMSPOP.DB
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    using MELDADEX.APP.Resources;
    using MELDADEX.RMSPOP.Common;
    using MELDADEX.APP.Core.Shared.Contracts;

    #endregion

    /// <summary>
    /// Represents the CommandGLAccount class.
    /// </summary>
    public class CommandGLAccount : System.ComponentModel.Component
    {
        private SqlCommand cmdBatchrange;

        private SqlConnection cnInsRetailSREDev;

        private SqlCommand cmdSelectBatch;

        private SqlCommand cmdGetBatches;

        private SqlCommand cmdGetAccounting;

        private SqlCommand cmdUpdateDisabled;

        private SqlCommand cmdBatchSalesCostCommission;

        private SqlCommand cmdTenderOpenClose;

        private SqlCommand cmdTaxTotals;

        private SqlCommand cmdTotalSales;

        private SqlCommand cmdSelectBatchForCentral;

        private SqlCommand cmdCentralUpdate;

        private IContainer components = null;

        /// <summary>
        /// Creates an instance of CommandGLAccount.
        /// </summary>
        public CommandGLAccount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates an instance of CommandGLAccount.
        /// </summary>
        public CommandGLAccount(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// SelectBatch
        /// </summary>
        public DataSet SelectBatch(SqlConnection con)
        {
            var ds = new DataSet();
            cmdSelectBatch.Connection = con;
            var da = new SqlDataAdapter(cmdSelectBatch);
            da.Fill(ds);
            return ds;
        }

        public DataSet SelectBatchForCentral(SqlConnection con)
        {
            var ds = new DataSet();
            cmdSelectBatchForCentral.Connection = con;
            var da = new SqlDataAdapter(cmdSelectBatchForCentral);
            da.Fill(ds);
            return ds;
        }

        public DataSet GetBatch(SqlConnection con, int batchNumber, int storeID)
        {
            var ds = new DataSet();
            cmdGetBatches.Connection = con;
            cmdGetBatches.Parameters["@BatchNumber"].Value = batchNumber;
            cmdGetBatches.Parameters["@StoreID"].Value = storeID;
            var da = new SqlDataAdapter(cmdGetBatches);
            da.Fill(ds);
            return ds;
        }

        public string GetCurrencyCode(SqlConnection con, int localeID)
        {
            string currencyCode;
            try
            {
                var selectCommand = new SqlCommand("select Code from Currency where LocaleID=@localeid", con);
                selectCommand.Parameters.AddWithValue("@localeid", localeID);
                currencyCode = Convert.ToString(selectCommand.ExecuteScalar());
            }
            catch
            {
                currencyCode = "";
            }

            return currencyCode;
        }

        public DataSet GetAccountingByStoreID(SqlConnection con, int StoreID)
        {
            var ds = new DataSet();
            cmdGetAccounting.Connection = con;
            cmdGetAccounting.Parameters["@StoreID"].Value = StoreID;
            var da = new SqlDataAdapter(cmdGetAccounting);
            da.Fill(ds);
            return ds;
        }

        public bool AccountingRecordExits(SqlConnection con)
        {
            var selectCommand =
                new SqlCommand(
                    @"SELECT count( ID) 
             FROM    Accounting WHERE( TableName = 'Batch' AND(DebitAccount <> '' OR CreditAccount <> '')) ");
            selectCommand.Connection = con;
            return Convert.ToInt32(selectCommand.ExecuteScalar()) > 0;
        }

        public DataSet GetTotalCharges(SqlConnection con, int batchNumber, int storeID)
        {
            var selectCommand = new SqlCommand(
                @"SELECT [ACHARGE].[ID] AS [ACharge_ID], [C].[ID] AS [ChargeID],[C].[Description] AS [ChargeDesc], [ACHARGE].[DebitAccount] AS [CHARGE_DR],[ACHARGE].[CreditAccount] AS [CHARGE_CR],
            CASE WHEN (SELECT TaxSystem FROM [Configuration] WHERE STOREID=@StoreID) = 2 THEN SUM(TE2.Quantity* TE2.Price) -SUM(TE2.SalesTax) ELSE SUM(TE2.Quantity* TE2.Price) END AS [Charges], SUM(TE2.Commission) 
            AS [ChargeCommission], T.BatchNumber, SUM(TE2.Quantity * TE2.Cost) AS COST, SUM(TE2.Commission) AS COMMISSON FROM [Transaction] AS T INNER JOIN
            TransactionEntry AS TE2 ON T.TransactionNumber = TE2.TransactionNumber 
            AND T.StoreID = TE2.StoreID 
            AND TE2.ItemType =10 INNER JOIN Batch ON Batch.BatchNumber = T.BatchNumber AND T.StoreID = Batch.StoreID INNER JOIN
            [POA_Charge] [C] ON -1*([C].[ID])=[TE2].[ItemID] 
            LEFT OUTER JOIN Accounting AS [ACHARGE] ON [C].[ID]=[ACHARGE].[DetailID] AND [ACharge].[TableName]='CHARGE' AND [ACHARGE].[FieldName]='CHARGES' AND [ACHARGE].[STOREID]=[T].[STOREID]
            WHERE(T.BatchNumber = @BatchNumber AND T.StoreID = @StoreID)
            GROUP BY [ACHARGE].[ID], [C].[ID],[C].[Description], T.BatchNumber,[ACHARGE].[DebitAccount],[ACHARGE].[CreditAccount]",
                con);
            selectCommand.Parameters.AddRange(
                new[]
                    {
                        new SqlParameter("@StoreID", storeID),
                        new SqlParameter("@BatchNumber", batchNumber),
                    });
            var adap = new SqlDataAdapter(selectCommand);
            var ds = new DataSet();
            adap.Fill(ds);
            return ds;
        }

        public DataSet GetTaxRounding(SqlConnection con, int storeID)
        {
            var selectCommand =
                new SqlCommand("SELECT * FROM Accounting WHERE TableName = 'TaxRounding' AND StoreID = @StoreID", con);
            selectCommand.Parameters.AddRange(new[]
                {
                    new SqlParameter("@StoreID", storeID),
                });
            var sda = new SqlDataAdapter(selectCommand);
            var ds = new DataSet();
            sda.Fill(ds);
            return ds;
        }

        /// <summary>
        /// GetBatchRange
        /// </summary>
        public DataSet GetBatchRange(SqlConnection con, string sdate, string edate)
        {
            var ds = new DataSet();
            cmdBatchrange.Connection = con;
            cmdBatchrange.Parameters["@StartDate"].Value = sdate;
            cmdBatchrange.Parameters["@EndDate"].Value = edate;
            var da = new SqlDataAdapter(cmdBatchrange);
            da.Fill(ds);
            return ds;
        }

        public DataSet GetBatchSaleCostCommission(SqlConnection con, int BatchNumber, int StoreID)
        {
            var ds = new DataSet();
            cmdBatchSalesCostCommission.Connection = con;
            cmdBatchSalesCostCommission.Parameters["@BatchNumber"].Value = BatchNumber;
            cmdBatchSalesCostCommission.Parameters["@StoreID"].Value = StoreID;
            var da = new SqlDataAdapter(cmdBatchSalesCostCommission);
            da.Fill(ds);
            return ds;
        }

        public DataSet GetTenderOpenClose(SqlConnection con, int BatchNumber, int StoreID)
        {
            var ds = new DataSet();
            cmdTenderOpenClose.Connection = con;
            cmdTenderOpenClose.Parameters["@BatchNumber"].Value = BatchNumber;
            cmdTenderOpenClose.Parameters["@StoreID"].Value = StoreID;
            var da = new SqlDataAdapter(cmdTenderOpenClose);
            da.Fill(ds);
            return ds;
        }

        public DataSet GetTaxTotals(SqlConnection con, int BatchNumber, int StoreID)
        {
            var ds = new DataSet();
            cmdTaxTotals.Connection = con;
            cmdTaxTotals.Parameters["@BatchNumber"].Value = BatchNumber;
            cmdTaxTotals.Parameters["@StoreID"].Value = StoreID;
            var da = new SqlDataAdapter(cmdTaxTotals);
            da.Fill(ds);
            return ds;
        }

        public DataSet GetTotalSales(SqlConnection con, int BatchNumber, int StoreID)
        {
            var ds = new DataSet();
            cmdTotalSales.Connection = con;
            cmdTotalSales.Parameters["@BatchNumber"].Value = BatchNumber;
            cmdTotalSales.Parameters["@StoreID"].Value = StoreID;
            var da = new SqlDataAdapter(cmdTotalSales);
            da.Fill(ds);
            return ds;
        }

        public decimal GetTenderEntryTotalWithoutDropPayout(SqlConnection con, int batchNumber, int tenderId, int storeID)
        {
            var selectCommand =
                new SqlCommand(@"SELECT Isnull(SUM(AMOUNT),0) AS AMOUNT FROM TenderEntry 
            WHERE DROPPAYOUTID=0 AND TENDERID=@TenderId AND BatchNumber=@BATCHNUMBER AND STOREID=@StoreID", con);
            selectCommand.Parameters.AddWithValue("@TenderId", tenderId);
            selectCommand.Parameters.AddWithValue("@BATCHNUMBER", batchNumber);
            selectCommand.Parameters.AddWithValue("@StoreID", storeID);
            return Convert.ToDecimal(selectCommand.ExecuteScalar());
        }

        public int UpdateBatchStatus(SqlConnection con, int BatchNumber, int storeID)
        {
            int iresult;
            cmdUpdateDisabled.Connection = con;
            cmdUpdateDisabled.Parameters["@BatchNumber"].Value = BatchNumber;
            cmdUpdateDisabled.Parameters["@StoreID"].Value = storeID;
            iresult = cmdUpdateDisabled.ExecuteNonQuery();
            return iresult;
        }

        public int UpdateBatchStatusForCentral(SqlConnection con, int BatchNumber, int storeID)
        {
            int iresult;
            cmdCentralUpdate.Connection = con;
            cmdCentralUpdate.Parameters["@BatchNumber"].Value = BatchNumber;
            cmdCentralUpdate.Parameters["@StoreID"].Value = storeID;
            iresult = cmdCentralUpdate.ExecuteNonQuery();
            return iresult;
        }

        public IEnumerable<recStore> GetStoreConfiguration(SqlConnection con)
        {
            var lstStore = new List<recStore>();
            var Command =
                new SqlCommand(
                    @"Select [Store].ID as StoreID, [Configuration].TaxSystem, [Configuration].VATRegistrationNumber, [Configuration].VATDetailID, [Store].[Name] as StoreName 
From [Store] LEFT JOIN [Configuration] ON [Store].ID = [Configuration].StoreID",
                    con);

            SqlDataReader Reader = Command.ExecuteReader();
            while (Reader.Read())
            {
                lstStore.Add(
                    new recStore
                        {
                            StoreID = Convert.ToInt32(Reader["StoreID"]),
                            TaxSystem =
                                !string.IsNullOrEmpty(Reader["TaxSystem"].ToString().Trim())
                                    ? (TaxSystemEnum)Convert.ToInt16(Reader["TaxSystem"])
                                    : 0,
                            VATRegistrationNumber = Convert.ToString(Reader["VATRegistrationNumber"]),
                            VATDetailID = Convert.ToString(Reader["VATDetailID"]),
                            Name = Convert.ToString(Reader["StoreName"])
                        });
            }

            Reader.Close();
            return lstStore;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandGLAccount));
            this.cmdBatchrange = new System.Data.SqlClient.SqlCommand();
            this.cnInsRetailSREDev = new System.Data.SqlClient.SqlConnection();
            this.cmdSelectBatch = new System.Data.SqlClient.SqlCommand();
            this.cmdGetBatches = new System.Data.SqlClient.SqlCommand();
            this.cmdGetAccounting = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateDisabled = new System.Data.SqlClient.SqlCommand();
            this.cmdBatchSalesCostCommission = new System.Data.SqlClient.SqlCommand();
            this.cmdTenderOpenClose = new System.Data.SqlClient.SqlCommand();
            this.cmdTaxTotals = new System.Data.SqlClient.SqlCommand();
            this.cmdTotalSales = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectBatchForCentral = new System.Data.SqlClient.SqlCommand();
            this.cmdCentralUpdate = new System.Data.SqlClient.SqlCommand();
            // 
            // cmdBatchRange
            // 
            this.cmdBatchrange.CommandText = resources.GetString("cmdBatchRange.CommandText");
            this.cmdBatchrange.Connection = this.cnInsRetailSREDev;
            this.cmdBatchrange.Parameters.AddRange(
                new System.Data.SqlClient.SqlParameter[]
                    {
                        new System.Data.SqlClient.SqlParameter(
                            "@StartDate", System.Data.SqlDbType.DateTime, 8, "ClosingTime"),
                        new System.Data.SqlClient.SqlParameter(
                            "@EndDate", System.Data.SqlDbType.DateTime, 8, "ClosingTime")
                    });
            // 
            // cnInsRetailSREDev
            // 
            this.cnInsRetailSREDev.ConnectionString =
                "Data Source=dbhost.example\\SQL2014;Initial Catalog=MELDADEXTest1;User ID=sa";
            this.cnInsRetailSREDev.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdSelectBatch
            // 
            this.cmdSelectBatch.CommandText = resources.GetString("cmdSelectBatch.CommandText");
            this.cmdSelectBatch.Connection = this.cnInsRetailSREDev;
            // 
            // cmdGetBatches
            // 
            this.cmdGetBatches.CommandText = resources.GetString("cmdGetBatches.CommandText");
            this.cmdGetBatches.Connection = this.cnInsRetailSREDev;
            this.cmdGetBatches.Parameters.AddRange(
                new System.Data.SqlClient.SqlParameter[]
                    {
                        new System.Data.SqlClient.SqlParameter(
                            "@BatchNumber", System.Data.SqlDbType.Int, 4, "BatchNumber"),
                        new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID")
                    });
            // 
            // cmdGetAccounting
            // 
            this.cmdGetAccounting.CommandText = resources.GetString("cmdGetAccounting.CommandText");
            this.cmdGetAccounting.Connection = this.cnInsRetailSREDev;
            this.cmdGetAccounting.Parameters.AddRange(
                new System.Data.SqlClient.SqlParameter[]
                    {
                        new System.Data.SqlClient.SqlParameter(
                            "@StoreID", System.Data.SqlDbType.Int, 4, "StoreID")
                    });
            // 
            // cmdUpdateDisabled
            // 
            this.cmdUpdateDisabled.CommandText =
                "UPDATE       Batch\r\nSET                Status = Status | 0x10\r\nWHERE        (StoreID=@StoreID AND BatchNumber = @BatchNumber)";
            this.cmdUpdateDisabled.Connection = this.cnInsRetailSREDev;
            this.cmdUpdateDisabled.Parameters.AddRange(
                new System.Data.SqlClient.SqlParameter[]
                    {
                        new System.Data.SqlClient.SqlParameter(
                            "@BatchNumber",
                            System.Data.SqlDbType.Int,
                            4,
                            System.Data.ParameterDirection.Input,
                            false,
                            ((byte)(0)),
                            ((byte)(0)),
                            "BatchNumber",
                            System.Data.DataRowVersion.Original,
                            null),
                        new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID")
                    });
            // 
            // cmdBatchSalesCostCommission
            // 
            this.cmdBatchSalesCostCommission.CommandText =
                resources.GetString("CmdBatchSalesCostCommission.CommandText");
            this.cmdBatchSalesCostCommission.Connection = this.cnInsRetailSREDev;
            this.cmdBatchSalesCostCommission.Parameters.AddRange(
                new System.Data.SqlClient.SqlParameter[]
                    {
                        new System.Data.SqlClient.SqlParameter(
                            "@BatchNumber", System.Data.SqlDbType.Int, 4, "BatchNumber"),
                        new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID")
                    });
            // 
            // cmdTenderOpenClose
            // 
            this.cmdTenderOpenClose.CommandText = resources.GetString("cmdTenderOpenClose.CommandText");
            this.cmdTenderOpenClose.Connection = this.cnInsRetailSREDev;
            this.cmdTenderOpenClose.Parameters.AddRange(
                new System.Data.SqlClient.SqlParameter[]
                    {
                        new System.Data.SqlClient.SqlParameter(
                            "@BatchNumber", System.Data.SqlDbType.Int, 4, "BatchNumber"),
                        new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID")
                    });
            // 
            // cmdTaxTotals
            // 
            this.cmdTaxTotals.CommandText = resources.GetString("cmdTaxTotals.CommandText");
            this.cmdTaxTotals.Connection = this.cnInsRetailSREDev;
            this.cmdTaxTotals.Parameters.AddRange(
                new System.Data.SqlClient.SqlParameter[]
                    {
                        new System.Data.SqlClient.SqlParameter(
                            "@BatchNumber", System.Data.SqlDbType.Int, 4, "BatchNumber"),
                        new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID")
                    });
            // 
            // cmdTotalSales
            // 
            this.cmdTotalSales.CommandText = resources.GetString("cmdTotalSales.CommandText");
            this.cmdTotalSales.Connection = this.cnInsRetailSREDev;
            this.cmdTotalSales.Parameters.AddRange(
                new System.Data.SqlClient.SqlParameter[]
                    {
                        new System.Data.SqlClient.SqlParameter(
                            "@BatchNumber", System.Data.SqlDbType.Int, 4, "BatchNumber"),
                        new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID")
                    });
            // 
            // cmdSelectBatchForCentral
            // 
            this.cmdSelectBatchForCentral.CommandText =
                resources.GetString("cmdSelectBatchForCentral.CommandText");
            this.cmdSelectBatchForCentral.Connection = this.cnInsRetailSREDev;
            // 
            // cmdCentralUpdate
            // 
            this.cmdCentralUpdate.CommandText =
                "UPDATE       Batch\r\nSET                Status = Status | 0x10, ExportedFromHQ = 1\r\nWHERE        (StoreID = @StoreID) AND (BatchNumber = @BatchNumber)";
            this.cmdCentralUpdate.Connection = this.cnInsRetailSREDev;
            this.cmdCentralUpdate.Parameters.AddRange(
                new System.Data.SqlClient.SqlParameter[]
                    {
                        new System.Data.SqlClient.SqlParameter(
                            "@BatchNumber", System.Data.SqlDbType.Int, 4, "BatchNumber"),
                        new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID")
                    });
        }
    }
}
