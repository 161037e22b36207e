/*
 * Exercises the lookup, record and settings data code against a SQL Server database. Each test
 * seeds rows with plain SQL, calls the data-access code, and then checks what it returns or what
 * it leaves in the tables. The same fixture object serves every test in the class, so rows from
 * one test may still be present in another. For that reason the assertions work from the IDs a
 * test has just inserted, or compare counts with the table itself. Several tests open a
 * transaction and dispose it without Commit, so its changes roll back before the later assertions
 * run.
 */
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using Xunit;

namespace Tests
{
    /// <summary>Lookups and records: POP sync, flags, code numbering, login, records, gateway lists, settings, journal.</summary>
    public class RecordTests : IClassFixture<Db>
    {
        readonly Db db;
        /// <summary>
        /// Runs before every test. The IF NOT EXISTS guard keeps Configuration to a single row
        /// however many tests run. StoreID 1 is the store that the LocationItemTax row in the
        /// gateway list test is tied to.
        /// </summary>
        public RecordTests(Db db)
        {
            this.db = db;
            db.Exec("IF NOT EXISTS (SELECT * FROM Configuration) INSERT INTO Configuration (StoreID) VALUES (1)");
        }

        /// <summary>Runs an INSERT and gives the new row's ID.</summary>
        int Add(string sql, params object[] args) => Convert.ToInt32(db.Scalar(sql + "; SELECT SCOPE_IDENTITY()", args));

        /// <summary>
        /// Checks that POPSync copies serial and lot downloads onto the matching order entry, runs
        /// the custom queries, and does all of this only once across two passes.
        /// </summary>
        [Fact]
        public void POPSync_CopiesSerialsAndLotsOfOtherStoreOrdersAndRunsCustomQueriesOnce()
        {
            // The item's HQID 900 is the key the download rows use. The lot copy is expected to
            // store 900 in ItemId, not the local item ID.
            int item = Add("INSERT INTO Item (ItemLookupCode, Description, HQID) VALUES ('POP-1', N'Drill', 900)");
            int po = Add("INSERT INTO PurchaseOrder (PONumber, OtherStoreID) VALUES ('T1', 2)");
            // The order number 'TR0001123' ends in '123', the OrderNumber used by the download
            // rows below. The sync is expected to tie those rows to this order's single entry.
            int order = Add("INSERT INTO POD_Order (Number, RMSID) VALUES ('TR0001123', @po)", "@po", po);
            int entry = Add("INSERT INTO POD_OrderEntry (OrderId, EntryId) VALUES (@o, @i)", "@o", order, "@i", item);
            db.Exec("INSERT INTO POP_SerialDownLoad (OrderNumber, ItemHQId, SerialNumber1, SerialNumber2, SerialNumber3) VALUES ('123', 900, 'S1', 'S2', 'S3')");
            // Order '999' matches no order, so its serial must not appear against the entry.
            db.Exec("INSERT INTO POP_SerialDownLoad (OrderNumber, ItemHQId, SerialNumber1) VALUES ('999', 900, 'S9')");
            db.Exec("INSERT INTO POP_LotDownLoad (OrderNumber, ItemHQId, LotNumber, Quantity, LotHistoryID, FromStoreID) VALUES ('123', 900, 'L1', 4, 7, 2)");
            // A leftover lot row. The single-row assert on the whole POD_LotNumber table expects
            // the sync to leave it gone.
            db.Exec("INSERT INTO POD_LotNumber (LotNumber) VALUES ('stale')");
            // Supplier 55 already has a SupplierList row for the item. The custom query that
            // inserts that pair again is not among the IDs POP_CustomQueryID is expected to
            // record.
            db.Exec("INSERT INTO SupplierList (ItemID, SupplierID) VALUES (@i, 55)", "@i", item);
            string supplierInsert = "INSERT INTO SupplierList (MinimumOrder, ItemID, SupplierID, Cost, ReorderNumber, MasterPackQuantity, TaxRate) VALUES (1, {0}, {1}, 2.5, 'R', 1, 0)";
            // Each run of this query adds 1 to the item's Quantity. A final Quantity of 1 after
            // two syncs shows that it ran exactly once.
            int bump = Add("INSERT INTO POP_CustomQuery (Query) VALUES (N'UPDATE Item SET Quantity = Quantity + 1 WHERE ItemLookupCode = ''POP-1''')");
            Add("INSERT INTO POP_CustomQuery (Query) VALUES (@q)", "@q", string.Format(supplierInsert, item, 55));
            int added = Add("INSERT INTO POP_CustomQuery (Query) VALUES (@q)", "@q", string.Format(supplierInsert, item, 56));

            using (var cn = db.Open())
            {
                // The second pass on the same connection must neither copy the serials and lots
                // again nor rerun the custom queries already recorded.
                DataAccess.POPSync(cn);
                DataAccess.POPSync(cn);
            }

            DataTable serials = db.Table("SELECT SerialNumber1, SerialNumber2, SerialNumber3 FROM POD_SerialNumber WHERE EntryID = @e", "@e", entry);
            // The three serial parts of the '123' download arrive as one row for the entry.
            Assert.Equal(new object[] { "S1", "S2", "S3" }, serials.Rows.Cast<DataRow>().Single().ItemArray);
            DataTable lots = db.Table("SELECT EntryId, ItemId, LotNumber, Quantity, LotHistoryID, OrderNumber FROM POD_LotNumber");
            // Trace of the lot copy: EntryId is the entry, ItemId keeps the HQ id 900, Quantity 4
            // reads back as the double 4.0, LotHistoryID is 7, and OrderNumber keeps the short
            // form '123'.
            Assert.Equal(new object[] { entry, 900, "L1", 4.0, 7, "123" }, lots.Rows.Cast<DataRow>().Single().ItemArray);
            Assert.Equal(1.0, db.Scalar("SELECT Quantity FROM Item WHERE ID = @i", "@i", item));
            Assert.Equal(1, db.Scalar("SELECT COUNT(*) FROM SupplierList WHERE ItemID = @i AND SupplierID = 56", "@i", item));
            // Only the bump query and the supplier 56 insert are recorded, read in ID order.
            Assert.Equal(new[] { bump, added }, db.Table("SELECT ID FROM POP_CustomQueryID ORDER BY ID").Rows.Cast<DataRow>().Select(r => (int)r[0]));
        }

