using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.DB;
using Xunit;
using static Tests.Args;

namespace Tests
{
    /// <summary>Inventory: physical inventory counts, offline inventory, HQ worksheets, GMROI.</summary>
    public class InventoryTests : IClassFixture<Db>
    {
        /// <summary>
        /// xUnit hands every test in the class the same Db instance, so rows from earlier tests
        /// stay in the database, and tests run in no fixed order.
        /// </summary>
        readonly Db db;
        public InventoryTests(Db db) { this.db = db; }

        /// <summary>
        /// SELECT SCOPE_IDENTITY() is appended so the same batch returns the identity of the row
        /// just inserted; with a multi-row insert that is the last row's identity. Convert.ToInt32
        /// is needed because SCOPE_IDENTITY returns a decimal.
        /// </summary>
        int Insert(string sql, params object[] args) => Convert.ToInt32(db.Scalar(sql + " SELECT SCOPE_IDENTITY()", args));

        int NewItem(string code, string extraColumns = "", string extraValues = "") =>
            Insert($"INSERT INTO Item (ItemLookupCode, Description{extraColumns}) VALUES (@c, @c{extraValues})", "@c", code);

        /// <summary>
        /// Gives null unless the first table holds exactly one row, so a missing row and several
        /// matching rows both read as null; the delete checks use this.
        /// </summary>
        static DataRow Row(DataSet ds) => ds.Tables[0].Rows.Count == 1 ? ds.Tables[0].Rows[0] : null;

