/*
 * Builds rrTable descriptions on request: each one has a table name, a caption, a key, typed
 * columns with captions mostly taken from AppResource, and named relations to other tables. The
 * string indexer lower-cases a key and sends it to one private builder method. Each builder
 * constructs a new rrTable, so every lookup returns a fresh object and nothing is cached between
 * calls. AddColumns works the other way, appending column sets to a table the caller already
 * holds. Customer and supplier tables also gain user-captioned custom columns, keeping only those
 * whose caption is filled in.
 */
using System;
using System.Collections.Generic;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Core.Shared.Helper;
using MELDADEX.APP.Resources;
using MELDADEX.APP.DB;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Usage class
    /// </summary>
    public class TableSchema
    {
        /// <summary>
        /// Contain session param
        /// </summary>
        protected SessionRMS _session;

        /// <summary>
        /// Create constructor.To get the session 
        /// </summary>
        /// <param name="session">Param is <see cref="SessionRMS"/> type object</param>
        public TableSchema(SessionRMS session)
        {
            // The session is stored without any check, so a null session is kept as given. The
            // field is protected, which makes it reachable from derived classes; those can also
            // override the virtual indexer and AddColumns.
            _session = session;
        }

        /// <summary>
        /// Using Schema of table object.Usage
        /// </summary>
        /// <param name="index">Param is a <see cref="String"/> type object</param>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        public virtual rrTable this[string index]
        {
            // The getter does all its work on every access: it matches the key, builds a new table
            // and returns it. Two reads with the same key therefore give two separate objects, and
            // changing one does not affect the other.
            get
            {
                // Lower-casing makes the lookup ignore case, so "ItemList", "ITEMLIST" and
                // "itemlist" all reach the "itemlist" case below. ToLower uses the current
                // culture's casing rules. A null index throws a NullReferenceException here,
                // before any matching.
                string name = index.ToLower();
                // tbl stays null when no case below matches, so an unknown key such as "items"
                // returns null rather than throwing. Callers must test the result before they use
                // it.
                rrTable tbl = null;
                // Every case label is written in lower case to match the lowered key. Several
                // labels call the same builder, so different keys can yield tables with identical
                // names, columns and relations.
                switch (name)
                {
                    // Each case only assigns the builder's result and breaks, so no case falls
                    // through into another.
                    case "inventoryoffline":
                        tbl = this.InventoryOffline();
                        break;

                    case "netdisplaychannel":
                        tbl = this.NetDisplayChannel();
                        break;

                    case "reasoncode":
                        tbl = this.ReasonCode();
                        break;

                    case "timeclock":
                        tbl = this.TimeClock();
                        break;

                    case "poledisplaymessage":
                        tbl = this.PoleDisplayMessage();
                        break;

                    case "posprofile":
                        tbl = this.POSProfile();
                        break;

                    // "tendertypes" calls Tender(), the same builder as the "tender" case further
                    // down. Both keys therefore give a table named Tender with Code and
                    // Description columns and a Currency relation.
                    case "tendertypes":
                        tbl = this.Tender();
                        break;

                    case "salesrepresentative":
                        tbl = this.SalesRepresentative();
                        break;

                    case "shippingcarrier":
                        tbl = this.ShippingCarrier();
                        break;

                    // "registers" gives a table with a number, a description and seven Boolean
                    // device columns, as built by Registers() below.
                    case "registers":
                        tbl = this.Registers();
                        break;

                    // "checks" reaches a builder whose table name is "Check", in the singular, so
                    // the key and the table name differ.
                    case "checks":
                        tbl = this.Checks();
                        break;

                    // The label is matched exactly as spelled, so callers must pass
                    // "shppingaddress" in some casing to reach the builder. That builder produces
                    // a table named shipto.
                    case "shppingaddress":
                        tbl = this.ShppingAddress();
                        break;

                    // "department" and "purchasedepartment" (below) both call Department(), so
                    // they yield the same two-column table.
                    case "department":
                        tbl = this.Department();
                        break;

                    // "category" and "purchasecategory" (below) share Category(), including its
                    // DepartmentID column and its relation.
                    case "category":
                        tbl = this.Category();
                        break;

                    // "supplier" calls the parameterless Supplier(), which adds custom columns and
                    // two extra relations. AddColumns("SUPPLIER") calls the overload that takes a
                    // table and does not add these.
                    case "supplier":
                        tbl = this.Supplier();
                        break;

                    // "customer" and "purchasecustomer" (below) share Customer(), so both include
                    // whichever custom columns have captions at the time of the call.
                    case "customer":
                        tbl = this.Customer();
                        break;

                    case "itemclass":
                        tbl = this.ItemClass();
                        break;

                    // "serial" and "rrserial" (next case) go to different builders. Only the
                    // "rrserial" table has the Status option column.
                    case "serial":
                        tbl = this.Serial();
                        break;

                    case "rrserial":
                        tbl = this.RRSerial();
                        break;

                    case "bbitem":
                        tbl = this.BBitem();
                        break;

                    case "tender":
                        tbl = this.Tender();
                        break;

                    // The "gv" key yields a table named Item with a lookup code and a description.
                    case "gv":
                        tbl = this.GV();
                        break;

                    // The key "poh_batch" does not match the builder's name: it reaches
                    // POH_ReqBatch().
                    case "poh_batch":
                        tbl = this.POH_ReqBatch();
                        break;

                    case "lemoncategory":
                        tbl = this.LemonCategory();
                        break;

                    case "lemonsiccode":
                        tbl = this.LemonSICCode();
                        break;

                    // "itemlist" and "purchaseitem" (below) both go through ItemList(), which
                    // takes its columns from AddItemListColumns.
                    case "itemlist":
                        tbl = this.ItemList();
                        break;

                    // "matrixitemlist" builds a table keyed on two columns, unlike most tables
                    // here, which take a single ID key.
                    case "matrixitemlist":
                        tbl = this.MatrixItemList();
                        break;

                    case "itemtax":
                        tbl = this.ItemTax();
                        break;

                    // "dimensionlist" reaches DimensionList(), whose table is named Dimension.
                    case "dimensionlist":
                        tbl = this.DimensionList();
                        break;

                    case "salestax":
                        tbl = this.SalesTax();
                        break;

                    // The key "qtydiscount" maps to QuantityDiscount(), a table with a single
                    // Description column.
                    case "qtydiscount":
                        tbl = this.QuantityDiscount();
                        break;

                    case "itemmessage":
                        tbl = this.ItemMessage();
                        break;

                    case "touchscreenkeyboard":
                        tbl = this.TouchScreenKeyboard();
                        break;

                    // "receipt" and "receiptformat" (next case) both call Receipt(), so the two
                    // keys give identical tables.
                    case "receipt":
                        tbl = this.Receipt();
                        break;

                    case "receiptformat":
                        tbl = this.Receipt();
                        break;

                    // PhysicalInventory() is public and is also used by AddColumns, so any column
                    // added there appears through both routes.
                    case "physicalinventory":
                        tbl = this.PhysicalInventory();
                        break;

                    // "phiscinventries" is matched exactly as spelled. Its builder gives a table
                    // with only an ID column.
                    case "phiscinventries":
                        tbl = this.PhysicalInventryEntry();
                        break;

                    // "purchaselimit" reaches a table whose name carries an RR1042_ prefix, so the
                    // key and the table name differ.
                    case "purchaselimit":
                        tbl = this.PurchaseLimit();
                        break;

                    case "purchasecustomer":
                        tbl = this.Customer();
                        break;

                    // "purchaseaccount" is the only purchase-prefixed key with its own builder. It
                    // returns a table named AccountType.
                    case "purchaseaccount":
                        tbl = this.PurchaseAccount();
                        break;

                    case "purchasedepartment":
                        tbl = this.Department();
                        break;

                    case "purchasecategory":
                        tbl = this.Category();
                        break;

                    case "purchaseitem":
                        tbl = this.ItemList();
                        break;

                    // "cashier" yields a table with Name, Number, Inactive and Telephone columns.
                    case "cashier":
                        tbl = this.Cashier();
                        break;

                    // The three PSEft profile keys below this one lead to tables that each carry
                    // the same PROCESSORTYPE option column, built from the shared ProcessorType
                    // list.
                    case "pseftprofile":
                        tbl = this.PSEftProfile();
                        break;

                    case "pseftdeviceprofile":
                        tbl = this.PSEftDeviceProfile();
                        break;

                    case "pseftfunctionalityprofile":
                        tbl = this.PSEftFunctionalityProfile();
                        break;

                    // "psauthtransaction" gives the widest of the payment tables, with joins to
                    // customer and profile data.
                    case "psauthtransaction":
                        tbl = this.PSAuthTransaction();
                        break;

                    case "custombuttons":
                        tbl = this.CustomButtons();
                        break;

                    // "userrole" returns the MELDADEX_ApplicationRole table.
                    case "userrole":
                        tbl = this.UserRole();
                        break;

                    // "meldadex_layout" and "meldadex_panel" (next case) produce tables with the
                    // same three columns but different table names.
                    case "meldadex_layout":
                        tbl = this.MELDADEX_Layout();
                        break;

                    case "meldadex_panel":
                        tbl = this.MELDADEX_Panel();
                        break;

                    case "batch":
                        tbl = this.Batch();
                        break;

                    // The key "journallist" reaches Journal(), whose table is named Journal.
                    case "journallist":
                        tbl = this.Journal();
                        break;

                    case "meldadex_wam_tareconfig":
                        tbl = this.MELDADEX_WAM_TareConfig();
                        break;

                    // The key "taskpad" reaches TaskPadOne().
                    case "taskpad":
                        tbl = this.TaskPadOne();
                        break;

                    case "itemcustomproperty":
                        tbl = this.ItemCustomProperty();
                        break;
                }

                // This returns either a newly built table or null for an unmatched key. The method
                // never returns an earlier object.
                return tbl;
            }
        }

        /// <summary>
        /// Using the Journal table in database 
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable Journal()
        {
            // Journal takes some of its column values from related tables: the columns that pass a
            // fourth argument name a relation added at the end of this method.
            rrTable t = new rrTable("Journal", "Journal", "");
            // BatchNumber passes "Batch" as its fourth argument, the same name as the first
            // relation added below. FirstName and LastName pass "Customer" and Register passes
            // "Register" in the same way.
            t.AddColumn(new rrTableColumn("BatchNumber", AppResource.GRID_HEADER_BATCH, rrTableColumnType.Integer, "Batch", "BatchNumber", 1, "BatchNumber", null));
            t.AddColumn(new rrTableColumn("ReferenceID", AppResource.LBL_TRANSACTIONNO, rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("FirstName", AppResource.CUST_LBL_FNAME, rrTableColumnType.Text, "Customer", "FirstName", 1, "Customer", null));
            t.AddColumn(new rrTableColumn("LastName", AppResource.CUST_LBL_LNAME, rrTableColumnType.Text, "Customer", "LastName", 1, "Customer", null));
            t.AddColumn(new rrTableColumn("Register", AppResource.LBL_REGISTER_HASH, rrTableColumnType.Integer, "Register", "Number", 1, "Register", null));
            // The option entries for TransactionType come from the AppResource.TRAN_TYPE resource
            // string and not from a literal. They change with the resource in use.
            t.AddColumn(new rrTableColumn("TransactionType", AppResource.CAP_TRANSACTION_TYPE, rrTableColumnType.Option, 0, AppResource.TRAN_TYPE));
            t.AddColumn(new rrTableColumn("Time", AppResource.COL_TIME, rrTableColumnType.DateTime));
            // The four relations are each named by their first argument. Batch pairs BatchNumber
            // with BatchNumber. Cashier, Customer and Register each pair ID with CashierID,
            // CustomerID or RegisterID.
            t.AddRelation(new rrTableRelation("Batch", "BatchNumber", "BatchNumber"));
            t.AddRelation(new rrTableRelation("Cashier", "ID", "CashierID"));
            t.AddRelation(new rrTableRelation("Customer", "ID", "CustomerID"));
            t.AddRelation(new rrTableRelation("Register", "ID", "RegisterID"));
            return t;
        }

        /// <summary>
        /// Using CashierTable in datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable Cashier()
        {
            // The Cashier table is keyed on ID and has four columns. Number is Text and Telephone
            // is Integer.
            rrTable table = new rrTable("Cashier", "Cashier", "ID");
            table.AddColumn(new rrTableColumn("Name", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("Number", AppResource.SALESREP_COLUMN_NUMBER, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("Inactive", AppResource.LBL_INACTIVE, rrTableColumnType.Integer));
            table.AddColumn(new rrTableColumn("Telephone", AppResource.SALESREP_COLUMN_TELEPHONE, rrTableColumnType.Integer));
            return table;
        }

        /// <summary>
        /// Using TaskPad OnePad in datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable TaskPadOne()
        {
            // TaskPad has only two columns. Layout is an Integer column whose caption comes from
            // AppResource.FRM_LISTVIEW.
            rrTable table = new rrTable("TaskPad", "TaskPad", "ID");
            table.AddColumn(new rrTableColumn("TaskpadName", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("Layout", AppResource.FRM_LISTVIEW, rrTableColumnType.Integer));
            return table;
        }

        /// <summary>
        /// Using PurchaseLimit of table in database
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable PurchaseLimit()
        {
            // The table name and the caption are both the prefixed name. LimitValue is the only
            // Decimal column; the type, base, holder and period columns are Integers.
            rrTable table = new rrTable("RR1042_PurchaseLimit", "RR1042_PurchaseLimit", "ID");
            table.AddColumn(new rrTableColumn("LimitCode", AppResource.COL_LIMIT_CODE, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("LimitDescription", AppResource.COL_LIMIT_DESC, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("LimitType", AppResource.COL_CAP_LIMIT_TYPE, rrTableColumnType.Integer));
            table.AddColumn(new rrTableColumn("LimitBaseType", AppResource.LBL_LIMITBASE_TYPE, rrTableColumnType.Integer));
            table.AddColumn(new rrTableColumn("LimitHolderType", AppResource.COL_CAP_LIMIT_HOLDER, rrTableColumnType.Integer));
            table.AddColumn(new rrTableColumn("LimitValue", AppResource.COL_CAP_LIMIT_VAL, rrTableColumnType.Decimal));
            table.AddColumn(new rrTableColumn("LimitPeriod", AppResource.COL_CAP_LIMIT_PERIOD, rrTableColumnType.Integer));
            return table;
        }

        /// <summary>
        /// Usage of PSEftProfie in database
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable PSEftProfile()
        {
            // PSEFTPROFILE pairs a text PROFILEID with the shared ProcessorType option list.
            // Editing that list changes this table and the other PSEft tables together.
            rrTable table = new rrTable("PSEFTPROFILE", "PSEFTPROFILE", "ID");
            table.AddColumn(new rrTableColumn("PROFILEID", AppResource.LBL_PROFILEID, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("PROCESSORTYPE", AppResource.LBL_PROCESSOR_TYPE, rrTableColumnType.Option, 0, ProcessorType));
            return table;
        }

        /// <summary>
        /// Using the PSEftDeviceProfile of table in Datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable PSEftDeviceProfile()
        {
            // The device profile table has only the PROCESSORTYPE option column, drawn from the
            // same ProcessorType list.
            rrTable table = new rrTable("PSEFTDEVICEPROFILE", "PSEFTDEVICEPROFILE", "ID");
            table.AddColumn(new rrTableColumn("PROCESSORTYPE", AppResource.LBL_PROCESSOR_TYPE, rrTableColumnType.Option, 0, ProcessorType));
            return table;
        }

        /// <summary>
        /// Using the PSEftFunctionalityProfile of table in Datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable PSEftFunctionalityProfile()
        {
            // The functionality profile table has exactly the same two columns as PSEFTPROFILE;
            // only the table name differs.
            rrTable table = new rrTable("PSEFTFUNCTIONALITYPROFILE", "PSEFTFUNCTIONALITYPROFILE", "ID");
            table.AddColumn(new rrTableColumn("PROFILEID", AppResource.LBL_PROFILEID, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("PROCESSORTYPE", AppResource.LBL_PROCESSOR_TYPE, rrTableColumnType.Option, 0, ProcessorType));
            return table;
        }

        /// <summary>
        /// Using the PSEftTerminalTable of table in Datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable PSEftTerminalTable()
        {
            // PSTERMINALTABLE declares ID as an ordinary Integer column as well as using it as the
            // key. It has integer columns whose names end in RECID and text columns whose names
            // end in id.
            rrTable table = new rrTable("PSTERMINALTABLE", "PSTERMINALTABLE", "ID");
            table.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            table.AddColumn(new rrTableColumn("TERMINALID", AppResource.LBL_TERMINALID, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("EFTPROFILERECID", AppResource.LBL_EFTPROFILERECID, rrTableColumnType.Integer));
            table.AddColumn(new rrTableColumn("EFTDEVICEPROFILERECID", AppResource.LBL_EFTDEVICEPROFILERECID, rrTableColumnType.Integer));
            table.AddColumn(new rrTableColumn("EFTFUNCTIONALITYPROFILERECID", AppResource.LBL_EFTFUNCTIONALITYPROFILERECID, rrTableColumnType.Integer));
            table.AddColumn(new rrTableColumn("EFTTERMINALNUM", AppResource.LBL_EFTTERMINALNUM, rrTableColumnType.Integer));
            table.AddColumn(new rrTableColumn("Profileid", AppResource.LBL_PROFILEID, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("Deviceid", AppResource.LBL_DEVICEID, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("Functionalityid", AppResource.LBL_FUNCTIONALITYID, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("RegisterID", AppResource.LBL_REGISTERID, rrTableColumnType.Integer));
            table.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            return table;
        }

        /// <summary>
        /// Using PSAuthTransaction of table in Datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable PSAuthTransaction()
        {
            // PSAUTHTRANSACTION mixes plain columns, option columns and columns read through
            // relation aliases. It adds four relations partway through the column list.
            rrTable table = new rrTable("PSAUTHTRANSACTION", "PSAUTHTRANSACTION", "ID");
            table.AddColumn(new rrTableColumn("TRANSACTIONID", AppResource.LBL_TRANSACTION_NO, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("TERMINAL", AppResource.LBL_REGISTER_HASH, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("AMOUNT", AppResource.COL_AMOUNT, rrTableColumnType.Integer));
            // The option list is one semicolon-separated literal with twenty-four entries,
            // starting with None. Several entries after the semicolons begin with a space, and
            // that space is part of the entry's text.
            table.AddColumn(new rrTableColumn("OPERATIONTYPE", AppResource.LBL_OPERATION_TYPE, rrTableColumnType.Option, 0, "None;Authorize;Sale;VoidSaleByRecordNo;Refund;Void;GetToken;OfflineAuth;OfflineSale;PreAuthCapture;Activate;DeActivate; BalanceEnquiry; MailOrder; TelePhoneOrder; AccOnFile; ReverseFSASale; ReActivate; Recharge; BatchClear;BatchClose; BatchSummary; CashOut; GetSignature"));
            // This PROCESSORTYPE column uses the longer overload with alias "E". The relation
            // named E added below pairs ID with profileid.
            table.AddColumn(new rrTableColumn("PROCESSORTYPE", AppResource.LBL_PROCESSOR_TYPE, rrTableColumnType.Option, "E", "PROCESSORTYPE", 0, ProcessorType));
            table.AddColumn(new rrTableColumn("Authtransdate", AppResource.MSG_TRANSACTIONDATE, rrTableColumnType.Date));
            // FirstName and LastName use alias "Cust", which matches the relation named Cust added
            // below. That relation pairs Id with CustomerID.
            table.AddColumn(new rrTableColumn("FirstName", AppResource.CUST_LBL_FNAME, rrTableColumnType.Text, "Cust", "FirstName", 1, "Customer", null));
            table.AddColumn(new rrTableColumn("LastName", AppResource.CUST_LBL_LNAME, rrTableColumnType.Text, "Cust", "LastName", 1, "Customer", null));
            // Relations T and O both pair against TransactionID, using TransactionNumber and
            // Orderid as the other column.
            table.AddRelation(new rrTableRelation("T", "TransactionNumber", "TransactionID"));
            table.AddRelation(new rrTableRelation("Cust", "Id", "CustomerID"));
            table.AddRelation(new rrTableRelation("O", "Orderid", "TransactionID"));
            table.AddRelation(new rrTableRelation("E", "ID", "profileid"));
            // These card and processor columns are added after the relations. Column order and
            // relation order are kept separately here, so this position does not affect the
            // relations.
            table.AddColumn(new rrTableColumn("CARDTYPE", AppResource.LBL_CARD_TYPE, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("CARDREFERENCE", AppResource.LBL_CARD_NUMBER, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("AuthTransID", AppResource.LBL_INVOICE_NUMBER, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("ProcessorTransId", AppResource.LBL_PROCESSORTRANSACTIONID, rrTableColumnType.Text));
            return table;
        }

        /// <summary>
        /// Using PhysicalInventoryEntry of table in Datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable PhysicalInventryEntry()
        {
            // physicInvEntry has a single ID column, which is also its key.
            rrTable table = new rrTable("physicInvEntry", "physicInvEntry", "ID");
            table.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            return table;
        }

        /// <summary>
        /// Using ItemList of table in Datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable ItemList()
        {
            // The column set is kept in AddItemListColumns, so the "itemlist" and "purchaseitem"
            // keys stay identical.
            rrTable table = new rrTable("ItemList", "ItemList", "ID");
            AddItemListColumns(table);
            return table;
        }

        /// <summary>
        /// Using MatrixItemList of table in Datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable MatrixItemList()
        {
            // The key is passed as an array of two column names, ID and ItemTypeID, rather than as
            // a single string.
            rrTable table = new rrTable("MatrixItemList", "MatrixItemList", new[] { "ID", "ItemTypeID" });
            AddMatrixItemListColumns(table);
            return table;
        }

        /// <summary>
        /// Using PhysicalInventory of table in Datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        public rrTable PhysicalInventory()
        {
            // PhysicalInventory lists ID as a column as well as the key, with eight columns in
            // all. AddColumns copies exactly these columns into another table.
            rrTable table = new rrTable("PhysicalInventory", "PhysicalInventory", "ID");
            table.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            table.AddColumn(new rrTableColumn("StoreID", AppResource.MASK_STORE_ID, rrTableColumnType.Integer));
            table.AddColumn(new rrTableColumn("OpenTime", AppResource.LBL_OPENING_TIME, rrTableColumnType.DateTime));
            table.AddColumn(new rrTableColumn("CloseTime", AppResource.LBL_CLOSING_TIME, rrTableColumnType.DateTime));
            table.AddColumn(new rrTableColumn("Status", AppResource.LBL_STATUS, rrTableColumnType.Integer));
            table.AddColumn(new rrTableColumn("LastRefresh", AppResource.LBL_LASTREFRESH, rrTableColumnType.DateTime));
            table.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            table.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Text));
            return table;
        }

        /// <summary>
        /// Using ItemMessage of table in Datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable ItemMessage()
        {
            // ItemMessage has a title column and a message column, both Text, keyed on ID.
            rrTable t = new rrTable("ItemMessage", "ItemMessage", "ID");
            t.AddColumn(new rrTableColumn("Title", AppResource.RECEIPTFORMAT_LBL_TITLE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Message", AppResource.COL_MESSAGE, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Using ItemTax of table in Datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable ItemTax()
        {
            // ItemTax has only Code and Description, both Text.
            rrTable t = new rrTable("ItemTax", "ItemTax", "ID");
            t.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Using SalesTax of table in Datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable SalesTax()
        {
            // SalesTax adds a Decimal Percentage column and a Boolean UsePartialDollar column to
            // the usual Code and Description pair.
            rrTable t = new rrTable("SalesTax", "SalesTax", "ID");
            t.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Percentage", AppResource.LBL_RPT_PERCENTAGE, rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("UsePartialDollar", AppResource.COL_USE_PARTIAL, rrTableColumnType.Boolean));
            return t;
        }

        /// <summary>
        /// Add ItemListColumns in Datebase
        /// </summary>
        /// <param name="a">Get the <see cref="rrTable"/> type object</param>
        private void AddItemListColumns(rrTable a)
        {
            // AddItemListColumns adds twenty-seven columns and two relations to the table it is
            // given. It does not create a table of its own.
            a.AddColumn(new rrTableColumn("ItemLookupCode", AppResource.LBL_LOOKUP_CODE, rrTableColumnType.Code));
            // The ItemType option list is a literal of ten semicolon-separated names, from
            // Standard to Voucher.
            a.AddColumn(new rrTableColumn("ItemType", AppResource.ITEM_COLCAP_ITEMTY, rrTableColumnType.Option, 0, "Standard;Serialized;Matrix;Kit;LotMatrix;Gasoline;Weighed;NonInventory;Assembly;Voucher"));
            a.AddColumn(new rrTableColumn("DateCreated", AppResource.ITEM_COLCAP_DATECREATED, rrTableColumnType.DateTime));
            a.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("BinLocation", AppResource.LBL_BINLOCATION, rrTableColumnType.Text));
            // The department, category and supplier columns all pass alias "A" along with a table
            // name as the seventh argument.
            a.AddColumn(new rrTableColumn("DepartmentID", AppResource.COL_CAP_DEPT, rrTableColumnType.Option, "A", "DepartmentID", 1, "Department", null));
            a.AddColumn(new rrTableColumn("DepartmentCode", AppResource.DEPT_CODE, rrTableColumnType.Code, "A", "DepartmentCode", 1, "Department", null));
            a.AddColumn(new rrTableColumn("CategoryID", AppResource.LBL_CATEGORIES, rrTableColumnType.Option, "A", "CategoryID", 1, "Category", null));
            a.AddColumn(new rrTableColumn("CategoryCode", AppResource.CATEGORYCODE, rrTableColumnType.Code, "A", "CategoryCode", 1, "Category", null));
            a.AddColumn(new rrTableColumn("SupplierCode", AppResource.LBL_SUPPLIER, rrTableColumnType.Code, "A", "SupplierCode", 1, "Supplier", null));
            a.AddColumn(new rrTableColumn("Price", AppResource.LBL_PRICE, rrTableColumnType.Decimal));
            a.AddColumn(new rrTableColumn("Cost", AppResource.FLD_ITEM_COST, rrTableColumnType.Decimal));
            a.AddColumn(new rrTableColumn("LastCost", AppResource.VAL_ITEM_LASTCOST, rrTableColumnType.Decimal));
            a.AddColumn(new rrTableColumn("ReplacementCost", AppResource.COL_CAP_REPLACEMENT_COST, rrTableColumnType.Decimal));
            // This column name contains a space, so any lookup by name has to include it:
            // "Available Quantity".
            a.AddColumn(new rrTableColumn("Available Quantity", AppResource.ITEM_COLCAP_AVAILQTY, rrTableColumnType.Double));
            a.AddColumn(new rrTableColumn("QuantityCommitted", AppResource.LOTMATRIX_PREV_QUTCOMM, rrTableColumnType.Double));
            a.AddColumn(new rrTableColumn("ReorderPoint", AppResource.LOTMATRIX_PREV_REORDERPOINT, rrTableColumnType.Double));
            a.AddColumn(new rrTableColumn("RestockLevel", AppResource.COL_CAPTION_RESTOCK_LEVEL, rrTableColumnType.Double));
            a.AddColumn(new rrTableColumn("ExtendedDescription", AppResource.ITEM_COLCAP_EXTDESC, rrTableColumnType.Text));
            // The SubDescription captions are read from CustomCaptionHelper when the table is
            // built. Unlike the customer and supplier custom columns, these three are added
            // whatever their caption.
            a.AddColumn(new rrTableColumn("SubDescription1", CustomCaptionHelper.ItemCustomCaptions[APP.Core.Shared.CustomCaptionStyleItem.SubDescription1], rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("SubDescription2", CustomCaptionHelper.ItemCustomCaptions[APP.Core.Shared.CustomCaptionStyleItem.SubDescription2], rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("SubDescription3", CustomCaptionHelper.ItemCustomCaptions[APP.Core.Shared.CustomCaptionStyleItem.SubDescription3], rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("SerialNumberCount", AppResource.COL_CAPTION_SERIAL_NUM_CNT, rrTableColumnType.Integer));
            a.AddColumn(new rrTableColumn("LastReceived", AppResource.LOTMATRIX_PREV_LASTRECE, rrTableColumnType.Date));
            a.AddColumn(new rrTableColumn("LastUpdated", AppResource.ITEM_COLCAP_LASTUPDATED, rrTableColumnType.Date));
            a.AddColumn(new rrTableColumn("LastSold", AppResource.ITEM_COLCAP_LASTSOLD, rrTableColumnType.Date));
            // Alias uses the five-argument overload with "A" and "Alias". It has no relation name,
            // unlike the DepartmentID column above.
            a.AddColumn(new rrTableColumn("Alias", AppResource.LBL_ALIAS, rrTableColumnType.Text, "A", "Alias"));
            // The two relations pair Supplier's ID with SupplierID and Alias's ITEMID with ItemID.
            a.AddRelation(new rrTableRelation("Supplier", "ID", "SupplierID"));
            a.AddRelation(new rrTableRelation("Alias", "ITEMID", "ItemID"));
        }

        /// <summary>
        /// Add MatrixItemListTable in Datebase
        /// </summary>
        /// <param name="a">Get the <see cref="rrTable"/> type object</param>
        private void AddMatrixItemListColumns(rrTable a)
        {
            // The matrix item columns are flat. ItemType is plain Text here, whereas ItemList
            // makes it an Option column.
            a.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Code));
            a.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("ExtendedDescription", AppResource.ITEM_COLCAP_EXTDESC, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("ItemType", AppResource.ITEM_COLCAP_ITEMTY, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("Price", AppResource.LBL_PRICE, rrTableColumnType.Decimal));
            a.AddColumn(new rrTableColumn("Quantity", AppResource.LBL_QUANTITY, rrTableColumnType.Decimal));
        }

        /// <summary>
        /// Usage of BBitemTable in Datebase
        /// </summary>
        /// <returns> Get the <see cref="rrTable"/> type object</returns>
        private rrTable BBitem()
        {
            // BBitem has five columns. Amount is typed Text, while Number is Integer and Date is
            // Date.
            rrTable t = new rrTable("BBitem", "BBitem", "ID");
            t.AddColumn(new rrTableColumn("Number", AppResource.LBL_TRANSACTIONNUMBER, rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("Date", AppResource.MSG_TRANSACTIONDATE, rrTableColumnType.Date));
            t.AddColumn(new rrTableColumn("Accountnumber", AppResource.COL_ACCOUNT_NUMBER, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Cashiername", AppResource.LBL_CASHIER, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Amount", AppResource.COL_AMOUNT, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Usage of AddColumns of TableIndex in Datebase
        /// </summary>
        /// <param name="table">Get insttance of <see cref="rrTable"/></param>
        /// <param name="index">Get the <see cref="string"/> param</param>
        public virtual void AddColumns(rrTable table, string index)
        {
            // Upper-casing uses the current culture, so "supplier" and "Supplier" both match. A
            // null index throws a NullReferenceException here.
            string name = index.ToUpper();

            // A name that matches no case leaves the caller's table unchanged; the method neither
            // throws nor signals it.
            switch (name)
            {
                // The columns of PhysicalInventory() are added to the caller's table.
                case "PHYSICALINVENTORY":
                    foreach (rrTableColumn col in this.PhysicalInventory().Columns.Values)
                        table.AddColumn(col);
                    break;

                // InventoryValuation adds a single Date column named TimeValue to the caller's
                // table.
                case "INVENTORYVALUATION":
                    this.InventoryValuation(table);
                    break;

                // This calls the overload that takes a table. The caller therefore gets the
                // supplier base columns and the SupplierList relation, but no custom columns and
                // no Currency or POA_Supplier relation.
                case "SUPPLIER":
                    this.Supplier(table);
                    break;
            }
        }

        /// <summary>
        /// Add new TableIndex of table in Datebase 
        /// </summary>
        /// <param name="name">Get the <see cref="string"/> param</param>
        /// <param name="caption">Get the caption <see cref="string"/> param</param>
        /// <param name="key">Get the key <see cref="string"/> param</param>
        /// <returns>Get the <see cref="rrTable"/> type object</returns>
        public rrTable Blank(string name, string caption, string key)
        {
            // Blank returns a table with only the given name, caption and key, with no columns and
            // no relations. The indexer does not reach it.
            return new rrTable(name, caption, key);
        }

        /// <summary>
        /// Using ItemClassTable in Datebase
        /// </summary>
        /// <returns>Get the <see cref="rrTable"/> type object</returns>
        private rrTable ItemClass()
        {
            // ItemClass has a general description column plus the ItemID and ItemClassID columns,
            // whose captions are their own names.
            rrTable t = new rrTable("ItemClass", "ItemClass", "ID");
            t.AddColumn(new rrTableColumn("GDesc", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("ItemID", "ItemID", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("ItemClassID", "ItemClassID", rrTableColumnType.Integer));
            return t;
        }

        /// <summary>
        /// Using SerialTable in Datebase
        /// </summary>
        /// <returns>Get the <see cref="rrTable"/> type object</returns>
        private rrTable Serial()
        {
            // This table has three Text serial number columns and an Integer itemid column.
            rrTable t = new rrTable("ItemClass", "ItemClass", "ID");
            t.AddColumn(new rrTableColumn("SerialNumber", AppResource.LBL_SERIAL_NUMBER, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("SerialNumber2", AppResource.OFFLINEINV_SERIALNO_2, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("SerialNumber3", AppResource.OFFLINEINV_SERIALNO_3, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("itemid", "itemid", rrTableColumnType.Integer));
            return t;
        }

        /// <summary>
        /// Using RRSerialTable in Datebase
        /// </summary>
        /// <returns>Get the <see cref="rrTable"/> type object</returns>
        private rrTable RRSerial()
        {
            // RRSerial has the three serial number columns of Serial and adds a Status option
            // column.
            rrTable t = new rrTable("RRSerial", "RRSerial", "ID");
            t.AddColumn(new rrTableColumn("SerialNumber", AppResource.LBL_SERIAL_NUMBER, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("SerialNumber2", AppResource.OFFLINEINV_SERIALNO_2, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("SerialNumber3", AppResource.OFFLINEINV_SERIALNO_3, rrTableColumnType.Text));
            // The Status list ends with a semicolon, so splitting it on ';' gives an empty fifth
            // entry after Transferred.
            t.AddColumn(new rrTableColumn("Status", "Status", rrTableColumnType.Option, 0, "Available;Sold;Offline;Transferred;"));
            return t;
        }

        /// <summary>
        /// Using DepartmentTable in Datebase
        /// </summary>
        /// <returns>Get the <see cref="rrTable"/> type object</returns>
        private rrTable Department()
        {
            // Department has only Code and Name. Code uses the Code column type, not Text.
            rrTable t = new rrTable("Department", "Department", "ID");
            t.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Code));
            t.AddColumn(new rrTableColumn("Name", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Using DimensionTable in Datebase
        /// </summary>
        /// <returns>Get the <see cref="rrTable"/> type object</returns>
        private rrTable DimensionList()
        {
            // DimensionList builds a table named Dimension with a name column and a description
            // column.
            rrTable t = new rrTable("Dimension", "Dimension", "ID");
            t.AddColumn(new rrTableColumn("DimensionName", AppResource.LBL_DIMENSION, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Using CategoryTable in Datebase
        /// </summary>
        /// <returns>Get the <see cref="rrTable"/> type object</returns>
        private rrTable Category()
        {
            // Category's Code column passes alias "A" and "Category"; DepartmentID is an Option
            // column that names Department.
            rrTable t = new rrTable("Category", "Category", "ID");
            t.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Code, "A", "code", 1, "Category", null));
            // This is the shorter Option overload, with 1, a table name and null. Supplier's
            // CurrencyID column uses the same pattern.
            t.AddColumn(new rrTableColumn("DepartmentID", AppResource.COL_CAP_DEPT, rrTableColumnType.Option, 1, "Department", null));
            t.AddColumn(new rrTableColumn("Name", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            // The relation is named Category and pairs ID with DepartmentID.
            t.AddRelation(new rrTableRelation("Category", "ID", "DepartmentID"));
            return t;
        }

        /// <summary>
        /// Using SupplierTable in Datebase
        /// </summary>
        /// <returns>Get the <see cref="rrTable"/> type object</returns>
        private rrTable Supplier()
        {
            // The steps run in a fixed order: base columns from the overload, then custom columns,
            // then the two extra relations.
            rrTable t = new rrTable("Supplier", "Supplier", "ID");
            this.Supplier(t);
            // Only custom columns whose captions are set come back, so the supplier column count
            // varies with the caption configuration.
            var columns = SupplierCustomColumns();

            foreach (var column in columns)
                t.AddColumn(column);

            // Currency pairs ID with CurrencyID, and POA_Supplier pairs ID with ID. The Inactive
            // column added by the overload names POA_Supplier.
            t.AddRelation(new rrTableRelation("Currency", "ID", "CurrencyID"));
            t.AddRelation(new rrTableRelation("POA_Supplier", "ID", "ID"));
            return t;
        }

        /// <summary>
        /// Using QuantityDiscountTable in Datebase
        /// </summary>
        /// <returns>Get the <see cref="rrTable"/> type object</returns>
        private rrTable QuantityDiscount()
        {
            // QuantityDiscount has a single Description column.
            rrTable t = new rrTable("QuantityDiscount", "QuantityDiscount", "ID");
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Using TouchScreenKeyboardTable in Datebase
        /// </summary>
        /// <returns>Get the <see cref="rrTable"/> type object</returns>
        private rrTable TouchScreenKeyboard()
        {
            // TouchScreenKeyboard has a single Name column.
            rrTable t = new rrTable("TouchScreenKeyboard", "TouchScreenKeyboard", "ID");
            t.AddColumn(new rrTableColumn("Name", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Using ReceiptTable in Datebase
        /// </summary>
        /// <returns>Get the <see cref="rrTable"/> type object</returns>
        private rrTable Receipt()
        {
            // Receipt is given "Description" as its caption, which differs from its table name. It
            // has Description and Title columns.
            rrTable t = new rrTable("Receipt", "Description", "ID");
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Title", AppResource.RECEIPTFORMAT_LBL_TITLE, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Add the SupplierColumns in Tables of Database
        /// </summary>
        /// <param name="a">The <see cref="rrTable"/> type param</param>
        private void Supplier(rrTable a)
        {
            // The overload adds eighteen columns and the SupplierList relation to whatever table
            // it receives. Both the parameterless Supplier() and AddColumns use it.
            a.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Code, "A", "Code"));
            a.AddColumn(new rrTableColumn("SupplierName", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("ContactName", AppResource.COL_CONTACT, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("AccountNumber", AppResource.COL_CAP_ACC_NO, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("TaxNumber", AppResource.LBL_TAX, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("Address1", AppResource.COL_ADDR, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("Address2", AppResource.LBL_ADDRESS2, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("City", AppResource.COL_CITY, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("Zip", AppResource.COL_ZIP, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("State", AppResource.COL_STATE, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("Country", AppResource.COL_COUNTRY, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("PhoneNumber", AppResource.SUPPLIER_COLUMN_PHNO, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("FaxNumber", AppResource.CUST_FAXNUMBER, rrTableColumnType.Text));
            a.AddColumn(new rrTableColumn("EmailAddress", AppResource.LBL_EMAIL, rrTableColumnType.Text, "A", "EmailAddress"));
            // CurrencyID is an Option column that names Currency. The parameterless Supplier()
            // adds the matching Currency relation; the AddColumns route does not.
            a.AddColumn(new rrTableColumn("CurrencyID", AppResource.COL_CAP_CURR, rrTableColumnType.Option, 1, "Currency", null));
            a.AddColumn(new rrTableColumn("Terms", AppResource.INVOICE_LBL_TERMS, rrTableColumnType.Text));
            // ReorderNumber is read through the SupplierList alias. The next line adds that
            // relation, pairing SupplierID with ID.
            a.AddColumn(new rrTableColumn("ReorderNumber", AppResource.COL_CAP_REORDER_NUM, rrTableColumnType.Text, "SupplierList", "ReorderNumber"));
            a.AddRelation(new rrTableRelation("SupplierList", "SupplierID", "ID"));
            // Inactive is read through the POA_Supplier alias. Only the parameterless Supplier()
            // adds a relation of that name.
            a.AddColumn(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean, "POA_Supplier", "Inactive"));
        }

        /// <summary>
        /// Add columns of timevalue in <see cref="rrTable"/> type in Database
        /// </summary>
        /// <param name="a">The <see cref="rrTable"/> type param</param>
        private void InventoryValuation(rrTable a)
        {
            // The method adds only one Date column and does nothing else to the table.
            a.AddColumn(new rrTableColumn("TimeValue", "TimeValue", rrTableColumnType.Date));
        }

        /// <summary>
        /// Using TenderTypesTable in Database
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable TenderTypes()
        {
            // TenderTypes gives the Tender table twenty-seven columns. Only Description, Code and
            // Inactive take resource captions; the others use their own names as captions.
            rrTable t = new rrTable("Tender", "TenderTypes", "ID");
            t.AddColumn(new rrTableColumn("HQID", "HQID", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("PreventOverTendering", "PreventOverTendering", rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("VerificationType", "VerificationType", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("VerifyViaEDC", "VerifyViaEDC", rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("AdditionalDetailType", "AdditionalDetailType", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("PrinterValidation", "PrinterValidation", rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("ValidationLine1", "ValidationLine1", rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("ValidationLine2", "ValidationLine2", rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("ValidationLine3", "ValidationLine3", rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("GLAccount", "GLAccount", rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("ScanCode", "ScanCode", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("RoundToValue", "RoundToValue", rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("MaximumAmount", "MaximumAmount", rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("DoNotPopCashDrawer", "DoNotPopCashDrawer", rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("CurrencyID", "CurrencyID", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("DisplayOrder", "DisplayOrder", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("ValidationMask", "ValidationMask", rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("SignatureRequired", "SignatureRequired", rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("AllowMultipleEntries", "AllowMultipleEntries", rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("DebitSurcharge", "DebitSurcharge", rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("SupportCashBack", "SupportCashBack", rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("CashBackLimit", "CashBackLimit", rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("CashBackFee", "CashBackFee", rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("Inactive", AppResource.LBL_INACTIVE, rrTableColumnType.Boolean));
            return t;
        }

        /// <summary>
        /// Using SalesRepresentativeTable in Database
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable SalesRepresentative()
        {
            // The table is named SalesRep and captioned SalesRepresentative. It lists ID as a
            // column as well as the key.
            rrTable t = new rrTable("SalesRep", "SalesRepresentative", "ID");
            t.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("HQID", "HQID", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("LastUpdated", AppResource.COL_LASTUPDATED, rrTableColumnType.DateTime));
            t.AddColumn(new rrTableColumn("Number", AppResource.SALESREP_COLUMN_NUMBER, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("StoreID", "StoreID", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("Name", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("PercentOfSale", AppResource.LBL_SALESREPR_SALE, rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("PercentOfProfit", AppResource.LBL_SALESREPR_PROFIT, rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("FixedRate", AppResource.LBL_FIXEDRATE, rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("EmailAddress", AppResource.MSG_EMAILADDRESS, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Telephone", AppResource.SALESREP_COLUMN_TELEPHONE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Inactive", AppResource.LBL_SALESREPR_INACTIVE, rrTableColumnType.Boolean));
            return t;
        }

        /// <summary>
        /// Get the ShippingCarrier of <see cref="rrTable"/> param
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable ShippingCarrier()
        {
            // ShippingCarrier's caption contains a space that its table name does not. URL uses
            // its own name as its caption.
            rrTable t = new rrTable("ShippingCarrier", "Shipping Carrier", "ID");
            t.AddColumn(new rrTableColumn("Name", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("URL", "URL", rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("TrackingURL", AppResource.LBL_SHIPPINGCAR_TRACKINGURL, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("ShippingURL", AppResource.LBL_SHIPPINGCAR_SHIPPINGURL, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("LastUpdated", AppResource.LOTMATRIX_PREV_LASTUPDATE, rrTableColumnType.DateTime));
            return t;
        }

        /// <summary>
        /// Get the Registers of <see cref="rrTable"/> object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable Registers()
        {
            // Registers has Number and Description followed by seven Boolean columns for printers,
            // scanner, pole display, cash drawers and scale.
            rrTable t = new rrTable("Registers", "Registers", "ID");
            t.AddColumn(new rrTableColumn("Number", AppResource.SALESREP_COLUMN_NUMBER, rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Printer1Options", AppResource.BTN_CAPTION_RECEIPT_PRINTER_1, rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("Printer2Options", AppResource.BTN_CAPTION_RECEIPT_PRINTER_2, rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("ScannerEnabled", AppResource.COL_SCANNER, rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("PoleDisplayEnabled", AppResource.COL_POLE_DISPLAY, rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("CashDrawer1Enabled", AppResource.LBL_CASH_DRAWER1, rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("CashDrawer2Enabled", AppResource.LBL_CASH_DRAWER2, rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("ScaleEnabled", AppResource.COL_WEIGHT_SCALE, rrTableColumnType.Boolean));
            return t;
        }

        /// <summary>
        /// Get the Check of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable Checks()
        {
            // The Check table has four columns. StoreID uses its own name as its caption.
            rrTable t = new rrTable("Check", "Check", "ID");
            t.AddColumn(new rrTableColumn("LookupCode", AppResource.LBL_LOOKUPCODE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("AccountName", AppResource.COL_ACC_NAME, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("StatusCode", AppResource.LBL_PRINTER1OPTIONS, rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("StoreID", "StoreID", rrTableColumnType.Integer));
            return t;
        }

        /// <summary>
        /// Get to ShippingAddress of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable ShppingAddress()
        {
            // The shipto table lists ID and CustomerID as plain Integer columns next to eleven
            // Text address and contact columns.
            rrTable t = new rrTable("shipto", "shipto", "ID");
            t.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("Address", AppResource.COL_ADDR, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Address2", AppResource.LBL_ADDRESS2, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("City", AppResource.COL_CITY, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Company", AppResource.COL_COMPANY, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Country", AppResource.COL_COUNTRY, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("CustomerID", "CustomerID", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("Name", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("State", AppResource.COL_STATE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Zip", AppResource.COL_ZIP, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("EmailAddress", AppResource.MSG_EMAILADDRESS, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("PhoneNumber", AppResource.SUPPLIER_COLUMN_PHNO, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("FaxNumber", AppResource.CUST_FAXNUMBER, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Get the InventoryOffline of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable InventoryOffline()
        {
            // InventoryOffline holds a Decimal Quantity and a Date column.
            rrTable t = new rrTable("InventoryOffline", "InventoryOffline", "ID");
            t.AddColumn(new rrTableColumn("Quantity", AppResource.LBL_QUANTITY, rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("Date", "Date", rrTableColumnType.Date));
            return t;
        }

        /// <summary>
        /// Get the NetDisplayChannel of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable NetDisplayChannel()
        {
            // NetDisplayChannel has a single Name column.
            rrTable t = new rrTable("NetDisplayChannel", "NetDisplayChannel", "ID");
            t.AddColumn(new rrTableColumn("Name", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Get the ReasonCode of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable ReasonCode()
        {
            // ReasonCode passes "ReasonCode" as the fourth argument for ID, StartDate and EndDate,
            // but not for Code, Description or Type.
            rrTable t = new rrTable("ReasonCode", "ReasonCode", "ID");
            t.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer, "ReasonCode"));
            t.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            // The Type option list is a literal of ten underscore-joined names, starting with
            // Returnto_Main_Inventory and ending with Payout.
            t.AddColumn(new rrTableColumn("Type", "Type", rrTableColumnType.Option, 0, "Returnto_Main_Inventory;Return_to_Offline_Inventory;Inventory_Manual_Adjustment;Inventory_Transfer_From_Mainto_offline;Customer_Discount;No_Sale;Tax_Change;Account_Adjustment;Drop;Payout"));
            t.AddColumn(new rrTableColumn("StartDate", "StartDate", rrTableColumnType.DateTime, "ReasonCode"));
            t.AddColumn(new rrTableColumn("EndDate", "EndDate", rrTableColumnType.DateTime, "ReasonCode"));
            return t;
        }

        /// <summary>
        /// Get the TimeClock of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable TimeClock()
        {
            // TimeClock's ID column is an Option captioned "Cashier" that uses alias "C" and names
            // the Cashier table. The other columns are two DateTimes and a Boolean.
            rrTable t = new rrTable("TimeClock", "TimeClock", "ID");
            t.AddColumn(new rrTableColumn("ID", "Cashier", rrTableColumnType.Option, "C", "ID", 1, "Cashier", null));
            t.AddColumn(new rrTableColumn("TimeIn", AppResource.TIMECLOCK_LBL_TIMEIN, rrTableColumnType.DateTime));
            t.AddColumn(new rrTableColumn("TimeOut", AppResource.TIMECLOCK_LBL_TIMEOUT, rrTableColumnType.DateTime));
            t.AddColumn(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean));
            return t;
        }

        /// <summary>
        /// Get the POSProfile of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable POSProfile()
        {
            // POSProfile has only Code and Description, both Text.
            rrTable t = new rrTable("POSProfile", "POSProfile", "ID");
            t.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Get the PoleDisplayMessage of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable PoleDisplayMessage()
        {
            // PoleDisplayMessage has a single Description column.
            rrTable t = new rrTable("PoleDisplayMessage", "PoleDisplayMessage", "ID");
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Get the AccountType of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable PurchaseAccount()
        {
            // The "purchaseaccount" key gives a table named AccountType with nine columns.
            // MinimumFinanceCharge is Text, while the rate and payment columns are Decimal.
            rrTable t = new rrTable("AccountType", "AccountType", "ID");
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("DateDueType", AppResource.COL_DATE_DUE_TYPE, rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("GracePeriod", AppResource.COL_GRACE_PERIOD, rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("MinimumFinanceCharge", AppResource.COL_MIN_CHARGE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("AnnualInterestRate", AppResource.COL_ANNUAL_INTREST_RATE, rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("ApplyFinanceChargesOnFinanceCharges", AppResource.LBL_FINANCECHARGE_FINCHARGES, rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("MinimumPayment", AppResource.COL_MIN_PAYMENT, rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("HQID", "HQID", rrTableColumnType.Integer));
            return t;
        }

        /// <summary>
        /// Get the Customer of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable Customer()
        {
            // Customer adds thirty-one fixed columns, then any captioned custom columns, then one
            // relation. The column count depends on the caption configuration.
            rrTable t = new rrTable("Customer", "Customer", "ID");
            // AccountNumber and EmailAddress both pass alias "A" through the five-argument
            // overload.
            t.AddColumn(new rrTableColumn("AccountNumber", AppResource.COL_ACCOUNT_NUMBER, rrTableColumnType.Code, "A", "AccountNumber"));
            t.AddColumn(new rrTableColumn("Title", AppResource.RECEIPTFORMAT_LBL_TITLE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("FirstName", AppResource.CUST_LBL_FNAME, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("LastName", AppResource.CUST_LBL_LNAME, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Employee", AppResource.LBL_EMPLOYEE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Company", AppResource.COL_COMPANY, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Address", AppResource.COL_ADDR, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Address2", AppResource.LBL_ADDRESS2, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("City", AppResource.COL_CITY, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Zip", AppResource.COL_ZIP, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("State", AppResource.COL_STATE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Country", AppResource.COL_COUNTRY, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("PhoneNumber", AppResource.SUPPLIER_COLUMN_PHNO, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("FaxNumber", AppResource.CUST_FAXNUMBER, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("EmailAddress", AppResource.MSG_EMAILADDRESS, rrTableColumnType.Text, "A", "EmailAddress"));
            t.AddColumn(new rrTableColumn("TaxNumber", AppResource.LBL_TAXNUMBER, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("GlobalCustomer", AppResource.LBL_GLOBAL, rrTableColumnType.Boolean));
            t.AddColumn(new rrTableColumn("AccountBalance", AppResource.COL_ACC_BAL, rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("CreditLimit", AppResource.COL_CREDIT_LIMIT, rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("TaxExempt", AppResource.SUPPLIER_TAXEXEMPT, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("LimitPurchase", AppResource.LBL_LIMITPURCHASE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("PriceLevel", AppResource.CUST_LBL_PRICELEVEL, rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("CurrentDiscount", AppResource.LBL_CURRENTDISCOUNT, rrTableColumnType.Decimal));
            // SalesRepID and Number use literal English captions instead of AppResource entries.
            t.AddColumn(new rrTableColumn("SalesRepID", "Sales Rep ID", rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("Number", "Cashier Number", rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("LastVisit", AppResource.CUST_LBL_LASTVISIT, rrTableColumnType.DateTime));
            t.AddColumn(new rrTableColumn("TotalVisits", AppResource.MSG_TOTALVISITS, rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("TotalSales", AppResource.CUST_LBL_TOTALSALE, rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("TotalSavings", AppResource.MSG_TOTALSAVING, rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("Vouchers", AppResource.CUST_LBL_VOUCHER, rrTableColumnType.Decimal));
            // The Alias column names CustomerAlias, and the relation added at the end of this
            // method carries that name.
            t.AddColumn(new rrTableColumn("Alias", AppResource.LBL_ALIAS, rrTableColumnType.Text, "CustomerAlias", "AccountAlias", 1, "AccountNumber", null));

            // The custom columns are added after all the fixed columns, so they always come last
            // in the column set.
            var columns = CustomerCustomColumns();

            foreach (var column in columns)
                t.AddColumn(column);


            // CustomerAlias pairs AccountNumber with AccountNumber on both sides.
            t.AddRelation(new rrTableRelation("CustomerAlias", "AccountNumber", "AccountNumber"));
            return t;
        }

        /// <summary>
        /// Get the customercustomcolumn of <see cref="rrTableColumn"/> type object
        /// </summary>
        /// <returns><See cref="rrTableColumn"/> type object</returns>
        private List<rrTableColumn> CustomerCustomColumns()
        {
            // Fifteen candidate columns are built, five each of Text, Decimal and DateTime. Their
            // captions are taken from CustomCaptionHelper.CustomerCustomCaptions at the time of
            // the call.
            List<rrTableColumn> list = new List<rrTableColumn>();

            list.AddRange(new[] { new rrTableColumn("CustomText1", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomText1], rrTableColumnType.Text),
                    new rrTableColumn("CustomText2", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomText2],rrTableColumnType.Text),
                    new rrTableColumn("CustomText3", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomText3],rrTableColumnType.Text),
                    new rrTableColumn("CustomText4", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomText4],rrTableColumnType.Text),
                    new rrTableColumn("CustomText5", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomText5],rrTableColumnType.Text),

                    new rrTableColumn("CustomNumber1", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomNumber1], rrTableColumnType.Decimal),
                    new rrTableColumn("CustomNumber2", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomNumber2],rrTableColumnType.Decimal),
                    new rrTableColumn("CustomNumber3", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomNumber3],rrTableColumnType.Decimal),
                    new rrTableColumn("CustomNumber4", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomNumber4],rrTableColumnType.Decimal),
                    new rrTableColumn("CustomNumber5", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomNumber5],rrTableColumnType.Decimal),

                    new rrTableColumn("CustomDate1", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomDate1], rrTableColumnType.DateTime),
                    new rrTableColumn("CustomDate2", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomDate2],rrTableColumnType.DateTime),
                    new rrTableColumn("CustomDate3", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomDate3],rrTableColumnType.DateTime),
                    new rrTableColumn("CustomDate4", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomDate4],rrTableColumnType.DateTime),
                    new rrTableColumn("CustomDate5", CustomCaptionHelper.CustomerCustomCaptions[APP.Core.Shared.CustomCaptionStyleCustomer.CustomDate5],rrTableColumnType.DateTime)});
            // Any column whose Caption is null or empty is dropped. If only CustomText1 and
            // CustomDate2 have captions, the list ends with two entries. If none do, the list is
            // empty, and Customer() adds nothing from it.
            list.RemoveAll(a => string.IsNullOrEmpty(a.Caption));
            return list;
        }

        /// <summary>
        /// Get the SupplierCustomColumns of <see cref="rrTableColumn"/> type object
        /// </summary>
        /// <returns><See cref="rrTableColumn"/> type object</returns>
        private List<rrTableColumn> SupplierCustomColumns()
        {
            // The supplier version builds the same fifteen slots, with captions from
            // CustomCaptionHelper.SupplierCustomCaptions.
            List<rrTableColumn> list = new List<rrTableColumn>();
            list.AddRange(new[] { new rrTableColumn("CustomText1", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomText1], rrTableColumnType.Text),
                    new rrTableColumn("CustomText2", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomText2],rrTableColumnType.Text),
                    new rrTableColumn("CustomText3", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomText3],rrTableColumnType.Text),
                    new rrTableColumn("CustomText4", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomText4],rrTableColumnType.Text),
                    new rrTableColumn("CustomText5", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomText5],rrTableColumnType.Text),

                    new rrTableColumn("CustomNumber1", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomNumber1], rrTableColumnType.Decimal),
                    new rrTableColumn("CustomNumber2", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomNumber2],rrTableColumnType.Decimal),
                    new rrTableColumn("CustomNumber3", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomNumber3],rrTableColumnType.Decimal),
                    new rrTableColumn("CustomNumber4", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomNumber4],rrTableColumnType.Decimal),
                    new rrTableColumn("CustomNumber5", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomNumber5],rrTableColumnType.Decimal),

                    new rrTableColumn("CustomDate1", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomDate1], rrTableColumnType.DateTime),
                    new rrTableColumn("CustomDate2", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomDate2],rrTableColumnType.DateTime),
                    new rrTableColumn("CustomDate3", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomDate3],rrTableColumnType.DateTime),
                    new rrTableColumn("CustomDate4", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomDate4],rrTableColumnType.DateTime),
                    new rrTableColumn("CustomDate5", CustomCaptionHelper.SupplierCustomCaptions[APP.Core.Shared.CustomCaptionStyleSupplier.CustomDate5],rrTableColumnType.DateTime)});
            // The filter is the same as for customers: columns with null or empty captions are
            // removed, so anywhere from zero to fifteen remain.
            list.RemoveAll(a => string.IsNullOrEmpty(a.Caption));
            return list;
        }

        /// <summary>
        /// Get the Tender of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable Tender()
        {
            // Tender's Code and Description both pass alias "A" and the table name Tender as extra
            // arguments.
            rrTable t = new rrTable("Tender", "Tender", "ID");
            t.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Code, "A", "code", 1, "Tender", null));
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text, "A", "Description", 1, "Tender", null));
            // The Currency relation pairs ID with CurrencyID, as the parameterless Supplier()
            // does.
            t.AddRelation(new rrTableRelation("Currency", "ID", "CurrencyID"));
            return t;
        }

        /// <summary>
        /// Get the Item of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable GV()
        {
            // GV builds a table named Item with just ItemLookupCode, of the Code type, and
            // Description.
            rrTable t = new rrTable("Item", "Item", "ID");
            t.AddColumn(new rrTableColumn("ItemLookupCode", AppResource.LBL_LOOKUP_CODE, rrTableColumnType.Code));
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Get the POH_ReqBatch of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable POH_ReqBatch()
        {
            // POH_ReqBatch has a Code column of the Code type and a Name column.
            rrTable t = new rrTable("POH_ReqBatch", "POH_ReqBatch", "ID");
            t.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Code));
            t.AddColumn(new rrTableColumn("Name", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Get the RRLemon_Category of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable LemonCategory()
        {
            // The table's CategoryID column takes the code caption and uses the Code type; Header
            // and Category are Text.
            rrTable t = new rrTable("RRLemon_Category", "RRLemon_Category", "ID");
            t.AddColumn(new rrTableColumn("CategoryID", AppResource.COL_CAP_CODE, rrTableColumnType.Code));
            t.AddColumn(new rrTableColumn("Header", AppResource.INVOICES_TAB_CAPTION1, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Category", AppResource.LBL_CATEGORIES, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Get the RRLemon_SICCodes of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable LemonSICCode()
        {
            // RRLemon_SICCodes follows the same three-column shape as LemonCategory: a code, a
            // header and a description.
            rrTable t = new rrTable("RRLemon_SICCodes", "RRLemon_SICCodes", "ID");
            t.AddColumn(new rrTableColumn("SICCode", AppResource.COL_CAP_CODE, rrTableColumnType.Code));
            t.AddColumn(new rrTableColumn("SICHeader", AppResource.INVOICES_TAB_CAPTION1, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("SICDescription", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Get the Customebutton of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable CustomButtons()
        {
            // CustomButtons has an Integer Number and two Text columns, Description and Caption.
            rrTable t = new rrTable("CustomButtons", "CustomButtons", "ID");
            t.AddColumn(new rrTableColumn("Number", AppResource.SALESREP_COLUMN_NUMBER, rrTableColumnType.Integer));
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Caption", AppResource.LBL_CAPTION, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Get the MELDADEX_ApplicationRole of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable UserRole()
        {
            // UserRole describes the MELDADEX_ApplicationRole table with a code and a name.
            rrTable t = new rrTable("MELDADEX_ApplicationRole", "MELDADEX_ApplicationRole", "ID");
            t.AddColumn(new rrTableColumn("Code", AppResource.COL_CAP_CODE, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Name", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Get the MELDADEX_Layout of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable MELDADEX_Layout()
        {
            // The layout table has Name, Description and Version, all Text. MELDADEX_Panel below
            // has the same three columns.
            rrTable t = new rrTable("MELDADEX_Layout", "MELDADEX_Layout", "ID");
            t.AddColumn(new rrTableColumn("Name", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Version", AppResource.COL_VERSION, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Get the MELDADEX_Panel of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable MELDADEX_Panel()
        {
            rrTable t = new rrTable("MELDADEX_Panel", "MELDADEX_Panel", "ID");
            t.AddColumn(new rrTableColumn("Name", AppResource.LBL_PROPERTYNAME, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Description", AppResource.LBL_GENERAL_DESCRIPTION, rrTableColumnType.Text));
            t.AddColumn(new rrTableColumn("Version", AppResource.COL_VERSION, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Get the Batch of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable Batch()
        {
            // Batch's BatchNumber uses the Code type here, while Journal declares its own
            // BatchNumber as Integer.
            rrTable t = new rrTable("Batch", "Batch", "ID");
            t.AddColumn(new rrTableColumn("BatchNumber", AppResource.LBL_BATCH_NUMBER, rrTableColumnType.Code));
            t.AddColumn(new rrTableColumn("OpeningTime", AppResource.LBL_OPENING_TIME, rrTableColumnType.DateTime));
            t.AddColumn(new rrTableColumn("ClosingTime", AppResource.LBL_CLOSING_TIME, rrTableColumnType.DateTime));
            // Register is read through the Register alias, with Number as the source column. The
            // relation added next carries that alias.
            t.AddColumn(new rrTableColumn("Register", AppResource.LBL_REGISTER_HASH, rrTableColumnType.Code, "Register", "Number", 1, "Register", null));
            // The Register relation pairs ID with RegisterId.
            t.AddRelation(new rrTableRelation("Register", "ID", "RegisterId"));
            return t;
        }

        /// <summary>
        /// Get the MELDADEX_WAM_TareConfig of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable MELDADEX_WAM_TareConfig()
        {
            // The tare table has Decimal Weight and Percent columns and a Text Label.
            rrTable t = new rrTable("MELDADEX_WAM_TareConfig", "MELDADEX_WAM_TareConfig", "ID");
            t.AddColumn(new rrTableColumn("Weight", AppResource.LBL_WEIGHT, rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("Percent", AppResource.LBL_PERCENTTEXT, rrTableColumnType.Decimal));
            t.AddColumn(new rrTableColumn("Label", AppResource.LBL_LABEL, rrTableColumnType.Text));
            return t;
        }

        /// <summary>
        /// Get the ItemCustomProperty of <see cref="rrTable"/> type object
        /// </summary>
        /// <returns><see cref="rrTable"/> type object</returns>
        private rrTable ItemCustomProperty()
        {
            rrTable t = new rrTable("ItemCustomProperty", "ItemCustomProperty", "ID");
            t.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.Text));
            // The Type option list has six literal entries, from Text to List, with no trailing
            // semicolon.
            t.AddColumn(new rrTableColumn("Type", "Type", rrTableColumnType.Option, 0, "Text;Date;Price;Number;Boolean;List"));
            t.AddColumn(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean));
            return t;
        }

        /// <summary>
        /// Using protocol ProccessorType in Database.
        /// </summary>
        private string ProcessorType { get { return ";Shift4;VeriFone;PceftPos;Vantiv;Tyro;Banctek;;;;WorldPay;Cayan;TranServices;Heartland;Optomany;SMARTransact®;;;Sterling;Sound Payments;TD Merchant Services"; } }
    }
}