        /// <summary>
        /// Both flags read false while the option tables hold no rows, then true once each holds
        /// XML with its element set. The first two assertions depend on those tables starting empty
        /// for this fixture.
        /// </summary>
        [Fact]
        public void Flags_ReadBlockTOAndEnableUnidoseFromTheirXml()
        {
            using (var cn = db.Open())
            {
                Assert.False(DataAccess.GetDMTOFlag(cn));
                Assert.False(DataAccess.GetUnidoseFlag(cn));
                db.Exec("INSERT INTO RR1032_AdvConfiguration (Options) VALUES (N'<Options><BlockTO>1</BlockTO></Options>')");
                db.Exec("INSERT INTO RRUD_Configuration (Options) VALUES (N'<Options><EnableUnidose>True</EnableUnidose></Options>')");
                Assert.True(DataAccess.GetDMTOFlag(cn));
                Assert.True(DataAccess.GetUnidoseFlag(cn));
            }
        }

        /// <summary>
        /// Checks how the highest running number behind a code prefix is found, with and without a
        /// transaction.
        /// </summary>
        [Fact]
        public void GetTableLastNo_TakesTheHighestNumberAfterThePrefix()
        {
            // Trace with prefix 'PO' and width 4. PO0042X gives 42, because only the four
            // characters after the prefix count. PO0007 gives 7. POX123 has a letter in those
            // places. XPO0099 does not start with the prefix, so its 99 never wins. The result is
            // 42.
            foreach (string code in new[] { "PO0042X", "PO0007", "POX123", "PO12", "XPO0099" })
                db.Exec("INSERT INTO PurchaseOrder (PONumber) VALUES (@n)", "@n", code);
            var access = db.Access();
            Assert.Equal(42, access.GetTableLastNo("PurchaseOrder", "PONumber", "PO", 4, null, null));
            // A prefix that matches no code gives 0, so numbering would start from 1.
            Assert.Equal(0, access.GetTableLastNo("PurchaseOrder", "PONumber", "QQ", 4, null, null));
            using (var cn = db.Open())
            {
                using (var tran = cn.BeginTransaction())
                {
                    // The new code exists only inside this uncommitted transaction. SqlClient
                    // requires a command on a connection with a pending transaction to be given
                    // that transaction, so both are passed to the lookup.
                    new SqlCommand("INSERT INTO PurchaseOrder (PONumber) VALUES ('PO0050')", cn, tran).ExecuteNonQuery();
                    Assert.Equal(50, access.GetTableLastNo("PurchaseOrder", "PONumber", "PO", 4, cn, tran));
                }
                // The transaction was disposed without Commit, so PO0050 rolled back and the
                // highest number is 42 again.
                Assert.Equal(42, access.GetTableLastNo("PurchaseOrder", "PONumber", "PO", 4, cn, null));
            }
        }

        /// <summary>
        /// Checks the code-lookup, relation-test and quoting helpers.
        /// </summary>
        [Fact]
        public void CheckTableCode_AndTestRelation_FindOtherRowsUsingACodeOrID()
        {
            int dept = Add("INSERT INTO Department (code, Name) VALUES ('CHK', N'Checked')");
            Add("INSERT INTO Item (ItemLookupCode, Description, DepartmentID) VALUES ('CHK-1', N'x', @d)", "@d", dept);
            var access = db.Access();
            // With 0 as the ID to skip, the lookup returns the ID of the row that holds the code.
            Assert.Equal(dept, access.CheckTableCode("Department", "code", "CHK", null, null, 0));
            // Passing the department's own ID as the one to skip gives 0, so a row being edited is
            // not reported as a duplicate of itself.
            Assert.Equal(0, access.CheckTableCode("Department", "code", "CHK", null, null, dept));
            using (var cn = db.Open())
            {
                // Gives false because an Item row holds the department ID in DepartmentID, one of
                // the listed columns, even though CategoryID does not match.
                Assert.False(access.TestRelation(cn, "Item", null, dept, "CategoryID", "DepartmentID"));
                // The extra filter 'Inactive = 1' leaves no item that refers to the department, so
                // the result is true.
                Assert.True(access.TestRelation(cn, "Item", "Inactive = 1", dept, "DepartmentID"));
                // A table that does not exist also gives true, not an exception.
                Assert.True(access.TestRelation(cn, "NoSuchTable", null, dept, "DepartmentID"));
                // Inside an open transaction the lookup gets the transaction as well as the
                // connection and still finds the code.
                using (var tran = cn.BeginTransaction())
                    Assert.Equal(dept, access.CheckTableCode("Department", "code", "CHK", cn, tran, 0));
            }
            // DoQuotes wraps the text in single quotes and doubles each quote inside it, so it's
            // becomes 'it''s'.
            Assert.Equal("'it''s'", DataAccess.DoQuotes("it's"));
        }

