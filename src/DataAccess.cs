/*
 * Gives one session-bound entry point to the store database. The constructor builds the gateway,
 * select, record, object broker, mask generator and store helpers from the same session, and
 * read-only properties expose them. Static helpers need no instance: they load store settings into
 * the session (InitSession calls Build), test connections, run the purchase-order sync, and probe
 * the SQL Server catalog for tables and columns. The sync copies downloaded serial and lot rows
 * and then runs pending custom queries. Instance methods use the session's connection string, or a
 * passed connection or transaction, for login lookups, code numbering and checks on codes and
 * referencing rows.
 */
using MELDADEX.APP.Core.Shared.Contracts;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;
using System.Xml;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// This class is the gateway to the database.
    /// It exposes the database through a set of reusable methods.
    /// Use this class when data access is needed.
    /// </summary>
    public class DataAccess
    {
        #region Variables

        /// <summary>
        /// The session is set once by the constructor and handed to every helper. Its connection
        /// string also serves the instance methods when no connection is passed.
        /// </summary>
        private MELDADEX.RMSPOP.Common.SessionRMS mSession;
        #endregion

        #region Constructor

        /// <summary>
        /// Construct a new gateway using the specified configured connection.
        /// </summary>
        /// <param name="session">The session</param>
        public DataAccess(MELDADEX.RMSPOP.Common.SessionRMS session)
        {
            mSession = session;
            // Every helper receives the same session object, so they all share its connection
            // string and its store data.
            this.mGateway = new DbGateway(session);
            this.mSelect = new DbSelect(session);

            this.mInsert = new DbRecord(session);
            this.mOBroker = new ObjectBroker(session);
            this.mMaskGenerator = new MaskGenerator(session);
            this.mStore = new DbStore(session);
        }
        #endregion

        #region Properties

        private MaskGenerator mMaskGenerator;
        /// <summary>
        /// Returns the mask generator built in the constructor; the property never replaces it.
        /// </summary>
        public MaskGenerator MaskGenerator
        {
            get
            {
                return mMaskGenerator;
            }
        }

        public MELDADEX.RMSPOP.Common.SessionRMS Session
        {
            get { return mSession; }
        }

        #region Operation 1 - Selects from the database

        private DbSelect mSelect;
        /// <summary>
        /// Gets an instance of select operations class that contain
        /// methods for executing select commands on the database.
        /// </summary>
        public DbSelect Select
        {
            get { return mSelect; }
        }

        #endregion

        #region Operation 2 - Inserts to the database

        private DbRecord mInsert;
        /// <summary>
        /// Gets an instance of insert operations class that contains methods 
        /// for saving new records to the database.
        /// </summary>
        public DbRecord Record
        {
            get { return mInsert; }
        }


        #endregion

        #region Operation 4 - Gateway to other operations
        private DbGateway mGateway;
        /// <summary>
        /// The DBGateway allows you to access the database level operations
        /// that include basic select, insert, update, delete.
        /// You can also call stored procedures from here.
        /// </summary>
        public DbGateway GW
        {
            get { return mGateway; }
        }

        #endregion

        #region Operation 5 - Store operations

        private DbStore mStore;
        /// <summary>
        /// Cashier login with a privilege check.
        /// </summary>
        public DbStore Store
        {
            get { return mStore; }
        }

        #endregion

        #region Operation 6 - Object to database

        private ObjectBroker mOBroker;
        /// <summary>
        /// Returns the object broker built in the constructor from the same session as the other
        /// helpers.
        /// </summary>
        public ObjectBroker DO
        {
            get { return mOBroker; }
        }

        #endregion

        #endregion

        #region STATIC


        /// <summary>
        /// Only forwards to Build, so the session must already hold a usable connection string and
        /// a Store object.
        /// </summary>
        public static void InitSession(MELDADEX.RMSPOP.Common.SessionRMS session)
        {
            Build(session);
        }

        /// <summary>
        /// Turns any exception from TestConnectionRaw into false. Callers that need the exception
        /// itself should call TestConnectionRaw directly.
        /// </summary>
        public static bool TestConnection(MELDADEX.RMSPOP.Common.dbConnection cn)
        {
            bool ret = false;
            try
            {
                TestConnectionRaw(cn);
                ret = true;
            }
            catch
            {

            }

            return ret;
        }



        /// <summary>
        /// Test a connection with a select command
        /// </summary>
        /// <param name="cn"></param>
        public static void TestConnectionRaw(MELDADEX.RMSPOP.Common.dbConnection cn)
        {
            // Test the connection
            SqlHelper.ExecuteNonQuery(cn.ToString(), CommandType.Text, "Select * From Configuration Where ID = 0");
        }

        public static void POPSync(MELDADEX.RMSPOP.Common.dbConnection cn)
        {

        }


        /// <summary>
        /// Runs three steps in this order: add missing serial numbers, rebuild the lot-number
        /// table, then run the pending custom queries. The caller owns the connection and must have
        /// it open.
        /// </summary>
        public static void POPSync(SqlConnection cn)
        {
            // The derived table T keeps order entries whose order number has at least 7 characters
            // and whose purchase order names another store than Configuration.StoreId. Its Number
            // is the text from position 7 on; for example, "ABCDEF1234" (length 10) becomes
            // SUBSTRING(...,7,4) = "1234". Download rows match T on that number and the item HQID.
            // The left join with "Sr.ID is null" skips entry/serial pairs that are already stored,
            // so a rerun adds no duplicates.
            SqlHelper.ExecuteNonQuery(cn, CommandType.Text, @"INSERT INTO POD_SerialNumber (DateCreated, Source, EntryID, SerialNumber1, SerialNumber2, SerialNumber3, SerialID) 
SELECT GetDate(), 0, T.OrderID, POD.SerialNumber1, POD.SerialNumber2, POD.SerialNumber3, 0 From POP_SerialDownLoad POD
Inner Join 
( 
Select Distinct PO.ID,POE.ID As OrderID,I.HQID As ItemID ,RMSPO.OtherStoreId, 
substring(PO.Number , 7, Len(PO.Number)-6) As Number 
From POD_OrderEntry POE  
Inner Join POD_Order PO on PO.Id =POE.OrderId 
Inner Join PurchaseOrder RMSPO on RMSPO.ID = PO.RMSID 
Inner join Item I on I.Id=POE.EntryId 
Where Len(PO.Number) >= 7 and RMSPO.OtherStoreId > 0 and RMSPO.OtherStoreId <> (Select StoreId From Configuration)
) T 
 on POD.OrderNumber = T.Number AND POD.ItemHQId = T.ItemID
left join POD_SerialNumber Sr on Sr.EntryId=T.OrderID and POD.SerialNumber1=Sr.SerialNumber1
where Sr.ID is null");

            // The lot table is emptied in full before it is refilled, so afterwards it holds only
            // what the current download matches.
            SqlHelper.ExecuteNonQuery(cn, CommandType.Text, "DELETE FROM POD_LotNumber");
            // Uses the same order filter as the serial step but has no existence check, which the
            // preceding delete makes unneeded.
            SqlHelper.ExecuteNonQuery(cn, CommandType.Text, @"INSERT INTO POD_LotNumber (LastUpdated,LotId,EntryId,ItemId,LotNumber,Quantity,ExpiryDate, 
LotHistoryID, FromStoreID, OrderNumber)
SELECT GetDate(),0,T.OrderID,T.ItemId, POD.LotNumber,POD.Quantity,POD.ExpiryDate, 
POD.LotHistoryID, POD.FromStoreID, POD.OrderNumber 
From POP_LotDownLoad POD
Inner Join 
(
Select Distinct PO.ID,POE.ID As OrderID, Item.HQID As ItemID ,RMSPO.OtherStoreId, 
substring(PO.Number , 7, Len(PO.Number)-6) As Number 
From POD_OrderEntry POE 
Inner Join POD_Order PO on PO.Id = POE.OrderId
Inner Join PurchaseOrder RMSPO on RMSPO.ID = PO.RMSID
Inner join Item on Item.ID=POE.EntryID
Where Len(PO.Number) >= 7 and RMSPO.OtherStoreId > 0 and RMSPO.OtherStoreId <> (Select StoreId From Configuration) 
) T  
on POD.OrderNumber = T.Number AND POD.ItemHQId = T.ItemID
");

            // Custom queries run after both tables are filled, so they can see the new serial and
            // lot rows.
            ExecuteCustomQuery(cn);

        }

        /// <summary>
        /// Runs each custom query whose ID is not yet in POP_CustomQueryID and records that ID
        /// after it runs, so a query runs only once. A SupplierList insert is skipped when its
        /// item/supplier link already exists. Its ID is then not recorded, so the check repeats on
        /// the next call.
        /// </summary>
        public static void ExecuteCustomQuery(SqlConnection con)
        {
            DataSet ds = new DataSet();

            // "Test" only names the dataset table; the loop reads it as Tables[0].
            SqlHelper.FillDataset(con, CommandType.Text, "select Q.ID,Q.Query from POP_CustomQuery Q left join POP_CustomQueryID QID on Q.ID= QID.ID where QID.ID is null", ds, new string[] { "Test" });
            int CQID = 0;
            string CQ = "";
            bool Execute = false;
            // Each row resets SUPSeparated to this one-element array, so no split values carry
            // over from the previous row.
            string[] SUPSeparated = { "" };
            string[] Array = { "" };
            // IID and SID are plain-text placeholders. They are replaced by string substitution
            // before the statements are run.
            string CQ1 = "Insert into POP_CustomQueryID values (IID)";
            string CQ2 = "select Id from SupplierList where ItemId=IID and SupplierID=SID";
            string CQ3 = "";
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Execute = false;
                CQ = "";
                string TestQuery = "";
                SUPSeparated = Array;
                CQID = (int)dr["ID"];
                CQ = (string)dr["Query"];
                // An ordinal, case-sensitive match on this exact text. Only queries containing it
                // get the supplier-link check.
                bool Ins = CQ.Contains("INSERT INTO SupplierList (MinimumOrder, ItemID, SupplierID, Cost, ReorderNumber, MasterPackQuantity, TaxRate) VALUES");

                if (Ins)
                {
                    TestQuery = CQ;
                    // Cuts off the first 116 characters, strips all parentheses and splits the
                    // rest on commas. For example, "(5, 12, 3, ...)" becomes ["5", " 12", " 3",
                    // ...]. Fields 1 and 2 (" 12" and " 3") then fill IID and SID, keeping their
                    // leading spaces.
                    TestQuery = TestQuery.Substring(116);
                    TestQuery = TestQuery.Replace("(", "");
                    TestQuery = TestQuery.Replace(")", "");
                    SUPSeparated = TestQuery.Split(',');
                    CQ3 = CQ2.Replace("IID", SUPSeparated[1].ToString());
                    CQ3 = CQ3.Replace("SID", SUPSeparated[2].ToString());
                    // Any returned row means the supplier link already exists, and the insert is
                    // left unexecuted.
                    SqlDataReader rd = SqlHelper.ExecuteReader(con, CommandType.Text, CQ3);

                    if (!rd.HasRows)
                    {
                        Execute = true;
                    }
                    // The reader is disposed before the next command on the same connection. An
                    // open reader blocks further commands on a connection that lacks multiple
                    // active result sets.
                    rd.Dispose();


                }
                else
                {
                    Execute = true;
                }

                bool EXEC = Execute;
                if (EXEC)
                {
                    // If this query throws, its ID is not recorded, and the exception ends the
                    // loop for the remaining rows.
                    SqlHelper.ExecuteNonQuery(con, CommandType.Text, CQ);

                    SqlHelper.ExecuteNonQuery(con, CommandType.Text, CQ1.Replace("IID", CQID.ToString()));
                }
            }
        }

        /// <summary>
        /// Wraps the name in brackets and quotes it for object_id; for example, "Item" gives
        /// N'[Item]'. OBJECTPROPERTY limits the match to user tables, so a view with that name
        /// returns false.
        /// </summary>
        public static bool TableExists(SqlConnection cn, string tableName)
        {
            object o = SqlHelper.ExecuteScalar(cn, CommandType.Text, "Select ID from sysobjects where " +
                "id = object_id(N" + DoQuotes("[" + tableName + "]") + ") and OBJECTPROPERTY(id, N'IsUserTable') = 1");

            bool ret = o != null;

            return ret;
        }


        /// <summary>
        /// Same check as the connection overload, but it runs inside the given transaction.
        /// </summary>
        public static bool TableExists(SqlTransaction tran, string tableName)
        {
            object o = SqlHelper.ExecuteScalar(tran, CommandType.Text, "Select ID from sysobjects where " +
                "id = object_id(N" + DoQuotes("[" + tableName + "]") + ") and OBJECTPROPERTY(id, N'IsUserTable') = 1");

            bool ret = o != null;

            return ret;
        }



        /// <summary>
        /// Loads the store information from the database into the session
        /// </summary>
        public static void Build(MELDADEX.RMSPOP.Common.SessionRMS session)
        {
            // Opens its own connection, which is disposed on return. A database with an
            // HQConfiguration table fills the store from HQ tables and returns early; any other
            // database is read as a front-end store from Configuration.
            using (SqlConnection cn = new SqlConnection(session.ConnectionString))
            {
                // Open
                cn.Open();

                MELDADEX.RMSPOP.Common.recStore store = session.Store;
                string sql;

                // The store type depends only on whether the HQConfiguration table exists, not on
                // any value inside it.
                store.Type = TableExists(cn, "HQConfiguration") ? MELDADEX.RMSPOP.Common.StoreType.Master : MELDADEX.RMSPOP.Common.StoreType.FrontEnd;

                if (store.Type == MELDADEX.RMSPOP.Common.StoreType.Master)
                {
                    sql = "SELECT * FROM HQConfiguration";

                    DataSet ds = SqlHelper.ExecuteDataset(cn, CommandType.Text, sql);
                    // When HQConfiguration has no row, name and address keep whatever the session
                    // already held.
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];

                        // These direct casts throw InvalidCastException on a NULL column. The
                        // front-end branch uses Convert.ToString, which gives an empty string
                        // instead.
                        store.Name = (string)dr["HQName"];
                        store.Address.Address1 = (string)dr["HQAddress1"];
                        store.Address.Address2 = (string)dr["HQAddress2"];
                        store.Address.City = (string)dr["HQCity"];
                        store.Address.State = (string)dr["HQState"];
                        store.Address.Zip = (string)dr["HQZip"];
                        store.Address.Phone = (string)dr["HQPhoneNumber"];
                        store.Address.Fax = (string)dr["HQFaxNumber"];
                    }

                    sql = "SELECT SerialNumber FROM Configuration WHERE StoreID = 0";
                    // When no row matches, the scalar is null and Convert.ToString gives an empty
                    // string. The check below then replaces it with the default serial.
                    store.SerialNumber = Convert.ToString(SqlHelper.ExecuteScalar(cn, CommandType.Text, sql));

                    // Setup the version
                    // Note: read the most recent HQ version history record
                    sql = "SELECT TOP 1 Version FROM HQVersionHistory ORDER BY ID DESC";
                    // The en-US culture makes a text version such as "2.5" parse with a dot
                    // whatever the machine's culture. A null scalar (no history row) converts to
                    // 0.
                    store.Version = Convert.ToDouble(SqlHelper.ExecuteScalar(cn, CommandType.Text, sql), new CultureInfo("en-US"));

                    bool foundEmptySerial = store.SerialNumber == string.Empty;
                    if (foundEmptySerial) store.SerialNumber = "HQ00000000";

                    // Returning here skips the Configuration read, so HQ sessions leave all the
                    // front-end-only fields unset.
                    return;
                }

                // Get the store information
                sql = "SELECT * FROM Configuration";
                DataSet dset = SqlHelper.ExecuteDataset(cn, CommandType.Text, sql);
                // An empty Configuration table leaves the store unchanged.
                if (dset.Tables.Count > 0 && dset.Tables[0].Rows.Count > 0)
                {
                    var dr = dset.Tables[0].Rows[0];
                    // store.ID is set only outside POS 2009 sessions, while StoreID below is set
                    // in every case.
                    if (!session.IsPOS2009) store.ID = Convert.ToInt32(dr["StoreID"]);

                    store.Name = Convert.ToString(dr["StoreName"]);
                    store.StoreID = Convert.ToInt32(dr["StoreID"]);
                    store.AccountingInterface = Convert.ToInt32(dr["AccountingInterface"]);
                    //for store address
                    store.Address.Address1 = Convert.ToString(dr["StoreAddress1"]);
                    store.Address.Address2 = Convert.ToString(dr["StoreAddress2"]);
                    store.Address.City = Convert.ToString(dr["StoreCity"]);
                    store.Address.State = Convert.ToString(dr["StoreState"]);
                    store.Address.Zip = Convert.ToString(dr["StoreZip"]);
                    store.Address.Phone = Convert.ToString(dr["StorePhone"]);
                    store.Address.Fax = Convert.ToString(dr["StoreFax"]);
                    store.Address.Country = Convert.ToString(dr["StoreCountry"]);
                    store.Address.EmailAddress = Convert.ToString(dr["StoreEmail"]);
                    store.SerialNumber = Convert.ToString(dr["SerialNumber"]);
                    store.CostUpdateMethod = (CostUpdateMethodEnum)Convert.ToInt32(dr["CostUpdateMethod"]);
                    store.TaxSystem = (TaxSystemEnum)Convert.ToInt32(dr["TaxSystem"]);
                    store.Options = Convert.ToInt32(dr["Options"]);
                    store.Options2 = Convert.ToInt32(dr["Options2"]);
                    store.Options3 = Convert.ToInt32(dr["Options3"]);
                    store.Options4 = Convert.ToInt32(dr["Options4"]);
                    // Each flag tests one bit of Options. For example, Options = 0x2040 makes
                    // PurchaseUpdateCost (0x2000) and SerialNumberUnique (64 = 0x40) true, and the
                    // other three flags false.
                    store.PurchaseUpdateCost = (store.Options & 0x2000) != 0;
                    store.SerialNumberUnique = (store.Options & 64) != 0;
                    store.SerialNumberAtPOS = (store.Options & 0x100000) != 0;
                    store.SerialNumberSynch = (store.Options & 0x40000000) != 0;
                    store.RecordItemComments = (store.Options & 0x8000) != 0;
                    store.VATRegistrationNumber = Convert.ToString(dr["VATRegistrationNumber"]);
                    store.VATDetailID = Convert.ToString(dr["VATDetailID"]);
                    store.TaxBasis = Convert.ToInt32(dr["TaxBasis"]);
                    store.ItemTaxID = Convert.ToInt32(dr["ItemTaxID"]);
                    store.TaxField = Convert.ToInt32(dr["TaxField"]);
                    store.CostUpdateMethod = (CostUpdateMethodEnum)Convert.ToInt32(dr["CostUpdateMethod"]);
                    store.UseLandedCost = Convert.ToBoolean(dr["UseLandedCost"]);
                    store.DefaultDistributionMethod = Convert.ToInt32(dr["DefaultDistributionMethod"]);
                    store.PriceCalculationRule = Convert.ToInt32(dr["PriceCalculationRule"]);
                    store.LayawayExpirationDays = Convert.ToInt16(dr["LayawayExpirationDays"]);
                    store.LayawayDeposit = Convert.ToSingle(dr["LayawayDeposit"]);
                    store.BackOrderExpirationDays = Convert.ToInt16(dr["BackOrderExpirationDays"]);
                    store.BackorderDeposit = Convert.ToSingle(dr["BackorderDeposit"]);
                    store.WorkOrderDueDays = Convert.ToInt16(dr["WorkOrderDueDays"]);
                    store.WorkOrderDeposit = Convert.ToSingle(dr["WorkOrderDeposit"]);
                    store.QuoteExpirationDays = Convert.ToInt16(dr["QuoteExpirationDays"]);
                    store.defaultTenderId = Convert.ToInt32(dr["defaultTenderId"]);
                    store.VoucherExpirationDays = Convert.ToInt16(dr["VoucherExpirationDays"]);
                    // This flag comes from Options2 rather than Options; a non-zero AND means the
                    // bit is set.
                    store.SerialNumberReceive = ((store.Options2 & 4194304) != 0);
                    // IsHQControlled comes from the application's database type setting, not from
                    // the Configuration row.
                    store.IsHQControlled = MELDADEX.APP.Core.Shared.AppSettings.Database.DatabaseType == DatabaseType.CloudConnectMultiStore;

                    store.PasswordExpireCheck = Convert.ToBoolean(dr["PasswordExpireCheck"]);
                    store.ReminderPeriod = Convert.ToInt32(dr["ReminderPeriod"]);
                    store.PasswordWillExpire = Convert.ToInt32(dr["PasswordWillExpire"]);
                    store.KeepPasswordHistory = Convert.ToInt32(dr["KeepPasswordHistory"]);
                    store.AccountLockedCheck = Convert.ToBoolean(dr["AccountLockedCheck"]);
                    store.LockOutAttempts = Convert.ToInt32(dr["LockOutAttempts"]);
                    store.LockOutPeriod = Convert.ToInt32(dr["LockOutPeriod"]);
                    store.ComplexityRequired = Convert.ToBoolean(dr["ComplexityRequired"]);
                    store.PasswordLength = Convert.ToInt32(dr["PasswordLength"]);
                    store.NoOfUpperCase = Convert.ToInt32(dr["NoOfUpperCase"]);
                    store.NoOfNumeric = Convert.ToInt32(dr["NoOfNumeric"]);
                    store.NoOfSpecialChar = Convert.ToInt32(dr["NoOfSpecialChar"]);

                    store.useAutonumberConfig = Convert.ToBoolean(dr["useAutonumberConfig"]);
                    store.NumberFormat = Convert.ToString(dr["NumberFormat"]);
                    // NextNumber is stored as "value;increment". For example, "00125;5" gives
                    // NextNumber "125" (BigInteger drops leading zeros) and an increment of 5.
                    // "abc" gives "0" and 1, and "42" alone gives "42" and the default increment
                    // of 1.
                    var nxtnum = Convert.ToString(dr["NextNumber"]);

                    if (nxtnum.Split(new[] { ';' }).Length >= 1)
                    {
                        BigInteger big;

                        // BigInteger lets the counter hold more digits than a long can.
                        if (BigInteger.TryParse(nxtnum.Split(new[] { ';' })[0], out big))
                            store.NextNumber = big.ToString();
                        else
                            store.NextNumber = "0";
                    }
                    else
                        store.NextNumber = "0";

                    if (nxtnum.Split(new[] { ';' }).Length >= 2)
                    {
                        int val;
                        if (int.TryParse(nxtnum.Split(new[] { ';' })[1], out val))
                            store.IncrementNextNumberBy = val;
                        else
                            store.IncrementNextNumberBy = 1;
                    }
                    else
                        store.IncrementNextNumberBy = 1;
                }
            }
        }

        /// <summary>
        /// Returns false when the RR1032_OrderId table is missing, when the options text is empty,
        /// or when anything throws. The BlockTO element's text is read as an integer, and any
        /// non-zero value is true. For example, "1" gives true, "0" gives false, and "true" throws
        /// a FormatException, so the result is false.
        /// </summary>
        public static bool GetDMTOFlag(SqlConnection cn)
        {
            bool flag;
            try
            {
                if (DataAccess.TableExists(cn, "RR1032_OrderId"))
                {
                    // A missing row gives a null scalar, which Convert.ToString turns into an
                    // empty string, so the result is false.
                    string options = Convert.ToString(SqlHelper.ExecuteScalar(cn, CommandType.Text, "select options from RR1032_AdvConfiguration"));
                    if (options.Trim().Length != 0)
                    {
                        XmlTextReader reader = new XmlTextReader(new StringReader(options));
                        // With DTDs prohibited, options text containing a DTD throws on load, and
                        // the catch returns false.
                        reader.DtdProcessing = DtdProcessing.Prohibit;
                        XmlDocument document = new XmlDocument();
                        document.Load(reader);
                        XmlNodeList elements = document.GetElementsByTagName("BlockTO");
                        // If there is no BlockTO element, elements[0] is null and the
                        // NullReferenceException ends in the catch, giving false.
                        int isBlockTO = Convert.ToInt32(elements[0].InnerText);
                        flag = Convert.ToBoolean(isBlockTO);
                    }
                    else
                        flag = false;
                }
                else
                    flag = false;
            }
            catch (Exception ex)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Reads EnableUnidose from the XML options with Convert.ToBoolean, which accepts "True" or
        /// "false" in any case. Values such as "1", a missing element or a missing row all end as
        /// false.
        /// </summary>
        public static bool GetUnidoseFlag(SqlConnection cn)
        {
            bool flag;
            try
            {
                string options = Convert.ToString(SqlHelper.ExecuteScalar(cn, System.Data.CommandType.Text, "select Options from dbo.RRUD_Configuration"));
                if (options.Trim().Length != 0)
                {
                    XmlTextReader reader = new XmlTextReader(new StringReader(options));
                    reader.DtdProcessing = DtdProcessing.Prohibit;
                    XmlDocument document = new XmlDocument();
                    document.Load(reader);
                    XmlNodeList elements = document.GetElementsByTagName("EnableUnidose");
                    string isUnidose = elements[0].InnerText;
                    flag = Convert.ToBoolean(isUnidose);
                }
                else
                    flag = false;
            }
            catch (Exception ex)
            {
                flag = false;
            }
            return flag;
        }


        #endregion

        /// <summary>
        /// Returns the ID of the cashier whose number and password match the parameters. When
        /// nothing matches, the null scalar converts to 0.
        /// </summary>
        public int CheckLogin(string user, string password)
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar(mSession.ConnectionString, CommandType.Text, "SELECT ID FROM Cashier WHERE (Number = @Number) AND (Password = @Password)", new SqlParameter("@Number", user), new SqlParameter("@Password", password)));
        }

        /// <summary>
        /// Finds the highest numeric part of codes that start with StartCode followed by exactly
        /// NoOfDigit digits. For StartCode "INV" and 4 digits the pattern is
        /// 'INV[0-9][0-9][0-9][0-9]%' and the part is SUBSTRING(field,4,4). With INV0007 and
        /// INV0012X, MAX gives "0012", so the result is 12. The fixed width makes the text MAX
        /// equal the numeric one.
        /// </summary>
        public int GetTableLastNo(string TableName, string TableField, string StartCode, int NoOfDigit, SqlConnection conn, SqlTransaction trans)
        {
            if (NoOfDigit == 0)
            {
                return 0;
            }
            // StartCode goes into the LIKE pattern unescaped, so any % or _ in it acts as a
            // wildcard.
            StringBuilder sb = new StringBuilder(StartCode);
            for (int i = 0; i < NoOfDigit; i++)
            {
                sb.Append("[0-9]");
            }
            sb.Append("%");
            // Table and field names are inserted into the SQL text as given. Only the pattern is
            // quoted, through DoQuotes.
            string sql = string.Format("SELECT MAX(SUBSTRING({1}, {2}, {3})) FROM {0} WHERE {1} LIKE {4}", new object[]
            {
                TableName,
                TableField,
                StartCode.Length + 1,
                NoOfDigit,
                DoQuotes(sb.ToString())
            });
            // Inside a transaction, this read takes an update (UPDLOCK) SERIALIZABLE range lock on
            // the table before the MAX is read. Other transactions calling this for the same table
            // then wait until this transaction ends, so two callers cannot read the same last
            // number. Without a transaction no lock is taken.
            string excludedLock = string.Format("SELECT TOP 1 {1} FROM {0} WITH (UPDLOCK, SERIALIZABLE) ORDER BY {1} DESC", TableName, TableField);
            object obj;
            if (trans != null)
            {
                SqlHelper.ExecuteScalar(trans, CommandType.Text, excludedLock);
                obj = SqlHelper.ExecuteScalar(trans, CommandType.Text, sql);
            }
            else
            {
                // Without a transaction, the passed connection is used; failing that, a connection
                // is made from the session's connection string.
                if (conn != null)
                {
                    obj = SqlHelper.ExecuteScalar(conn, CommandType.Text, sql);
                }
                else
                {
                    obj = SqlHelper.ExecuteScalar(mSession.ConnectionString, CommandType.Text, sql);
                }
            }
            int ret;
            // NoOfDigit of 0, or no matching row (MAX returns NULL), gives 0.
            if (obj != null && !Convert.IsDBNull(obj))
            {
                // The digit text converts to an integer; a value beyond the int range throws an
                // OverflowException.
                ret = Convert.ToInt32(obj);
            }
            else
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Returns the ID of a row whose field equals Code but whose ID differs from the given one,
        /// or 0 when there is none. Excluding the row's own ID lets an edited record keep its code.
        /// The code and ID go in as parameters, while the table and field names are formatted into
        /// the text.
        /// </summary>
        public int CheckTableCode(string TableName, string TableField, object Code, SqlConnection conn, SqlTransaction trans, int ID)
        {
            string sql = string.Format("SELECT ID FROM {0} WHERE ({1} = @Code AND (ID <> @ID))", TableName, TableField);
            SqlParameter codeParam = new SqlParameter("@Code", Code);
            SqlParameter idParam = new SqlParameter("@ID", ID);
            object o;
            if (trans != null)
            {
                o = SqlHelper.ExecuteScalar(trans, CommandType.Text, sql, new SqlParameter[]
                {
                    codeParam,
                    idParam
                });
            }
            else
            {
                if (conn != null)
                {
                    o = SqlHelper.ExecuteScalar(conn, CommandType.Text, sql, new SqlParameter[]
                    {
                        codeParam,
                        idParam
                    });
                }
                else
                {
                    o = SqlHelper.ExecuteScalar(mSession.ConnectionString, CommandType.Text, sql, new SqlParameter[]
                    {
                        codeParam,
                        idParam
                    });
                }
            }
            int ret = Convert.ToInt32(o);
            return ret;
        }

        public bool TestRelation(SqlConnection cn, string tableName, string filter, object ID, params string[] fields)
        {
            bool ret;
            if (fields.Length == 0)
            {
                ret = true;
            }
            else
            {
                if (!TableExists(cn, tableName))
                {
                    ret = true;
                }
                else
                {
                    ret = true;
                    SqlParameter idParam = new SqlParameter("@ID", ID);
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("SELECT TOP 1 * FROM [{0}] WHERE (", tableName);
                    for (int i = 0; i < fields.Length; i++)
                    {
                        if (i != 0) sb.Append(" OR ");
                        sb.AppendFormat("[{0}] = @ID", fields[i]);
                    }
                    sb.Append(")");
                    if (filter != null && filter.Length > 0) sb.AppendFormat(" AND ({0})", filter);
                    SqlDataReader rd = SqlHelper.ExecuteReader(cn, CommandType.Text, sb.ToString(), new SqlParameter[]
					{
						idParam
					});
                    bool hasRows = rd.Read();
                    if (hasRows)
                    {
                        ret = false;
                    }
                    // Only the reader is closed; the caller's connection stays open.
                    rd.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// Same lookup as CheckLogin but against HQUSER by user name; 0 when nothing matches.
        /// </summary>
        public int CheckLoginHQ(string user, string password)
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar(mSession.ConnectionString, CommandType.Text, "SELECT ID FROM HQUSER WHERE (UserName = @Number) AND (Password = @Password)", new SqlParameter("@Number", user), new SqlParameter("@Password", password)));
        }

        /// <summary>
        /// Looks the column up in syscolumns under the object ID of [dbo].[TableName], after
        /// trimming both names. Only dbo tables can match, and a missing table makes the subquery
        /// NULL, so the result is false.
        /// </summary>
        public static bool IsColumnExists(SqlConnection cn, string ColumnName, string TableName)
        {
            String sql = "";

            sql = "SELECT * FROM [dbo].[syscolumns] WHERE name = " + DataAccess.DoQuotes(ColumnName.Trim()) +
                 " and ID = (Select ID from [dbo].[sysobjects] where [ID] = Object_ID(N" + DataAccess.DoQuotes("[dbo].[" + TableName.Trim() + "]") + " )) ";
            object o = SqlHelper.ExecuteScalar(cn, CommandType.Text, sql);

            return o != null;
        }

        /// <summary>
        /// Same lookup as the connection overload, run inside the given transaction.
        /// </summary>
        public static bool IsColumnExists(SqlTransaction tr, string ColumnName, string TableName)
        {
            String sql = "";

            sql = "SELECT * FROM [dbo].[syscolumns] WHERE name = " + DataAccess.DoQuotes(ColumnName.Trim()) +
                 " and ID = (Select ID from [dbo].[sysobjects] where [ID] = Object_ID(N" + DataAccess.DoQuotes("[dbo].[" + TableName.Trim() + "]") + " )) ";
            object o = SqlHelper.ExecuteScalar(tr, CommandType.Text, sql);

            return o != null;
        }

        /// <summary>
        /// Doubles each single quote and wraps the result in quotes, so "O'Brien" becomes
        /// 'O''Brien'. A null input throws a NullReferenceException on Replace.
        /// </summary>
        public static string DoQuotes(String strIn)
        {
            strIn = strIn.Replace("'", "''");
            return "'" + strIn + "'";
        }
    }

}
