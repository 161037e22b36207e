/*
 * Wraps a set of designer-built SQL commands for physical inventory counts. They read count
 * headers and their entry rows, list items filtered by category, department or supplier, insert,
 * update and delete headers and entries, and check whether a code is already used. Each public
 * method binds one prepared SqlCommand to the caller's connection or transaction, sets its
 * parameters, and then fills a new DataSet, returns a row count, or returns a scalar. The commands
 * are fields built once in InitializeComponent, so their parameter values and connections persist
 * between calls; the two filtered item queries append a WHERE clause and restore the text
 * afterward.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Globalization;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Summary description for CommandPhysicalInventory.
    /// </summary>
    public class CommandPhysicalInventory : System.ComponentModel.Component
    {
        /// <summary>
        /// Most commands get this connection at design time, but every public method assigns the
        /// caller's connection or tran.Connection to its command before running it, so this is only
        /// the initial value.
        /// </summary>
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Data.SqlClient.SqlCommand cmdInitialiseTempTable;
        private System.Data.SqlClient.SqlCommand cmdSelectAllItems;
        /// <summary>
        /// Holds the row count from the last UpdatePhysicalInventory, DeletePhysicalInv or
        /// DeletePhysicalInvEntry call; each of those overwrites it, and a failed update leaves 0.
        /// </summary>
        private int Result = 0;
        private System.Data.SqlClient.SqlCommand cmdGetAllInventory;
        private System.Data.SqlClient.SqlCommand cmdSelectLastCount;
        private System.Data.SqlClient.SqlCommand SupplierList;
        private System.Data.SqlClient.SqlCommand cmdGetSupWiseItem;
        private System.Data.SqlClient.SqlCommand cmdSelectPhysicalInvEntry;
        private System.Data.SqlClient.SqlCommand sqlCmdGetAllCategory_SelGroup;
        private System.Data.SqlClient.SqlCommand DepartmentList;
        private System.Data.SqlClient.SqlCommand cmdSelectAllItem_SelGroup;
        /// <summary>
        /// Only cmdSelectAllItem_SelGroup is attached to this connection at design time, and
        /// SelectAllItem_SelGroup replaces it with tran.Connection before use.
        /// </summary>
        private System.Data.SqlClient.SqlConnection sqlConnection2;
        /// <summary>
        /// Its text matches rows that have the same Code but a different ID; it has no design-time
        /// connection, so selectDuplicateCode supplies one.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlCheckDupCode;
        private System.Data.SqlClient.SqlCommand cmdInsertPhysicalInventory;
        private System.Data.SqlClient.SqlCommand cmdUpdatePhysicalInventory;
        private System.Data.SqlClient.SqlCommand sqlCmdGetPhysicalInventory;
        private System.Data.SqlClient.SqlCommand cmdInsert;
        private System.Data.SqlClient.SqlCommand sqlCmdGetPhysicalInventoryCode;
        private System.Data.SqlClient.SqlCommand cmdAllItemsToTempTable;
        private System.Data.SqlClient.SqlCommand cmdAllPhysicalInventoryEntry;
        private System.Data.SqlClient.SqlCommand sqlCmdGetMaxCode;
        private System.Data.SqlClient.SqlCommand sqlDeleteAllItemsEntry;
        private System.Data.SqlClient.SqlCommand SqlSelectForEditMode;
        private System.Data.SqlClient.SqlCommand sqlDeletePhyInventory;
        private System.Data.SqlClient.SqlCommand sqlCopyPhysicalInventory;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CommandPhysicalInventory()
        {
            //This call is required by the Component Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Adding the component to the container lets the container dispose it together with its
        /// other members.
        /// </summary>
        public CommandPhysicalInventory(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        //Method For Select All ItemsP
        public DataSet SelectAllItem_SelGroup(SqlTransaction tran)
        {
            SqlDataAdapter dataAdapter;
            DataSet ds = new DataSet();
            // A command enlisted in a transaction must use that transaction's connection, so both
            // are taken from tran.
            cmdSelectAllItem_SelGroup.Connection = tran.Connection;
            cmdSelectAllItem_SelGroup.Transaction = tran;
            dataAdapter = new SqlDataAdapter(cmdSelectAllItem_SelGroup);
            dataAdapter.Fill(ds);
            DataSet SelectAllItemSelGroup = ds;
            return SelectAllItemSelGroup;
        }
        public DataSet SelectPhysicalInventory(SqlConnection con, int ID)
        {
            SqlDataAdapter dataAdapter;
            DataSet ds = new DataSet();
            // Fill opens con if it is closed and closes it again afterward; the table holds the
            // matching header row, or no rows for an unknown ID.
            sqlCmdGetPhysicalInventory.Connection = con;
            sqlCmdGetPhysicalInventory.Parameters["@ID"].Value = ID;
            dataAdapter = new SqlDataAdapter(sqlCmdGetPhysicalInventory);
            dataAdapter.Fill(ds);
            DataSet SelectPhysicalInventory = ds;
            return SelectPhysicalInventory;
        }
        //Method For Select All ItemsP
        public DataSet SelectPhysicalInvEntry(SqlConnection con)
        {
            SqlDataAdapter dataAdapter;
            DataSet ds = new DataSet();
            // Takes no filter and returns whatever the command's resource text selects; the
            // overload further down takes a transaction and an ID instead.
            cmdAllPhysicalInventoryEntry.Connection = con;
            dataAdapter = new SqlDataAdapter(cmdAllPhysicalInventoryEntry);
            dataAdapter.Fill(ds);
            DataSet SelectPhysicalInvEntry = ds;
            return SelectPhysicalInvEntry;
        }
        //Method For GetPhysicalInventory based on code
        public DataSet SelectPhysicalInvCode(SqlConnection con, string Code)
        {
            SqlDataAdapter dataAdapter;
            DataSet ds = new DataSet();
            sqlCmdGetPhysicalInventoryCode.Connection = con;
            // Exact match on Code; the table holds an ID and Code row for each record whose Code
            // equals the argument, or none.
            sqlCmdGetPhysicalInventoryCode.Parameters["@Code"].Value = Code;
            dataAdapter = new SqlDataAdapter(sqlCmdGetPhysicalInventoryCode);
            dataAdapter.Fill(ds);
            DataSet SelectPhysicalInvCode = ds;
            return SelectPhysicalInvCode;
        }
        //Method for BlankInventory
        public DataSet BlankInventory(SqlTransaction tran)
        {
            SqlDataAdapter dataAdapter;
            DataSet ds = new DataSet();
            DataSet BlankInventory = null;
            // Any failure, including a column name below that the query did not return
            // (Columns[name] then yields null), is caught and turns into a null return, so callers
            // must check for null before reading Tables.
            try
            {
                cmdInitialiseTempTable.Connection = tran.Connection;
                cmdInitialiseTempTable.Transaction = tran;
                dataAdapter = new SqlDataAdapter(cmdInitialiseTempTable);
                dataAdapter.Fill(ds);
                // These defaults make rows added to the table later start with 0 in each ID,
                // price, cost, quantity and status column and an empty BinLocation instead of
                // DBNull.
                ds.Tables[0].Columns["ID"].DefaultValue = 0;
                ds.Tables[0].Columns["PhysicalInventoryID"].DefaultValue = 0;
                ds.Tables[0].Columns["QuantitySold"].DefaultValue = 0;
                ds.Tables[0].Columns["StoreID"].DefaultValue = 0;
                ds.Tables[0].Columns["ReasonCodeID"].DefaultValue = 0;
                ds.Tables[0].Columns["Price"].DefaultValue = 0;
                ds.Tables[0].Columns["BinLocation"].DefaultValue = "";
                ds.Tables[0].Columns["Cost"].DefaultValue = 0;
                ds.Tables[0].Columns["QuantityCounted"].DefaultValue = 0;
                ds.Tables[0].Columns["QuantitySold"].DefaultValue = 0;
                ds.Tables[0].Columns["QuantityReturned"].DefaultValue = 0;
                ds.Tables[0].Columns["QuantityXferIn"].DefaultValue = 0;
                ds.Tables[0].Columns["QuantityXferOut"].DefaultValue = 0;
                ds.Tables[0].Columns["QuantityAdjusted"].DefaultValue = 0;
                ds.Tables[0].Columns["QuantityToOffline"].DefaultValue = 0;
                ds.Tables[0].Columns["QuantityFromOffline"].DefaultValue = 0;
                ds.Tables[0].Columns["QuantityRefreshed"].DefaultValue = 0;
                ds.Tables[0].Columns["Status"].DefaultValue = 0;
                BlankInventory = ds;
            }
            catch (System.Exception ex)
            {
                string errmsg = ex.ToString();
                ds = null;
                BlankInventory = ds;
            }
            //Return the dataset
            return BlankInventory;
        }

        //Method for Item List
        public DataSet SelectAllPhysicalInventory(SqlTransaction tran, string filterStr, string param)
        {
            DataSet ds = new DataSet();
            cmdGetAllInventory.Connection = tran.Connection;
            cmdGetAllInventory.Transaction = tran;
            // The base text is saved so the finally block can put it back; without that, the WHERE
            // clause would stay on the shared command and the next call would append a second one.
            string oldstr = cmdGetAllInventory.CommandText;
            // An empty filter becomes the literal null, so SelCat or SelDpt produce IN (null),
            // which matches no rows, rather than the invalid IN ().
            bool isNull = (filterStr == "");
            if (isNull)
            {
                filterStr = "null";
            }
            bool SelCat = (param == "SelCat");
            if (SelCat)
            {
                // Example: param "SelCat" with filterStr " 3,5 " appends a new line and where
                // ItemType <> 7 and Item.CategoryID IN (3,5)  ORDER BY Item.ID; filterStr goes in
                // as SQL text, so it must be a comma list of IDs.
                cmdGetAllInventory.CommandText = cmdGetAllInventory.CommandText + "\nwhere ItemType <> 7 and Item.CategoryID IN (" + filterStr.Trim() + ")  ORDER BY Item.ID";
            }
            else
            {
                bool SelDpt = (param == "SelDpt");
                if (SelDpt)
                {
                    cmdGetAllInventory.CommandText = cmdGetAllInventory.CommandText + "\nwhere ItemType <> 7 and Item.DepartmentID IN (" + filterStr.Trim() + ")  ORDER BY Item.ID";
                }
                else
                {
                    bool SpecFilter = (param == "SpecFilter");
                    if (SpecFilter)
                    {
                        // SpecFilter appends filterStr untrimmed and without a where keyword, so
                        // the caller's string must carry its own leading whitespace and whole
                        // clause. Any param other than these three names runs the base text
                        // unchanged.
                        cmdGetAllInventory.CommandText = cmdGetAllInventory.CommandText + filterStr + " ORDER BY Item.ID";
                    }
                }
            }
            try
            {
                SqlDataAdapter dataAdapter = new SqlDataAdapter(cmdGetAllInventory);
                dataAdapter.Fill(ds);
            }
            finally
            {
                cmdGetAllInventory.CommandText = oldstr;
            }
            DataSet SelectAllPhysicalInventory = ds;
            return SelectAllPhysicalInventory;
        }

        //Method for LastCount
        public DataSet LastCount(SqlTransaction tran, string date, string time)
        {
            SqlDataAdapter dataAdapter;
            DataSet ds = new DataSet();
            DataSet LastCount = null;
            try
            {
                cmdSelectLastCount.Connection = tran.Connection;
                cmdSelectLastCount.Transaction = tran;
                // The two strings must join to a two-digit month and day, a four-digit year and
                // 24-hour time with seconds; a month written as 3 instead of 03 makes ParseExact
                // throw, and the catch below returns null.
                DateTime date1 = DateTime.ParseExact(date + " " + time, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                cmdSelectLastCount.Parameters["@P1"].Value = date1;
                dataAdapter = new SqlDataAdapter(cmdSelectLastCount);
                dataAdapter.Fill(ds);
                LastCount = ds;
            }
            catch (System.Exception ex)
            {
                string errmsg = ex.ToString();
                ds = null;
                LastCount = ds;
            }
            //Return the dataset
            return LastCount;
        }

        /// <summary>
        /// Runs the insert inside tran and returns the scalar that the insert text yields,
        /// converted to int; a null scalar becomes 0. Exceptions are not caught here, so a failure
        /// reaches the caller, which owns the transaction.
        /// </summary>
        public int InsertPhysicalInventory(SqlTransaction tran, System.Collections.Hashtable hsPhysicalInv)
        {
            cmdInsertPhysicalInventory.Connection = tran.Connection;
            cmdInsertPhysicalInventory.Transaction = tran;
            cmdInsertPhysicalInventory.Parameters["@Code"].Value = hsPhysicalInv["Code"];
            cmdInsertPhysicalInventory.Parameters["@StoreID"].Value = hsPhysicalInv["StoreID"];
            cmdInsertPhysicalInventory.Parameters["@Status"].Value = hsPhysicalInv["Status"];
            cmdInsertPhysicalInventory.Parameters["@Description"].Value = hsPhysicalInv["Description"];
            cmdInsertPhysicalInventory.Parameters["@OpenTime"].Value = hsPhysicalInv["OpenTime"];
            // Hashtable returns null for an absent key, so a missing or null CloseTime or
            // LastRefresh is sent as DBNull and stored as NULL.
            cmdInsertPhysicalInventory.Parameters["@CloseTime"].Value = hsPhysicalInv["CloseTime"] == null ? System.DBNull.Value as object : hsPhysicalInv["CloseTime"];
            cmdInsertPhysicalInventory.Parameters["@LastRefresh"].Value = hsPhysicalInv["LastRefresh"] == null ? System.DBNull.Value as object : hsPhysicalInv["LastRefresh"];
            Object obj = Convert.ToInt32(cmdInsertPhysicalInventory.ExecuteScalar());
            int intResult = (int)obj;

            return intResult;
        }
        //Method for UpdatePhysicalInventory
        public int UpdatePhysicalInventory(SqlTransaction tran, System.Collections.Hashtable hsPhysicalInv)
        {
            try
            {
                cmdUpdatePhysicalInventory.Connection = tran.Connection;
                cmdUpdatePhysicalInventory.Transaction = tran;
                cmdUpdatePhysicalInventory.Parameters["@ID"].Value = hsPhysicalInv["ID"];
                cmdUpdatePhysicalInventory.Parameters["@StoreID"].Value = hsPhysicalInv["StoreID"];
                cmdUpdatePhysicalInventory.Parameters["@Code"].Value = hsPhysicalInv["Code"];
                cmdUpdatePhysicalInventory.Parameters["@Status"].Value = hsPhysicalInv["Status"];
                cmdUpdatePhysicalInventory.Parameters["@Description"].Value = hsPhysicalInv["Description"];
                // Unlike the insert, OpenTime is also mapped from null to DBNull here.
                cmdUpdatePhysicalInventory.Parameters["@OpenTime"].Value = hsPhysicalInv["OpenTime"] == null ? System.DBNull.Value as object : hsPhysicalInv["OpenTime"];
                cmdUpdatePhysicalInventory.Parameters["@CloseTime"].Value = hsPhysicalInv["CloseTime"] == null ? System.DBNull.Value as object : hsPhysicalInv["CloseTime"];
                cmdUpdatePhysicalInventory.Parameters["@LastRefresh"].Value = hsPhysicalInv["LastRefresh"] == null ? System.DBNull.Value as object : hsPhysicalInv["LastRefresh"];

                // ExecuteNonQuery returns the number of rows changed, so 0 means no row had the
                // given ID; the catch below also yields 0, so the caller sees the same value for a
                // failed update and an unmatched one.
                Result = cmdUpdatePhysicalInventory.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                string errmsg = ex.ToString();
                Result = 0;
            }
            //Return the result
            return Result;
        }
        //For Checking whether code is entry or not
        public bool selectDuplicateCode(SqlConnection con, int ID, string Code)
        {
            // Returns true when another record, with a different ID, already uses Code: with ID 5
            // and Code A1 the result is false if only record 5 has A1, and true if record 8 has it
            // too.
            bool ExistFlag = false;
            sqlCheckDupCode.Connection = con;
            sqlCheckDupCode.Parameters["@ID"].Value = ID;
            sqlCheckDupCode.Parameters["@Code"].Value = Code;
            // con must already be open, because ExecuteReader, unlike Fill, does not open it;
            // HasRows alone decides the answer.
            SqlDataReader reader = sqlCheckDupCode.ExecuteReader(CommandBehavior.SingleResult);
            bool bFlag = reader.HasRows;
            if (bFlag)
            {
                reader.Read();
                ExistFlag = true;
            }
            // A SqlConnection cannot run another command while a reader on it is open unless
            // multiple active result sets are enabled, so closing the reader frees con for later
            // calls.
            reader.Close();
            return ExistFlag;
        }
        //delete PhysicalInventory
        public int DeletePhysicalInv(SqlTransaction tran, int PhysicalInvID)
        {
            // Removes the header row with this ID and returns the rows deleted; its entry rows are
            // removed separately by DeletePhysicalInvEntry, which takes the same value.
            sqlDeletePhyInventory.Connection = tran.Connection;
            sqlDeletePhyInventory.Transaction = tran;
            sqlDeletePhyInventory.Parameters["@ID"].Value = PhysicalInvID;
            return Result = sqlDeletePhyInventory.ExecuteNonQuery();
        }

        //delete PhysicalInventoryEntry
        public int DeletePhysicalInvEntry(SqlTransaction tran, int PhysicalInvID)
        {
            sqlDeleteAllItemsEntry.Connection = tran.Connection;
            sqlDeleteAllItemsEntry.Transaction = tran;
            // Deletes every entry row linked to the header and returns how many were removed, 0
            // when the header had none.
            sqlDeleteAllItemsEntry.Parameters["@PhysicalInventoryID"].Value = PhysicalInvID;
            return Result = sqlDeleteAllItemsEntry.ExecuteNonQuery();
        }
        //Method for Item Entry
        public int InsertIntoPhysicalInventoryEntry(SqlTransaction tran, System.Int32 hsPhysicalInv)
        {
            // Runs cmdInsert's resource text inside tran and returns its scalar as an int, 0 when
            // the query returns no row; a DBNull scalar makes Convert.ToInt32 throw.
            cmdInsert.Connection = tran.Connection;
            cmdInsert.Transaction = tran;
            Object obj = Convert.ToInt32(cmdInsert.ExecuteScalar());
            int intResult = (int)obj;

            return intResult;
        }

        //Method For Select All Department
        public DataSet SelectAllDepartments(SqlConnection con)
        {
            SqlDataAdapter dataAdapter;
            DataSet ds = new DataSet();
            // The text adds a placeholder row with ID 0 and Name <Not Assign> to the real
            // departments through UNION, which also drops duplicate rows; the placeholder is
            // selected without a FROM, so it appears even when Department is empty.
            DepartmentList.Connection = con;
            dataAdapter = new SqlDataAdapter(DepartmentList);
            dataAdapter.Fill(ds);
            DataSet SelectAllDepartments = ds;
            return SelectAllDepartments;
        }
        //Method For Select All Category Category
        public DataSet SelectAllCategories(SqlConnection con)
        {
            SqlDataAdapter dataAdapter;
            DataSet ds = new DataSet();
            // The query text comes from the component's resources; the DataSet holds whatever
            // tables it returns.
            sqlCmdGetAllCategory_SelGroup.Connection = con;
            dataAdapter = new SqlDataAdapter(sqlCmdGetAllCategory_SelGroup);
            dataAdapter.Fill(ds);
            DataSet SelectAllCategories = ds;
            return SelectAllCategories;
        }

        //Method For Select All Suppliers
        public DataSet SelectAllSuppliers(SqlConnection con)
        {
            SqlDataAdapter dataAdapter;
            DataSet ds = new DataSet();
            // The placeholder row with ID 0 is selected FROM Supplier, so it appears once (UNION
            // removes repeats) when Supplier has rows and not at all when Supplier is empty.
            SupplierList.Connection = con;
            dataAdapter = new SqlDataAdapter(SupplierList);
            dataAdapter.Fill(ds);
            DataSet SelectAllSuppliers = ds;
            return SelectAllSuppliers;
        }

        //Method for Item List
        public DataSet SelectSuppWiseInventory(SqlTransaction tran, string filterStr, string param)
        {
            DataSet ds = new DataSet();
            cmdGetSupWiseItem.Connection = tran.Connection;
            cmdGetSupWiseItem.Transaction = tran;
            // Uses the same save-and-restore pattern as SelectAllPhysicalInventory; the finally
            // block removes the suffix even if Fill throws.
            string oldstr = cmdGetSupWiseItem.CommandText;
            bool isNull = (filterStr == "");
            if (isNull)
            {
                filterStr = "null";
            }
            bool SelSup = (param == "SelSup");
            if (SelSup)
            {
                // SelSup filters on SupplierList.SupplierID from the base query and SelPriSup on
                // Item.SupplierID; for example filterStr " 4 " yields IN (4). Any other param runs
                // the base text with no WHERE.
                cmdGetSupWiseItem.CommandText = cmdGetSupWiseItem.CommandText + "\nwhere ItemType <> 7 and SupplierList.SupplierID IN (" + filterStr.Trim() + ")  ORDER BY Item.ID";
            }
            else
            {
                bool SelPriSup = (param == "SelPriSup");
                if (SelPriSup)
                {
                    cmdGetSupWiseItem.CommandText = cmdGetSupWiseItem.CommandText + "\nwhere ItemType <> 7 and Item.SupplierID IN (" + filterStr.Trim() + ")  ORDER BY Item.ID";
                }
            }
            try
            {
                SqlDataAdapter dataAdapter = new SqlDataAdapter(cmdGetSupWiseItem);
                dataAdapter.Fill(ds);
            }
            finally
            {
                cmdGetSupWiseItem.CommandText = oldstr;
            }
            DataSet SelectSuppWiseInventory = ds;
            return SelectSuppWiseInventory;
        }

        //Method For Select All Physical Inventory
        public DataSet SelectPhysicalInvEntry(SqlTransaction tran, int ID)
        {
            SqlDataAdapter dataAdapter;
            DataSet ds = new DataSet();
            cmdSelectPhysicalInvEntry.Connection = tran.Connection;
            cmdSelectPhysicalInvEntry.Transaction = tran;
            // Returns the entries of one count, selected by ID within tran, unlike the connection
            // overload above, which takes no ID.
            cmdSelectPhysicalInvEntry.Parameters["@ID"].Value = ID;
            dataAdapter = new SqlDataAdapter(cmdSelectPhysicalInvEntry);
            dataAdapter.Fill(ds);
            DataSet SelectPhysicalInvEntry = ds;
            return SelectPhysicalInvEntry;
        }
        //Method For SelectP hysican Inv Max Code
        public DataSet SelectPhysicalInvMaxCode(SqlTransaction tran)
        {
            SqlDataAdapter dataAdapter;
            DataSet ds = new DataSet();
            sqlCmdGetMaxCode.Connection = tran.Connection;
            sqlCmdGetMaxCode.Transaction = tran;
            // The result is one row with column MaxID; on an empty PhysicalInventory table, MAX
            // still returns that row with a DBNull value, so callers must check for it before
            // converting.
            dataAdapter = new SqlDataAdapter(sqlCmdGetMaxCode);
            dataAdapter.Fill(ds);
            DataSet SelectPhysicalInvMaxCode = ds;
            return SelectPhysicalInvMaxCode;
        }
        //Method for SelectPhysicalInvEditMode
        public DataSet SelectPhysicalInvEditMode(SqlTransaction tran, int PhyInvID)
        {
            SqlDataAdapter dataAdapter;
            DataSet ds = new DataSet();
            SqlSelectForEditMode.Connection = tran.Connection;
            SqlSelectForEditMode.Transaction = tran;
            // The count's ID fills @ID; the query text, and so the returned columns, come from the
            // component's resources.
            SqlSelectForEditMode.Parameters["@ID"].Value = PhyInvID;
            dataAdapter = new SqlDataAdapter(SqlSelectForEditMode);
            dataAdapter.Fill(ds);
            DataSet SelectPhysicalInvEditMode = ds;
            return SelectPhysicalInvEditMode;
        }

        //Method for SelectCopyPhysicalInv
        public DataSet SelectCopyPhysicalInv(SqlTransaction tran, int PhyInvID)
        {
            SqlDataAdapter dataAdapter;
            DataSet ds = new DataSet();
            sqlCopyPhysicalInventory.Connection = tran.Connection;
            sqlCopyPhysicalInventory.Transaction = tran;
            // The source count's ID fills @ID; the rows returned are defined by the resource text,
            // and nothing is written by this call itself.
            sqlCopyPhysicalInventory.Parameters["@ID"].Value = PhyInvID;
            dataAdapter = new SqlDataAdapter(sqlCopyPhysicalInventory);
            dataAdapter.Fill(ds);
            DataSet SelectCopyPhysicalInv = ds;
            return SelectCopyPhysicalInv;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is non-null only when the designer created contained components;
            // base.Dispose runs on both paths so Component still raises its Disposed event.
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandPhysicalInventory));
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.cmdInitialiseTempTable = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectAllItems = new System.Data.SqlClient.SqlCommand();
            this.cmdGetAllInventory = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectLastCount = new System.Data.SqlClient.SqlCommand();
            this.SupplierList = new System.Data.SqlClient.SqlCommand();
            this.cmdGetSupWiseItem = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectPhysicalInvEntry = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdGetAllCategory_SelGroup = new System.Data.SqlClient.SqlCommand();
            this.DepartmentList = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectAllItem_SelGroup = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection2 = new System.Data.SqlClient.SqlConnection();
            this.sqlCheckDupCode = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertPhysicalInventory = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdatePhysicalInventory = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdGetPhysicalInventory = new System.Data.SqlClient.SqlCommand();
            this.cmdInsert = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdGetPhysicalInventoryCode = new System.Data.SqlClient.SqlCommand();
            this.cmdAllItemsToTempTable = new System.Data.SqlClient.SqlCommand();
            this.cmdAllPhysicalInventoryEntry = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdGetMaxCode = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteAllItemsEntry = new System.Data.SqlClient.SqlCommand();
            this.SqlSelectForEditMode = new System.Data.SqlClient.SqlCommand();
            this.sqlDeletePhyInventory = new System.Data.SqlClient.SqlCommand();
            this.sqlCopyPhysicalInventory = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=dbserver.example\\SQL2008;Initial Catalog=WAMV17;User ID=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdInitialiseTempTable
            // 
            this.cmdInitialiseTempTable.CommandText = resources.GetString("cmdInitialiseTempTable.CommandText");
            this.cmdInitialiseTempTable.Connection = this.sqlConnection1;
            // 
            // cmdSelectAllItems
            // 
            this.cmdSelectAllItems.CommandText = resources.GetString("cmdSelectAllItems.CommandText");
            this.cmdSelectAllItems.Connection = this.sqlConnection1;
            // 
            // cmdGetAllInventory
            // 
            this.cmdGetAllInventory.CommandText = resources.GetString("cmdGetAllInventory.CommandText");
            this.cmdGetAllInventory.Connection = this.sqlConnection1;

            // cmdSelectLastCount
            // 
            this.cmdSelectLastCount.CommandText = resources.GetString("cmdSelectLastCount.CommandText");
            this.cmdSelectLastCount.Connection = this.sqlConnection1;
            this.cmdSelectLastCount.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@P1", System.Data.SqlDbType.DateTime, 8, "LastCounted")});
            // 
            // SupplierList
            // 
            this.SupplierList.CommandText = "SELECT        0 AS ID1, 0 AS ID, \'<Not Assign>\' AS Name\r\nFROM            Supplier\r\n" +
                "UNION\r\nSELECT        0 AS ID1, ID AS Expr1, SupplierName AS Name\r\nFROM            Su" +
                "pplier AS Supplier_1";
            this.SupplierList.Connection = this.sqlConnection1;
            // 
            // cmdGetSupWiseItem
            // 
            this.cmdGetSupWiseItem.CommandText = resources.GetString("cmdGetSupWiseItem.CommandText");
            this.cmdGetSupWiseItem.Connection = this.sqlConnection1;
            // 
            // cmdSelectPhysicalInvEntry
            // 
            this.cmdSelectPhysicalInvEntry.CommandText = resources.GetString("cmdSelectPhysicalInvEntry.CommandText");
            this.cmdSelectPhysicalInvEntry.Connection = this.sqlConnection1;
            this.cmdSelectPhysicalInvEntry.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "PhysicalInventoryID")});
            // 
            // sqlCmdGetAllCategory_SelGroup
            // 
            this.sqlCmdGetAllCategory_SelGroup.CommandText = resources.GetString("sqlCmdGetAllCategory_SelGroup.CommandText");
            this.sqlCmdGetAllCategory_SelGroup.Connection = this.sqlConnection1;
            // 
            // DepartmentList
            // 
            this.DepartmentList.CommandText = "SELECT        0 AS ID1, 0 AS ID, \'<Not Assign>\' AS Name\r\nUNION\r\nSELECT        0 AS ID1" +
                ", ID AS Expr1, Name\r\nFROM            Department";
            this.DepartmentList.Connection = this.sqlConnection1;
            // 
            // cmdSelectAllItem_SelGroup
            // 
            this.cmdSelectAllItem_SelGroup.CommandText = resources.GetString("cmdSelectAllItem_SelGroup.CommandText");
            this.cmdSelectAllItem_SelGroup.Connection = this.sqlConnection2;
            // 
            // sqlConnection2
            // 
            this.sqlConnection2.ConnectionString = "Data Source=dbserver.example\\SQL2008;Initial Catalog=WAMV17;User ID=sa;Password=<password>";
            this.sqlConnection2.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlCheckDupCode
            // 
            this.sqlCheckDupCode.CommandText = "SELECT        Code\r\nFROM            PhysicalInventory\r\nWHERE        (ID <> @ID) AND" +
                " (Code = @Code)";
            this.sqlCheckDupCode.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "Code")});
            // 
            // cmdInsertPhysicalInventory
            // 
            this.cmdInsertPhysicalInventory.CommandText = resources.GetString("cmdInsertPhysicalInventory.CommandText");
            this.cmdInsertPhysicalInventory.Connection = this.sqlConnection1;
            this.cmdInsertPhysicalInventory.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "Code"),
            new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID"),
            new System.Data.SqlClient.SqlParameter("@Status", System.Data.SqlDbType.Int, 4, "Status"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 100, "Description"),
            new System.Data.SqlClient.SqlParameter("@OpenTime", System.Data.SqlDbType.DateTime, 8, "OpenTime"),
            new System.Data.SqlClient.SqlParameter("@CloseTime", System.Data.SqlDbType.DateTime, 8, "CloseTime"),
            new System.Data.SqlClient.SqlParameter("@LastRefresh", System.Data.SqlDbType.DateTime, 8, "LastRefresh")});
            // 
            // cmdUpdatePhysicalInventory
            // 
            this.cmdUpdatePhysicalInventory.CommandText = resources.GetString("cmdUpdatePhysicalInventory.CommandText");
            this.cmdUpdatePhysicalInventory.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "Code"),
            new System.Data.SqlClient.SqlParameter("@Status", System.Data.SqlDbType.Int, 4, "Status"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 100, "Description"),
            new System.Data.SqlClient.SqlParameter("@OpenTime", System.Data.SqlDbType.DateTime, 8, "OpenTime"),
            new System.Data.SqlClient.SqlParameter("@CloseTime", System.Data.SqlDbType.DateTime, 8, "CloseTime"),
            new System.Data.SqlClient.SqlParameter("@LastRefresh", System.Data.SqlDbType.DateTime, 8, "LastRefresh"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StoreID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlCmdGetPhysicalInventory
            // 
            this.sqlCmdGetPhysicalInventory.CommandText = "SELECT        ID, Status, Code, Description, OpenTime, LastRefresh, CloseTime, Sto" +
                "reID\r\nFROM            PhysicalInventory\r\nWHERE        (ID = @ID)";
            this.sqlCmdGetPhysicalInventory.Connection = this.sqlConnection1;
            this.sqlCmdGetPhysicalInventory.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmdInsert
            // 
            this.cmdInsert.CommandText = resources.GetString("cmdInsert.CommandText");
            // 
            // sqlCmdGetPhysicalInventoryCode
            // 
            this.sqlCmdGetPhysicalInventoryCode.CommandText = "SELECT        ID, Code\r\nFROM            PhysicalInventory\r\nWHERE        (Code =" +
                " @Code)";
            this.sqlCmdGetPhysicalInventoryCode.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "Code")});
            // 
            // cmdAllItemsToTempTable
            // 
            this.cmdAllItemsToTempTable.CommandText = "If EXISTS (SELECT * FROM tempdb.dbo.sysobjects WHERE ID = OBJECT_ID(\'tempdb..#" +
                "#PhysicalInventoryScratch_0_1\'))\r\nBegin\r\nDROP TABLE ##PhysicalInventoryScratch" +
                "_0_1\r\nEnd";
            // 
            // cmdAllPhysicalInventoryEntry
            // 
            this.cmdAllPhysicalInventoryEntry.CommandText = resources.GetString("cmdAllItemsToTempTable.CommandText");
            // 
            // sqlDeleteAllItemsEntry
            // 
            this.sqlDeleteAllItemsEntry.CommandText = "DELETE FROM PhysicalInventoryEntry\r\nWHERE        (PhysicalInventoryID = @Physic" +
                "alInventoryID)";
            this.sqlDeleteAllItemsEntry.Connection = this.sqlConnection1;
            this.sqlDeleteAllItemsEntry.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@PhysicalInventoryID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PhysicalInventoryID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlCmdGetMaxCode
            // 
            this.sqlCmdGetMaxCode.CommandText = "SELECT        MAX(ID) AS MaxID\r\nFROM            PhysicalInventory";
            this.sqlCmdGetMaxCode.Connection = this.sqlConnection1;
            // 
            // SqlSelectForEditMode
            // 
            this.SqlSelectForEditMode.CommandText = resources.GetString("sqlSelectForEditMode.CommandText");
            this.SqlSelectForEditMode.Connection = this.sqlConnection1;
            this.SqlSelectForEditMode.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "PhysicalInventoryID")});
            // 
            // sqlDeletePhyInventory
            // 
            this.sqlDeletePhyInventory.CommandText = "DELETE FROM PhysicalInventory\r\nWHERE        (ID = @ID)";
            this.sqlDeletePhyInventory.Connection = this.sqlConnection1;
            this.sqlDeletePhyInventory.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlCopyPhysicalInventory
            // 
            this.sqlCopyPhysicalInventory.CommandText = resources.GetString("sqlCopyPhysicalInventory.CommandText");
            this.sqlCopyPhysicalInventory.Connection = this.sqlConnection1;
            this.sqlCopyPhysicalInventory.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "Expr1")});

        }
        #endregion
    }
}