        [Fact]
        public void StoreLogin_NeedsThePasswordAndTheSalesRecordPrivilege()
        {
            // Both cashiers use password 'pw' and differ only in the privilege value, 3 for L1 and
            // 2 for L2. The test expects only L1 to log in.
            db.Exec("INSERT INTO Cashier (Number, Name, Password, [Privileges]) VALUES ('L1', N'Sam', 'pw', 3)");
            db.Exec("INSERT INTO Cashier (Number, Name, Password, [Privileges]) VALUES ('L2', N'Kim', 'pw', 2)");
            DbStore store = db.Access().Store;
            Assert.True(store.Login("L1", "pw"));
            // The right cashier with a wrong password is refused.
            Assert.False(store.Login("L1", "bad"));
            Assert.False(store.Login("L2", "pw"));
        }

        /// <summary>
        /// Checks item lookup by exact code, exact alias, prefix of either, and ID, with and
        /// without inactive items.
        /// </summary>
        [Fact]
        public void Record_GetItem_ByCodeAliasPrefixAndID()
        {
            int dept = Add("INSERT INTO Department (code, Name) VALUES ('RD', N'Fruit')");
            int cat = Add("INSERT INTO Category (Code, Name, DepartmentID) VALUES ('RC', N'Apples', @d)", "@d", dept);
            // Price and Cost come back as decimal, while Quantity, QuantityCommitted, Weight and
            // the stock levels come back as double.
            int apple = Add("INSERT INTO Item (ItemLookupCode, Description, Quantity, QuantityCommitted, Price, Cost, DepartmentID, CategoryID, Weight, RestockLevel, ReorderPoint) " +
                "VALUES ('REC-100', N'Apple', 5.5, 1, 2.5, 1.25, @d, @c, 0.2, 10, 3)", "@d", dept, "@c", cat);
            // The pear is inactive and has no department, category or extended data.
            int pear = Add("INSERT INTO Item (ItemLookupCode, Description, Inactive) VALUES ('REC-200', N'Pear', 1)");
            // The extended-property XML with WholeNumber set to true is what makes IsWholeNumber
            // true for the apple.
            db.Exec("INSERT INTO ItemExt (ItemId, XmlData) VALUES (@i, N'<ExtendedProperties><Property Name=\"WholeNumber\">true</Property></ExtendedProperties>')", "@i", apple);
            db.Exec("INSERT INTO Alias (ItemID, Alias) VALUES (@i, 'ALIAS-A1')", "@i", apple);
            DbRecord rec = db.Access().Record;

            // With no connection passed, the lookup still returns the full record, including the
            // department and category codes and names from the joined rows.
            recItem a = rec.GetItem("REC-100", false, null);
            Assert.Equal((apple, "Apple", 5.5, 1.0, 2.5m, 1.25m, 0.2), (a.ID, a.Description, a.Quantity, a.Committed, a.Price, a.Cost, a.Weight));
            Assert.Equal(("RD", "Fruit", "RC", "Apples", true, 10.0, 3.0), (a.DepartmentCode, a.DepartmentName, a.CategoryCode, a.CategoryName, a.IsWholeNumber, a.RestockLevel, a.ReorderPoint));
            using (var cn = db.Open())
            {
                // An exact alias finds the item, and so does the alias prefix 'ALIAS' on the next
                // line.
                Assert.Equal(apple, rec.GetItem("ALIAS-A1", false, cn).ID);
                Assert.Equal(apple, rec.GetItem("ALIAS", false, cn).ID);
                // With the second argument true, the prefix 'REC-2' finds the inactive pear. With
                // false it finds nothing and the ID is 0.
                Assert.Equal(pear, rec.GetItem("REC-2", true, cn).ID);
                Assert.Equal(0, rec.GetItem("REC-2", false, cn).ID);
                recItem p = rec.GetItem(pear, true, cn);
                // A missing department gives an empty code rather than null, and an item without
                // extended XML has IsWholeNumber false.
                Assert.Equal(("Pear", "", false, true), (p.Description, p.DepartmentCode, p.IsWholeNumber, p.Inactive));
                // GetItem_Old also resolves an alias prefix, and it works with a null connection
                // too.
                Assert.Equal(apple, rec.GetItem_Old("ALIAS", true, cn).ID);
                Assert.Equal(pear, rec.GetItem_Old("REC-200", true, null).ID);
                // GetItemCount counts exact matches only, by code or alias. 'REC-100' and
                // 'ALIAS-A1' give 1 each, while 'REC', a prefix of two codes, gives 0.
                Assert.Equal((1, 1, 0), (rec.GetItemCount("REC-100", true, cn), rec.GetItemCount("ALIAS-A1", true, cn), rec.GetItemCount("REC", true, null)));
            }
        }

