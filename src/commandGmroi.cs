/*
 * Loads decision figures for one item from SQL Server into a single DataSet. GetGMROIData is the
 * entry point: it chooses sections by view option, and each private loader runs its query on the
 * caller's connection and returns its own DataSet, whose tables are renamed through table mappings
 * and then merged into the result. The designer-built commands keep fixed parameter lists and get
 * their connection, timeout and values reset on every call, so all calls on one instance share
 * those command objects. IsDBCompatibleForGMROI is a separate check that opens its own connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using MELDADEX.APP.Core.Shared.Contracts;
namespace MELDADEX.RMSPOP.DB
{
	public class commandGmroi : System.ComponentModel.Component
	{
		/// <summary>
		/// Design-time connection only; each command the public methods run is pointed at a
		/// caller's connection instead.
		/// </summary>
		private System.Data.SqlClient.SqlConnection cnGMROI;
		/// <summary>
		/// Its designer CommandText is replaced by SP_GMROI_GetData.SP_ItemInv on each load.
		/// </summary>
		private System.Data.SqlClient.SqlCommand cmdItemInv;
        private System.Data.SqlClient.SqlCommand cmdItemSupplier;
        private System.Data.SqlClient.SqlCommand cmdGetConfigurationOption;
		private System.Data.SqlClient.SqlCommand cmdItemPrice;
		private System.Data.SqlClient.SqlCommand cmdDBCheck;
		private System.ComponentModel.IContainer components = null;

		public commandGmroi()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adding to the container lets the container dispose this component with its other
		/// members.
		/// </summary>
		public commandGmroi(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Returns true only when the first column of the first row converts to 1; a null scalar
		/// converts to 0 and gives false.
		/// </summary>
		public bool IsDBCompatibleForGMROI(string connectionString)
		{
			bool ret = true;
			using (var cn = new SqlConnection(connectionString))
			{
				cn.Open();
				// The command keeps this connection after the using block disposes it, and the
				// next call here assigns a new one.
				this.cmdDBCheck.Connection = cn;
				ret = Convert.ToInt32(this.cmdDBCheck.ExecuteScalar()) == 1;
			}
			return ret;
		}

        /// <summary>
        /// Table-adapter Fill opens and closes a closed connection by itself, but GetKPIData calls
        /// ExecuteNonQuery, so KPIData and the default path need cn already open.
        /// </summary>
        public DataSet GetGMROIData(SqlConnection cn, int ItemID, int purchaseorderID,TaxSystemEnum TaxSystem,int SupplierID,GMROIViewOption viewOption = GMROIViewOption.All)
        {
            var result = new DataSet();
			GMROIViewOption vOption = viewOption;
			switch (vOption)
			{
				case GMROIViewOption.SalesHistory:
					result.Merge(this.GetSaleHistoryData(cn, ItemID, TaxSystem));
					break;
				case GMROIViewOption.OrderHistory:
					result.Merge(this.GetOrderHistoryData(cn, ItemID, purchaseorderID));
					break;
				case GMROIViewOption.KPIData:
                    result.Merge(this.GetKPIData(cn, ItemID, TaxSystem));
                    break;
				case GMROIViewOption.OrderingGuidance:
                    result.Merge(this.GetItemInvData(cn, ItemID));
                    result.Merge(this.GetItemSupplierData(cn, ItemID, SupplierID));
                    result.Merge(this.GetCostData(cn, ItemID));
                    break;
				// Covers All and any other enum value, loading every section into one DataSet.
				default:
                    result.Merge(this.GetItemInvData(cn, ItemID));
                    result.Merge(this.GetItemSupplierData(cn, ItemID, SupplierID));
                    result.Merge(this.GetCostData(cn, ItemID));
                    result.Merge(this.GetOrderHistoryData(cn, ItemID, purchaseorderID));
                    result.Merge(this.GetSaleHistoryData(cn, ItemID, TaxSystem));
                    result.Merge(this.GetKPIData(cn, ItemID, TaxSystem));
                    break;
			}
			return result;
		}

        private DataSet GetItemInvData(SqlConnection connection, int itemID)
        {
            this.cmdItemInv.Connection = connection;
            this.cmdItemInv.CommandText = SP_GMROI_GetData.SP_ItemInv;
            this.cmdItemInv.Parameters["@ItemID"].Value = itemID;
            // A timeout of 0 lets the query run with no time limit.
            this.cmdItemInv.CommandTimeout = 0;

            var DaItem = new SqlDataAdapter(this.cmdItemInv);
            var ds = new DataSet();
            // Only the first result set is mapped, so it arrives as ItemInv; any further result
            // sets keep default names.
            DaItem.TableMappings.Add("Table", "ItemInv");
            DaItem.Fill(ds);

            // Negative on-order quantities are clamped, so a row with OnOrder -5 is returned with
            // 0.
            var OrderOnHandRow = ds.Tables[0].Select("OnOrder<0");
            if (OrderOnHandRow.Length > 0) 
            {
                var OrderOnHandRows = OrderOnHandRow;
                for (var n = 0; n < OrderOnHandRows.Length; n++)
                {
                    DataRow OrderOnHandrow = OrderOnHandRows[n];
	                OrderOnHandrow["OnOrder"] = 0;
                }
	            // Accepting marks the edited rows Unchanged, so Merge copies them without a
	            // Modified state.
	            ds.AcceptChanges();
            }
            return ds;
        }

        private DataSet GetItemSupplierData(SqlConnection connection, int itemID, int SupplierID)
        {
            this.cmdItemSupplier.Connection = connection;
            this.cmdItemSupplier.CommandTimeout = 0;

            this.cmdItemSupplier.Parameters["@ItemID"].Value = itemID;
            this.cmdItemSupplier.Parameters["@SupplierID"].Value = SupplierID;

            var daSupplier = new SqlDataAdapter(this.cmdItemSupplier);
            var ds = new DataSet("ItemSupplier");
            // The mapping names the second result set; the first keeps the default name Table and
            // is merged under that name.
            daSupplier.TableMappings.Add("Table1", "ItemSupplier");
            daSupplier.Fill(ds);

            return ds;
        }

        private DataSet GetCostData(SqlConnection connection, int itemID)
        {
            this.cmdItemPrice.Connection = connection;
            this.cmdItemPrice.CommandTimeout = 0;

            this.cmdItemPrice.Parameters["@ItemID"].Value = itemID;
            
            var daCost = new SqlDataAdapter(this.cmdItemPrice);
            // Merge matches tables by their names, so this data set's own name has no effect on
            // the result.
            var ds = new DataSet("ItemSupplier");
            daCost.TableMappings.Add("Table", "ItemCost");
            daCost.Fill(ds);

            return ds;
        }
        
        private DataSet GetKPIData(SqlConnection connection, int itemID, TaxSystemEnum TaxSystem)
        {
            var ds = new DataSet();
            string strCommand = "";

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = connection;
            cmd.CommandTimeout = 0;

            if (TaxSystem == TaxSystemEnum.GST)
            {
                strCommand = SP_GMROI_GetData.SP_KPI_DATA_GST;
            }
            else
            {
                strCommand = SP_GMROI_GetData.SP_KPI_DATA;
            }

            // The script is cut at each occurrence of the upper-case text GO; every piece before
            // the last runs as its own batch, and the last piece is the query whose rows are
            // returned. For "A GO B GO C" the batches are "A " and " B ", and " C" fills KPIData.
            int startIndex = 0;
            int index = 0;
            string lastCommand = "";
            bool bLastStatement = false;

            while (bLastStatement == false)
            {
                index = strCommand.IndexOf("GO", startIndex);
                if (index == -1)
                {
                    lastCommand = strCommand.Substring(startIndex);
                    bLastStatement = true;
                }
                else
                {
                    string newcommand = strCommand.Substring(startIndex, index - startIndex);

                    var cmdStatement = new SqlCommand(newcommand);
                    cmdStatement.Parameters.Add("@startdate", SqlDbType.Date);
                    cmdStatement.Parameters.Add("@Enddate1", SqlDbType.Date);
                    // The window covers the last three months up to today; AddMonths clamps the
                    // day, so a run on the 31st can start on the last day of a shorter month.
                    cmdStatement.Parameters["@startdate"].Value = DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd");
                    cmdStatement.Parameters["@Enddate1"].Value = DateTime.Now.ToString("yyyy-MM-dd");
                    cmdStatement.Parameters.AddWithValue("@ItemRecordID", itemID);
                    cmdStatement.Connection = connection;
                    cmdStatement.CommandTimeout = 100;
                    cmdStatement.ExecuteNonQuery();
                }

                // Skips the two letters of GO; once index is -1 this value is unused because the
                // loop ends.
                startIndex = index + 2;
            }

            cmd.CommandTimeout = 100;
            // The final query gets no parameters, so it must not use @startdate, @Enddate1 or
            // @ItemRecordID; the earlier batches have already run on this connection before it.
            cmd.CommandText = lastCommand;

            var daItem = new SqlDataAdapter(cmd);
            daItem.TableMappings.Add("Table", "KPIData");
            daItem.Fill(ds);

            return ds;
        }

        private DataSet GetSaleHistoryData(SqlConnection connection, int itemID, TaxSystemEnum TaxSystem)
        {
            var ds = new DataSet();
            string strCommand = "";
            
            if (TaxSystem == TaxSystemEnum.GST)
            {
                // GST and non-GST tax systems read sales from different scripts; everything else
                // is the same.
                strCommand = SP_GMROI_GetData.cmdSale_GST_Latest;
            }
            else
            {
                strCommand = SP_GMROI_GetData.cmdSale_Latest;
            }

            var cmdCommand = new System.Data.SqlClient.SqlCommand();
            cmdCommand.CommandText = strCommand;
            cmdCommand.Connection = connection;
            cmdCommand.CommandTimeout = 0;
            cmdCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int));
            cmdCommand.Parameters["@ItemID"].Value = itemID;
            
            var daOrder = new SqlDataAdapter(cmdCommand);
            // The first result set becomes SaleHistory, the name callers look for after the merge.
            daOrder.TableMappings.Add("Table", "SaleHistory");
            daOrder.Fill(ds);
            
            return ds;
        }

        private DataSet GetOrderHistoryData(SqlConnection connection, int itemID, int purchaseorderID)
        {
            var cmdCommand = new SqlCommand();
            cmdCommand.CommandTimeout = 0;
            cmdCommand.CommandText = SP_GMROI_GetData.cmdGetOrder_Latest;
            cmdCommand.Connection = connection;
            
            cmdCommand.Parameters.Add(new SqlParameter("@ItemID", SqlDbType.Int));
            cmdCommand.Parameters.Add(new SqlParameter("@PurchaseOrderID", SqlDbType.Int));
            
            cmdCommand.Parameters["@ItemID"].Value = itemID;
            // Both parameters are always sent; what the script does with a given purchase order ID
            // is set by SP_GMROI_GetData.cmdGetOrder_Latest.
            cmdCommand.Parameters["@PurchaseOrderID"].Value = purchaseorderID;
            
            var daOrder = new SqlDataAdapter(cmdCommand);
            var ds = new DataSet();
            daOrder.TableMappings.Add("Table", "OrderHistory");
            daOrder.Fill(ds);

            return ds;
        }

		protected override void Dispose( bool disposing )
		{
			// Only members of the components container are disposed here; the fields created in
			// InitializeComponent are not added to it.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(commandGmroi));
			this.cnGMROI = new System.Data.SqlClient.SqlConnection();
			this.cmdItemInv = new System.Data.SqlClient.SqlCommand();
			this.cmdItemSupplier = new System.Data.SqlClient.SqlCommand();
			this.cmdGetConfigurationOption = new System.Data.SqlClient.SqlCommand();
			this.cmdItemPrice = new System.Data.SqlClient.SqlCommand();
			this.cmdDBCheck = new System.Data.SqlClient.SqlCommand();
			// 
			// cnGMROI
			// 
			this.cnGMROI.ConnectionString = "Data Source=.;Initial Catalog=MELDADEX_Sample;Integrated Security=True";
			this.cnGMROI.FireInfoMessageEventOnUserErrors = false;
			// 
			// cmdDBCheck
			// 
			this.cmdDBCheck.CommandText = resources.GetString("cmdDBCheck.CommandText");
			this.cmdDBCheck.Connection = this.cnGMROI;
			// 
			// cmdItemInv
			// 
			this.cmdItemInv.CommandText = resources.GetString("cmdItemInv.CommandText");
			this.cmdItemInv.Connection = this.cnGMROI;
			this.cmdItemInv.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																							  new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ID")}); 
			// 
			// cmdItemSupplier
			// 
			this.cmdItemSupplier.CommandText = resources.GetString("cmdItemSupplier.CommandText");
            this.cmdItemSupplier.Connection = this.cnGMROI;
            this.cmdItemSupplier.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                              new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int),
                                                                                              new System.Data.SqlClient.SqlParameter("@SupplierID", System.Data.SqlDbType.Int)}); 
			// 
			// cmdGetConfigurationOption
			// 
			this.cmdGetConfigurationOption.CommandText = resources.GetString("cmdGetConfigurationOption.CommandText");
			this.cmdGetConfigurationOption.Connection = this.cnGMROI;
			// 
			// cmdItemPrice
			// 
			this.cmdItemPrice.CommandText = resources.GetString("cmdItemPrice.CommandText");
			this.cmdItemPrice.Connection = this.cnGMROI;
			this.cmdItemPrice.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																							   new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID")}); 
		}
		#endregion
	}

}
