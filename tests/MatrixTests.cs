/*
 * Exercises the matrix-item data commands against the class's own fresh store database. Each test
 * takes its commands from db.Access().DO, writes through db.Save (which runs the call in a
 * transaction on its own connection and commits), then reads the rows back through the commands'
 * select methods and asserts on them. All tests in the class share one database. Assertions that
 * count every row of a table, such as SelectDimension(cn, 0) or SelectDimDetail(cn, 0), therefore
 * hold only while no other test in the class writes to that table.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;
using Xunit;
using static Tests.Args;

namespace Tests
{
    /// <summary>Matrix items: dimensions, item classes, components, display order, supplier lists, lot matrices.</summary>
    public class MatrixTests : IClassFixture<Db>
    {
        /// <summary>
        /// The class fixture is one database for every test in this class, so the codes each test
        /// inserts are kept distinct.
        /// </summary>
        readonly Db db;
        public MatrixTests(Db db) { this.db = db; }

        static Hashtable ItemClass(string code, string description, int id = 0) => Ht("ID", id, "ItemLookupCode", code,
            "Description", description, "Dimensions", (short)2, "Title1", "Size", "Title2", "Colour", "Title3", "", "ClassType", (short)1,
            "UseComponentPrice", true, "Notes", "notes", "DepartmentID", 0, "CategoryID", 0, "Price", 9.99m, "Cost", 4m, "SupplierID", 0,
            "BarcodeFormat", (short)0, "SubDescription1", "", "SubDescription2", "", "SubDescription3", "", "TaxID", 0, "HQID", 0);

        /// <summary>
        /// Adds a bare Item row, using the code as both lookup code and description, and returns
        /// its ID. The ID is found again by lookup code, so each call needs a code not used before
        /// in this database.
        /// </summary>
        int Item(string code)
        {
            db.Exec("INSERT INTO Item (ItemLookupCode, Description) VALUES (@c, @c)", "@c", code);
            return Convert.ToInt32(db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = @c", "@c", code));
        }

        /// <summary>
        /// Flattens one column of the first table, in row order, so Assert.Equal can compare it
        /// with an object array.
        /// </summary>
        static IEnumerable<object> Column(DataSet ds, string name) => ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[name]);

        [Fact]
        public void Dimensions_AndTheirAttributes_AreCheckedStoredChangedAndDeleted()
        {
            var m = db.Access().DO.CommandMatrixItem;
            // This connection is handed over unopened. Other tests pass an open one from
            // db.Open(), and the select methods work with both.
            var cn = new SqlConnection(db.ConnectionString);
            int size = db.Save(t => m.InsertDimension(t, Ht("DimensionName", "Size", "Description", "Shoe size")));
            int colour = db.Save(t => m.InsertDimension(t, Ht("DimensionName", "Colour", "Description", "Colour")));
            // The id argument is excluded from the search. Excluding size itself finds nothing,
            // while excluding colour finds the "Shoe size" row.
            Assert.Empty(m.CheckDuplicateDimensionName(cn, "Shoe size", size).Tables[0].Rows);
            Assert.Single(m.CheckDuplicateDimensionName(cn, "Shoe size", colour).Tables[0].Rows);
            Assert.Single(m.CheckDuplicateDimensionName2(cn, "Size", "other").Tables[0].Rows);

            Assert.Equal(1, db.Save(t => m.UpdateDimension(t, Ht("ID", size, "DimensionName", "Width", "Description", "Shoe width"))));
            // Both inserts run in one transaction. The sum only gives Save a value to return.
            db.Save(t => m.InsertDimensionAttribute(t, Ht("Attribute", "Narrow", "Code", "N", "DisplayOrder", 2, "DimensionID", size))
                    + m.InsertDimensionAttribute(t, Ht("Attribute", "Wide", "Code", "W", "DisplayOrder", 1, "DimensionID", size)));
            // Returns one row per attribute, each carrying the dimension's columns, in
            // DisplayOrder order. That is why Wide (order 1) comes before Narrow (order 2), though
            // Wide was inserted second.
            DataSet dim = m.SelectDimensionFromID(cn, size);
            Assert.Equal(new object[] { "Width", "Width" }, Column(dim, "DimensionName"));
            Assert.Equal(new object[] { "Wide", "Narrow" }, Column(dim, "Attribute"));
            // The IDs are taken in that display order: row 0 is Wide, row 1 is Narrow.
            int wide = (int)dim.Tables[0].Rows[0]["Id"], narrow = (int)dim.Tables[0].Rows[1]["Id"];

            db.Save(t => m.UpdateDimensionAttribute(t, Ht("ID", wide, "Attribute", "Extra wide", "Code", "XW", "DisplayOrder", 3, "DimensionID", size)));
            Assert.Equal(1, db.Save(t => m.DeleteDimensionAttribute(t, narrow)));
            Assert.Equal(new object[] { "Extra wide" }, Column(m.SelectDimensionFromID(cn, size), "Attribute"));
            // Only Extra wide is left, so deleting by dimension ID affects one row.
            Assert.Equal(1, db.Save(t => m.DeleteDimensionAttributeByDimID(t, size)));
            Assert.Equal(1, db.Save(t => m.DeleteDimension(t, size)));
            // With its attributes gone, the deleted dimension yields no rows at all.
            Assert.Empty(m.SelectDimensionFromID(cn, size).Tables[0].Rows);
        }

        [Fact]
        public void ItemClasses_AreStoredChangedCheckedForDuplicateCodesPreviewedAndDeleted()
        {
            var m = db.Access().DO.CommandMatrixItem;
            using var cn = db.Open();
            int id = db.Save(t => m.InsertItemClass(t, ItemClass("SHIRT", "Shirt")));
            Assert.Equal(1, db.Save(t => m.UpdateItemClass(t, ItemClass("POLO", "Polo shirt", id))));
            DataRow row = m.SelectMatrixItem(cn, id).Tables[0].Rows[0];
            // Reads back every changed field and a sample of the others in one tuple comparison.
            Assert.Equal(("POLO", "Polo shirt", (short)2, "Colour", true, "notes", 9.99m), ((string)row["ItemLookupCode"], (string)row["Description"],
                (short)row["Dimensions"], (string)row["Title2"], (bool)row["UseComponentPrice"], (string)row["Notes"], (decimal)row["Price"]));

            int item = Item("POLO-S");
            db.Exec("INSERT INTO Alias (ItemID, Alias) VALUES (@i, 'POLOSMALL')", "@i", item);
            // The only match for POLO is the class itself. Excluding its id gives false, while id
            // 0 excludes nothing and gives true.
            Assert.False(m.IsDuplicateLookupCode(cn, "POLO", id));
            Assert.True(m.IsDuplicateLookupCode(cn, "POLO", 0));
            // An alias of an item also counts as a duplicate code.
            Assert.True(m.IsDuplicateLookupCode(cn, "POLOSMALL", id));
            // The list is SQL literal text built by the caller. NONE matches nothing, and the
            // result covers class, item and alias codes. Its row order is not fixed, so it is
            // sorted before comparing.
            DataSet dup = m.SelectDuplicateLookupCodes(cn, "'POLO', N'POLO-S', 'POLOSMALL', 'NONE'");
            Assert.Equal(new object[] { "POLO", "POLO-S", "POLOSMALL" }, Column(dup, "ItemLookupCode").OrderBy(c => c));
            // An empty ID list is rejected by the server with a SqlException, so callers must pass
            // at least one ID.
            Assert.ThrowsAny<SqlException>(() => m.SelectLotMatrixItemPreiview(cn, ""));
            Assert.Equal(new object[] { "POLO-S" }, Column(m.SelectLotMatrixItemPreiview(cn, item.ToString()), "ItemLookupCode"));

            Assert.Equal(1, db.Save(t => m.DeleteFromItemClass(t, id)));
            Assert.Empty(m.SelectMatrixItem(cn, id).Tables[0].Rows);
        }

        [Fact]
        public void ComponentItems_AreStoredChangedAndDeletedThreeWays()
        {
            var m = db.Access().DO.CommandMatrixItem;
            var cn = new SqlConnection(db.ConnectionString);
            int cls = db.Save(t => m.InsertItemClass(t, ItemClass("CAP", "Cap")));
            int a = Item("CAP-S"), b = Item("CAP-M");
            Hashtable Comp(int item, string detail) => Ht("ItemClassID", cls, "ItemID", item, "Quantity", 1.0, "Detail1", detail, "Price", 5m);
            int ca = db.Save(t => m.InsertComponentItem(t, Comp(a, "S")));
            db.Save(t => m.InsertComponentItem(t, Comp(b, "M")));
            Hashtable change = Comp(a, "XS");
            change["ID"] = ca;
            change["Quantity"] = 2.0;
            Assert.Equal(1, db.Save(t => m.UpdateComponentItem(t, change)));
            DataTable comps = m.SelectComponentItems(cn, cls).Tables[0];
            Assert.Equal(("CAP-S", "XS", "", 2.0), ((string)comps.Rows[0]["ItemLookupCode"], (string)comps.Rows[0]["Detail1"], (string)comps.Rows[0]["Detail2"], (double)comps.Rows[0]["Quantity"]));
            Assert.Equal(2, comps.Rows.Count);

            Assert.Equal(1, db.Save(t => m.DeleteSelectedItemFromItemClassComp(t, b, cls)));
            Assert.Equal(1, db.Save(t => m.DeleteItemClassComponent(t, ca)));
            db.Save(t => m.InsertComponentItem(t, Comp(a, "S")) + m.InsertComponentItem(t, Comp(b, "M")));
            Assert.Equal(2, db.Save(t => m.DeleteFromItemClassComponent(t, cls)));
            Assert.Empty(m.SelectComponentItems(cn, cls).Tables[0].Rows);
        }

        [Fact]
        public void AttributeDisplayOrder_IsStoredChangedDeletedAndGivesTheHighestDimension()
        {
            var m = db.Access().DO.CommandMatrixItem;
            using var cn = db.Open();
            int cls = db.Save(t => m.InsertItemClass(t, ItemClass("SOCK", "Sock")));
            Hashtable Attr(int dimension, string attribute) => Ht("ItemClassID", cls, "Dimension", dimension, "Attribute", attribute, "Code", attribute.Substring(0, 1),
                "DisplayOrder", 1, "Inactive", false, "HQID", 0);
            int small = db.Save(t => m.InsertMatrixAttributeDisplayOrder(t, Attr(1, "Small")));
            int red = db.Save(t => m.InsertMatrixAttributeDisplayOrder(t, Attr(2, "Red")));
            Hashtable change = Attr(1, "Large");
            change["ID"] = small;
            change["Inactive"] = true;
            Assert.Equal(1, db.Save(t => m.UpdateMatrixAttributeDisplayOrder(t, change)));
            Assert.Equal(new object[] { "Large", "Red" }, Column(m.SelectDimensionAttributes(cn, cls), "Attribute"));
            // Returns the highest Dimension among the class's rows. That is 2 while Red exists, 1
            // after Red is deleted, and 0 once the class has no rows.
            Assert.Equal(2, m.GetMaxDimensionCount(cn, cls));

            Assert.Equal(1, db.Save(t => m.DeleteFromMatrixAttributeDisplayOrer(t, red)));
            Assert.Equal(1, m.GetMaxDimensionCount(cn, cls));
            // Only the Large row is left, so deleting by class affects one row.
            Assert.Equal(1, db.Save(t => m.DelFromMatrixAttrDispOrderByItemClassID(t, cls)));
            Assert.Empty(m.SelectDimensionAttributes(cn, cls).Tables[0].Rows);
            Assert.Equal(0, m.GetMaxDimensionCount(cn, cls));
        }

        [Fact]
        public void SupplierList_OfAComponentItem_IsStoredFoundAndDeletedBothWays()
        {
            var m = db.Access().DO.CommandMatrixItem;
            int item = Item("GLOVE-L");
            Hashtable Supplier(int supplier) => Ht("ItemID", item, "SupplierID", supplier, "Cost", 2.5m, "ReorderNumber", "R" + supplier,
                "MinimumOrder", 4.0, "MasterPackQuantity", 12, "TaxRate", 0.0);
            int first = db.Save(t => m.InsertSupplierList(t, Supplier(3)));
            db.Save(t => m.InsertSupplierList(t, Supplier(4)));
            using var cn = db.Open();
            // The checks and deletes share one transaction that is never committed. Disposing it
            // rolls the deletes back.
            using (var t = cn.BeginTransaction())
            {
                Assert.Equal(1, m.CheckSupplierListwithItemID_nd_SupplierID(t, item, 3));
                Assert.Equal(new object[] { "R3", "R4" }, Column(m.SelectSupplierListID(t, item), "ReorderNumber"));
                Assert.Equal(1, m.DeleteSupplierList(t, first));
                // Deletes by item and supplier together, not by list ID.
                Assert.Equal(1, m.DeleteSupplierListEntryByItemId(t, item, 4));
                Assert.Equal(0, m.CheckSupplierListwithItemID_nd_SupplierID(t, item, 3));
                Assert.Empty(m.SelectSupplierListID(t, item).Tables[0].Rows);
            }
        }

        [Fact]
        public void WholeNumberFlag_IsStoredAsXmlAndReadBackWithTheItem()
        {
            var access = db.Access();
            var m = access.DO.CommandMatrixItem;
            int item = Item("ROPE-1M");
            Assert.False(access.Record.GetItem(item, true, null).IsWholeNumber);
            Assert.Equal(1, db.Save(t =>
            {
                // Before the insert the check returns 0, and afterwards it returns 1. Both calls
                // run inside the same transaction, which sees its own uncommitted row.
                Assert.Equal(0, m.CheckComponentItemInItemExt(t, item));
                m.InsertComponentItemInItemExtTable(t, item);
                return m.CheckComponentItemInItemExt(t, item);
            }));
            // Only after the commit does GetItem report the item as whole-number.
            Assert.True(access.Record.GetItem(item, true, null).IsWholeNumber);
        }

        [Fact]
        public void LotMatrixClass_AndItsComponents_AreCheckedStoredAndChanged()
        {
            var access = db.Access();
            var lot = access.DO.CommandLotMatrixItem;
            var cn = new SqlConnection(db.ConnectionString);
            // CheckItemLookupCode takes no connection argument and reaches the database through
            // the session set up by Access.
            Assert.Empty(lot.CheckItemLookupCode("LOT1").Tables[0].Rows);
            int cls = db.Save(t => lot.InsertItemClass(t, ItemClass("LOT1", "Lot one")));
            Assert.Equal(new object[] { cls }, Column(lot.CheckItemLookupCode("LOT1"), "ID"));
            Assert.Equal(1, db.Save(t => lot.UpdateItemClass(t, ItemClass("LOT1", "Lot renamed", cls))));
            // Unlike its namesake on the matrix command, this select returns the item class's
            // Description.
            Assert.Equal(new object[] { "Lot renamed" }, Column(lot.SelectDimensionFromID(cn, cls), "Description"));

            int item = Item("LOT1-A");
            var when = new DateTime(2024, 5, 1, 10, 30, 0);
            Hashtable comp = Ht("ItemClassID", cls, "ItemID", item, "Quantity", 1.0, "Detail1", "A", "Detail2", "", "Detail3", "", "LastUpdated", when, "Price", 3m);
            // The new ID is written into the same Hashtable, so that Hashtable also serves as the
            // update's input.
            comp["ID"] = db.Save(t => lot.InsertItemClassComp(t, comp));
            comp["Quantity"] = 6.0;
            comp["LastUpdated"] = when.AddDays(1);
            Assert.Equal(1, db.Save(t => lot.UpdateItemClassComp(t, comp)));
            // The component written by the lot command is read back through the matrix command's
            // select.
            DataRow row = access.DO.CommandMatrixItem.SelectComponentItems(cn, cls).Tables[0].Rows[0];
            Assert.Equal(((int)comp["ID"], 6.0, when.AddDays(1)), ((int)row["ID"], (double)row["Quantity"], (DateTime)row["LastUpdated"]));
        }

        [Fact]
        public void ItemCreateDimensions_AreStoredSelectedChangedAndDeletedButRowOneStays()
        {
            var d = db.Access().DO.CommandMatrixDimension;
            var cn = new SqlConnection(db.ConnectionString);
            int first = db.Save(t => d.InsertMDimesion(t, Ht("HQID", 0, "Title", "Style", "Type", 0)));
            int second = db.Save(t => d.InsertMDimesion(t, Ht("HQID", 0, "Title", "Size", "Type", 1)));
            Assert.Equal(1, db.Save(t => d.UpdateMatrixDimension(t, Ht("ID", second, "HQID", 0, "Title", "Width", "Type", 2))));
            DataRow row = d.SelectDimension(cn, second).Tables[0].Rows[0];
            // DisType is a derived column. For Type 2 it comes back as "A".
            Assert.Equal(("Width", 2, "A"), ((string)row["Title"], (int)row["Type"], (string)row["DisType"]));
            // An ID of 0 selects every row, ordered by ID.
            Assert.Equal(new object[] { first, second }, Column(d.SelectDimension(cn, 0), "ID"));

            Assert.Equal(0, db.Save(t => d.DeleteMDimension(t, 1)));
            Assert.Equal(1, db.Save(t => d.DeleteMDimension(t, second)));
            Assert.Equal(new object[] { 1 }, Column(d.SelectDimension(cn, 0), "ID"));
        }

        [Fact]
        public void DimensionDetails_AreStoredSelectedChangedAndDeleted()
        {
            var d = db.Access().DO.CommandMatrixDimension;
            var cn = new SqlConnection(db.ConnectionString);
            Hashtable Detail(int dim, string code) => Ht("DimID", dim, "Code", code, "Detail", code + " detail", "Sequence", 1, "Description", code);
            int small = db.Save(t => d.InsertDimDetail(t, Detail(5, "S")));
            int medium = db.Save(t => d.InsertDimDetail(t, Detail(5, "M")));
            int red = db.Save(t => d.InsertDimDetail(t, Detail(6, "R")));
            Hashtable change = Detail(5, "XS");
            change["ID"] = small;
            Assert.Equal(1, db.Save(t => d.UpdateDimDetail(t, change)));
            Assert.Equal(new object[] { "XS detail" }, Column(d.SelectDimDetailByID(cn, small), "Detail"));
            Assert.Equal(new object[] { small, medium }, Column(d.SelectDimDetail(cn, 5), "ID"));
            // A dimension ID of 0 returns the details of every dimension: two for dimension 5 and
            // one for dimension 6.
            Assert.Equal(3, d.SelectDimDetail(cn, 0).Tables[0].Rows.Count);

            Assert.Equal(1, db.Save(t => d.DeleteDimDetail(t, medium)));
            // Only XS is left under dimension 5, so deleting all its details affects one row, and
            // Red under dimension 6 is untouched.
            Assert.Equal(1, db.Save(t => d.DeleteAllDimDetail(t, 5)));
            Assert.Equal(new object[] { red }, Column(d.SelectDimDetail(cn, 0), "ID"));
        }
    }
}