        /// <summary>
        /// Checks supplier and customer lookup by key mode and by ID, including the supplier's item
        /// row and the customer's shipping addresses.
        /// </summary>
        [Fact]
        public void Record_GetSupplierAndCustomer_WithTheirItemAndShipTo()
        {
            int sup = Add("INSERT INTO Supplier (Code, SupplierName, City, CurrencyID) VALUES ('SUP-1', N'Acme', N'Leeds', 2)");
            // This row pairs item 77 with the supplier, and GetSupplierItem reads it back by that
            // pair. Cost comes back as decimal, TaxRate and MinimumOrder as double.
            db.Exec("INSERT INTO SupplierList (ItemID, SupplierID, Cost, TaxRate, ReorderNumber, MasterPackQuantity, MinimumOrder) VALUES (77, @s, 1.1, 0.2, 'R-9', 6, 2)", "@s", sup);
            int cust = Add("INSERT INTO Customer (AccountNumber, LastName, FirstName, GlobalCustomer, AccountBalance, CreditLimit) VALUES ('C-001', N'Smith', N'Jo', 1, 12.5, 100)");
            int home = Add("INSERT INTO ShipTo (CustomerID, Name, City) VALUES (@c, N'Home', N'York')", "@c", cust);
            int work = Add("INSERT INTO ShipTo (CustomerID, Name) VALUES (@c, N'Work')", "@c", cust);
            DbRecord rec = db.Access().Record;

            // SKEY finds the supplier from the partial code 'SUP'. EKEY with the same text gives
            // ID 0, so EKEY needs the whole code.
            recSupplier s = rec.GetSupplier("SUP", KeyMode.SKEY, null);
            Assert.Equal((sup, "Acme", "Leeds", 2), (s.ID, s.Name, s.Address.City, s.CurrencyID));
            Assert.Equal(0, rec.GetSupplier("SUP", KeyMode.EKEY, null).ID);
            // Given an ID and mode 0, the lookup goes by ID and fills Code.
            Assert.Equal("SUP-1", rec.GetSupplier(sup, 0, null).Code);
            recSupplierItem si = rec.GetSupplierItem(77, sup, null);
            Assert.Equal((1.1m, 0.2, "R-9", 6, 2.0), (si.Cost, si.TaxRate, si.ReorderNumber, si.MasterPackQuantity, si.MinimumOrder));
            using (var cn = db.Open())
            {
                // LKEY finds the customer from the partial account number 'C-0'. AccountBalance
                // and CreditLimit come back as decimal.
                recCustomer c = rec.GetCustomer("C-0", KeyMode.LKEY, cn);
                Assert.Equal((cust, "Smith", "Jo", true, 12.5m, 100m), (c.ID, c.LastName, c.FirstName, c.Global, c.AccountBalance, c.CreditLimit));
                // With no PrimaryShipToID set, firstShippingAddress is the first ShipTo row added,
                // and its Setprimary is 0.
                Assert.Equal((home, "Home", "York", 0), (c.firstShippingAddress.ID, c.firstShippingAddress.Name, c.firstShippingAddress.rAddress.City, c.firstShippingAddress.Setprimary));
                db.Exec("UPDATE Customer SET PrimaryShipToID = @w WHERE ID = @c", "@w", work, "@c", cust);
                // Once PrimaryShipToID points at the second address, that address becomes
                // firstShippingAddress with Setprimary 1, and its missing City reads as an empty
                // string.
                recShippingAddress first = rec.GetCustomer(cust, 0, null).firstShippingAddress;
                Assert.Equal((work, 1, ""), (first.ID, first.Setprimary, first.rAddress.City));
                // EKEY with the partial account number finds no customer.
                Assert.Equal(0, rec.GetCustomer("C-0", KeyMode.EKEY, cn).ID);
                // Lookup by ShipTo ID fills CustomerID. Missing fields such as Address2 read as
                // empty strings rather than null.
                recShippingAddress byId = rec.GetShippingAddressById(home, cn);
                Assert.Equal((cust, "Home", "York", ""), (byId.CustomerID, byId.Name, byId.rAddress.City, byId.rAddress.Address2));
            }
        }