        /// <summary>
        /// Keeps the row order, so comparing against an array also checks the order in which the
        /// query returned the rows.
        /// </summary>
        static int[] Ids(DataTable t, string column) => t.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[column])).ToArray();

        /// <summary>
        /// Builds the Hashtable that InsertPhysicalInventory and UpdatePhysicalInventory take, with
        /// defaults for store 1, status 0 and a fixed open time. The kv pairs are applied after the
        /// defaults, so they win: Count("PI-101", "ID", id, "Status", 1) keeps StoreID 1 and sets
        /// Status to 1.
        /// </summary>
        Hashtable Count(string code, params object[] kv)
        {
            var h = Ht("Code", code, "StoreID", 1, "Status", 0, "Description", "Shelf count", "OpenTime", new DateTime(2024, 3, 1, 8, 0, 0));
            for (int i = 0; i < kv.Length; i += 2) h[kv[i]] = kv[i + 1];
            return h;
        }

        [Fact]
        public void PhysicalInventory_IsInsertedFoundByCodeCheckedUpdatedAndDeleted()
        {
            var pi = db.Access().DO.CommandPhysicalInventory;
            // The insert returns the new count's ID, which every later call in this test uses.
            int id = db.Save(t => pi.InsertPhysicalInventory(t, Count("PI-100")));
            // The update returns the number of rows changed, so 1 means the row matched by ID and
            // store.
            Assert.Equal(1, db.Save(t => pi.UpdatePhysicalInventory(t, Count("PI-101", "ID", id, "Status", 1, "Description", "Back room",
                "LastRefresh", new DateTime(2024, 3, 2, 9, 0, 0)))));
            using (var cn = db.Open())
            {
                DataRow row = Row(pi.SelectPhysicalInventory(cn, id));
                // CloseTime was never set and reads back as DBNull; LastRefresh carries the value
                // from the update.
                Assert.Equal(("PI-101", 1, "Back room", new DateTime(2024, 3, 2, 9, 0, 0), DBNull.Value),
                    ((string)row["Code"], (int)row["Status"], (string)row["Description"], (DateTime)row["LastRefresh"], row["CloseTime"]));
                Assert.Equal(id, (int)Row(pi.SelectPhysicalInvCode(cn, "PI-101"))["ID"]);
                // The lowercase code still counts as a duplicate of PI-101. Passing the row's own
                // ID as the second argument leaves that row out, so a count does not clash with
                // itself.
                Assert.True(pi.selectDuplicateCode(cn, 0, "pi-101"));
                Assert.False(pi.selectDuplicateCode(cn, id, "PI-101"));
            }
            // MaxID equals this ID because the count was just inserted and is the newest in the
            // shared database.
            Assert.Equal(id, db.Save(t => (int)Row(pi.SelectPhysicalInvMaxCode(t))["MaxID"]));
            // With StoreID 2 the update changes no row, so it keys on the store as well as the ID.
            Assert.Equal(0, db.Save(t => pi.UpdatePhysicalInventory(t, Count("PI-101", "ID", id, "StoreID", 2))));
            Assert.Equal(1, db.Save(t => pi.DeletePhysicalInv(t, id)));
            using (var cn = db.Open()) Assert.Null(Row(pi.SelectPhysicalInventory(cn, id)));
        }

        [Fact]
        public void FilterPickLists_StartWithTheNotAssignRow()
        {
            var pi = db.Access().DO.CommandPhysicalInventory;
            int dept = Insert("INSERT INTO Department (code, Name) VALUES ('D1', N'Dairy')");
            int cat = Insert("INSERT INTO Category (DepartmentID, Code, Name) VALUES (@d, 'C1', N'Cheese')", "@d", dept);
            int sup = Insert("INSERT INTO Supplier (Code, SupplierName) VALUES ('S1', N'Farm Co')");
            using (var cn = db.Open())
            {
                // Each of the three pick lists starts with a row of ID 0 named <Not Assign>, ahead
                // of the real rows.
                foreach (DataTable t in new[] { pi.SelectAllDepartments(cn).Tables[0], pi.SelectAllCategories(cn).Tables[0], pi.SelectAllSuppliers(cn).Tables[0] })
                    Assert.Equal((0, "<Not Assign>"), ((int)t.Rows[0]["ID"], (string)t.Rows[0]["Name"]));
                Assert.Contains(pi.SelectAllDepartments(cn).Tables[0].Rows.Cast<DataRow>(), r => (int)r["ID"] == dept && (string)r["Name"] == "Dairy");
                // Category rows also carry their department's ID, in the column ID1.
                Assert.Contains(pi.SelectAllCategories(cn).Tables[0].Rows.Cast<DataRow>(), r => (int)r["ID"] == cat && (int)r["ID1"] == dept && (string)r["Name"] == "Cheese");
                Assert.Contains(pi.SelectAllSuppliers(cn).Tables[0].Rows.Cast<DataRow>(), r => (int)r["ID"] == sup && (string)r["Name"] == "Farm Co");
            }
        }

        [Fact]
        public void OfflineInventory_IsInsertedLoadedGivenItsOrderAndDeleted()
        {
            var off = db.Access().DO.CommandOfflineInv;
            int item = NewItem("OFF-1");
            var date = new DateTime(2024, 4, 5, 10, 30, 0);
            // Quantity 2.5 comes back unrounded as a double, so the column keeps fractional
            // quantities.
            int id = db.Save(t => off.InsertOfflineInv(t, Ht("StoreID", 1, "ItemID", item, "DetailID", 0, "ReasonCodeID", 3, "Quantity", 2.5,
                "Comment", "damaged", "PurchaseOrderID", 0, "Date", date)));
            // The order link is set after the insert; the read below expects 44, not the 0 that
            // was inserted.
            Assert.Equal(1, db.Save(t => off.UpdatePurchaseOrderID(t, id, 44)));
            using (var cn = db.Open())
            {
                DataRow row = Row(off.SelectOfflineInv(cn, id));
                Assert.Equal((item, 3, 2.5, "damaged", 44, date), ((int)row["ItemID"], (int)row["ReasonCodeID"], (double)row["Quantity"], (string)row["Comment"], (int)row["PurchaseOrderID"], (DateTime)row["Date"]));
            }
            Assert.Equal(1, db.Save(t => off.DeleteInventoryOffline(t, id)));
            using (var cn = db.Open()) Assert.Null(Row(off.SelectOfflineInv(cn, id)));
        }

        [Fact]
        public void OfflineInventory_SetsItemQuantity_SerialStatus_AndListsMatrixMembers()
        {
            var off = db.Access().DO.CommandOfflineInv;
            // The item starts at Quantity 5 so the change to 3.5 can be seen.
            int item = NewItem("SER-1", ", Quantity", ", 5");
            // Three serials: A1 and A2 at status 0 and A3 at status 1. After A1 moves to status 2,
            // only A2 is expected in the serial list.
            int s1 = Insert("INSERT INTO Serial (ItemID, SerialNumber, Status) VALUES (@i, 'A1', 0)", "@i", item);
            int s2 = Insert("INSERT INTO Serial (ItemID, SerialNumber, Status) VALUES (@i, 'A2', 0)", "@i", item);
            Insert("INSERT INTO Serial (ItemID, SerialNumber, Status) VALUES (@i, 'A3', 1)", "@i", item);
            int red = NewItem("MX-RED"), blue = NewItem("MX-BLUE");
            // Red and blue belong to class 9 and the serial item to class 10, so
            // SelectMatrixItem(9) must return red then blue and leave out the class 10 row.
            Insert("INSERT INTO ItemClassComponent (ItemClassID, ItemID, Detail1) VALUES (9, @r, N'Red'), (9, @b, N'Blue'), (10, @i, N'X')", "@r", red, "@b", blue, "@i", item);
            // Both updates run in one transaction; the tuple collects their row counts, one each.
            Assert.Equal((1, 1), db.Save(t => (off.UpdateItemQuantity(t, item, 3.5), off.UpdateSerialStatus(t, s1, 2))));
            using (var cn = db.Open())
            {
                Assert.Equal(3.5, (double)Row(off.SelectItemQuantity(cn, item))["Quantity"]);
                Assert.Equal(new[] { s2 }, Ids(off.SelectSerialNo(cn, item).Tables[0], "ID"));
                DataTable members = off.SelectMatrixItem(cn, 9).Tables[0];
                Assert.Equal(new[] { red, blue }, Ids(members, "ID"));
                Assert.Equal("Blue", members.Rows[1]["Detail1"]);
            }
        }

        /// <summary>
        /// Clearing Store below makes the other-stores check see exactly the three stores inserted
        /// here.
        /// </summary>
        [Fact]
        public void Worksheet_IsCreatedWithHistoryOtherStoresAndItems()
        {
            var ws = db.Access().DO.CommandWorkSheet250;
            db.Exec("DELETE FROM Store");
            int[] stores = { Insert("INSERT INTO Store (Name) VALUES (N'North')"), Insert("INSERT INTO Store (Name) VALUES (N'South')"), Insert("INSERT INTO Store (Name) VALUES (N'East')") };
            int item = NewItem("WS-1");
            int id = db.Save(t =>
            {
                // InsertIntoWorkSheet returns the new worksheet ID, which the three calls after it
                // use in the same transaction.
                int w = ws.InsertIntoWorkSheet(t, Ht("Style", 250, "Status", 1, "Notes", "price change", "Title", "Spring"));
                Assert.Equal(1, ws.InsertIntoWorkSheetHistory(t, w, "created"));
                // Given the second store, InsertIntoWorkSheetStore writes a row for each of the
                // other stores and returns 2; the query below finds North and East but not South.
                Assert.Equal(2, ws.InsertIntoWorkSheetStore(t, stores[1], w));
                ws.InsertIntoWorkSheetItemUpdate(t, w, item);
                return w;
            });
            DataRow row = db.Table("SELECT Style, Status, Notes, Title FROM Worksheet WHERE ID = @w", "@w", id).Rows[0];
            Assert.Equal((250, 1, "price change", "Spring"), ((int)row["Style"], (int)row["Status"], (string)row["Notes"], (string)row["Title"]));
            Assert.Equal("created", db.Scalar("SELECT Comment FROM WorksheetHistory WHERE WorksheetID = @w", "@w", id));
            Assert.Equal(new[] { stores[0], stores[2] }, Ids(db.Table("SELECT StoreID FROM WorksheetStore WHERE WorksheetID = @w ORDER BY StoreID", "@w", id), "StoreID"));
            Assert.Equal(item, db.Scalar("SELECT ItemID FROM Worksheet_ItemUpdate WHERE WorksheetID = @w", "@w", id));
        }

        [Fact]
        public void CountLines_StartFromTheBlankTable_SaveThroughTheAdapter_LoadInEditMode_CopyAndDelete()
        {
            var access = db.Access();
            var pi = access.DO.CommandPhysicalInventory;
            var entries = access.DO.CommandPhysicalInventoryEntry;
            // Item A has Price 4, Cost 2 and Quantity 7, which the copy check later reads back.
            int a = NewItem("CNT-A", ", Price, Cost, Quantity", ", 4, 2, 7"), b = NewItem("CNT-B", ", Price", ", 9");
            int id = db.Save(t => pi.InsertPhysicalInventory(t, Count("PI-200")));
            var counted = new DateTime(2024, 3, 1, 15, 20, 0);
            db.Save(t =>
            {
                // BlankInventory returns an empty table with the entry schema and its column
                // defaults. A new row starts with 0 counted, an empty bin, price 0 and status 0.
                DataSet blank = pi.BlankInventory(t);
                DataTable lines = blank.Tables[0];
                Assert.Equal(0, lines.Rows.Count);
                foreach (int item in new[] { a, b })
                {
                    DataRow r = lines.NewRow();
                    Assert.Equal((0.0, "", 0m, 0), ((double)r["QuantityCounted"], (string)r["BinLocation"], (decimal)r["Price"], (int)r["Status"]));
                    // A is counted 6 and B 2; each bin is "B" plus the item ID, so the two are
                    // distinct.
                    r["PhysicalInventoryID"] = id; r["ItemID"] = item; r["CountTime"] = counted; r["QuantityCounted"] = item == a ? 6.0 : 2.0; r["BinLocation"] = "B" + item;
                    lines.Rows.Add(r);
                }
                // The table's changes are saved through a data adapter, and the new identity
                // values are written back into the rows, as the next assertion requires.
                entries.InsertPhysicalInventoryEntry(t, blank);
                Assert.All(lines.Rows.Cast<DataRow>(), r => Assert.True((int)r["ID"] > 0));
                return 0;
            });
            db.Save(t =>
            {
                DataTable saved = pi.SelectPhysicalInvEntry(t, id).Tables[0];
                Assert.Equal(new[] { a, b }, Ids(saved, "ItemID"));
                Assert.Equal((6.0, counted), ((double)saved.Rows[0]["QuantityCounted"], (DateTime)saved.Rows[1]["CountTime"]));
                // Edit mode joins the entries with Item, adding ItemLookupCode and Description to
                // each line.
                DataSet edit = pi.SelectPhysicalInvEditMode(t, id);
                DataRow first = edit.Tables[0].Rows[0];
                Assert.Equal(("CNT-A", "CNT-A"), ((string)first["ItemLookupCode"], (string)first["Description"]));
                // One edited row and one deleted row go through the same
                // InsertPhysicalInventoryEntry call, so it applies updates and deletes as well as
                // inserts.
                first["QuantityCounted"] = 8.0;
                edit.Tables[0].Rows[1].Delete();
                entries.InsertPhysicalInventoryEntry(t, edit);
                return 0;
            });
            db.Save(t =>
            {
                DataTable kept = pi.SelectPhysicalInvEntry(t, id).Tables[0];
                // Only A's line is left, with the edited count of 8.
                Assert.Equal((1, a, 8.0), (kept.Rows.Count, (int)kept.Rows[0]["ItemID"], (double)kept.Rows[0]["QuantityCounted"]));
                // The copy keeps A's bin and takes the item's price of 4. QuantityCounted is reset
                // to 0, and QuantityRefreshed is the item's Quantity of 7.
                DataRow copy = Row(pi.SelectCopyPhysicalInv(t, id));
                Assert.Equal((a, "B" + a, 4m, 0.0, 7.0), ((int)copy["ItemID"], (string)copy["BinLocation"], (decimal)copy["Price"], (double)copy["QuantityCounted"], (double)copy["QuantityRefreshed"]));
                return 0;
            });
            // DeletePhysicalInvEntry removes the count's lines and returns 1, because one line was
            // left.
            Assert.Equal(1, db.Save(t => pi.DeletePhysicalInvEntry(t, id)));
            Assert.Equal(0, db.Save(t => pi.SelectPhysicalInvEntry(t, id).Tables[0].Rows.Count));
        }

        [Fact]
        public void CountItems_ArePickedByCategoryDepartmentSupplierPrimarySupplierFilterAndLastCount()
        {
            var pi = db.Access().DO.CommandPhysicalInventory;
            int sup = Insert("INSERT INTO Supplier (Code, SupplierName) VALUES ('PK', N'Pick Co')");
            // A: category 701, department 801, primary supplier sup, price 3, last counted 10
            // January. B: category 701, department 802, price 30, last counted 10 February, no
            // primary supplier. C: ItemType 7 in category 701 and department 801.
            int a = NewItem("PK-A", ", CategoryID, DepartmentID, SupplierID, Price, LastCounted", $", 701, 801, {sup}, 3, '2024-01-10 14:00'");
            int b = NewItem("PK-B", ", CategoryID, DepartmentID, Price, LastCounted", ", 701, 802, 30, '2024-02-10 14:00'");
            int c = NewItem("PK-C", ", CategoryID, DepartmentID, ItemType", ", 701, 801, 7");
            // B is listed twice with the supplier and C once, so the supplier pick must return B a
            // single time and never C.
            db.Exec("INSERT INTO SupplierList (ItemID, SupplierID) VALUES (@b, @s), (@b, @s), (@c, @s)", "@b", b, "@c", c, "@s", sup);
            db.Save(t =>
            {
                // C shares the category, but its ItemType 7 keeps it out of this result and out of
                // the department pick.
                Assert.Equal(new[] { a, b }, Ids(pi.SelectAllPhysicalInventory(t, "701", "SelCat").Tables[0], "ItemID"));
                Assert.Equal(new[] { a }, Ids(pi.SelectAllPhysicalInventory(t, "801", "SelDpt").Tables[0], "ItemID"));
                // An empty department ID yields no rows rather than every item.
                Assert.Empty(pi.SelectAllPhysicalInventory(t, "", "SelDpt").Tables[0].Rows);
                // SpecFilter takes ready-made WHERE text, leading space included; a price above 10
                // leaves only B.
                Assert.Equal(new[] { b }, Ids(pi.SelectAllPhysicalInventory(t, " WHERE Item.CategoryID = 701 AND Item.Price > 10", "SpecFilter").Tables[0], "ItemID"));
                // SelSup picks through SupplierList rows, and SelPriSup through the item's own
                // SupplierID, which only A has.
                Assert.Equal(new[] { b }, Ids(pi.SelectSuppWiseInventory(t, sup.ToString(), "SelSup").Tables[0], "ItemID"));
                Assert.Equal(new[] { a }, Ids(pi.SelectSuppWiseInventory(t, sup.ToString(), "SelPriSup").Tables[0], "ItemID"));
                // All is checked as a subset because other tests' items may also appear. It must
                // still include C, which the other choices leave out.
                Assert.Subset(Ids(pi.SelectAllPhysicalInventory(t, "", "All").Tables[0], "ItemID").ToHashSet(), new HashSet<int> { a, b, c });
                // SelGroup lists items with their department and category and, as with the other
                // picks, leaves out C.
                DataTable group = pi.SelectAllItem_SelGroup(t).Tables[0];
                Assert.Equal((801, 701), ((int)group.Select("ID = " + a).Single()["DepartmentID"], (int)group.Select("ID = " + a).Single()["CategoryID"]));
                Assert.Empty(group.Select("ID = " + c));
                // LastCount takes the date as month/day/year and a separate time, and lists items
                // last counted before that moment. A, counted 10 January, is listed for 1 February
                // 09:00; B, counted 10 February, is not.
                int[] notCounted = Ids(pi.LastCount(t, "02/01/2024", "09:00:00").Tables[0], "ItemID");
                Assert.Contains(a, notCounted);
                Assert.DoesNotContain(b, notCounted);
                // A count line carries the item's code and price, with QuantityCounted starting at
                // 0.
                DataRow line = pi.SelectAllPhysicalInventory(t, "801", "SelDpt").Tables[0].Rows[0];
                Assert.Equal(("PK-A", 3m, 0.0), ((string)line["ItemLookupCode"], (decimal)line["Price"], (double)line["QuantityCounted"]));
                return 0;
            });
        }

        [Fact]
        public void ScratchTable_IsBuiltFilledAndReadInOneTransaction()
        {
            var scratch = db.Access().DO.CommandPhysicalInv;
            int a = NewItem("TMP-A", ", Quantity", ", 4"), b = NewItem("TMP-B", ", ItemType", ", 7");
            db.Save(t =>
            {
                // Creating, filling and reading take the same transaction, so they run on one
                // connection. The 12 is the count ID written into every line.
                scratch.CreatetempTable(t, 12);
                int filled = scratch.InsertIntoTempTable(t, 12);
                DataTable lines = scratch.SelectAll(t, 12).Tables[0];
                Assert.Equal(filled, lines.Rows.Count);
                DataRow line = lines.Select("ItemID = " + a).Single();
                // A's line takes QuantityRefreshed from the item's Quantity of 4, and
                // QuantityCounted starts at 0.
                Assert.Equal((12, "TMP-A", 4.0, 0.0), ((int)line["PhysicalInventoryID"], (string)line["ItemLookupCode"], (double)line["QuantityRefreshed"], (double)line["QuantityCounted"]));
                // B, with ItemType 7, is not copied into the scratch table.
                Assert.Empty(lines.Select("ItemID = " + b));
                Assert.Equal(filled, scratch.InsertIntoTempTable(t, 12));
                return 0;
            });
        }

        [Fact]
        public void Counts_AreAppliedToItems_AndTheCountIsClosed()
        {
            var access = db.Access();
            var entries = access.DO.CommandPhysicalInventoryEntry;
            int item = NewItem("APP-1", ", Quantity", ", 3");
            int id = db.Save(t => access.DO.CommandPhysicalInventory.InsertPhysicalInventory(t, Count("PI-300")));
            // Two entries belong to this count and one to ID + 1000, so the delete must remove 2
            // rows and leave the third.
            db.Exec("INSERT INTO PhysicalInventoryEntry (PhysicalInventoryID, ItemID) VALUES (@p, @i), (@p, @i), (@p + 1000, @i)", "@p", id, "@i", item);
            var counted = new DateTime(2024, 3, 4, 17, 45, 0);
            // Five calls run in one transaction, and the tuple holds their row counts. LastCount
            // matches the lowercase code "app-1", the quantity is set to 9, the count's status is
            // updated, two entries are deleted, and an unknown code changes nothing.
            Assert.Equal((1, 1, 1, 2, 0), db.Save(t => (entries.UpdateItemLastCount(t, counted, "app-1"), entries.UpdateItemQuantity(t, "APP-1", 9),
                entries.UpdateItemStatus(t, id), entries.DeletePhyInvEntry(t, id), entries.UpdateItemQuantity(t, "NONE", 1))));
            DataRow row = db.Table("SELECT Quantity, LastCounted FROM Item WHERE ID = @i", "@i", item).Rows[0];
            Assert.Equal((9.0, counted), ((double)row["Quantity"], (DateTime)row["LastCounted"]));
            DataRow count = db.Table("SELECT Status, CloseTime FROM PhysicalInventory WHERE ID = @p", "@p", id).Rows[0];
            // Closing sets Status 2 and stamps CloseTime with the present time; the five-minute
            // window allows for clock and run time.
            Assert.Equal(2, (int)count["Status"]);
            Assert.True(Math.Abs(((DateTime)count["CloseTime"] - DateTime.Now).TotalMinutes) < 5);
            // A null time clears LastCounted to NULL.
            Assert.Equal(1, db.Save(t => entries.UpdateItemLastCount(t, null, "APP-1")));
            Assert.Equal(DBNull.Value, db.Scalar("SELECT LastCounted FROM Item WHERE ID = @i", "@i", item));
        }

        [Fact]
        public void AllItemsEnterTheNewestCountOnce_TheEntryListNeedsNoID_LastCountTakesAfternoonTimes()
        {
            var pi = db.Access().DO.CommandPhysicalInventory;
            int item = NewItem("AFT-1", ", LastCounted, Quantity", ", '2024-05-06 13:30', 5");
            int id = db.Save(t => pi.InsertPhysicalInventory(t, Count("PI-400")));
            // The expected number is every item not of ItemType 7 in the shared database,
            // including items that other tests added.
            int items = Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM Item WHERE ItemType <> 7"));
            // Called twice for the same count, the insert reports every such item each time, yet
            // the check below finds a single line for this item and count.
            Assert.Equal((items, items), db.Save(t => (pi.InsertIntoPhysicalInventoryEntry(t, id), pi.InsertIntoPhysicalInventoryEntry(t, id))));
            // The overload without an ID is filtered here by count and item; the line's
            // QuantityRefreshed comes from the item's Quantity of 5.
            using (var cn = db.Open())
                Assert.Single(pi.SelectPhysicalInvEntry(cn).Tables[0].Rows.Cast<DataRow>(),
                    r => (int)r["PhysicalInventoryID"] == id && (int)r["ItemID"] == item && (double)r["QuantityRefreshed"] == 5);
            db.Save(t =>
            {
                // The item was last counted at 13:30 on 6 May, so it is listed for 14:00 but not
                // for 13:00; afternoon times are compared on a 24-hour clock.
                Assert.Contains(item, Ids(pi.LastCount(t, "05/06/2024", "14:00:00").Tables[0], "ItemID"));
                Assert.DoesNotContain(item, Ids(pi.LastCount(t, "05/06/2024", "13:00:00").Tables[0], "ItemID"));
                return 0;
            });
        }

        /// <summary>An item with two suppliers, an open order, a return, a sale today and one last year.</summary>
        (int item, int other, int cheap, int order) SeedGmroi()
        {
            // LocaleID 2057 is later read back through the cheap supplier's currency.
            int currency = Insert("INSERT INTO Currency (Code, LocaleID) VALUES ('GBP', 2057)");
            int cheap = Insert("INSERT INTO Supplier (Code, SupplierName, CurrencyID) VALUES ('G1', N'Cheap Ltd', @c)", "@c", currency);
            int dear = Insert("INSERT INTO Supplier (Code, SupplierName) VALUES ('G2', N'Dear Ltd')");
            // GM-1 has 10 in stock, cost 3, price 5, last cost 2.5 and restock level 20; GM-2
            // stands at -5.
            int item = NewItem("GM-1", ", Quantity, Cost, Price, LastCost, RestockLevel", ", 10, 3, 5, 2.5, 20");
            int other = NewItem("GM-2", ", Quantity", ", -5");
            // GM-1 has two supplier rows: Dear at 3.1, and Cheap at 2.8 with minimum 6 and pack
            // 12. GM-2 has Cheap only.
            db.Exec("INSERT INTO SupplierList (ItemID, SupplierID, Cost, MinimumOrder, MasterPackQuantity) VALUES (@i, @d, 3.1, 1, 1), (@i, @c, 2.8, 6, 12), (@o, @c, 1, 1, 1)",
                "@i", item, "@o", other, "@c", cheap, "@d", dear);
            // PO-1 orders 10 of GM-1 with 4 received, leaving 6 open. RT-1, POType 3 and undated,
            // holds 2 of GM-1 and 3 of GM-2.
            int order = Insert("INSERT INTO PurchaseOrder (PONumber, POType, Status, SupplierID, DateCreated) VALUES ('PO-1', 0, 0, @c, '2024-01-02')", "@c", cheap);
            int back = Insert("INSERT INTO PurchaseOrder (PONumber, POType, Status, SupplierID) VALUES ('RT-1', 3, 0, @c)", "@c", cheap);
            db.Exec("INSERT INTO PurchaseOrderEntry (PurchaseOrderID, ItemID, QuantityOrdered, QuantityReceivedToDate, Price) VALUES (@p, @i, 10, 4, 2.8), (@b, @i, 2, 0, 2.8), (@b, @o, 3, 0, 1)",
                "@p", order, "@b", back, "@i", item, "@o", other);
            // 15 January of the previous year always falls in last year's bucket, whatever today's
            // date.
            var lastYear = new DateTime(DateTime.Today.Year - 1, 1, 15);
            // Numbering the sales item and -item keeps them distinct per seeded item. Today's sale
            // is 2 at 5 with cost 3 and tax 1; last year's is 1 at 20 with cost 10 and tax 2.
            db.Exec("INSERT INTO [Transaction] (TransactionNumber, StoreID, [Time]) VALUES (@i, 1, @t), (-@i, 1, @l)", "@i", item, "@t", DateTime.Today, "@l", lastYear);
            db.Exec("INSERT INTO TransactionEntry (TransactionNumber, StoreID, ItemID, Quantity, Price, Cost, SalesTax) VALUES (@i, 1, @i, 2, 5, 3, 1), (-@i, 1, @i, 1, 20, 10, 2)", "@i", item);
            return (item, other, cheap, order);
        }

        /// <summary>
        /// Rounds each value to two decimals, so a ratio such as 13.333 compares as 13.33.
        /// </summary>
        static double[] Figures(DataRow row, params string[] columns) => columns.Select(c => Math.Round(Convert.ToDouble(row[c]), 2)).ToArray();

        [Fact]
        public void Gmroi_OrderingGuidance_GivesStockOnOrderSuppliersAndCost_NeverANegativeOnOrder()
        {
            var gmroi = db.Access().DO.CommandGMROI;
            var (item, other, cheap, _) = SeedGmroi();
            using (var cn = db.Open())
            {
                DataSet ds = gmroi.GetGMROIData(cn, item, 0, TaxSystemEnum.GST, cheap, GMROIViewOption.OrderingGuidance);
                Assert.True(new[] { "ItemInv", "ItemSupplier", "ItemCost" }.All(ds.Tables.Contains) && !ds.Tables.Contains("SaleHistory"));
                // OnOrder is PO-1's 6 open less the 2 on RT-1, giving 4; Available is the item's
                // Quantity of 10.
                Assert.Equal(new[] { 10.0, 6.0 - 2, 20 }, Figures(ds.Tables["ItemInv"].Rows[0], "Available", "OnOrder", "RestockLevel"));
                DataTable suppliers = ds.Tables["ItemSupplier"];
                Assert.Equal(new[] { "Cheap Ltd", "Dear Ltd" }, suppliers.Rows.Cast<DataRow>().Select(r => (string)r["SupplierName"]));
                // SuggestedQuantity stays DBNull for GM-1, and the locale comes from the cheap
                // supplier's currency.
                Assert.Equal((6.0, 12, 2057, DBNull.Value), ((double)suppliers.Rows[0]["MinimumOrder"], (int)suppliers.Rows[0]["MasterPackQuantity"], (int)suppliers.Rows[0]["LocaleID"], suppliers.Rows[0]["SuggestedQuantity"]));
                Assert.Equal(new[] { 5.0, 3, 2.5 }, Figures(ds.Tables["ItemCost"].Rows[0], "Price", "Cost", "LastCost"));

                DataSet low = gmroi.GetGMROIData(cn, other, 0, TaxSystemEnum.GST, cheap, GMROIViewOption.OrderingGuidance);
                // GM-2 has nothing open and 3 on RT-1, which would give -3, yet OnOrder reads 0.
                Assert.Equal(new[] { -5.0, 0 }, Figures(low.Tables["ItemInv"].Rows[0], "Available", "OnOrder"));
                // The row's state is still Unchanged after that adjustment.
                Assert.Equal(DataRowState.Unchanged, low.Tables["ItemInv"].Rows[0].RowState);
                Assert.Equal(8.0, Convert.ToDouble(low.Tables["ItemSupplier"].Rows[0]["SuggestedQuantity"]));
            }
        }

        /// <summary>The store's tax system as the program reads it from Configuration at its start.</summary>
        TaxSystemEnum StoreTaxSystem(int taxSystem)
        {
            // Configuration is emptied first, so the single row for store 1 decides the value.
            db.Exec("DELETE FROM Configuration");
            db.Exec("INSERT INTO Configuration (StoreID, TaxSystem) VALUES (1, @t)", "@t", taxSystem);
            var session = db.Access().Session;
            // InitSession loads the store settings, TaxSystem among them, into the session that is
            // returned.
            DataAccess.InitSession(session);
            return session.Store.TaxSystem;
        }

        [Fact]
        public void Gmroi_SalesOrdersAndKpis_FromTheSeededRows_NetOfTaxOnlyWhenTheStoreTaxSystemIs2()
        {
            var gmroi = db.Access().DO.CommandGMROI;
            var (item, _, cheap, order) = SeedGmroi();
            string[] kpis = { "Profit Margin", "Profit Margin%", "InventoryTurnsByCost", "InventoryTurnsByQty", "GMROI", "GMROI%" };
            using (var cn = db.Open())
            {
                // With tax system 1 the figures are gross. This week and this year hold today's 2
                // at 5: sales 10, profit 10 − 2×3 = 4. Last year holds 1 at 20: profit 20 − 10 =
                // 10.
                DataSet all = gmroi.GetGMROIData(cn, item, 0, StoreTaxSystem(1), cheap);
                Assert.True(new[] { "ItemInv", "ItemSupplier", "ItemCost", "OrderHistory", "SaleHistory", "KPIData" }.All(all.Tables.Contains));
                DataTable sales = all.Tables["SaleHistory"];
                // The six rows are indexed by SalesHistoryViewType value minus one.
                Assert.Equal(6, sales.Rows.Count);
                Assert.Equal(new[] { 2.0, 10, 4 }, Figures(sales.Rows[(int)SalesHistoryViewType.ThisWeek - 1], "Quantity", "Sales", "Profit"));
                Assert.Equal(new[] { 2.0, 10, 4 }, Figures(sales.Rows[(int)SalesHistoryViewType.ThisYear - 1], "Quantity", "Sales", "Profit"));
                Assert.Equal(new[] { 1.0, 20, 10 }, Figures(sales.Rows[(int)SalesHistoryViewType.LastYear - 1], "Quantity", "Sales", "Profit"));
                // The expected values equal 4 profit, 40% of sales 10, 6/30 and 2/10 for the two
                // turn ratios, and 4/30 ≈ 0.13 for GMROI, where 30 is 10 in stock at cost 3.
                Assert.Equal(new[] { 4.0, 40, 0.2, 0.2, 0.13, 13.33 }, Figures(all.Tables["KPIData"].Rows[0], kpis));
                DataRow po = all.Tables["OrderHistory"].Rows.Cast<DataRow>().Single();
                // Only PO-1 is listed, with 10 − 4 = 6 still on order; RT-1 does not appear.
                Assert.Equal(("PO-1", "Cheap Ltd", 6.0, 4.0, 0), ((string)po["PO Number"], (string)po["Supplier Name"], Convert.ToDouble(po["On Order"]), Convert.ToDouble(po["Qty. Received"]), Convert.ToInt32(po["POType"])));

                TaxSystemEnum taxIncluded = StoreTaxSystem(2);
                // With tax system 2, tax comes off sales: this week's sales become 10 − 1 = 9 and
                // profit 9 − 6 = 3.
                DataSet gst = gmroi.GetGMROIData(cn, item, 0, taxIncluded, cheap, GMROIViewOption.SalesHistory);
                // A single view option returns only its own table.
                Assert.Equal(new[] { "SaleHistory" }, gst.Tables.Cast<DataTable>().Select(t => t.TableName));
                Assert.Equal(new[] { 2.0, 9, 3 }, Figures(gst.Tables[0].Rows[(int)SalesHistoryViewType.ThisWeek - 1], "Quantity", "Sales", "Profit"));
                // The KPIs then use profit 3 on sales 9 (33.33%), and GMROI becomes 3/30 = 0.1.
                Assert.Equal(new[] { 3.0, 33.33, 0.2, 0.2, 0.1, 10 }, Figures(gmroi.GetGMROIData(cn, item, 0, taxIncluded, cheap, GMROIViewOption.KPIData).Tables["KPIData"].Rows[0], kpis));
                // Passing PO-1's ID as the order argument leaves the order history empty.
                Assert.Empty(gmroi.GetGMROIData(cn, item, order, TaxSystemEnum.GST, cheap, GMROIViewOption.OrderHistory).Tables["OrderHistory"].Rows);
            }
        }

        [Fact]
        public void GmroiDatabaseCheck_AnswersFromTheDatabase()
        {
            var gmroi = db.Access().DO.CommandGMROI;
            // A second database built the same way, with TransactionEntry dropped, makes the check
            // answer false while the full one answers true. The check takes a connection string,
            // not the session.
            var older = new Db();
            older.Exec("DROP TABLE TransactionEntry");
            Assert.True(gmroi.IsDBCompatibleForGMROI(db.ConnectionString));
            Assert.False(gmroi.IsDBCompatibleForGMROI(older.ConnectionString));
        }
    }
}
