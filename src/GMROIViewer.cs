/*
 * Loads per-item inventory analytics from SQL Server into label/value tables: ordering guidance
 * with supplier costs, sales history by period, purchase order history and KPI figures. The
 * constructor builds the four DataTables, and LoadGMROIAsync starts one BackgroundWorker per view
 * option, with one more per sales-history period. Each DoWork handler queries the database and
 * puts either a DataSet or the caught exception into e.Result. The shared RunWorkerCompleted
 * handler then writes values into the matching table and raises onCompleted, so callers should
 * read the public tables only after that event. A request for a view whose worker is still busy is
 * silently dropped.
 */
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.DB;
using MELDADEX.APP.Resources;
using MELDADEX.Entities.ExtendedProperties;
using MELDADEX.RMSPOP.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Holds the four result tables as state shared across loads. Binds overwrite, clear or append
    /// rows but never replace the table objects, so a reference taken from a property stays current
    /// across loads.
    /// </summary>
    public class GMROIViewer
    {
        /// <summary>
        /// Carries a request into a worker and its outcome back out. The load methods fill the
        /// inputs, each DoWork builds a fresh instance with Result or Error, and the completed
        /// handler and both events receive it. Sales history wraps it in a Tuple together with its
        /// period.
        /// </summary>
        public class workerArgs : EventArgs
        {
            public int ItemID { get; set; }

            public int WorksheetID { get; set; }

            public int SupplierID { get; set; }

            public MELDADEX.RMSPOP.Common.GMROIViewOption viewOption { get; set; }

            public TaxSystemEnum TaxSystem { get; set; }

            /// <summary>
            /// DataSet filled by DoWork. The table names depend on the view: ItemInv and
            /// ItemSupplier, SaleHistory, OrderHistory, or KPIData.
            /// </summary>
            public DataSet Result { get; set; }

            public double? ReOrderPoint { get; set; }

            public double? ReStockLevel { get; set; }

            /// <summary>
            /// Set only in a DoWork catch block. Those error instances carry just the view option
            /// (plus the period in the sales-history tuple), so ItemID, SupplierID and Result stay
            /// at their defaults.
            /// </summary>
            public Exception Error { get; set; }
        }

        /// <summary>
        /// Raised after each worker finishes, once per sales-history period. The sender is the
        /// worker, except for a successful sales-history result, which passes null. It is not
        /// raised when e.Result is neither workerArgs nor a sales-history tuple.
        /// </summary>
        public event EventHandler<workerArgs> onCompleted;

        /// <summary>
        /// Raised before a worker starts, with the worker as sender. Sales history instead raises
        /// it once with a null sender before its period loop, even if every period worker turns out
        /// to be busy.
        /// </summary>
        public event EventHandler<workerArgs> onWorkerStarted;

        #region Properties 

        /// <summary>
        /// Eleven fixed rows from init, indexed by the ORDERGUIDANCE_ROW constants. A bind with
        /// supplier data appends a blank row, a header row and one row per distinct supplier name.
        /// </summary>
        public DataTable OrderingGuidance { get; private set; }
        /// <summary>
        /// Holds 21 rows: for each of Quantity, Sales and Profit, a header row followed by six
        /// period rows. A value therefore sits at the header index plus the period value.
        /// </summary>
        public DataTable SalesHistory { get; private set; }
        /// <summary>
        /// Rebuilt on each bind with one row per column of each order, plus a blank row after each
        /// order's last-received column.
        /// </summary>
        public DataTable OrderHistory { get; private set; }
        /// <summary>
        /// Six rows in a fixed order, written by index in KPIData_bind and blanked by KPI_load
        /// before each refresh.
        /// </summary>
        public DataTable KPIData { get; private set; }

        /// <summary>
        /// One worker per view option, created on first use and then reused. The keys include the
        /// per-period sales-history options that SalesHistory_load builds by name.
        /// </summary>
        private Dictionary<GMROIViewOption, BackgroundWorker> backgroundWorkers = new Dictionary<GMROIViewOption, BackgroundWorker>();

        #endregion Properties

        /// <summary>
        /// Row indexes of OrderingGuidance as created in init. OrderingGuidance_bind writes rows 4,
        /// 5 and 6 by literal index, which match MINORDER, MPQ and SUGGESTEDQTY.
        /// </summary>
        const int ORDERGUIDANCE_ROW_AVAILABLE = 0;
        const int ORDERGUIDANCE_ROW_ONORDER = 1;
        const int ORDERGUIDANCE_ROW_RESTOCKLEVEL = 2;
        const int ORDERGUIDANCE_ROW_REORDERPOINT = 3;
        const int ORDERGUIDANCE_ROW_MINORDER = 4;
        const int ORDERGUIDANCE_ROW_MPQ = 5;
        const int ORDERGUIDANCE_ROW_SUGGESTEDQTY = 6;
        const int ORDERGUIDANCE_ROW_COMMITTED = 7;
        const int ORDERGUIDANCE_ROW_COST = 8;
        const int ORDERGUIDANCE_ROW_LASTCOST = 9;
        const int ORDERGUIDANCE_ROW_PRICE = 10;
        const int ORDERGUIDANCE_ROW_SEPARATOR = 11;
        /// <summary>
        /// Row indexes of SalesHistory: quantity values at 1 to 6, sales at 8 to 13 and profit at
        /// 15 to 20. These are the same offsets of 0, 7 and 14 that SalesHistory_bind adds to the
        /// period value.
        /// </summary>
        const int SALEHISTORY_VALUE_THISWEEK_QTY = 1;
        const int SALEHISTORY_VALUE_THISWEEK_SALES = 8;
        const int SALEHISTORY_VALUE_THISWEEK_PROFIT = 15;
        const int SALEHISTORY_VALUE_LASTWEEK_QTY = 2;
        const int SALEHISTORY_VALUE_LASTWEEK_SALES = 9;
        const int SALEHISTORY_VALUE_LASTWEEK_PROFIT = 16;
        const int SALEHISTORY_VALUE_THISMONTH_QTY = 3;
        const int SALEHISTORY_VALUE_THISMONTH_SALES = 10;
        const int SALEHISTORY_VALUE_THISMONTH_PROFIT = 17;
        const int SALEHISTORY_VALUE_LASTMONTH_QTY = 4;
        const int SALEHISTORY_VALUE_LASTMONTH_SALES = 11;
        const int SALEHISTORY_VALUE_LASTMONTH_PROFIT = 18;
        const int SALEHISTORY_VALUE_THISYEAR_QTY = 5;
        const int SALEHISTORY_VALUE_THISYEAR_SALES = 12;
        const int SALEHISTORY_VALUE_THISYEAR_PROFIT = 19;
        const int SALEHISTORY_VALUE_LASTYEAR_QTY = 6;
        const int SALEHISTORY_VALUE_LASTYEAR_SALES = 13;
        const int SALEHISTORY_VALUE_LASTYEAR_PROFIT = 20;
        const int PROFITMARGIN_ORDERING_GUIDANCE = 0;
        const int PROFITMARGIN_ORDERING_GUIDANCE_PRECIOUS = 1;
        const int PROFITMARGIN_KPI = 2;
        const int PROFITMARGIN_KPI_PRECIOUS = 3;
        const int DECIMAL_ORDERING_GUIDANCE = 4;
        const int DECIMAL_ORDERING_GUIDANCE_PRECIOUS = 5;

        private const string ITEM_SUPPLIER_QUERY = "IF OBJECT_ID('tempdb..#TempOrder1') IS NOT NULL\r\nBEGIN TRY  drop table #TempOrder1 END TRY BEGIN CATCH END CATCH\r\nIF OBJECT_ID('tempdb..#TempQuantity') IS NOT NULL\r\nBEGIN TRY drop table #TempQuantity END TRY BEGIN CATCH END CATCH\r\nIF OBJECT_ID('tempdb..#TempSupplierIDs') IS NOT NULL\r\nBEGIN TRY drop table #TempSupplierIDs END TRY BEGIN CATCH END CATCH\r\n\r\ncreate table #TempSupplierIDs([ID] int null)\r\nINSERT INTO #TempSupplierIDs(ID) VALUES(@SupplierID) \r\nSELECT TOP 0 * FROM #TempSupplierIDs\r\nSELECT 0 AS PurchaseOrderID,SupplierList.ItemID As ItemId,\r\n   SupplierList.SupplierID As SupplierId,\r\n   SupplierList.ID AS SupplierListID,\r\n   0 As QuantityOrdered\r\n   INTO #TempOrder1\r\n   FROM #TempSupplierIDs\r\n   INNER JOIN SupplierList ON SupplierList.SupplierID = #TempSupplierIDs.ID \r\n   \r\nBEGIN TRY DROP TABLE #TempSupplierIDs END TRY BEGIN CATCH END CATCH\r\n\r\n\r\nSELECT ItemID,SUM(CASE PoType\r\n  WHEN 0 THEN QuantityOrdered - QuantityReceivedToDate\r\n  WHEN 1 THEN QuantityOrdered - QuantityReceivedToDate\r\n  WHEN 2 THEN QuantityOrdered - QuantityReceivedToDate\r\n  WHEN 3 THEN -QuantityOrdered + QuantityReceivedToDate\r\n  WHEN 4 THEN QuantityOrdered - QuantityReceivedToDate\r\n  WHEN 5 THEN -QuantityOrdered + QuantityReceivedToDate\r\nEND) As OnOrder\r\nINTO #TempQuantity\r\nFROM PurchaseOrderEntry\r\nINNER JOIN PurchaseOrder ON PurchaseOrder.ID = PurchaseOrderEntry.PurchaseOrderID\r\n and PurchaseOrderEntry.ItemId = @ItemID\r\nWHERE (PurchaseOrder.Status <> 2) AND (QuantityReceivedToDate < QuantityOrdered) AND (InventoryLocation <> 1)GROUP BY ItemID\r\nUPDATE #TempOrder1\r\nSET QuantityOrdered =\r\n  CASE WHEN Item.Quantity - Item.QuantityCommitted <= 0 THEN\r\n    ISNULL( 0 - (Item.Quantity - Item.QuantityCommitted + ISNULL(#TempQuantity.OnOrder, 0)), 0)\r\n  ELSE 0\r\nEND\r\nFROM Item\r\nINNER JOIN #TempOrder1 ON #TempOrder1.ItemID = Item.ID\r\nLEFT OUTER JOIN #TempQuantity ON #TempQuantity.ItemID = Item.ID  \r\nBEGIN TRY DROP TABLE #TempQuantity END TRY BEGIN CATCH END CATCH\r\nDELETE FROM #TempOrder1 WHERE QuantityOrdered <= 0\r\nSelect  Distinct Supplier.ID,SupplierList.MinimumOrder,SupplierList.MasterPackQuantity,#TempOrder1.QuantityOrdered As SuggestedQuantity, \r\n SupplierName, supplierlist.cost,Supplier.CurrencyID,ISNULL(Currency.LocaleID,0) AS [LocaleID]\r\n from supplier inner Join SupplierList on\r\n (Supplier.ID = SupplierList.SupplierID and SupplierList.ItemId = @ItemID)\r\n LEFT OUTER JOIN [Currency] WITH (NOLOCK) ON [Supplier].[CurrencyID]=[Currency].[ID]\r\n left join  #TempOrder1 on SupplierList.itemID = #TempOrder1.ItemId and \r\n supplierlist.Supplierid = #TempOrder1.SupplierID And SupplierList.ItemID = @ItemID order by SupplierList.cost asc";

        /// <summary>
        /// Builds the four tables at once, so callers can bind to them before any load completes.
        /// </summary>
        public GMROIViewer()
        {
            init();
        }

        #region Load ----Async

        /// <summary>
        /// this method can be called to load gmroi data async reads
        /// onCompleted event can be subscribed; this will be fired after data read compolete
        /// onWorkerStarted event can be subscribed; this will be fired when a data read is started
        /// </summary>
        /// <param name="ItemID"></param>
        /// <param name="taxSystem"></param>
        /// <param name="viewOption"></param>
        /// <param name="supplierID"></param>
        public async Task LoadGMROIAsync(int ItemID, TaxSystemEnum taxSystem, GMROIViewOption viewOption = GMROIViewOption.All, int supplierID = 0)
        {
            var _workerArg = new workerArgs
            {
                viewOption = viewOption,
                ItemID = ItemID,
                TaxSystem = taxSystem,
                SupplierID = supplierID
            }; ;
            // Each branch only starts workers, so this returns before any data is read. Results
            // arrive through onCompleted.
            switch (viewOption)
            {
                case GMROIViewOption.SalesHistory:
                    SalesHistory_load(_workerArg);
                    break;
                case GMROIViewOption.OrderHistory:
                    OrderHistory_load(_workerArg);
                    break;
                case GMROIViewOption.KPIData:
                    KPI_load(_workerArg);
                    break;
                case GMROIViewOption.OrderingGuidance:
                    OrderingGuidance_laod(_workerArg);
                    break;
                default:
                    // For All, and any option not listed, each view gets its own args with the
                    // matching viewOption. The completed handler binds by that field and
                    // OrderingGuidance_laod keys its worker on it. Only ordering guidance receives
                    // the supplier ID.
                    OrderingGuidance_laod(new workerArgs { viewOption = GMROIViewOption.OrderingGuidance, ItemID = _workerArg.ItemID, SupplierID = _workerArg.SupplierID, TaxSystem = _workerArg.TaxSystem });
                    SalesHistory_load(new workerArgs { viewOption = GMROIViewOption.SalesHistory, ItemID = _workerArg.ItemID, TaxSystem = _workerArg.TaxSystem });
                    OrderHistory_load(new workerArgs { viewOption = GMROIViewOption.OrderHistory, ItemID = _workerArg.ItemID, TaxSystem = _workerArg.TaxSystem });
                    KPI_load(new workerArgs { viewOption = GMROIViewOption.KPIData, ItemID = _workerArg.ItemID, TaxSystem = _workerArg.TaxSystem });
                    break;
            }
        }

        /// <summary>
        /// binds the dataset read by the worker as required; upon completion calls onCompleted event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Ordering guidance, order history and KPI workers return workerArgs. Sales history
            // returns a Tuple, which is handled further down.
            workerArgs workerArgs = e.Result as workerArgs;
            if (workerArgs != null)
            {
                // On failure nothing is bound, so the tables keep their previous values; KPI
                // values have already been blanked by KPI_load.
                if (workerArgs.Error != null)
                {
                    onCompleted?.Invoke(sender, workerArgs);
                    return;
                }
                switch (workerArgs.viewOption)
                {
                    case GMROIViewOption.OrderHistory:
                        OrderHistory_bind(workerArgs.Result);
                        break;
                    case GMROIViewOption.KPIData:
                        KPIData_bind(workerArgs.Result);
                        break;
                    case GMROIViewOption.OrderingGuidance:
                        OrderingGuidance_bind(workerArgs.Result, workerArgs.SupplierID);
                        break;    
                    // Sales-history workers never return plain workerArgs, so they never reach
                    // this switch.
                    default:
                        break;
                }

                // Raised after binding, so handlers see the filled tables.
                onCompleted?.Invoke(sender, workerArgs);
                return;
            }
            // A null result, which SalesHistory_DoWork leaves when its argument is not a tuple,
            // ends here without raising onCompleted.
            Tuple<workerArgs, SalesHistoryViewType> tuple = e.Result as Tuple<workerArgs, SalesHistoryViewType>;
            if (tuple == null)
            {
                return;
            }
            if (tuple.Item1.Error != null)
            {
                onCompleted?.Invoke(sender, tuple.Item1);
                return;
            }
            // Writes only the three cells of this tuple's period, so the period workers fill the
            // table independently of each other.
            SalesHistory_bind(tuple);
            onCompleted?.Invoke(null, tuple.Item1);
 
        }

        /// <summary>
        /// create a dedicated and separate background worker for each viewoption
        /// to avoid unnecessary overrides while workers are still in progress.
        /// returns null while the worker of the view option is busy
        /// </summary>
        /// <param name="viewOption"></param>
        /// <returns></returns>
        private BackgroundWorker GetBackGroundWorker(GMROIViewOption viewOption)
        {

            // Returns null instead of queuing, so a repeated load while a view is running is
            // dropped rather than restarted. RunWorkerAsync on a busy worker would throw.
            if (backgroundWorkers.ContainsKey(viewOption))
            {
                BackgroundWorker backgroundWorker = backgroundWorkers[viewOption];
                if (backgroundWorker.IsBusy)
                {
                    return null;
                }
            }
            else
            {
                // The completed handler is attached only when the worker is created, so a reused
                // worker never raises it twice. DoWork is swapped by each load method instead.
                backgroundWorkers[viewOption] = (new global::System.ComponentModel.BackgroundWorker());
                backgroundWorkers[viewOption].WorkerSupportsCancellation = true;
                backgroundWorkers[viewOption].RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            }
            return backgroundWorkers[viewOption];
        }

        private void SalesHistory_load(workerArgs t)
        {
            onWorkerStarted?.Invoke(null, t);
            using (SqlConnection sqlConnection = new SqlConnection(AppSettings.Database.ConnectionString))
            {
                sqlConnection.Open();
                // Starts one worker per SalesHistoryViewType value. The option name is
                // "SalesHistory" plus the enum name, so GMROIViewOption needs a member for each
                // period or Enum.Parse throws.
                foreach (SalesHistoryViewType viewType in Enum.GetValues(typeof(SalesHistoryViewType)))
                {
                    GMROIViewOption _viewOption = (GMROIViewOption)Enum.Parse(typeof(GMROIViewOption), "SalesHistory" + viewType.ToString());
                    BackgroundWorker _worker = GetBackGroundWorker(_viewOption);
                    if (_worker == null)
                    {
                        // A period whose worker is busy is skipped; the other periods still start.
                        continue;
                    }
                    _worker.WorkerSupportsCancellation = true;
                    // Removing before adding keeps exactly one DoWork handler on a reused worker;
                    // otherwise each later load would run the query one more time.
                    _worker.DoWork -= new DoWorkEventHandler(this.SalesHistory_DoWork);
                    _worker.DoWork += new DoWorkEventHandler(this.SalesHistory_DoWork);
                    // Every period worker gets the same args object, paired with its own period.
                    _worker.RunWorkerAsync(new Tuple<workerArgs, SalesHistoryViewType>(t, viewType));
                }
            }
        }

        private void OrderHistory_load(workerArgs t)
        {
            BackgroundWorker _worker = GetBackGroundWorker(GMROIViewOption.OrderHistory);
            if (_worker == null)
            {
                return;
            }
            onWorkerStarted?.Invoke(_worker, t);
            _worker.DoWork -= new DoWorkEventHandler(OrderHistory_DoWork);
            _worker.DoWork += new DoWorkEventHandler(OrderHistory_DoWork);
            _worker.RunWorkerAsync(t);
        }

        private void KPI_load(workerArgs t)
        {
            BackgroundWorker _worker = GetBackGroundWorker(GMROIViewOption.KPIData);
            if (_worker == null)
            {
                return;
            }
            onWorkerStarted?.Invoke(_worker, t);
            // Blanks the values before querying, so a failed or empty result shows no figures left
            // over from the previous item.
            foreach (DataRow _dataRow in this.KPIData.Rows)
            {
                _dataRow["Value"] = DBNull.Value;
            }
            _worker.DoWork -= new DoWorkEventHandler(KPI_DoWork);
            _worker.DoWork += new DoWorkEventHandler(KPI_DoWork);
            _worker.RunWorkerAsync(t);
        }

        #endregion Load ----Async

        #region Bind Data

        /// <summary>
        /// Fills the fixed rows from the first ItemInv row and the supplier chosen by
        /// _suppiersitemid, then appends a cost list per supplier.
        /// </summary>
        private void OrderingGuidance_bind(DataSet _dataSet, int _suppiersitemid)
        {
            string priceDecimals = "";
            string costDecimals = "";
            ClearValueRow();
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            // The price format gets as many zero digits as the current culture's currency uses,
            // and cost gets two more. With two currency digits the formats are {0:0.00} and
            // {0:0.0000}.
            for (int i = 1; i <= currentCulture.NumberFormat.CurrencyDecimalDigits; i++)
            {
                priceDecimals += "0";
            }
            for (int i = 1; i <= currentCulture.NumberFormat.CurrencyDecimalDigits + 2; i++)
            {
                costDecimals += "0";
            }
            string text2 = string.Empty;
            string text3 = string.Empty;
            // The fixed rows are filled only when ItemInv has a row; otherwise they stay blank
            // after ClearValueRow.
            if (_dataSet.Tables["ItemInv"].Rows.Count > 0)
            {
                DataRow _itemInv = _dataSet.Tables["ItemInv"].Rows[0];
                if (_dataSet.Tables["ItemSupplier"].Rows.Count > 0)
                {
                    text2 = string.Empty;
                    text3 = string.Empty;
                    // _suppiersitemid is compared with the supplier ID column of ItemSupplier.
                    // With no match, only the suggested quantity is taken, from the first row,
                    // which the query orders by lowest cost.
                    DataRow _supplierItemInv = (from x in _dataSet.Tables["ItemSupplier"].Select($"ID={_suppiersitemid}")
                                                select x).FirstOrDefault();
                    if (_supplierItemInv != null)
                    {
                        text2 = Convert.ToString(_supplierItemInv["MasterPackQuantity"]);
                        text3 = Convert.ToString(_supplierItemInv["MinimumOrder"]);
                        // Literal indexes 5, 4 and 6 are the MPQ, MinimumOrder and SuggestedQty.
                        // rows set up in init.
                        OrderingGuidance.Rows[5]["Value"] = text2;
                        OrderingGuidance.Rows[4]["Value"] = text3;
                        OrderingGuidance.Rows[6]["Value"] = _supplierItemInv["SuggestedQuantity"];
                    }
                    else
                    {
                        OrderingGuidance.Rows[6]["Value"] = _dataSet.Tables["ItemSupplier"].Rows[0]["SuggestedQuantity"];
                    }
                }
                foreach (DataColumn dataColumn in _dataSet.Tables["ItemInv"].Columns)
                {
                    // Finds the fixed row whose FieldName equals the column name. ItemInv columns
                    // without such a row are skipped.
                    DataRow _orderingGuidanceRow = (from x in OrderingGuidance.AsEnumerable()
                                                    where x.Field<string>("FieldName") == dataColumn.ColumnName
                                                    select x).FirstOrDefault();
                    if (_orderingGuidanceRow == null)
                    {
                        continue;
                    }

                    string text4 = dataColumn.ColumnName;
                    if (text4 != null)
                    {
                        // Cost and LastCost get the extra precision and Price the currency
                        // precision. MinimumOrder and MPQ take the supplier values read above
                        // rather than the ItemInv value; these are empty when no supplier matched.
                        if (text4 == "Cost" || text4 == "LastCost")
                        {
                            _orderingGuidanceRow["Value"] = string.Format("{0:0." + costDecimals + "}", _itemInv[dataColumn]);
                            continue;
                        }
                        if (text4 == "Price")
                        {
                            _orderingGuidanceRow["Value"] = string.Format("{0:0." + priceDecimals + "}", _itemInv[dataColumn]);
                            continue;
                        }
                        if (text4 == "MinimumOrder")
                        {
                            _orderingGuidanceRow["Value"] = text3;
                            continue;
                        }
                        if (text4 == "MPQ")
                        {
                            _orderingGuidanceRow["Value"] = text2;
                            continue;
                        }
                    }
                    // Any other matched column is copied as plain text.
                    _orderingGuidanceRow["Value"] = Convert.ToString(_itemInv[dataColumn]);
                }
            }
            // Without supplier rows, the table keeps only its fixed rows.
            if (!(_dataSet.Tables["ItemSupplier"].Rows.Count > 0))
            {
                return;
            }
            // Adds a blank separator row, then a header row whose FieldName, FieldCaption and
            // Value carry the supplier and cost titles.
            DataRow _orderingGuidance_1 = OrderingGuidance.NewRow();
            OrderingGuidance.Rows.Add(_orderingGuidance_1);
            DataRow dataRow10 = OrderingGuidance.NewRow();
            dataRow10["FieldName"] = AppResource.LBL_SUPPLIER;
            dataRow10["FieldCaption"] = AppResource.LBL_SUPPLIER;
            dataRow10["Value"] = AppResource.COL_CAPTION_COST;
            OrderingGuidance.Rows.Add(dataRow10);
            foreach (DataRow row in _dataSet.Tables["ItemSupplier"].Rows)
            {
                // Unnamed suppliers are skipped, as is any name already present as a FieldName,
                // including one equal to a fixed field. Single quotes are doubled for the Select
                // filter syntax.
                if (!string.IsNullOrEmpty(Convert.ToString(row["SupplierName"])))
                {
                    int num2 = Convert.ToInt32(row["LocaleID"]);
                    if (OrderingGuidance.Select("FieldName='" + Convert.ToString(row["SupplierName"]).Replace("'", "''") + "'").Count() <= 0)
                    {
                        CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
                        // LocaleID -2 is treated as 3082. Positive values are tried as a culture
                        // LCID, and an invalid one falls back silently to the thread culture. So
                        // does 0, which the query returns for a missing currency.
                        if (num2 == -2)
                        {
                            num2 = 3082;
                        }
                        if (num2 > 0)
                        {
                            try
                            {
                                cultureInfo = new CultureInfo(num2);
                            }
                            catch
                            {
                            }
                        }
                        if (cultureInfo == null)
                        {
                            cultureInfo = Thread.CurrentThread.CurrentCulture;
                        }
                        DataRow _orderingGuidance_2 = OrderingGuidance.NewRow();
                        _orderingGuidance_2["FieldName"] = row["SupplierName"];
                        // Cost is cut to cost precision as text, parsed back, then shown as
                        // currency in the supplier's culture using that culture's digits. Under a
                        // two-digit culture, 12.34567 becomes 12.3457 and then 12.35 with the
                        // currency symbol.
                        _orderingGuidance_2["Value"] = string.Format(cultureInfo, "{0:c}", Convert.ToDecimal(string.Format("{0:0." + costDecimals + "}", row["Cost"])));
                        _orderingGuidance_2["FieldCaption"] = row["SupplierName"];
                        OrderingGuidance.Rows.Add(_orderingGuidance_2);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one period's quantity, sales and profit into their three SalesHistory rows.
        /// </summary>
        private void SalesHistory_bind(Tuple<workerArgs, SalesHistoryViewType> t)
        {
            // The period value is the row offset, and that value minus one is the result row
            // index. For value 3, rows 3, 10 and 17 are filled from result row 2.
            int num = Convert.ToInt16(t.Item2);
            int num2 = 7 + Convert.ToInt16(t.Item2);
            int num3 = 14 + Convert.ToInt16(t.Item2);
            DataSet result = t.Item1.Result;
            // The result is read by position, so it must hold at least as many rows as the largest
            // period value.
            if (result.Tables[0].Rows.Count > 0)
            {
                SalesHistory.Rows[num]["Value"] = result.Tables[0].Rows[Convert.ToInt16(t.Item2) - 1]["Quantity"];
                // Sales and profit are formatted as currency of the current thread culture;
                // quantity is stored as returned.
                SalesHistory.Rows[num2]["Value"] = string.Format(Thread.CurrentThread.CurrentCulture, "{0:c}", result.Tables[0].Rows[Convert.ToInt16(t.Item2) - 1]["Sales"]);
                SalesHistory.Rows[num3]["Value"] = string.Format(Thread.CurrentThread.CurrentCulture, "{0:c}", result.Tables[0].Rows[Convert.ToInt16(t.Item2) - 1]["Profit"]);
            }
            else
            {
                // An empty result blanks the three cells, so no earlier item's figures remain.
                SalesHistory.Rows[num]["Value"] = string.Empty;
                SalesHistory.Rows[num2]["Value"] = string.Empty;
                SalesHistory.Rows[num3]["Value"] = string.Empty;
            }
        }

        /// <summary>
        /// Flattens each order into a vertical run of rows, one per result column, so several
        /// orders show as consecutive blocks.
        /// </summary>
        private DataTable OrderHistory_bind(DataSet _dataSet)
        {
            // Cleared first, so rows from a previous item never mix with the new ones.
            OrderHistory.Clear();
            if (_dataSet.Tables["OrderHistory"].Rows.Count > 0)
            {
                foreach (DataRow dataRow in _dataSet.Tables["OrderHistory"].Rows)
                {
                    DataRow _orderdataRow = dataRow;
                    foreach (DataColumn _dataColumn in _dataSet.Tables["OrderHistory"].Columns)
                    {
                        DataRow dataRow2 = OrderHistory.NewRow();
                        string caption = _dataColumn.Caption;
                        // Known captions get localized labels. For POType 2, the number and
                        // supplier labels become TO Number and Store. Other columns get no
                        // FieldCaption.
                        switch (caption)
                        {
                            case "PO Number":
                                dataRow2["FieldName"] = "PO Number";
                                dataRow2["FieldCaption"] = ((Convert.ToInt16(dataRow["POType"]) == 2) ? "TO Number" : AppResource.ITEMMOVE_LBL_PON);
                                break;
                            case "Supplier Name":
                                dataRow2["FieldName"] = "Supplier Name";
                                dataRow2["FieldCaption"] = ((Convert.ToInt16(dataRow["POType"]) == 2) ? "Store" : AppResource.COL_SUPPLIER_NAME);
                                break;
                            case "On Order":
                                dataRow2["FieldName"] = "On Order";
                                dataRow2["FieldCaption"] = AppResource.LBL_ITEM_ONORDER;
                                break;
                            case "Qty. Received":
                                dataRow2["FieldName"] = "Qty. Received";
                                dataRow2["FieldCaption"] = AppResource.ORDERITEMCARD_LBL_QTYRECEIVE;
                                break;
                            case "Last Ordered":
                                dataRow2["FieldName"] = "Last Ordered";
                                dataRow2["FieldCaption"] = AppResource.COL_LAST_ORDERED;
                                break;
                            case "Cost":
                                dataRow2["FieldName"] = "Cost";
                                dataRow2["FieldCaption"] = AppResource.FLD_ITEM_COST;
                                break;
                            case "Last Received Date":
                                dataRow2["FieldName"] = "Last Received Date";
                                dataRow2["FieldCaption"] = AppResource.COL_LAST_RECEIVED;
                                break;
                        }
                        // FieldName always ends up as the column caption, overriding the switch
                        // assignments, which hold the same text.
                        dataRow2["FieldName"] = _dataColumn.Caption;
                        dataRow2["Value"] = Convert.ToString(_orderdataRow[_dataColumn]);
                        OrderHistory.Rows.Add(dataRow2);
                        // A blank row follows the column whose caption equals the localized
                        // last-received label, ending that order's block.
                        if (_dataColumn.Caption == AppResource.COL_LAST_RECEIVED)
                        {
                            DataRow dataRow3 = OrderHistory.NewRow();
                            OrderHistory.Rows.Add(dataRow3);
                        }
                    }
                }
            }
            // Returns the same table instance that the property exposes.
            return OrderHistory;
        }

        private void KPIData_bind(DataSet _dataSet)
        {
            // Null or empty data leaves the cells as KPI_load left them, which is blank.
            if (_dataSet == null || _dataSet.Tables[0].Rows.Count == 0)
            {
                return;
            }
            // Cells are filled by position in init's order. Percentages are rounded to two places
            // and get a % sign, so 23.456 becomes 23.46%. Turns by quantity is formatted with two
            // decimals.
            KPIData.Rows[0]["Value"] = _dataSet.Tables[0].Rows[0]["Profit Margin"];
            KPIData.Rows[1]["Value"] = Math.Round(Convert.ToDouble(_dataSet.Tables[0].Rows[0]["Profit Margin%"]), 2) + "%";
            KPIData.Rows[2]["Value"] = _dataSet.Tables[0].Rows[0]["InventoryTurnsByCost"];
            KPIData.Rows[3]["Value"] = string.Format("{0:0.00}", Convert.ToDouble(_dataSet.Tables[0].Rows[0]["InventoryTurnsByQty"], Thread.CurrentThread.CurrentCulture));
            KPIData.Rows[4]["Value"] = _dataSet.Tables[0].Rows[0]["GMROI"];
            KPIData.Rows[5]["Value"] = Math.Round(Convert.ToDouble(_dataSet.Tables[0].Rows[0]["GMROI%"]), 2) + "%";
        }

        private void ClearValueRow()
        {
            // Removes rows appended by a previous bind, identified by an auto-increment ID above
            // 11, which no fixed row from init exceeds.
            DataRow[] array = OrderingGuidance.Select("ID>" + 11);
            foreach (DataRow dataRow in array)
            {
                OrderingGuidance.Rows.Remove(dataRow);
            }
            // Then resets Value to DBNull on each remaining row, from index 0 up to but not
            // including the last row.
            int num = 0;
            while (num < OrderingGuidance.Rows.Count - 1)
            {
                OrderingGuidance.Rows[num]["Value"] = DBNull.Value;
                num++;
            }
        }

        #endregion Data Bind

        #region Load

        private void OrderingGuidance_laod(workerArgs t)
        {
            // Keys the worker on t.viewOption, which is why LoadGMROIAsync sets that field to
            // OrderingGuidance for the All case.
            BackgroundWorker _backgroundWorker = GetBackGroundWorker(t.viewOption);
            if (_backgroundWorker == null)
            {
                return;
            }
            onWorkerStarted?.Invoke(_backgroundWorker, t);
            _backgroundWorker.DoWork -= new DoWorkEventHandler(OrderingGuidance_DoWork);
            _backgroundWorker.DoWork += new DoWorkEventHandler(OrderingGuidance_DoWork);
            _backgroundWorker.RunWorkerAsync(t);
        }

        /// <summary>
        /// Runs on the worker thread and touches only its arguments, leaving table updates to the
        /// completed handler.
        /// </summary>
        private void SalesHistory_DoWork(object sender, DoWorkEventArgs e)
        {
            Tuple<workerArgs, SalesHistoryViewType> tuple = e.Argument as Tuple<workerArgs, SalesHistoryViewType>;
            if (tuple == null)
            {
                return;
            }
            try
            {
                string text = "";
                // The tax system chooses which of two scripts runs; both take only @ItemID.
                if (tuple.Item1.TaxSystem == TaxSystemEnum.SalesPurchaseUsageUseTax)
                {
                    text = A.c;
                }
                else
                {
                    text = A.C;
                }
                using (SqlConnection sqlConnection = new SqlConnection(AppSettings.Database.ConnectionString))
                {
                    sqlConnection.Open();
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandText = text;
                    // A timeout of 0 lets the query run without a limit.
                    sqlCommand.CommandTimeout = 0;
                    sqlCommand.Parameters.Add(new SqlParameter("@ItemID", SqlDbType.Int));
                    sqlCommand.Parameters["@ItemID"].Value = tuple.Item1.ItemID;
                    DataSet dataSet = new DataSet();
                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                    // Maps the first result set to SaleHistory, although SalesHistory_bind reads
                    // it as Tables[0].
                    sqlDataAdapter.TableMappings.Add("Table", "SaleHistory");
                    sqlDataAdapter.Fill(dataSet);
                    // A fresh args object is returned, with the period kept beside it so the
                    // completed handler knows which rows to fill.
                    workerArgs item = new workerArgs
                    {
                        ItemID = tuple.Item1.ItemID,
                        TaxSystem = tuple.Item1.TaxSystem,
                        viewOption = GMROIViewOption.SalesHistory,
                        Result = dataSet
                    };
                    e.Result = new Tuple<workerArgs, SalesHistoryViewType>(item, tuple.Item2);
                }
            }
            catch (Exception error)
            {
                // On error the period is still passed back; the args carry no ItemID.
                e.Result = new Tuple<workerArgs, SalesHistoryViewType>(new workerArgs
                {
                    viewOption = GMROIViewOption.SalesHistory,
                    Error = error
                }, tuple.Item2);
            }
        }

        private void OrderHistory_DoWork(object sender, DoWorkEventArgs e)
        {
            workerArgs workerArgs2 = e.Argument as workerArgs;
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(AppSettings.Database.ConnectionString))
                {
                    sqlConnection.Open();
                    SqlCommand sqlCommand = new SqlCommand(A.B, sqlConnection);
                    sqlCommand.Parameters.Add(new SqlParameter("@ItemID", SqlDbType.Int));
                    sqlCommand.Parameters.Add(new SqlParameter("@PurchaseOrderID", SqlDbType.Int));
                    sqlCommand.Parameters["@ItemID"].Value = workerArgs2.ItemID;
                    // @PurchaseOrderID is always sent as 0.
                    sqlCommand.Parameters["@PurchaseOrderID"].Value = 0;
                    DataSet dataSet = new DataSet();
                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                    // OrderHistory_bind looks up the table by the name OrderHistory.
                    sqlDataAdapter.TableMappings.Add("Table", "OrderHistory");
                    sqlDataAdapter.Fill(dataSet);
                    e.Result = new workerArgs
                    {
                        ItemID = workerArgs2.ItemID,
                        viewOption = workerArgs2.viewOption,
                        TaxSystem = workerArgs2.TaxSystem,
                        Result = dataSet
                    };
                }
            }
            catch (Exception error)
            {
                e.Result = new workerArgs
                {
                    viewOption = GMROIViewOption.OrderHistory,
                    Error = error
                };
            }
        }

        private void KPI_DoWork(object sender, DoWorkEventArgs e)
        {
            workerArgs workerArgs2 = e.Argument as workerArgs;
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(AppSettings.Database.ConnectionString))
                {
                    sqlConnection.Open();
                    string script = "";
                    DataSet dataSet = new DataSet();
                    SqlCommand selectCommand = new SqlCommand();
                    selectCommand.Connection = sqlConnection;
                    selectCommand.CommandTimeout = 0;
                    if (workerArgs2.TaxSystem == TaxSystemEnum.SalesPurchaseUsageUseTax)
                    {
                        script = A.pz;
                    }
                    else
                    {
                        script = A.b;
                    }
                    // Splits the script at each occurrence of the letters GO. Every segment before
                    // one runs as a non-query with the date and item parameters, and the text
                    // after the last becomes the KPIData select. For "X GO Y", "X " runs first and
                    // " Y" is filled.
                    bool hasMoreBatches = true;
                    int batchStart = 0;
                    int batchEnd = 0;
                    string lastBatch = "";
                    while (hasMoreBatches)
                    {
                        batchEnd = script.IndexOf("GO", batchStart);
                        if (batchEnd == -1)
                        {
                            lastBatch = script.Substring(batchStart);
                            hasMoreBatches = false;
                        }
                        else
                        {
                            string batch = script.Substring(batchStart, batchEnd - batchStart);
                            // Each batch gets its own command carrying the same three parameters
                            // and a 100-second timeout.
                            SqlCommand batchCommand = new SqlCommand(batch);
                            batchCommand.Parameters.Add("@startdate", SqlDbType.Date);
                            batchCommand.Parameters.Add("@Enddate1", SqlDbType.Date);
                            // The window covers the three months up to today, passed as yyyy-MM-dd
                            // strings to Date parameters.
                            batchCommand.Parameters["@startdate"].Value = DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd");
                            batchCommand.Parameters["@Enddate1"].Value = DateTime.Now.ToString("yyyy-MM-dd");
                            batchCommand.Parameters.AddWithValue("@ItemRecordID", workerArgs2.ItemID);
                            batchCommand.Connection = sqlConnection;
                            batchCommand.CommandTimeout = 100;
                            batchCommand.ExecuteNonQuery();
                        }
                        // Moves past the two letters of GO. After the final segment the loop has
                        // already been told to stop.
                        batchStart = batchEnd + 2;
                    }
                    selectCommand.CommandTimeout = 100;
                    // The final select gets no parameters and runs on the same connection the
                    // batches used.
                    selectCommand.CommandText = lastBatch;
                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(selectCommand);
                    sqlDataAdapter.TableMappings.Add("Table", "KPIData");
                    sqlDataAdapter.Fill(dataSet);
                    // KPIData_bind reads Tables[0], the first result set of this select.
                    e.Result = new workerArgs
                    {
                        ItemID = workerArgs2.ItemID,
                        TaxSystem = workerArgs2.TaxSystem,
                        viewOption = workerArgs2.viewOption,
                        Result = dataSet
                    };
                }
            }
            catch (Exception error)
            {
                e.Result = new workerArgs
                {
                    viewOption = workerArgs2.viewOption,
                    Error = error
                };
            }
        }

        private void OrderingGuidance_DoWork(object sender, DoWorkEventArgs e)
        {
            workerArgs args = e.Argument as workerArgs;
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(AppSettings.Database.ConnectionString))
                {
                    sqlConnection.Open();
                    SqlCommand selectCommand = new SqlCommand(A.a, sqlConnection);
                    selectCommand.Parameters.AddWithValue("@ItemID", args.ItemID);
                    selectCommand.CommandTimeout = 0;
                    DataSet dataSet = new DataSet();
                    using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(selectCommand))
                    {
                        sqlDataAdapter.TableMappings.Add("Table", "ItemInv");
                        sqlDataAdapter.Fill(dataSet);
                        // Negative on-order quantities are shown as 0. AcceptChanges marks the
                        // edited rows as unchanged again.
                        DataRow[] array = dataSet.Tables[0].Select("OnOrder<0");
                        if (array.Length != 0)
                        {
                            DataRow[] array2 = array;
                            foreach (DataRow dataRow in array2)
                            {
                                dataRow["OnOrder"] = 0;
                            }
                            dataSet.AcceptChanges();
                        }
                    }
                    // Second query on the same connection: the supplier list for the item, with a
                    // suggestion only for args.SupplierID.
                    selectCommand = new SqlCommand(ITEM_SUPPLIER_QUERY, sqlConnection);
                    selectCommand.CommandTimeout = 0;
                    selectCommand.Parameters.AddWithValue("@ItemID", args.ItemID);
                    selectCommand.Parameters.AddWithValue("@SupplierID", args.SupplierID);
                    using (SqlDataAdapter sqlDataAdapter2 = new SqlDataAdapter(selectCommand))
                    {
                        DataSet dataSet2 = new DataSet("ItemSupplier");
                        // The query's first result set is the empty TOP 0 select, named Table. The
                        // supplier list is the second, Table1, which is mapped to ItemSupplier.
                        sqlDataAdapter2.TableMappings.Add("Table1", "ItemSupplier");
                        sqlDataAdapter2.Fill(dataSet2);
                        // Merging puts ItemSupplier beside ItemInv in one DataSet, since
                        // OrderingGuidance_bind looks both up by those names.
                        dataSet.Merge(dataSet2);
                    }
                    // SupplierID is carried through because the bind uses it to choose the
                    // supplier row.
                    e.Result = new workerArgs
                    {
                        ItemID = args.ItemID,
                        SupplierID = args.SupplierID,
                        TaxSystem = args.TaxSystem,
                        viewOption = args.viewOption,
                        Result = dataSet
                    };
                }
            }
            catch (Exception error)
            {
                e.Result = new workerArgs
                {
                    viewOption = args.viewOption,
                    Error = error
                };
            }
        }

        #endregion Load

        private void init()
        {
            // Builds all four tables with fixed rows. The bind methods address these rows by
            // index, so the order here must match the ORDERGUIDANCE and SALEHISTORY constants and
            // KPIData_bind.
            OrderingGuidance = new DataTable("Ordering Guidance");
            OrderingGuidance.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("ID", typeof(int))
                {
                    // Auto-increment IDs let ClearValueRow tell appended supplier rows from the
                    // fixed ones.
                    AutoIncrement = true,
                    AutoIncrementSeed = 0L,
                    AutoIncrementStep = 1L
                },
                new DataColumn("FieldName", typeof(string)),
                new DataColumn("FieldCaption", typeof(string)),
                new DataColumn("Value", typeof(string))
            });
            OrderingGuidance.NewRow();
            // Rows follow the ORDERGUIDANCE_ROW order from 0 to 10. A row's FieldName must equal
            // an ItemInv column name for OrderingGuidance_bind to fill it by name.
            DataRow orderingGuidane_Label_MinOrder = OrderingGuidance.NewRow();
            orderingGuidane_Label_MinOrder["FieldName"] = "Available";
            orderingGuidane_Label_MinOrder["FieldCaption"] = AppResource.VAL_ITEMAVAILABLE;
            OrderingGuidance.Rows.Add(orderingGuidane_Label_MinOrder);
            orderingGuidane_Label_MinOrder = OrderingGuidance.NewRow();
            orderingGuidane_Label_MinOrder["FieldName"] = "OnOrder";
            orderingGuidane_Label_MinOrder["FieldCaption"] = AppResource.LBL_ITEM_ONORDER;
            OrderingGuidance.Rows.Add(orderingGuidane_Label_MinOrder);
            orderingGuidane_Label_MinOrder = OrderingGuidance.NewRow();
            orderingGuidane_Label_MinOrder["FieldName"] = "RestockLevel";
            orderingGuidane_Label_MinOrder["FieldCaption"] = AppResource.LOTMATRIX_PREV_RESTOCKLEV;
            OrderingGuidance.Rows.Add(orderingGuidane_Label_MinOrder);
            orderingGuidane_Label_MinOrder = OrderingGuidance.NewRow();
            orderingGuidane_Label_MinOrder["FieldName"] = "ReorderPoint";
            orderingGuidane_Label_MinOrder["FieldCaption"] = AppResource.LOTMATRIX_PREV_REORDERPOINT;
            OrderingGuidance.Rows.Add(orderingGuidane_Label_MinOrder);
            orderingGuidane_Label_MinOrder = OrderingGuidance.NewRow();
            orderingGuidane_Label_MinOrder["FieldName"] = "MinimumOrder";
            orderingGuidane_Label_MinOrder["FieldCaption"] = AppResource.LBL_MIN_ORDER;
            OrderingGuidance.Rows.Add(orderingGuidane_Label_MinOrder);
            orderingGuidane_Label_MinOrder = OrderingGuidance.NewRow();
            orderingGuidane_Label_MinOrder["FieldName"] = "MPQ";
            orderingGuidane_Label_MinOrder["FieldCaption"] = AppResource.SUPPLIER_COLUMN_MPQ;
            OrderingGuidance.Rows.Add(orderingGuidane_Label_MinOrder);
            orderingGuidane_Label_MinOrder = OrderingGuidance.NewRow();
            orderingGuidane_Label_MinOrder["FieldName"] = "SuggestedQty.";
            orderingGuidane_Label_MinOrder["FieldCaption"] = "Suggested Qty.";
            OrderingGuidance.Rows.Add(orderingGuidane_Label_MinOrder);
            orderingGuidane_Label_MinOrder = OrderingGuidance.NewRow();
            orderingGuidane_Label_MinOrder["FieldName"] = "Committed";
            orderingGuidane_Label_MinOrder["FieldCaption"] = AppResource.LBL_COMMITTED;
            OrderingGuidance.Rows.Add(orderingGuidane_Label_MinOrder);
            orderingGuidane_Label_MinOrder = OrderingGuidance.NewRow();
            orderingGuidane_Label_MinOrder["FieldName"] = "Cost";
            orderingGuidane_Label_MinOrder["FieldCaption"] = AppResource.COL_CAPTION_COST;
            OrderingGuidance.Rows.Add(orderingGuidane_Label_MinOrder);
            orderingGuidane_Label_MinOrder = OrderingGuidance.NewRow();
            orderingGuidane_Label_MinOrder["FieldName"] = "LastCost";
            orderingGuidane_Label_MinOrder["FieldCaption"] = AppResource.ITEM_COLCAP_LASTCOST;
            OrderingGuidance.Rows.Add(orderingGuidane_Label_MinOrder);
            orderingGuidane_Label_MinOrder = OrderingGuidance.NewRow();
            orderingGuidane_Label_MinOrder["FieldName"] = "Price";
            orderingGuidane_Label_MinOrder["FieldCaption"] = AppResource.LBL_PRICE;
            OrderingGuidance.Rows.Add(orderingGuidane_Label_MinOrder);
            SalesHistory = new DataTable();
            SalesHistory.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("FieldName", typeof(string)),
                new DataColumn("FieldCaption", typeof(string)),
                new DataColumn("Value", typeof(string))
                {
                    DefaultValue = DBNull.Value
                }
            });
            // Period keys map to localized captions, and the same six periods are repeated under
            // each measure.
            string[] array = new string[]
            { "This week",
                "Last week",
                "This month",
                "Last month",
                "This year",
                "Last year" };
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(array[0], AppResource.LBL_THIS_WEEK);
            dictionary.Add(array[1], AppResource.LBL_LASE_WEEK);
            dictionary.Add(array[2], AppResource.LBL_THIS_MONTH);
            dictionary.Add(array[3], AppResource.LBL_LAST_MONTH);
            dictionary.Add(array[4], AppResource.LBL_THIS_YEAR);
            dictionary.Add(array[5], AppResource.LBL_LAST_YEAR);
            string[] array2 = new string[]
            { "Quantity",
                "Sales",
                "Profit" };
            Dictionary<string, string> dictionary2 = new Dictionary<string, string>();
            dictionary2.Add(array2[0], AppResource.LBL_QUANTITY);
            dictionary2.Add(array2[1], AppResource.RECEIPTFORMAT_LBL_SALES);
            dictionary2.Add(array2[2], AppResource.LBL_PROFIT);
            string[] array3 = array2;
            // Each measure header row is followed by its six period rows, giving 21 rows with
            // headers at 0, 7 and 14.
            for (int i = 0; i < array3.Length; i++)
            {
                string text = array3[i];
                DataRow dataRow = SalesHistory.NewRow();
                dataRow["FieldName"] = text;
                dataRow["FieldCaption"] = dictionary2[text];
                SalesHistory.Rows.Add(dataRow);
                string[] array4 = array;
                for (int j = 0; j < array4.Length; j++)
                {
                    string text2 = array4[j];
                    DataRow dataRow2 = SalesHistory.NewRow();
                    dataRow2["FieldName"] = text2;
                    dataRow2["FieldCaption"] = dictionary[text2];
                    SalesHistory.Rows.Add(dataRow2);
                }
            }
            KPIData = new DataTable();
            KPIData.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("FieldName", typeof(string)),
                new DataColumn("FieldCaption", typeof(string)),
                new DataColumn("Value", typeof(string))
                {
                    DefaultValue = DBNull.Value
                }
            });
            // The order must match the indexes in KPIData_bind: margin, margin percent, turns by
            // cost, turns by quantity, GMROI, GMROI percent.
            DataRow dataRow3 = KPIData.NewRow();
            dataRow3["FieldName"] = "ProfitMargin";
            dataRow3["FieldCaption"] = "Profit Margin";
            KPIData.Rows.Add(dataRow3);
            dataRow3 = KPIData.NewRow();
            dataRow3["FieldName"] = "ProfitMarginPercent";
            dataRow3["FieldCaption"] = "Profit Margin%";
            KPIData.Rows.Add(dataRow3);
            dataRow3 = KPIData.NewRow();
            dataRow3["FieldName"] = "InvTurnsByCost";
            dataRow3["FieldCaption"] = "Inv Turns by Cost";
            KPIData.Rows.Add(dataRow3);
            dataRow3 = KPIData.NewRow();
            dataRow3["FieldName"] = "InvTurnsByQty";
            dataRow3["FieldCaption"] = "Inv Turns by Qty.";
            KPIData.Rows.Add(dataRow3);
            dataRow3 = KPIData.NewRow();
            dataRow3["FieldName"] = "GMROI";
            dataRow3["FieldCaption"] = "GMROI";
            KPIData.Rows.Add(dataRow3);
            dataRow3 = KPIData.NewRow();
            dataRow3["FieldName"] = "GMROIPercent";
            dataRow3["FieldCaption"] = "GMROI%";
            KPIData.Rows.Add(dataRow3);
            // Starts with no rows; OrderHistory_bind fills it on each load.
            OrderHistory = new DataTable("orderHistory");
            OrderHistory.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("FieldName", typeof(string)),
                new DataColumn("FieldCaption", typeof(string)),
                new DataColumn("Value", typeof(string))
            });
        }
    }
}