        /// <summary>
        /// Checks the item class, department, category and cashier record lookups.
        /// </summary>
        [Fact]
        public void Record_GetItemClassDepartmentCategoryAndCashier()
        {
            int cls = Add("INSERT INTO ItemClass (ItemLookupCode, Description, ClassType, Dimensions, Title1, UseComponentPrice) VALUES ('CLS-1', N'Shirt', 1, 2, N'Size', 1)");
            int dept = Add("INSERT INTO Department (code, Name) VALUES ('DPX-1', N'Tools')");
            int cat = Add("INSERT INTO Category (Code, Name, DepartmentID) VALUES ('CTX-1', N'Saws', @d)", "@d", dept);
            int cashier = Add("INSERT INTO Cashier (Number, Name, SecurityLevel, [Privileges], Telephone, OverShortLimitType, MaxOverShortAmount, MaxOverShortPercent) VALUES ('C9', N'Ann', 3, 7, '555', 1, 20, 1.5)");
            db.Exec("INSERT INTO MELDADEX_LoginRole (CashierID, ManagerRoleID, POSRoleID) VALUES (@c, 4, 5)", "@c", cashier);
            DbRecord rec = db.Access().Record;

            // SKEY finds the class from the partial code 'CLS'. Title2, never set, reads back as
            // an empty string, and UseComponentPrice stored as 1 reads as true.
            recItemClass ic = rec.GetItemClass("CLS", KeyMode.SKEY, null);
            Assert.Equal((cls, "Shirt", 2, "Size", "", true), (ic.ID, ic.Description, ic.Dimensions, ic.Title1, ic.Title2, ic.UseComponentPrice));
            Assert.Equal(0, rec.GetItemClass("CLS", KeyMode.EKEY, null).ID);
            Assert.Equal("CLS-1", rec.GetItemClass(cls, 0, null).ItemLookupCode);
            using (var cn = db.Open())
            {
                // For departments, SKEY accepts the partial 'DPX' and EKEY the full 'DPX-1'.
                Assert.Equal((dept, "Tools"), (rec.GetDepartment("DPX", KeyMode.SKEY, cn).ID, rec.GetDepartment("DPX-1", KeyMode.EKEY, cn).Name));
                Assert.Equal("DPX-1", rec.GetDepartment(dept, 0, null).Code);
                // For categories, EKEY needs the full code, LKEY accepts the partial 'CTX', and
                // lookup by ID fills Code.
                Assert.Equal((cat, "Saws", "CTX-1"), (rec.GetCategory("CTX-1", KeyMode.EKEY, cn).ID, rec.GetCategory("CTX", KeyMode.LKEY, cn).Name, rec.GetCategory(cat, 0, null).Code));
                Assert.Equal(0, rec.GetCategory("CTX", KeyMode.EKEY, cn).ID);
                // GetCashier also fills ManagerRoleID and POSRoleID from the login role row added
                // for this cashier. OverShortLimitType comes back as a short and
                // MaxOverShortAmount as a decimal.
                recCashier c = rec.GetCashier(cashier, cn);
                Assert.Equal((cashier, "C9", "Ann", 3, 7, "555"), (c.ID, c.Number, c.Name, c.SecurityLevel, c.Privileges, c.Telephone));
                Assert.Equal(((short)1, 20m, 1.5, 4, 5), (c.OverShortLimitType, c.MaxOverShortAmount, c.MaxOverShortPercent, c.ManagerRoleID, c.POSRoleID));
            }
        }

        /// <summary>
        /// Checks the serial availability check against the status flag, and status updates with a
        /// connection or a transaction.
        /// </summary>
        [Fact]
        public void Gateway_ChecksAndSetsSerialStatus()
        {
            // The serial belongs to item 31 with status 2. The lookups below pass all three serial
            // parts, the third being empty.
            int serial = Add("INSERT INTO Serial (ItemID, SerialNumber, SerialNumber2, SerialNumber3, Status) VALUES (31, 'A1', 'B', '', 2)");
            DbGateway gw = db.Access().GW;
            // With status 2, the lookup finds the serial when the flag is true and gives 0 when it
            // is false. A wrong second part, 'X', gives 0.
            Assert.Equal(serial, gw.SerialNumberCheckAvailable(31, "A1", "B", "", true, null, null));
            Assert.Equal(0, gw.SerialNumberCheckAvailable(31, "A1", "B", "", false, null, null));
            Assert.Equal(0, gw.SerialNumberCheckAvailable(31, "A1", "X", "", true, null, null));
            using (var cn = db.Open())
            {
                // After the status becomes 3, the false flag finds the serial.
                gw.UpdateSerialStatus(31, "A1", "B", "", 3, cn, null);
                Assert.Equal(serial, gw.SerialNumberCheckAvailable(31, "A1", "B", "", false, cn, null));
                using (var tran = cn.BeginTransaction())
                {
                    // Given only the transaction and a null connection, the update runs inside
                    // that transaction. The lookup in the same transaction then sees status 0 with
                    // the true flag.
                    gw.UpdateSerialStatus(31, "A1", "B", "", 0, null, tran);
                    Assert.Equal(serial, gw.SerialNumberCheckAvailable(31, "A1", "B", "", true, null, tran));
                }
            }
            // The transaction was disposed without Commit, so status 0 rolled back to 3.
            // LastUpdated is expected to have been set by the update.
            Assert.Equal(3, db.Scalar("SELECT Status FROM Serial WHERE ID = @i AND LastUpdated IS NOT NULL", "@i", serial));
        }

