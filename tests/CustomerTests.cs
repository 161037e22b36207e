/*
 * Runs the customer-side command objects (customers, aliases, AR accounts, ship-to addresses,
 * carriers, sales reps, account types, checks, purchase limits) against the database behind the Db
 * fixture. Each test seeds rows with plain SQL through db.Exec or db.Scalar, calls a command
 * object taken from db.Access().DO, and then reads the rows back with SQL or with the command's
 * own select to check values and CLR types. Writes go through db.Save, whose delegate receives the
 * transaction argument; reads use a connection from db.Open. The builders Cust, Acct and Limit
 * fill the Hashtable keys that the commands read. xUnit shares one Db instance across the class,
 * and the tests use distinct account numbers and codes, so their rows do not meet.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;
using Xunit;
using static Tests.Args;

namespace Tests
{
    /// <summary>Customers and accounts: customers, aliases, AR accounts, ship-to, carriers, sales reps, account types, checks, purchase limits.</summary>
    public class CustomerTests : IClassFixture<Db>
    {
        /// <summary>
        /// One fixture instance for every test in the class. It hands out connections,
        /// transactions, scalar reads and command objects.
        /// </summary>
        readonly Db db;
        public CustomerTests(Db db) { this.db = db; }

        /// <summary>The keys the customer form fills; the NVarChar ones left out go in as ''.</summary>
        static Hashtable Cust(string number, params object[] kv)
        {
            // The defaults go in first and the caller's pairs then overwrite them. The types match
            // the casts used when the columns are read back: PriceLevel is a short,
            // CurrentDiscount a float, and the flags are bools.
            var h = Ht("AccountNumber", number, "FirstName", "Ann", "LastName", "Lee", "StoreID", 1, "Setprimary", 0, "TaxExempt", false,
                "Employee", false, "LimitPurchase", false, "GlobalCustomer", false, "PriceLevel", (short)1, "CurrentDiscount", 0f,
                "CashierID", 0, "SalesRepID", 0, "Notes", "", "DefaultShippingServiceID", 0, "TaxNumber", "");
            // CustomNumber1 to CustomNumber5 are doubles here. The first test reads CustomNumber1
            // back as a double (2.5).
            for (int i = 1; i <= 5; i++) h["CustomNumber" + i] = 0.0;
            // kv is read as key, value pairs, and a later key replaces an earlier one or a
            // default. An odd count throws on the last key.
            for (int i = 0; i < kv.Length; i += 2) h[kv[i]] = kv[i + 1];
            return h;
        }

        /// <summary>The keys the account form fills.</summary>
        static Hashtable Acct(string number, params object[] kv)
        {
            // CreditLimit is a decimal, so an account's limit is read back as a decimal (250m in
            // the AR test).
            var h = Ht("Number", number, "Name", "Ann Lee", "StoreID", 1, "PictureName", "", "CreditLimit", 0m);
            // Splitting the list sets twelve integer keys to 0. The CustomNumber keys are ints
            // here, unlike the doubles in Cust, and the AR test reads CustomNumber1 back from
            // CustomCode1 as an int.
            foreach (string k in "GroupID PayTermsID FinChargeID ManagerID ApplicationMethod StatementType StatementDelivery CustomNumber1 CustomNumber2 CustomNumber3 CustomNumber4 CustomNumber5".Split(' '))
                h[k] = 0;
            // The same pair override as in Cust, so "StatementAddress" or "GroupID" can be added
            // or replaced per test.
            for (int i = 0; i < kv.Length; i += 2) h[kv[i]] = kv[i + 1];
            return h;
        }

        int NewCustomer(string number, string extraColumns = "", string extraValues = "") =>
            Convert.ToInt32(db.Scalar($"INSERT INTO Customer (AccountNumber{extraColumns}) VALUES (@n{extraValues}); SELECT SCOPE_IDENTITY()", "@n", number));

        /// <summary>
        /// Gives null unless exactly one row came back, so Assert.Null(Row(...)) checks that a
        /// record is gone. Indexing the result throws when the select found zero rows or several.
        /// </summary>
        static DataRow Row(DataSet ds) => ds.Tables[0].Rows.Count == 1 ? ds.Tables[0].Rows[0] : null;

        [Fact]
        public void Customer_IsInsertedSeenInItsTransaction_UpdatedAndLoadedByNumber()
        {
            var cc = db.Access().DO.CommandCustomer;
            int id;
            using (var cn = db.Open())
            using (var tran = cn.BeginTransaction())
            {
                // The select is given the same transaction, so it sees the uncommitted insert on
                // that connection.
                id = cc.InsertCustomerDetails(tran, Cust("CU100", "City", "Leeds", "CustomNumber1", 2.5, "CustomDate1", new DateTime(2024, 5, 1), "Notes", "vip"));
                DataRow seen = Row(cc.SelectCustomer(tran, id));
                Assert.Equal(("CU100", "Leeds", 2.5, new DateTime(2024, 5, 1), "vip"),
                    ((string)seen["AccountNumber"], (string)seen["City"], (double)seen["CustomNumber1"], (DateTime)seen["CustomDate1"], (string)seen["Notes"]));
                // The ID key picks the row, and the account number changes from CU100 to CU101.
                // Setprimary 7 is expected back as PrimaryShipToID.
                Assert.Equal(1, cc.UpdateCustomerDetails(tran, Cust("CU101", "ID", id, "City", "York", "Setprimary", 7, "PriceLevel", (short)2)));
                tran.Commit();
            }
            using (var cn = db.Open())
            {
                DataRow row = Row(cc.SelectCustomerByNumber(cn, "CU101"));
                // The update's hashtable has no CustomDate1 key, and the test expects the date
                // written at insert to become NULL.
                Assert.Equal((id, "York", 7, (short)2, DBNull.Value), ((int)row["ID"], (string)row["City"], (int)row["PrimaryShipToID"], (short)row["PriceLevel"], row["CustomDate1"]));
                // An ID 1000 above the new one is taken as absent, so Row yields null.
                Assert.Null(Row(cc.SelectCustomer(cn, id + 1000)));
            }
        }

        [Fact]
        public void Customer_ShortFormSavesTheFlagsAndTheShipTo()
        {
            var cc = db.Access().DO.CommandCustomer;
            var flags = Ht("TaxExempt", true, "Employee", true, "LimitPurchase", false, "GlobalCustomer", false, "PriceLevel", (short)3,
                "CurrentDiscount", 5f, "TaxNumber", "T-9", "SalesRepID", 4, "CashierID", 2, "DefaultShippingServiceID", 6);
            // The ID that Save gives back is reused below as the row's "ID" key.
            int id = db.Save(t => cc.InsertCustomer(t, flags));
            flags["ID"] = id;
            flags["PriceLevel"] = (short)1;
            // The same hashtable is sent again with only ID added and PriceLevel lowered to 1. The
            // test expects one row changed.
            Assert.Equal(1, db.Save(t => cc.UpdateCustomer(t, flags)));
            Assert.Equal(1, db.Save(t => cc.UpdateCustomerPrimaryShipToID(t, id, 9)));
            using (var cn = db.Open())
            {
                DataRow row = Row(cc.SelectCustomer(cn, id));
                // TaxExempt and Employee stay true from the insert. PriceLevel shows the update's
                // 1, and PrimaryShipToID shows the 9 set separately.
                Assert.Equal((true, true, (short)1, 5f, "T-9", 6, 9),
                    ((bool)row["TaxExempt"], (bool)row["Employee"], (short)row["PriceLevel"], (float)row["CurrentDiscount"], (string)row["TaxNumber"], (int)row["DefaultShippingServiceID"], (int)row["PrimaryShipToID"]));
            }
        }

        [Fact]
        public void DuplicateAccountNumber_CountsOnlyOtherCustomers_InBothChecks()
        {
            var cc = db.Access().DO.CommandCustomer;
            int id = NewCustomer("DUP7");
            using (var cn = db.Open())
            {
                // A lowercase "dup7" still matches DUP7, and an ID other than the customer's own
                // counts it as a duplicate. Passing the customer's own ID gives no rows.
                Assert.Equal(1, cc.AccountNumDuplication(cn, id + 1000, "dup7").Rows.Count);
                Assert.Equal(0, cc.AccountNumDuplication(cn, id, "DUP7").Rows.Count);
                using (var tran = cn.BeginTransaction())
                {
                    // An excluded ID of 0 matches no customer, so DUP7 counts as a duplicate. The
                    // customer's own ID, or an unused number such as DUP8, gives false.
                    Assert.True(cc.IsDuplicateAccountNumber(tran, "DUP7", 0));
                    Assert.False(cc.IsDuplicateAccountNumber(tran, "DUP7", id));
                    Assert.False(cc.IsDuplicateAccountNumber(tran, "DUP8", 0));
                }
            }
        }

        [Fact]
        public void Customer_IsDeletedWithItsExtensionRow()
        {
            var cc = db.Access().DO.CommandCustomer;
            int id = NewCustomer("DEL1");
            // Gives the customer an extension row, so both deletes below have one row to remove.
            db.Exec("INSERT INTO CustomerExt (CustomerId) VALUES (@c)", "@c", id);
            // The tuple is built left to right inside one transaction, so the extension row goes
            // before the customer. Each delete is expected to touch one row.
            Assert.Equal((1, 1), db.Save(t => (cc.DeleteCustomerExt(t, id), cc.DeleteCustomer(t, id))));
            // Adds the two counts, so 0 means both the customer and its extension row are gone.
            Assert.Equal(0, Convert.ToInt32(db.Scalar("SELECT (SELECT COUNT(*) FROM Customer WHERE ID = @c) + (SELECT COUNT(*) FROM CustomerExt WHERE CustomerId = @c)", "@c", id)));
        }

        [Fact]
        public void AccountNumberRename_ReachesEveryLinkedTableInFull()
        {
            var cc = db.Access().DO.CommandCustomer;
            // Eight tables that carry AccountNumber. AR_Account holds the number in a column named
            // Number and is seeded on its own.
            string[] tables = { "RHL_CustomerGroupEntry", "COUPON", "RHL_PointsHistory", "RHL_PointsTotal", "RHL_LoyaltyBatch", "RHL_LoyaltyReports", "CustomerAlias", "AccountingAccounts" };
            // Each table gets the account being renamed plus a KEEP1 row, to show that only
            // matching rows change.
            foreach (string t in tables) db.Exec($"INSERT INTO {t} (AccountNumber) VALUES ('REN1'), ('KEEP1')");
            db.Exec("INSERT INTO AR_Account (Number) VALUES ('REN1')");
            db.Save(t => { cc.UpdateAccouontNumberOfLinkedEntities(t, "REN1", "RENAMED123"); return 0; });
            // The new number is longer than the old one, so one full match per table also shows
            // that the whole value was stored.
            foreach (string t in tables)
                Assert.Equal(1, Convert.ToInt32(db.Scalar($"SELECT COUNT(*) FROM {t} WHERE AccountNumber = 'RENAMED123'")));
            Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM AR_Account WHERE Number = 'RENAMED123'")));
            // One KEEP1 row was seeded in each of the eight tables, so 8 means none of them was
            // renamed.
            Assert.Equal(8, tables.Sum(t => Convert.ToInt32(db.Scalar($"SELECT COUNT(*) FROM {t} WHERE AccountNumber = 'KEEP1'"))));
        }

        [Fact]
        public void RemoveCustomerSalesRep_ClearsOnlyThatRepsCustomers()
        {
            var cc = db.Access().DO.CommandCustomer;
            // Two customers belong to rep 55 and one to rep 56. The extra column text starts with
            // a comma, as NewCustomer needs.
            int a = NewCustomer("REP1", ", SalesRepID", ", 55"), b = NewCustomer("REP2", ", SalesRepID", ", 55"), c = NewCustomer("REP3", ", SalesRepID", ", 56");
            // Expects exactly the two rep-55 rows to be cleared.
            Assert.Equal(2, db.Save(t => cc.RemoveCustomerSalesRep(t, 55)));
            DataTable rows = db.Table("SELECT ID, SalesRepID, LastUpdated FROM Customer WHERE ID IN (@a, @b, @c) ORDER BY ID", "@a", a, "@b", b, "@c", c);
            Assert.Equal(new[] { 0, 0, 56 }, rows.Rows.Cast<DataRow>().Select(r => (int)r["SalesRepID"]));
            // Clearing a rep stamps LastUpdated, while the rep-56 row keeps the NULL it got at
            // insert.
            Assert.IsType<DateTime>(rows.Rows[0]["LastUpdated"]);
            Assert.Equal(DBNull.Value, rows.Rows[2]["LastUpdated"]);
        }

        [Fact]
        public void AutoAccountNumber_IsReadAndStored_AndTheHighestNumericNumberFound()
        {
            var cc = db.Access().DO.CommandCustomer;
            // The stored next number goes into Configuration, so a row is added only when the
            // table is empty.
            if (Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM Configuration")) == 0) db.Exec("INSERT INTO Configuration (StoreName) VALUES ('Shop')");
            // The stored number is written and read back in separate transactions.
            db.Save(t => { cc.UpdateConfigurationNextAutoNumber(t, 1051); return 0; });
            Assert.Equal(1051, db.Save(t => cc.GetNextAutoAccountNumber(t)));
            // The values test how the highest number is picked: 999998 and 1000000 are numeric,
            // 9999999X is not, and 00000000042 is numeric but only 42. Compared as text,
            // "9999999X" and "999998" would both sort above "1000001".
            NewCustomer("999998"); NewCustomer("1000000"); NewCustomer("9999999X"); NewCustomer("00000000042");
            using (var cn = db.Open())
            using (var tran = cn.BeginTransaction())
            {
                // The transaction is disposed without a commit, so this customer is rolled back
                // after the check.
                cc.InsertCustomerDetails(tran, Cust("1000001"));
                // "1000001" wins, which shows that the numbers are compared by value and that the
                // text entry is left out.
                Assert.Equal("1000001", cc.SelectCustomerMaxAccNum(tran).Tables[0].Rows[0]["AccountNumber"]);
            }
        }

        [Fact]
        public void ARAccount_IsInsertedFoundUpdated_AndItsBillingInfoAndGroupRead()
        {
            var cc = db.Access().DO.CommandCustomer;
            // Save returns the new account's ID, which the lookup by number below must match.
            int id = db.Save(t => cc.InsertAccountDetails(t, Acct("AR100", "Email", "ann@x.example", "CreditLimit", 250m, "CustomNumber1", 3, "PictureName", "logo.jpg")));
            using (var cn = db.Open()) Assert.Equal(id, (int)Row(cc.SelectARAccountID(cn, "AR100"))["ID"]);
            DataRow row = db.Table("SELECT * FROM AR_Account WHERE ID = @i", "@i", id).Rows[0];
            // The insert copies Email into StatementAddress and stores CustomNumber1 in
            // CustomCode1. PictureName is kept as bytes in Picture, which Encoding.Default turns
            // back into the name.
            Assert.Equal(("ann@x.example", "ann@x.example", 250m, 3, "logo.jpg"),
                ((string)row["EMail"], (string)row["StatementAddress"], (decimal)row["CreditLimit"], (int)row["CustomCode1"], System.Text.Encoding.Default.GetString((byte[])row["Picture"])));
            // The account ID is passed separately, not in the hashtable. The number,
            // StatementAddress and GroupID change.
            Assert.Equal(1, db.Save(t => cc.UpdateAccountDetails(t, Acct("AR101", "StatementAddress", "box 9", "GroupID", 2), id)));
            // The billing info maps the "Address" key to the Address1 column.
            Assert.Equal(1, db.Save(t => cc.UpdateAR_BillingInfo(t, Ht("Name", "Lee Ltd", "City", "Hull", "Address", "1 Dock"), id)));
            row = db.Table("SELECT * FROM AR_Account WHERE ID = @i", "@i", id).Rows[0];
            // The earlier update carried no Email key, and the test expects EMail to read as an
            // empty string afterwards.
            Assert.Equal(("AR101", "box 9", 2, "Lee Ltd", "Hull", "1 Dock", ""),
                ((string)row["Number"], (string)row["StatementAddress"], (int)row["GroupID"], (string)row["Name"], (string)row["City"], (string)row["Address1"], (string)row["EMail"]));
            // Seeds a group directly, so the group lookup has a known CreditLimit (900, read back
            // as a decimal) and PayTermsID (3).
            int group = Convert.ToInt32(db.Scalar("INSERT INTO AR_AccountGroup (CreditLimit, PayTermsID) VALUES (900, 3); SELECT SCOPE_IDENTITY()"));
            using (var cn = db.Open())
            {
                DataTable g = cc.GetAR_AccGroupDetails(cn, group);
                Assert.Equal((900m, 3), ((decimal)g.Rows[0]["CreditLimit"], (int)g.Rows[0]["PayTermsID"]));
            }
        }

        [Fact]
        public void AccountLink_IsInsertedReadRepointedAndDeleted()
        {
            var cc = db.Access().DO.CommandCustomer;
            // Links ID 701 to customer 81. The link is then read from both sides.
            db.Save(t => cc.InsertAccountLinkDetails(t, 701, 81));
            using (var cn = db.Open())
            {
                Assert.Equal(81, cc.SelectAccountLink_CustID(cn, 701));
                // A link ID that was never inserted gives 0 rather than an error.
                Assert.Equal(0, cc.SelectAccountLink_CustID(cn, 702));
                Assert.Equal(701, (int)Row(cc.SelectAccountLink_AccID(cn, 81))["LinkID"]);
                // The entry inserted by InsertAccountLinkDetails is expected to carry LinkType 1,
                // read as a byte.
                Assert.Equal((byte)1, (byte)Row(cc.SelectAccountLinkEntry_AgainstCustID(cn, 701))["LinkType"]);
            }
            // Repoints link 701 to customer 82. After this, customer 81 finds no link and 701
            // reports 82.
            Assert.Equal(1, db.Save(t => cc.UpdateAccountLink_AccID(t, 701, 82)));
            using (var cn = db.Open())
            {
                Assert.Equal(0, cc.SelectAccountLink_AccID(cn, 81).Tables[0].Rows.Count);
                Assert.Equal(82, cc.SelectAccountLink_CustID(cn, 701));
            }
            // Deletes by link ID. The count check confirms that the row is gone.
            Assert.Equal(1, db.Save(t => cc.DeleteAR_AccountLink(t, 701)));
            Assert.Equal(0, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM AR_AccountLink WHERE LinkID = 701")));
        }

        [Fact]
        public void Alias_IsListedChangedCheckedSearchedAndDeleted()
        {
            var cc = db.Access().DO.CommandCustomer;
            NewCustomer("AL1");
            // Two aliases on AL1. The second one's ID is used for the duplicate check later.
            int id = db.Save(t => cc.InsertCustomerAliasDetails(t, Ht("AccountNumber", "AL1", "AccountAlias", "JSMITH")));
            int other = db.Save(t => cc.InsertCustomerAliasDetails(t, Ht("AccountNumber", "AL1", "AccountAlias", "JOHNNY")));
            // An alias under an account number with no customer. It also contains "SMY", so the
            // search below must leave it out.
            db.Exec("INSERT INTO CustomerAlias (AccountNumber, AccountAlias) VALUES ('NOSUCH', 'ORPHANSMY')");
            Assert.Equal(1, db.Save(t => cc.UpdateCustomerAliasDetails(t, Ht("ID", id, "AccountAlias", "JSMYTHE"))));
            using (var cn = db.Open())
            {
                // Ordered by ID, so the list shows the renamed first alias and then the second
                // one.
                Assert.Equal(new[] { "JSMYTHE", "JOHNNY" }, cc.selectCustomerAlias(cn, "AL1").Rows.Cast<DataRow>().OrderBy(r => (int)r["ID"]).Select(r => (string)r["AccountAlias"]));
                DataTable found = cc.SelectCustAccNumAliasSearch(cn, "smy").Tables[0];
                Assert.Equal(("AL1", "JSMYTHE"), ((string)found.Rows[0]["AccountNumber"], (string)found.Rows[0]["AccountAlias"]));
                // Only the alias of an existing customer is found, even though both inserted
                // aliases contain "smy".
                Assert.Equal(1, found.Rows.Count);
            }
            // Unlike db.Open(), these connections are new and not opened. A lowercase match under
            // another alias's ID counts as a duplicate, while the alias's own ID does not.
            using (var cn = new SqlConnection(db.ConnectionString)) Assert.True(cc.IsDuplicateAlias(cn, "jsmythe", other));
            using (var cn = new SqlConnection(db.ConnectionString)) Assert.False(cc.IsDuplicateAlias(cn, "JSMYTHE", id));
            // Deletes one alias by ID, then the rest by account number, one row each.
            Assert.Equal((1, 1), db.Save(t => (cc.DeleteCustomerAlias(t, id), cc.DeleteCustomerAliasByAccNumber(t, "AL1"))));
            Assert.Equal(0, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM CustomerAlias WHERE AccountNumber = 'AL1'")));
        }

        [Fact]
        public void CustomerFormLookups_ReadCaptionsTaxServiceAndAppText()
        {
            var cc = db.Access().DO.CommandCustomer;
            // Three captions are seeded, and only the Style 3 caption is expected back as a tab
            // label.
            db.Exec("INSERT INTO CustomCaption (Style, Caption) VALUES (0, N'Item'), (3, N'Birthday'), (16, N'Other')");
            db.Exec("INSERT INTO ItemTax (Code, Description) VALUES ('ZR', N'Zero rated')");
            // A carrier and one of its services, so the service lookup can return the carrier's
            // name and tracking URL.
            int carrier = Convert.ToInt32(db.Scalar("INSERT INTO ShippingCarrier (Name, TrackingURL) VALUES (N'Post', N'http://t.example'); SELECT SCOPE_IDENTITY()"));
            int service = Convert.ToInt32(db.Scalar("INSERT INTO ShippingService (CarrierID, Name) VALUES (@c, N'Express'); SELECT SCOPE_IDENTITY()", "@c", carrier));
            // Two app-data rows. The test expects the first returned row to be "Terms".
            db.Exec("INSERT INTO RR_AppData (ID, Text) VALUES (101100001, N'Terms'), (101100002, N'Other')");
            using (var cn = db.Open())
            {
                Assert.Equal(new[] { "Birthday" }, cc.AdditionalTabLabel(cn).Rows.Cast<DataRow>().Select(r => (string)r["Caption"]));
                // The tax code "zr" finds the "ZR" row.
                Assert.Equal("Zero rated", Row(cc.SelectItemTaxDesc(cn, "zr"))["Description"]);
                DataRow s = Row(cc.SelectShippingSerCar(cn, service));
                Assert.Equal(("Express", "Post", "http://t.example"), ((string)s["Name"], (string)s["CarrierName"], (string)s["TrackingURL"]));
                Assert.Equal("Terms", (string)cc.GetTextFromRR_APPDATA(cn).Rows[0]["Text"]);
            }
        }

        [Fact]
        public void PurchaseHistory_LeadsToTheReceiptItsTendersAndBatches()
        {
            var cc = db.Access().DO.CommandCustomer;
            int cust = NewCustomer("HIS1");
            // The register's Number (3) is what SelectBatch is expected to return as Register.
            int register = Convert.ToInt32(db.Scalar("INSERT INTO Register (Number) VALUES (3); SELECT SCOPE_IDENTITY()"));
            db.Exec("INSERT INTO Batch (BatchNumber, RegisterID, Status) VALUES (41, @r, 0)", "@r", register);
            db.Exec("INSERT INTO [Transaction] (TransactionNumber, BatchNumber, CustomerID, [Time], Total) VALUES (501, 41, @c, '2024-03-01T15:00:00', 12.50)", "@c", cust);
            // Only this journal row carries the customer, so the purchase history has exactly one
            // sale. Its ID is the JournalID looked up below.
            int journal = Convert.ToInt32(db.Scalar("INSERT INTO Journal (BatchNumber, TransactionType, ReferenceID, CustomerID, [Time], ReceiptText) VALUES (41, 1, 501, @c, '2024-03-01T15:00:00', N'RECEIPT 501'); SELECT SCOPE_IDENTITY()", "@c", cust));
            // A journal row for another transaction on the next day without a customer. It must
            // stay out of the purchase history and out of the one-day receipt list.
            db.Exec("INSERT INTO Journal (BatchNumber, TransactionType, ReferenceID, [Time]) VALUES (41, 1, 502, '2024-03-02T09:00:00')");
            // Two tenders belong to transaction 501 and one to 502. The tender list for the
            // journal must show only 10 and 2.50, in insert order.
            db.Exec("INSERT INTO TenderEntry (TransactionNumber, Description, Amount) VALUES (501, N'Cash', 10), (501, N'Card', 2.50), (502, N'Cash', 1)");
            using (var cn = db.Open())
            {
                DataRow sale = Row(cc.SelectPurchaseHis(cn, cust));
                Assert.Equal((501, 12.50m, journal), ((int)sale["TransactionNumber"], (decimal)sale["Total"], (int)sale["JournalID"]));
                Assert.Equal("RECEIPT 501", Row(cc.SelectJournalReceipt(cn, journal))["ReceiptText"]);
                Assert.Equal(new[] { 10m, 2.50m }, cc.SelectReceiptTender(cn, journal).Tables[0].Rows.Cast<DataRow>().Select(r => (decimal)r["Amount"]));
                // The same start and end day still includes the afternoon entry, so the range
                // covers that whole day.
                Assert.Equal(journal, (int)Row(cc.SelectReceiptList(cn, "2024-03-01", "2024-03-01"))["JournalID"]);
                Assert.Equal((short)3, Row(cc.SelectBatch(cn))["Register"]);
            }
        }

        [Fact]
        public void ShipTo_IsListedWithItsFullAddressAndPrimaryFlag_ChangedAndDeleted()
        {
            var sa = db.Access().DO.CommandShippingAddress;
            int cust = NewCustomer("SHIP1");
            var home = Ht("CustomerID", cust, "Name", "Home", "Address", "1 Main St", "City", "Leeds", "State", "WY", "Zip", "LS1", "Country", "UK");
            // The first address is complete, for the FullAddress check. The second sets only Name
            // and City.
            int a = db.Save(t => sa.InsertShippingAddress(t, home));
            int b = db.Save(t => sa.InsertShippingAddress(t, Ht("CustomerID", cust, "Name", "Work", "City", "York")));
            // Makes the second address primary directly, so its Setprimary is expected to be 1.
            db.Exec("UPDATE Customer SET PrimaryShipToID = @b WHERE ID = @c", "@b", b, "@c", cust);
            using (var cn = db.Open())
            {
                DataRow[] rows = sa.SelectShippingAddressByCustId(cn, cust).Tables[0].Rows.Cast<DataRow>().ToArray();
                Assert.Equal(new[] { a, b }, rows.Select(r => (int)r["ID"]));
                // The parts are joined as Address, two spaces, City, a comma and a space, then
                // State, Zip and Country with single spaces.
                Assert.Equal("1 Main St  Leeds, WY LS1 UK", rows[0]["FullAddress"]);
                Assert.Equal(new[] { 0, 1 }, rows.Select(r => Convert.ToInt32(r["Setprimary"])));
                // Customer 0 has no addresses, but the empty table must still have the FullAddress
                // column.
                DataTable none = sa.SelectShippingAddressByCustId(cn, 0).Tables[0];
                Assert.True(none.Rows.Count == 0 && none.Columns.Contains("FullAddress"));
            }
            home["ID"] = a;
            home["City"] = "Hull";
            Assert.Equal(1, db.Save(t => sa.UpdateShippingAddress(t, home)));
            using (var cn = db.Open())
            {
                DataRow row = Row(sa.SelectShippingAddress(cn, a));
                // LastUpdated is expected to be exactly today's date, with no time part.
                Assert.Equal(("Hull", cust, DateTime.Today), ((string)row["City"], (int)row["CustomerID"], (DateTime)row["LastUpdated"]));
            }
            // Deletes the first address by ID, then the second by customer, one row each.
            Assert.Equal((1, 1), db.Save(t => (sa.DeleteShippingAddress(t, a), sa.DeleteShippingAddByCustID(t, cust))));
            Assert.Equal(0, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM ShipTo WHERE CustomerID = @c", "@c", cust)));
        }

        [Fact]
        public void ShippingCarrier_AndItsServices_AreSavedLoadedAndDeleted_MissingRatesAsZero()
        {
            var sc = db.Access().DO.CommandShippingCarrier;
            var when = new DateTime(2024, 1, 2);
            var carrier = Ht("Name", "Parcel Co", "URL", "http://p.example", "TrackingURL", "", "ShippingURL", "", "LastUpdated", when);
            // The returned ID goes into the carrier hashtable, so the same table serves the
            // update.
            int id = db.Save(t => sc.InsertShippingCarrier(t, carrier));
            carrier["ID"] = id;
            carrier["Name"] = "Parcel Ltd";
            Assert.Equal(1, db.Save(t => sc.UpdateShippingCarrier(t, carrier)));
            var service = Ht("CarrierID", id, "Name", "Next day", "ChargeByWeight", true, "Interpolate", false, "Value1", 1.5, "Charge1", 4.95m, "LastUpdated", when);
            Assert.Equal(1, db.Save(t => sc.InsertShippingService(t, service)));
            // A second service with no Value or Charge keys at all.
            Assert.Equal(1, db.Save(t => sc.InsertShippingService(t, Ht("CarrierID", id, "Name", "Economy", "ChargeByWeight", false, "Interpolate", false, "LastUpdated", when))));
            DataRow[] services;
            using (var cn = db.Open())
            {
                Assert.Equal("Parcel Ltd", Row(sc.SelectShippingCarrier(cn, id))["Name"]);
                services = sc.SelectShippingService(cn, id).Tables[0].Rows.Cast<DataRow>().ToArray();
            }
            // services[0] is the first service inserted. Rate columns that were never given, such
            // as Value2 and Charge15, read as 0, not NULL.
            Assert.Equal(("Next day", true, 1.5, 4.95m, 0.0, 0m), ((string)services[0]["Name"], (bool)services[0]["ChargeByWeight"],
                (double)services[0]["Value1"], (decimal)services[0]["Charge1"], (double)services[0]["Value2"], (decimal)services[0]["Charge15"]));
            service["ID"] = services[0]["ID"];
            service["Charge1"] = 5.95m;
            Assert.Equal(1, db.Save(t => sc.UpdateShippingService(t, service)));
            Assert.Equal(5.95m, Convert.ToDecimal(db.Scalar("SELECT Charge1 FROM ShippingService WHERE ID = @i", "@i", service["ID"])));
            // Deletes the first service by ID, the remaining Economy service by carrier, then the
            // carrier. Each step removes one row.
            Assert.Equal((1, 1, 1), db.Save(t => (sc.DeleteShippingService(t, (int)service["ID"]), sc.DeleteAllAhippingService(t, id), sc.DeleteShippingCarrier(t, id))));
            Assert.Equal(0, Convert.ToInt32(db.Scalar("SELECT (SELECT COUNT(*) FROM ShippingService WHERE CarrierID = @i) + (SELECT COUNT(*) FROM ShippingCarrier WHERE ID = @i)", "@i", id)));
        }

        [Fact]
        public void SalesRep_IsSavedLoadedChangedAndDeleted()
        {
            var sr = db.Access().DO.CommandSalesRep;
            // PercentOfSale and PercentOfProfit are floats and FixedRate is a decimal, matching
            // the casts used on the loaded row.
            var rep = Ht("HQID", 0, "LastUpdated", DateTime.Today, "Number", "R7", "StoreID", 1, "Name", "Sam", "PercentOfSale", 2.5f,
                "PercentOfProfit", 0f, "FixedRate", 10m, "EmailAddress", "sam@x.example", "Telephone", "555");
            int id = db.Save(t => sr.InsertSalesRep(t, rep));
            rep["ID"] = id;
            rep["PercentOfSale"] = 3f;
            // Only PercentOfSale changes in the reused hashtable, and it comes back as 3.
            Assert.Equal(1, db.Save(t => sr.UpdateSalesRep(t, rep)));
            using (var cn = db.Open())
            {
                DataRow row = Row(sr.SelectSalesRep(cn, id));
                Assert.Equal(("R7", "Sam", 3f, 10m), ((string)row["Number"], (string)row["Name"], (float)row["PercentOfSale"], (decimal)row["FixedRate"]));
            }
            Assert.Equal(1, db.Save(t => sr.DeleteSalesRep(t, id)));
            using (var cn = db.Open()) Assert.Null(Row(sr.SelectSalesRep(cn, id)));
        }

        [Fact]
        public void AccountType_IsLoadedAndDeleted()
        {
            var at = db.Access().DO.CommandAccountType;
            int id = Convert.ToInt32(db.Scalar("INSERT INTO AccountType (Code, Description, AnnualInterestRate) VALUES ('NET30', N'Net 30', 18.5); SELECT SCOPE_IDENTITY()"));
            using (var cn = db.Open())
            {
                DataRow row = Row(at.SelectAccountType(cn, id));
                Assert.Equal(("NET30", 18.5), ((string)row["Code"], (double)row["AnnualInterestRate"]));
            }
            Assert.Equal(1, db.Save(t => at.DeleteAccountType(t, id)));
            // Deleting an ID that is already gone reports 0 rows rather than failing.
            Assert.Equal(0, db.Save(t => at.DeleteAccountType(t, id)));
        }

        [Fact]
        public void Check_IsSavedLoadedChangedCheckedForDuplicatesAndDeleted()
        {
            var ch = db.Access().DO.CommandChecks;
            int id = db.Save(t => ch.InsertCheck(t, Ht("LookupCode", "CHK1", "AccountName", "Bank A", "StatusCode", 1)));
            int other = db.Save(t => ch.InsertCheck(t, Ht("LookupCode", "CHK2", "AccountName", "Bank B", "StatusCode", 0)));
            Assert.Equal(1, db.Save(t => ch.UpdateCheck(t, Ht("ID", id, "LookupCode", "CHK1", "AccountName", "Bank C", "StatusCode", 2))));
            using (var cn = db.Open())
            {
                DataRow row = Row(ch.SelectChecks(cn, id));
                Assert.Equal(("Bank C", (short)2), ((string)row["AccountName"], (short)row["StatusCode"]));
                // "chk1" matches CHK1 under another check's ID. The check's own ID does not count
                // as a duplicate.
                Assert.True(ch.DuplicateAccNo(cn, other, "chk1"));
                Assert.False(ch.DuplicateAccNo(cn, id, "CHK1"));
            }
            Assert.Equal(1, db.Save(t => ch.DeleteCheck(t, id)));
            using (var cn = db.Open()) Assert.Null(Row(ch.SelectChecks(cn, id)));
        }

        static Hashtable Limit(string code, params object[] kv)
        {
            // Seven short fields default to 1. LimitValue is a decimal and LimitOverrideValue a
            // double, matching how the update and the reads use them.
            var h = Ht("LimitCode", code, "LimitDescription", "Weekly cap", "LimitValue", 100m, "LimitOverrideValue", 0.0);
            foreach (string k in "LimitType LimitBaseType LimitHolderType LimitPeriod LimitActive LimitOverride LimitOverrideBase".Split(' ')) h[k] = (short)1;
            for (int i = 0; i < kv.Length; i += 2) h[kv[i]] = kv[i + 1];
            return h;
        }

        [Fact]
        public void PurchaseLimit_IsSavedLoadedChangedCheckedForDuplicatesAndDeleted()
        {
            var pl = db.Access().DO.CommandPurchaseLimit;
            int id = db.Save(t => pl.InserPurchaseLimit(t, Limit("WK1")));
            int other = db.Save(t => pl.InserPurchaseLimit(t, Limit("WK2")));
            // The ID key picks the row. LimitValue and LimitPeriod change, and the code stays WK1.
            Assert.Equal(1, db.Save(t => pl.UpdatePurchaseLimit(t, Limit("WK1", "ID", id, "LimitValue", 75.5m, "LimitPeriod", (short)2))));
            using (var cn = db.Open())
            {
                DataRow row = Row(pl.SelectPurchase(cn, id));
                Assert.Equal(("WK1", 75.5m, (short)2), ((string)row["LimitCode"], (decimal)row["LimitValue"], (short)row["LimitPeriod"]));
                Assert.True(pl.SelectDuplicateCode(cn, other, "wk1"));
                Assert.False(pl.SelectDuplicateCode(cn, id, "WK1"));
                // Once WK1 is marked Deleted, its code no longer counts as a duplicate for another
                // limit.
                db.Exec("UPDATE RR1042_PurchaseLimit SET Deleted = 1 WHERE ID = @i", "@i", id);
                Assert.False(pl.SelectDuplicateCode(cn, other, "WK1"));
            }
            // DeletePurchase removes by ID, and PLDeleted acts on the other limit. Each is
            // expected to touch one row.
            Assert.Equal((1, 1), db.Save(t => (pl.DeletePurchase(t, id), pl.PLDeleted(t, other))));
            using (var cn = db.Open()) Assert.Null(Row(pl.SelectPurchase(cn, id)));
        }

        [Fact]
        public void PurchaseLimitHolders_CustomersEmployeesAndAccountTypes_AreLinkedListedAndRemoved()
        {
            var pl = db.Access().DO.CommandPurchaseLimit;
            int plid = db.Save(t => pl.InserPurchaseLimit(t, Limit("HOLD")));
            // A limit whose LimitHolderType is 3. Its holder below is an AccountType ID, not a
            // customer.
            int byType = db.Save(t => pl.InserPurchaseLimit(t, Limit("HOLDTYPE", "LimitHolderType", (short)3)));
            int ann = NewCustomer("PL-ANN"), bob = NewCustomer("PL-BOB", ", Employee", ", 1");
            int type = Convert.ToInt32(db.Scalar("INSERT INTO AccountType (Code, Description) VALUES ('PLT', N'Staff'); SELECT SCOPE_IDENTITY()"));
            // Adds two customer holders to one limit and the account type to the other. The summed
            // counts are not checked.
            db.Save(t => pl.InsertCustomer(t, plid, bob) + pl.InsertCustomer(t, plid, ann) + pl.InsertCustomer(t, byType, type));
            // ann holds plid, so one row is updated. ann does not hold byType, so 0.
            Assert.Equal((1, 0), db.Save(t => (pl.UpdateCustomer(t, plid, ann), pl.UpdateCustomer(t, byType, ann))));
            using (var cn = db.Open())
            {
                // Both customers are listed, employee included, in account-number order.
                Assert.Equal(new[] { "PL-ANN", "PL-BOB" }, pl.SelectCustomer(cn, plid).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["AccountNumber"]));
                // Only the customer inserted with Employee = 1.
                Assert.Equal(new[] { "PL-BOB" }, pl.SelectEmployee(cn, plid).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["AccountNumber"]));
                // The type-held limit resolves its holder ID to the AccountType row and its code.
                Assert.Equal("PLT", Row(pl.SelectLimitAccountType(cn, byType))["Code"]);
            }
            // Removes ann, then the remaining holders of the limit (bob only), one row each.
            Assert.Equal((1, 1), db.Save(t => (pl.DeleteCustomers(t, plid, ann), pl.PLHolderDeleted(t, plid))));
            Assert.Equal(0, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM RR1042_PurchaseLimitHolder WHERE PLID = @p", "@p", plid)));
        }

        [Fact]
        public void PurchaseLimitBase_DepartmentsCategoriesAndItems_CarryTheirPoints()
        {
            var pl = db.Access().DO.CommandPurchaseLimit;
            int byDept = db.Save(t => pl.InserPurchaseLimit(t, Limit("BYDEPT"))), byCat = db.Save(t => pl.InserPurchaseLimit(t, Limit("BYCAT"))), byItem = db.Save(t => pl.InserPurchaseLimit(t, Limit("BYITEM")));
            // Both departments are inserted in one statement, and SCOPE_IDENTITY() gives the last
            // one (PLD). dept - 1 is taken as PLE, which assumes consecutive identities.
            int dept = Convert.ToInt32(db.Scalar("INSERT INTO Department (code, Name) VALUES ('PLE', N'Eggs'), ('PLD', N'Drinks'); SELECT SCOPE_IDENTITY()"));
            int cat = Convert.ToInt32(db.Scalar("INSERT INTO Category (Code, Name) VALUES ('PLC', N'Juice'); SELECT SCOPE_IDENTITY()"));
            int item = Convert.ToInt32(db.Scalar("INSERT INTO Item (ItemLookupCode, Description) VALUES ('PLI', N'Apple juice'); SELECT SCOPE_IDENTITY()"));
            // byDept gets PLD at 1.5 points and PLE at 1. The category and item limits get one
            // entry each.
            db.Save(t => pl.InsertLimitBase(t, byDept, dept, 1.5) + pl.InsertLimitBase(t, byDept, dept - 1, 1) + pl.InsertLimitBase(t, byCat, cat, 2) + pl.InsertLimitBase(t, byItem, item, 3));
            Assert.Equal(1, db.Save(t => pl.UpdateLimitBase(t, byItem, item, 4.25)));
            using (var cn = db.Open())
            {
                // Listed in code order, PLD before PLE. The points passed as doubles come back as
                // decimal LimitPoints.
                Assert.Equal(new[] { ("PLD", 1.5m), ("PLE", 1m) }, pl.SelectDepartment(cn, byDept).Tables[0].Rows.Cast<DataRow>().Select(r => ((string)r["code"], (decimal)r["LimitPoints"])));
                Assert.Equal(2m, (decimal)Row(pl.SelectCategory(cn, byCat))["LimitPoints"]);
                Assert.Equal(("PLI", 4.25m), ((string)Row(pl.SelectItem(cn, byItem))["ItemLookupCode"], (decimal)Row(pl.SelectItem(cn, byItem))["LimitPoints"]));
            }
            // Removes the PLD entry, then the remaining PLE entry for the limit, one row each.
            Assert.Equal((1, 1), db.Save(t => (pl.DeleteLimitBase(t, byDept, dept), pl.PLEntryDeleted(t, byDept))));
            Assert.Equal(0, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM RR1042_PurchaseLimitEntry WHERE PLID = @p", "@p", byDept)));
        }

        [Fact]
        public void PurchaseLimitGrids_AreEmptyTablesWithTheirColumns()
        {
            var pl = db.Access().DO.CommandPurchaseLimit;
            // A customer exists, yet the grids below are still expected to have no rows.
            NewCustomer("GRID1");
            using (var cn = db.Open())
            {
                // Each pair is a grid's select and its expected column names joined by spaces.
                // "Annual Interest Rate" may be a single column name with spaces, which the joined
                // text matches either way.
                var grids = new (DataSet ds, string columns)[]
                {
                    (pl.SelectLimitCustomer(cn), "ID AccountNumber LastName FirstName Company PhoneNumber"),
                    (pl.GetCustomer(cn), "ID Select AccountNumber LastName FirstName Company PhoneNumber"),
                    (pl.GetAccountType(cn), "ID Code Description Annual Interest Rate"),
                    (pl.GetDepartment(cn), "ID Select code Name"),
                    (pl.GetCategory(cn), "ID Select Code Name"),
                    (pl.GetItem(cn), "ID Select ItemLookupCode Description"),
                };
                foreach (var (ds, columns) in grids)
                {
                    Assert.Equal(0, ds.Tables[0].Rows.Count);
                    // Compares names in column order, so both a reordered grid and a renamed
                    // column fail.
                    Assert.Equal(columns, string.Join(" ", ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                }
            }
        }
    }
}