        /// <summary>
        /// Checks the currency, item tax, tax and base unit lists, including the list narrowed to
        /// one store's item taxes.
        /// </summary>
        [Fact]
        public void Gateway_ListsCurrenciesItemTaxesAndUnits()
        {
            db.Exec("INSERT INTO Currency (Code, Description, ExchangeRate) VALUES ('EUR', N'Euro', 1.1)");
            int reduced = Add("INSERT INTO ItemTax (Code, Description) VALUES ('T2', N'Reduced')");
            // T2 is added before T1, so the T1, T2 order below comes from the list being sorted by
            // code.
            Add("INSERT INTO ItemTax (Code, Description) VALUES ('T1', N'Standard')");
            db.Exec("INSERT INTO Tax (Code, Description, Percentage) VALUES ('VAT', N'Vat', 20)");
            // Only T2 is tied to store 1, the store the constructor puts in Configuration.
            db.Exec("INSERT INTO LocationItemTax (StoreID, ItemTaxID) VALUES (1, @t)", "@t", reduced);
            db.Exec("INSERT INTO POA_UOM (Code, Name) VALUES ('EA', N'Each')");
            DbGateway gw = db.Access().GW;

            // The currencies arrive in the first table of the DataSet, and ExchangeRate reads back
            // as a double.
            DataTable currencies = gw.CurrencyList(null).Tables[0];
            Assert.Equal(("EUR", 1.1), ((string)currencies.Rows[0]["Code"], (double)currencies.Rows[0]["ExchangeRate"]));
            // ItemTaxList returns two tables, the item taxes in the first and the tax rows such as
            // VAT in the second.
            DataSet taxes = gw.ItemTaxList(null);
            Assert.Equal(new object[] { "T1", "T2" }, taxes.Tables[0].Rows.Cast<DataRow>().Select(r => r["Code"]));
            Assert.Equal("VAT", taxes.Tables[1].Rows[0]["Code"]);
            using (var cn = db.Open())
            {
                // Built through Access(true), ItemTaxList keeps only the item tax linked in
                // LocationItemTax, T2. The second table is unchanged.
                DataSet local = db.Access(true).GW.ItemTaxList(cn);
                Assert.Equal(new object[] { "T2" }, local.Tables[0].Rows.Cast<DataRow>().Select(r => r["Code"]));
                Assert.Equal("VAT", local.Tables[1].Rows[0]["Code"]);
                Assert.Equal("Each", gw.BaseUOMList(cn).Tables[0].Rows[0]["Name"]);
            }
        }

        /// <summary>
        /// Checks that the category and department lists load and that Search finds entries by ID.
        /// </summary>
        [Fact]
        public void Lists_LoadCategoriesAndDepartmentsAndFindThemByID()
        {
            int dept = Add("INSERT INTO Department (code, Name) VALUES ('LD', N'Garden')");
            int cat = Add("INSERT INTO Category (Code, Name, DepartmentID) VALUES ('LC', N'Seeds', @d)", "@d", dept);
            SessionRMS session = db.Access().Session;
            var categories = new Categories(session);
            // Each list is loaded twice, and the counts below must still equal the table counts,
            // so a reload must not add duplicates. Comparing with COUNT(*) rather than a fixed
            // number allows for rows other tests in the class add.
            categories.LoadAllCategories();
            categories.LoadAllCategories();
            var departments = new Departments(session);
            departments.LoadAllDepartments();
            departments.LoadAllDepartments();
            Assert.Equal(("LC", "Seeds"), (categories.Search(cat).Code, categories.Search(cat).Name));
            Assert.Equal(("LD", "Garden"), (departments.Search(dept).Code, departments.Search(dept).Name));
            // Search returns null for an ID that is not in the list.
            Assert.Null(departments.Search(-1));
            Assert.Equal(db.Scalar("SELECT COUNT(*) FROM Category"), categories.DataSource.Length);
            Assert.Equal(db.Scalar("SELECT COUNT(*) FROM Department"), departments.Count());
        }

        /// <summary>
        /// Checks keyed application settings: writing, overwriting, reading, bulk update through a
        /// dataset, and deleting.
        /// </summary>
        [Fact]
        public void DbConfig_ReadsAndSavesTheApplicationsSettings()
        {
            SessionRMS session = db.Access().Session;
            // The second constructor argument keeps the settings sets apart. Keys written through
            // config are not seen through other, and the reverse.
            var config = new DbConfig(session, 7);
            var other = new DbConfig(session, 8);
            config.UpdateKey(1001, "Colour", "<c>red</c>");
            // Writing the same key again replaces its data, so blue wins.
            config.UpdateKey(1001, "Colour", "<c>blue</c>");
            config.UpdateKey(5, "Low", "");
            other.UpdateKey(1001, "Other", "x");
            Assert.Equal(("Colour", "<c>blue</c>", "Low"), (config.ReadKey(1001), config.ReadData(1001), config.ReadKey(5)));

            dsConfig ds = config.Read();
            // The dataset read from config gives a key's text and data, or the supplied default
            // 'none'.
            Assert.Equal(("Colour", "<c>blue</c>", "none"), (ds.GetText(1001, "none"), ds.GetData(1001, "none"), ds.GetText(5, "none")));
            // SetText renames loaded key 1001, and SetData adds key 1002 with data only. Update
            // writes both inside the caller's transaction, which must be committed for the changes
            // to stay.
            ds.SetText(1001, "Color");
            ds.SetData(1002, "new");
            using (var cn = db.Open())
            using (var tran = cn.BeginTransaction())
            {
                config.Update(ds, tran);
                tran.Commit();
            }
            // Key 1001 keeps its data after being renamed, and key 1002, created with data only,
            // reads back with empty text.
            Assert.Equal(("Color", "<c>blue</c>", "", "new"), (config.ReadKey(1001), config.ReadData(1001), config.ReadKey(1002), config.ReadData(1002)));
            // DeleteKey removes key 1001 for this settings set only, so the same key number under
            // the other set remains.
            config.DeleteKey(1001);
            Assert.Equal(("", "Other"), (config.ReadKey(1001), other.ReadKey(1001)));
        }

        /// <summary>
        /// Runs once for each table choice. The flag passed to Access picks RRPOP_LoginData or
        /// RR_LoginData, and the final count is taken from the table named with it.
        /// </summary>
        [Theory]
        [InlineData(false, "RRPOP_LoginData")]
        [InlineData(true, "RR_LoginData")]
        public void Settings_SaveListAndDeleteAUsersFormSettings(bool pos2009, string table)
        {
            CommandSettings settings = db.Access(pos2009).DO.CommandSettings;
            const string form = "MELDADEX.POP.frmItems", wizard = "MELDADEX.POP.frmUpdateItemWizard";
            settings.Insert(5, form, new recSysLoginData { Type = 1, Number = 2, Text = "Grid", Data = "<a/>" });
            // Saving the same type, number and text again for login 5 and this form replaces the
            // data, so the list ends with '<b/>' and two entries, not three.
            settings.Insert(5, form, new recSysLoginData { Type = 1, Number = 2, Text = "Grid", Data = "<b/>" });
            settings.Insert(5, form, new recSysLoginData { Type = 0, Number = 1, Data = "f" });
            settings.Insert(5, "Other.Form", new recSysLoginData { Type = 2, Number = 0, Text = "x", Data = "y" });
            // Settings saved under login 0 are returned to any login for that form, here login 9.
            settings.Insert(0, wizard, new recSysLoginData { Type = 3, Number = 3, Text = "Default", Data = "d" });

            recSysLoginData[] list = settings.GetList(5, form);
            Assert.Equal(2, list.Length);
            // The list is sorted so the type 0, number 1 entry comes first even though it was
            // inserted last. Its missing text reads as an empty string.
            Assert.Equal(((byte)0, (byte)1, "", "f"), (list[0].Type, list[0].Number, list[0].Text, list[0].Data));
            Assert.Equal(((byte)1, (byte)2, "Grid", "<b/>"), (list[1].Type, list[1].Number, list[1].Text, list[1].Data));
            Assert.Equal("Default", settings.GetList(9, wizard).Single().Text);
            // Login 9 has nothing of its own for this form, and login 0 has nothing for it either,
            // so the list is empty.
            Assert.Empty(settings.GetList(9, form));

            settings.Delete(5, form, list[1]);
            // After the grid entry is deleted, login 5 still has its other entry for the form and
            // its entry for Other.Form.
            Assert.Equal(2, db.Scalar("SELECT COUNT(*) FROM " + table + " WHERE LoginID = 5"));
        }

        /// <summary>
        /// Checks reading a row's SyncGuid by a key column, on a connection or a transaction, and
        /// the errors for a bad table name or a missing row.
        /// </summary>
        [Fact]
        public void GetSyncGuidFromID_ReadsTheRowsGuidAndRejectsOddNames()
        {
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            int cust = Add("INSERT INTO Customer (AccountNumber, SyncGuid) VALUES ('SG-1', @g)", "@g", first);
            using (var cn = db.Open())
            {
                // The table name may carry a schema and brackets. The key column can be ID or
                // another column such as AccountNumber, with a string key.
                Assert.Equal(first, HelperCommand.GetSyncGuidFromID(cn, "dbo.[Customer]", "ID", cust));
                Assert.Equal(first, HelperCommand.GetSyncGuidFromID(cn, "Customer", "AccountNumber", "SG-1"));
                using (var tran = cn.BeginTransaction())
                {
                    var insert = new SqlCommand("INSERT INTO Customer (AccountNumber, SyncGuid) VALUES ('SG-2', @g)", cn, tran);
                    insert.Parameters.AddWithValue("@g", second);
                    insert.ExecuteNonQuery();
                    // The overload that takes the transaction sees the row inserted in that
                    // uncommitted transaction.
                    Assert.Equal(second, HelperCommand.GetSyncGuidFromID(tran, "Customer", "AccountNumber", "SG-2"));
                }
                // A table name that carries a semicolon and another statement is turned away with
                // ArgumentException.
                Assert.Throws<ArgumentException>(() => HelperCommand.GetSyncGuidFromID(cn, "Customer; DELETE Item", "ID", cust));
                // SG-2 rolled back when its transaction was disposed. Looking up a key that
                // matches no row is expected to throw FormatException.
                Assert.Throws<FormatException>(() => HelperCommand.GetSyncGuidFromID(cn, "Customer", "AccountNumber", "SG-2"));
            }
        }

        /// <summary>
        /// Checks open-batch lookup, journal lookup by transaction number and type, batch and
        /// journal pairs, and tender rows with signatures.
        /// </summary>
        [Fact]
        public void Journal_FindsTheOpenBatchJournalsAndTenders()
        {
            int register = Add("INSERT INTO Register (Number, Description) VALUES (3, N'Till 3')");
            // Three batches on one register, with statuses 2, 1 and 0. GetOpenBatchNumber is
            // expected to return 12, the batch with status 2.
            db.Exec("INSERT INTO Batch (BatchNumber, RegisterID, Status) VALUES (12, @r, 2)", "@r", register);
            db.Exec("INSERT INTO Batch (BatchNumber, RegisterID, Status) VALUES (15, @r, 1)", "@r", register);
            db.Exec("INSERT INTO Batch (BatchNumber, RegisterID, Status) VALUES (9, @r, 0)", "@r", register);
            db.Exec("INSERT INTO [Transaction] (TransactionNumber, StoreID, BatchNumber, CustomerID) VALUES (501, 1, 12, 4)");
            // OrderHistory maps transaction number 600 to order 70, which the two type 4 journal
            // rows refer to.
            db.Exec("INSERT INTO OrderHistory (BatchNumber, OrderID, TransactionNumber) VALUES (12, 70, 600)");
            string journal = "INSERT INTO Journal (StoreID, BatchNumber, TransactionType, ReferenceID, CustomerID, [Time]) VALUES (1, 12, @t, @ref, 4, @time)";
            // The sale journal refers to transaction 501 directly. The two order journals differ
            // only in their time, and late is the later one.
            int sale = Add(journal, "@t", 2, "@ref", 501, "@time", new DateTime(2024, 1, 5));
            int early = Add(journal, "@t", 4, "@ref", 70, "@time", new DateTime(2024, 1, 1));
            int late = Add(journal, "@t", 4, "@ref", 70, "@time", new DateTime(2024, 2, 1));
            // Each journal row gets a JournalExt row.
            foreach (int id in new[] { sale, early, late }) db.Exec("INSERT INTO JournalExt (JournalID) VALUES (@j)", "@j", id);
            int card = Add("INSERT INTO TenderEntry (TransactionNumber, Description, Amount) VALUES (501, N'Card', 5)");
            db.Exec("INSERT INTO TenderEntry (TransactionNumber, Description, Amount) VALUES (501, N'Cash', 20)");
            // Only the card tender gets a signature.
            db.Exec("INSERT INTO SignatureCapture (TenderEntryID, Signature) VALUES (@e, @s)", "@e", card, "@s", new byte[] { 1, 2 });

            using (var cn = db.Open())
            {
                Assert.Equal(12, CommandJournal.GetOpenBatchNumber(cn));
                // Lookup by transaction number alone finds the sale and gives 0 for 600, which no
                // journal refers to directly.
                Assert.Equal((sale, 0), (CommandJournal.GetJournalIDByTransactionNumber(cn, "501"), CommandJournal.GetJournalIDByTransactionNumber(cn, "600")));
                // The type-aware lookup follows 600 through OrderHistory to order 70 and picks the
                // later of its two journals. An unknown number, 700, gives 0.
                Assert.Equal((sale, late, 0), (CommandJournal.GetJournalIDByTransactionNumberAndTransactionType(cn, "501"),
                    CommandJournal.GetJournalIDByTransactionNumberAndTransactionType(cn, "600"), CommandJournal.GetJournalIDByTransactionNumberAndTransactionType(cn, "700")));
                // For transaction 501 the pair holds batch 12 and the sale's journal ID. With the
                // array { 3 }, the lookup returns null instead of a pair.
                Assert.Equal(Tuple.Create(12, sale), CommandJournal.GetBatchNumberAndJournalID(cn, new[] { 1, 2 }, 501));
                Assert.Null(CommandJournal.GetBatchNumberAndJournalID(cn, new[] { 3 }, 501));
                DataTable tenders = CommandJournal.GetTenderInfo(cn, sale);
                // The sale's tender rows total 25, the card's 5 plus the cash 20.
                Assert.Equal(25m, tenders.Rows.Cast<DataRow>().Sum(r => (decimal)r["Amount"]));
                // The signature bytes come back in SignatureData on the card's row, found by its
                // TenderEntry ID.
                Assert.Equal(new byte[] { 1, 2 }, (byte[])tenders.Select("ID = " + card).Single()["SignatureData"]);
                // The order journal has no tender rows, so the table is empty.
                Assert.Empty(CommandJournal.GetTenderInfo(cn, early).Rows.Cast<DataRow>());
            }
        }
    }
}
