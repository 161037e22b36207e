/*
 * Exercises the item-setup data commands against a database fixture shared by every test in this
 * class. Each test gets a command object from db.Access().DO and writes through db.Save with a
 * lambda that takes the save's argument. It then reads back on a connection from db.Open and
 * asserts stored values, case-insensitive duplicate checks and deletes. Some tests first seed rows
 * with raw SQL through db.Exec or db.Scalar. Because the fixture is shared, tests use their own
 * codes and check with Contains or filtered counts rather than table totals.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;
using Xunit;
using static Tests.Args;

namespace Tests
{
    /// <summary>Item setup: departments, categories, items, profiles, messages, custom properties, user fields, discounts, taxes, masks.</summary>
    public class ItemSetupTests : IClassFixture<Db>
    {
        /// <summary>
        /// Given by the class fixture and shared across all tests here, so rows one test writes
        /// remain visible to the others.
        /// </summary>
        readonly Db db;
        public ItemSetupTests(Db db) { this.db = db; }

        /// <summary>
        /// Returns the only row of the first table, or null when it has zero rows or more than one.
        /// Assert.Null after a delete therefore shows the lookup by ID found nothing.
        /// </summary>
        static DataRow Row(DataSet ds) => ds.Tables[0].Rows.Count == 1 ? ds.Tables[0].Rows[0] : null;

        [Fact]
        public void Department_IsSavedLoadedChangedAndItsCodeCheckedForDuplicates()
        {
            var dept = db.Access().DO.CommandDepartment;
            int id = db.Save(t => dept.InsertDepartment(t, Ht("Code", "GRO", "Name", "Grocery")));
            int other = db.Save(t => dept.InsertDepartment(t, Ht("Code", "BAK", "Name", "Bakery")));
            Assert.Equal(1, db.Save(t => dept.UpdateDepartment(t, Ht("ID", id, "Code", "GRC", "Name", "Groceries"))));
            using (var cn = db.Open())
            {
                DataRow row = Row(dept.SelectDepartmentFromID(cn, id));
                Assert.Equal(("GRC", "Groceries"), ((string)row["Code"], (string)row["Name"]));
                // The duplicate check takes an ID to leave out. Searching "grc" while leaving out
                // the other department finds the renamed "GRC", so the match ignores case. Leaving
                // out the department's own ID finds no clash.
                Assert.True(dept.SelectDuplicateCode(cn, other, "grc"));
                Assert.False(dept.SelectDuplicateCode(cn, id, "GRC"));
            }
        }

        [Fact]
        public void Department_ListsWithItsCategories_AndIsDeletedWithThem()
        {
            var dept = db.Access().DO.CommandDepartment;
            int id = db.Save(t => dept.InsertDepartment(t, Ht("Code", "DRK", "Name", "Drinks")));
            // Seeds two categories under the new department so the department list and the delete
            // below have children to see.
            db.Exec("INSERT INTO Category (DepartmentID, Code, Name) VALUES (@d, 'JU', N'Juice'), (@d, 'TE', N'Tea')", "@d", id);
            using (var cn = db.Open())
            {
                DataSet all = dept.SelectAllDepartments(cn);
                // SelectAllDepartments returns two tables: departments first and categories
                // second, and the categories are filtered here by DepartmentID.
                Assert.Equal(2, all.Tables.Count);
                Assert.Contains(all.Tables[0].Rows.Cast<DataRow>(), r => (int)r["ID"] == id && (string)r["Name"] == "Drinks");
                Assert.Equal(2, all.Tables[1].Select("DepartmentID = " + id).Length);
                Assert.Contains(dept.SelectAllDepartmentList(cn).Tables[0].Rows.Cast<DataRow>(), r => (string)r["Name"] == "Drinks");
            }
            // Categories are deleted before their department inside one save. The tuple holds the
            // two row counts: 2 categories and 1 department.
            Assert.Equal((2, 1), db.Save(t => (dept.DeleteCategory(t, id), dept.DeleteDepartment(t, id))));
            Assert.Equal(0, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM Category WHERE DepartmentID = @d", "@d", id)));
            using (var cn = db.Open()) Assert.Null(Row(dept.SelectDepartmentFromID(cn, id)));
        }

        [Fact]
        public void Category_IsSavedLoadedByIdAndDepartment_ChangedCheckedAndDeleted()
        {
            var cat = db.Access().DO.CommandCategory;
            int id = db.Save(t => cat.InsertCategory(t, Ht("DepartmentID", 40, "Code", "MLK", "Name", "Milk")));
            int other = db.Save(t => cat.InsertCategory(t, Ht("DepartmentID", 40, "Code", "CHS", "Name", "Cheese")));
            // Moves the first category from department 40 to 41, so the lookup by department 40
            // below finds only the other category.
            Assert.Equal(1, db.Save(t => cat.UpdateCategory(t, Ht("ID", id, "DepartmentID", 41, "Code", "MK", "Name", "Milk drinks"))));
            using (var cn = db.Open())
            {
                DataRow row = Row(cat.SelectCategoryFromID(cn, id));
                Assert.Equal((41, "MK", "Milk drinks"), ((int)row["DepartmentID"], (string)row["Code"], (string)row["Name"]));
                // Row returns a value only for exactly one match, so this also proves department
                // 40 now holds a single category.
                Assert.Equal(other, Row(cat.SelectCategoryFromDeptID(cn, 40))["ID"]);
                // With "MK" now used by the first category, checking it while leaving out the
                // other category reports a duplicate. Leaving out the first category itself
                // reports none.
                Assert.True(cat.SelectDuplicateCode(cn, other, "MK"));
                Assert.False(cat.SelectDuplicateCode(cn, id, "MK"));
            }
            Assert.Equal(1, db.Save(t => cat.DeleteCategory(t, id)));
            using (var cn = db.Open()) Assert.Null(Row(cat.SelectCategoryFromID(cn, id)));
        }

        [Fact]
        public void Items_AreFoundByIdLookupCodeAndAlias_AndPhysicalInventoryIsSeen()
        {
            // Items and an alias barcode are seeded with raw SQL so the lookups below run against
            // known codes.
            db.Exec("INSERT INTO Item (ItemLookupCode, Description, Price) VALUES ('IT-100', N'Soap', 2.5), ('IT-200', N'Brush', 4)");
            int soap = Convert.ToInt32(db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'IT-100'"));
            db.Exec("INSERT INTO Alias (ItemID, Alias) VALUES (@i, '5000111')", "@i", soap);
            var items = db.Access().DO.CommandItems;
            using (var cn = db.Open())
            {
                // Filtered on the IT- prefix because the shared fixture may hold items from other
                // tests.
                Assert.Equal(2, items.SelectAllItems(cn).Tables[0].Select("ItemLookupCode LIKE 'IT-%'").Length);
                Assert.Equal("Soap", Row(items.GetItemByID(cn, soap))["Description"]);
                Assert.Equal(2.5m, Row(items.GetItemByItemLookupCode(cn, "IT-100"))["Price"]);
                // The lookup-or-alias query resolves 5000111, which is stored only in Alias, back
                // to the soap item. The next line shows it still matches a plain lookup code.
                Assert.Equal(soap, Row(items.GetItemByItemLookupCodeOrAlias(cn, "5000111"))["ID"]);
                Assert.Equal("Brush", Row(items.GetItemByItemLookupCodeOrAlias(cn, "IT-200"))["Description"]);
                // CheckCodePresent turns from false to true once a PhysicalInventory row is
                // inserted, read on the same open connection.
                Assert.False(items.CheckCodePresent(cn));
                db.Exec("INSERT INTO PhysicalInventory (Code, Description) VALUES ('PI1', N'Count')");
                Assert.True(items.CheckCodePresent(cn));
            }
        }

        /// <summary>
        /// Mask and formula columns that Profile passes through Rest with an empty string.
        /// </summary>
        const string ProfileKeys = "Code Description ItemLookupCodeMask DescriptionMask ExtendedDescriptionMask BinLocationMask SubDescription1Mask SubDescription2Mask SubDescription3Mask LinkedDescriptionMask LinkedLookupCodeMask CostFormula ReplacementCostFormula PriceFormula PriceAFormula PriceBFormula PriceCFormula FormulaOrder";

        /// <summary>
        /// Builds the parameter table from fixed defaults followed by the caller's key/value pairs,
        /// then passes it through Rest with ProfileKeys and "". For example, CreateQty defaults to
        /// 3, and the test below reads that 3 back after an update that never sets it.
        /// </summary>
        static Hashtable Profile(params object[] kv) => Rest(Ht(new object[] { "UserFields", false, "UseAttributes", true, "SeqNoInMatrix", false,
            "CreateMode", (short)1, "CreateQty", (short)3, "MatrixTitleID1", 1, "MatrixTitleID2", 2, "MatrixTitleID3", 0, "ItemTaxID", 0, "ItemBarcodeFormat", (short)2,
            "SupplierTaxRate", 0.0 }.Concat(kv).ToArray()), ProfileKeys, "");

        [Fact]
        public void ItemProfile_IsSavedListedLoadedChangedAndDeleted_WithItsDimensionTitles()
        {
            var profiles = db.Access().DO.CommandItemProfile;
            int id = db.Save(t => profiles.InsertItemProfile(t, Profile("Code", "SHIRT", "Description", "Shirts", "ItemLookupCodeMask", "SH%N{4}")));
            Assert.Equal(1, db.Save(t => profiles.UpdateItemProfile(t, Profile("ID", id, "Code", "SHIRT", "Description", "Shirts and tops", "PriceFormula", "C*2"))));
            // Dimension titles are seeded so SelectTitle has IDs to resolve.
            db.Exec("INSERT INTO ICW_Dimension (Title) VALUES (N'Size'), (N'Colour'), (N'Fit')");
            using (var cn = db.Open())
            {
                Assert.Contains(profiles.getItemProfileList(cn).Tables[0].Rows.Cast<DataRow>(), r => (int)r["ID"] == id && (string)r["Code"] == "SHIRT");
                DataRow row = Row(profiles.SelectItemProfile(cn, id));
                Assert.Equal(("Shirts and tops", "C*2", (short)3, true), ((string)row["Description"], (string)row["PriceFormula"], (short)row["CreateQty"], (bool)row["UseAttributes"]));
                var ids = db.Table("SELECT ID FROM ICW_Dimension WHERE Title IN (N'Size', N'Fit')").Rows.Cast<DataRow>().Select(r => (int)r["ID"]).ToArray();
                // Three IDs with one repeated give two distinct titles, Fit and Size. They are
                // sorted because the query's row order is not asserted.
                Assert.Equal(new[] { "Fit", "Size" }, profiles.SelectTitle(cn, new[] { ids[0], ids[1], ids[1] }).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["Title"]).OrderBy(s => s));
            }
            Assert.Equal(1, db.Save(t => profiles.DeleteItemProfile(t, id)));
            using (var cn = db.Open()) Assert.Null(Row(profiles.SelectItemProfile(cn, id)));
        }

        [Fact]
        public void ItemMessage_IsSavedLoadedListedChangedCheckedAndDeleted()
        {
            var messages = db.Access().DO.CommandItemMessage;
            int id = db.Save(t => messages.InsertItemMessage(t, Ht("Title", "Age 18", "AgeLimit", (short)18, "Message", "Ask for ID")));
            Assert.Equal(1, db.Save(t => messages.UpdateItemMessage(t, Ht("ID", id, "Title", "Age 21", "AgeLimit", (short)21, "Message", "Ask for photo ID"))));
            using (var cn = db.Open())
            {
                DataRow row = Row(messages.SelectItemMessage(cn, id));
                Assert.Equal(("Age 21", (short)21, "Ask for photo ID"), ((string)row["Title"], (short)row["AgeLimit"], (string)row["Message"]));
                Assert.Contains(messages.SelectItemMessageList(cn).Tables[0].Rows.Cast<DataRow>(), r => (int)r["ID"] == id);
                // With 0 as the ID to leave out, the upper-case "AGE 21" still matches the stored
                // "Age 21", so the title check ignores case.
                Assert.True(messages.SelectDuplicateTitle(cn, 0, "AGE 21"));
                Assert.False(messages.SelectDuplicateTitle(cn, id, "Age 21"));
            }
            Assert.Equal(1, db.Save(t => messages.DeleteItemMessage(t, id)));
            using (var cn = db.Open()) Assert.Null(Row(messages.SelectItemMessage(cn, id)));
        }

        /// <summary>
        /// Tax-slot and Options keys that the group lambda below fills with 0.
        /// </summary>
        const string ItemTaxKeys = "TaxID01 TaxID02 TaxID03 TaxID04 TaxID05 TaxID06 TaxID07 TaxID08 TaxID09 TaxID10 Options";
        /// <summary>
        /// Receipt-display keys that the group lambda below fills with false.
        /// </summary>
        const string ShowKeys = "ShowOnReceipt01 ShowOnReceipt02 ShowOnReceipt03 ShowOnReceipt04 ShowOnReceipt05 ShowOnReceipt06 ShowOnReceipt07 ShowOnReceipt08 ShowOnReceipt09 ShowOnReceipt10";

        [Fact]
        public void ItemTax_IsSavedLoadedChangedCheckedListedAndDeleted()
        {
            var messages = db.Access().DO.CommandItemMessage;
            // The INSERT and SELECT Ident_Current run as one batch, so the new tax's identity
            // comes back from the same scalar call.
            int tax = Convert.ToInt32(db.Scalar("INSERT INTO Tax (Code, Description) VALUES ('ST', N'State tax') SELECT Ident_Current('Tax')"));
            // Runs the given pairs through Rest twice: first ItemTaxKeys with 0, then ShowKeys
            // with false.
            Func<object[], Hashtable> group = kv => Rest(Rest(Ht(kv), ItemTaxKeys, 0), ShowKeys, false);
            int id = db.Save(t => messages.InsertItemTax(t, group(new object[] { "Code", "STD", "Description", "Standard", "TaxID01", tax, "ShowOnReceipt01", true })));
            Assert.Equal(1, db.Save(t => messages.UpdateItemTax(t, group(new object[] { "ID", id, "Code", "STD", "Description", "Standard rate", "TaxID01", tax, "TaxID02", tax, "ShowOnReceipt01", true }))));
            using (var cn = db.Open())
            {
                DataRow row = Row(messages.SelectItemTax(cn, id));
                Assert.Equal(("Standard rate", tax, tax, true), ((string)row["Description"], (int)row["TaxID01"], (int)row["TaxID02"], (bool)row["ShowOnReceipt01"]));
                // Both the code check and the description check find the group when 0 is left out.
                // The code check matches "std" against "STD" regardless of case.
                Assert.True(messages.SelectDuplicateTaxCode(cn, 0, "std") && messages.SelectDuplicateTaxDescription(cn, 0, "Standard rate"));
                Assert.False(messages.SelectDuplicateTaxCode(cn, id, "STD") || messages.SelectDuplicateTaxDescription(cn, id, "Standard rate"));
                Assert.Equal((0, "<none>"), ((int)messages.SelectTax(cn).Rows[0]["ID"], (string)messages.SelectTax(cn).Rows[0]["Description"]));
                Assert.Contains(messages.SelectTax(cn).Rows.Cast<DataRow>(), r => (int)r["ID"] == tax);
                // SelectAllItemTax also starts with an ID 0 row. This exact array expects the
                // group added here to be the only other row.
                Assert.Equal(new object[] { 0, id }, messages.SelectAllItemTax(cn).Rows.Cast<DataRow>().Select(r => r["ID"]).ToArray());
            }
            Assert.Equal(1, db.Save(t => messages.DeleteItemTax(t, id)));
        }

        [Fact]
        public void ItemCustomProperty_IsSavedLoadedChangedCheckedAndDeleted()
        {
            var props = db.Access().DO.CommandItemCustomProperty;
            // Type is passed as an int here, but the assertion below reads the column back as a
            // short.
            int id = db.Save(t => props.InsertItemCustomProperty(t, Ht("Name", "Colour", "Type", 5, "Inactive", false, "ListValue", "Red;Blue")));
            int other = db.Save(t => props.InsertItemCustomProperty(t, Ht("Name", "Season", "Type", 0, "Inactive", false, "ListValue", "")));
            Assert.Equal(1, db.Save(t => props.UpdateItemCustomProperty(t, Ht("ID", id, "Name", "Colour", "Type", 5, "Inactive", true, "ListValue", "Red;Blue;Green"))));
            using (var cn = db.Open())
            {
                DataRow row = Row(props.SelectItemCustomProperty(cn, id));
                Assert.Equal(("Colour", (short)5, true, "Red;Blue;Green"), ((string)row["Name"], (short)row["Type"], (bool)row["Inactive"], (string)row["ListValue"]));
                // "Colour" is taken by the first property, so checking it while leaving out
                // "Season" reports a duplicate. Leaving out the first property's own ID reports
                // none.
                Assert.True(props.SelectDuplicateName(cn, other, "Colour"));
                Assert.False(props.SelectDuplicateName(cn, id, "Colour"));
            }
            Assert.Equal(1, db.Save(t => props.DeleteItemCustomProperty(t, id)));
            using (var cn = db.Open()) Assert.Null(Row(props.SelectItemCustomProperty(cn, id)));
        }

        [Fact]
        public void UserField_IsSavedLoadedAndChanged_AndDimensionTitlesListed()
        {
            var fields = db.Access().DO.CommandUserFields;
            // The statement lambda returns 0 because nothing from the insert is used. User fields
            // are then addressed by Number 3 rather than by an identity.
            db.Save(t => { fields.InsertUserFields(t, Ht("Number", 3, "FieldName", "Fabric", "FieldType", (short)5, "MaxLength", 20, "Format", "", "Format1", 0, "Format2", 0, "ListValues", "Cotton;Wool")); return 0; });
            Assert.Equal(1, db.Save(t => fields.UpdateUserFields(t, Ht("Number", 3, "FieldName", "Material", "FieldType", (short)5, "MaxLength", 25, "Format", "X", "Format1", 1, "Format2", 2))));
            db.Exec("INSERT INTO ICW_Dimension (Title) VALUES (N'Style')");
            using (var cn = db.Open())
            {
                DataRow row = Row(fields.SelectUserFields(cn, 3));
                // The column names differ from the hashtable keys: FieldName reads back as Name
                // and MaxLength as Length. ListValues is DBNull after an update that did not pass
                // it.
                Assert.Equal(("Material", 25, "X", 2, DBNull.Value), ((string)row["Name"], (int)row["Length"], (string)row["Format"], (int)row["Format2"], row["ListValues"]));
                Assert.Contains(fields.SelectTitle(cn).Tables[0].Rows.Cast<DataRow>(), r => (string)r["Title"] == "Style");
            }
        }

        /// <summary>
        /// Four quantity tiers, each with a quantity, a price per level and a percent-off per
        /// level. Rest fills all of them with 0 unless the caller sets them.
        /// </summary>
        const string DiscountKeys = "Quantity1 Price1 Price1A Price1B Price1C Quantity2 Price2 Price2A Price2B Price2C Quantity3 Price3 Price3A Price3B Price3C Quantity4 Price4 Price4A Price4B Price4C "
            + "PercentOffPrice1 PercentOffPrice1A PercentOffPrice1B PercentOffPrice1C PercentOffPrice2 PercentOffPrice2A PercentOffPrice2B PercentOffPrice2C "
            + "PercentOffPrice3 PercentOffPrice3A PercentOffPrice3B PercentOffPrice3C PercentOffPrice4 PercentOffPrice4A PercentOffPrice4B PercentOffPrice4C";

        [Fact]
        public void QuantityDiscount_IsSavedLoadedChangedAndDeleted()
        {
            var discounts = db.Access().DO.CommandQuantityDiscount;
            // Only tier 1 is filled on insert. The update below also sets tier 2's quantity and
            // its percent-off.
            int id = db.Save(t => discounts.InsertQuantityDiscount(t, Rest(Ht("Description", "Buy 3", "DiscountOddItems", true, "Type", 1, "Quantity1", 3.0, "Price1", 9.99m), DiscountKeys, 0)));
            Assert.Equal(1, db.Save(t => discounts.UpdateQuantityDiscount(t, Rest(Ht("ID", id, "Description", "Buy 3 or 6", "DiscountOddItems", false, "Type", 2,
                "Quantity1", 3.0, "Price1", 9.5m, "Quantity2", 6.0, "PercentOffPrice2", 15.0), DiscountKeys, 0))));
            using (var cn = db.Open())
            {
                DataRow row = Row(discounts.SelectQuantityDiscount(cn, id));
                // Prices read back as decimal, while quantities and percentages read back as
                // double, matching the types passed in.
                Assert.Equal(("Buy 3 or 6", false, 2, 9.5m, 6.0, 15.0), ((string)row["Description"], (bool)row["DiscountOddItems"], (int)row["Type"], (decimal)row["Price1"], (double)row["Quantity2"], (double)row["PercentOffPrice2"]));
            }
            Assert.Equal(1, db.Save(t => discounts.DeleteQuantityDiscount(t, id)));
            using (var cn = db.Open()) Assert.Null(Row(discounts.SelectQuantityDiscount(cn, id)));
        }

        /// <summary>
        /// UsePartialDollar is true only when brackets are given. Each bracket becomes a
        /// PartialTaxTable paired with 0m, and with no brackets the table is an empty list.
        /// </summary>
        static Hashtable Tax(string code, string description, params decimal[] brackets) => Ht("Code", code, "Description", description, "ItemMinimum", 0m, "ItemMaximum", 0m,
            "Percentage", 7.5f, "FixedAmount", 0m, "ApplyOverMinimum", false, "IncludePreviousTax", false, "UsePartialDollar", brackets.Length > 0,
            "PartialTable", brackets.Select(b => new PartialTaxTable(b, 0m)).ToList());

        [Fact]
        public void SalesTax_IsSavedWithItsBracketsLoadedChangedCheckedAndDeleted()
        {
            var taxes = db.Access().DO.CommandSalesTax;
            // Eleven brackets, 0.1 through 1.1. The update adds 1 to each, so Bracket00 becomes
            // 1.1 and Bracket10 becomes 2.1.
            var brackets = Enumerable.Range(1, 11).Select(i => i * 0.1m).ToArray();
            int id = db.Save(t => taxes.InsertTax(t, Tax("VAT", "Value added", brackets)));
            Hashtable change = Tax("VAT", "Value added tax", brackets.Select(b => b + 1).ToArray());
            // The Tax builder adds no ID, so the update's target is set after building.
            change["ID"] = id;
            Assert.Equal(1, db.Save(t => taxes.UpdateTax(t, change)));
            using (var cn = db.Open())
            {
                DataRow row = Row(taxes.SelectSalesTax(cn, id));
                Assert.Equal(("Value added tax", 7.5f, true, 1.1m, 2.1m), ((string)row["Description"], (float)row["Percentage"], (bool)row["UsePartialDollar"], (decimal)row["Bracket00"], (decimal)row["Bracket10"]));
                // The code "OTHER" matches nothing, so a true result comes from the description,
                // matched regardless of case.
                Assert.True(taxes.SelectDuplicateTax(cn, 0, "OTHER", "value added tax"));
                Assert.False(taxes.SelectDuplicateTax(cn, id, "VAT", "Value added tax"));
                // DeleteFromTax takes the open connection directly rather than running inside
                // db.Save.
                Assert.Equal(1, taxes.DeleteFromTax(cn, id));
                Assert.Null(Row(taxes.SelectSalesTax(cn, id)));
            }
        }

        [Fact]
        public void SalesTax_SavesOnlyTheBracketsItIsGiven()
        {
            var taxes = db.Access().DO.CommandSalesTax;
            int flat = db.Save(t => taxes.InsertTax(t, Tax("FL", "Flat")));
            int two = db.Save(t => taxes.InsertTax(t, Tax("TW", "Two brackets", 0.5m, 1.5m)));
            int one = db.Save(t => taxes.InsertTax(t, Tax("ON", "One bracket", 0.25m)));
            using (var cn = db.Open())
            {
                // Bracket columns that were not supplied read as 0. A flat tax has 0 in Bracket00,
                // two brackets leave Bracket02 at 0, and one bracket leaves Bracket01 at 0.
                Assert.Equal(0m, Row(taxes.SelectSalesTax(cn, flat))["Bracket00"]);
                Assert.Equal((0.5m, 1.5m, 0m), ((decimal)Row(taxes.SelectSalesTax(cn, two))["Bracket00"], (decimal)Row(taxes.SelectSalesTax(cn, two))["Bracket01"], (decimal)Row(taxes.SelectSalesTax(cn, two))["Bracket02"]));
                Assert.Equal((0.25m, 0m), ((decimal)Row(taxes.SelectSalesTax(cn, one))["Bracket00"], (decimal)Row(taxes.SelectSalesTax(cn, one))["Bracket01"]));
            }
        }

        /// <summary>
        /// Mask columns that Mask passes through Rest with an empty string.
        /// </summary>
        const string MaskKeys = "ItemLookupCodeMask DescriptionMask BinLocationMask ExtendedDescriptionMask SubDescription1Mask SubDescription2Mask SubDescription3Mask MatrixLookupCodeMask MatrixDescriptionMask";

        /// <summary>
        /// Defaults come before the caller's pairs. The barcode format 3 set here is read back from
        /// the ItemBarcodeFormat column in the test below.
        /// </summary>
        static Hashtable Mask(params object[] kv) => Rest(Ht(new object[] { "Description", "", "MatrixDimension1", 0, "MatrixDimension2", 0, "MatrixDimension3", 0,
            "ItemTaxID", 0, "ItembarcodeFormat", (short)3 }.Concat(kv).ToArray()), MaskKeys, "");

        [Fact]
        public void MaskProfile_IsSavedLoadedMadeDefaultChangedCheckedAndSoftDeleted()
        {
            var masks = db.Access().DO.CommandMaskProfile;
            int first = db.Save(t => masks.InsertMaskProfile(t, Mask("Code", "STD", "CreateMode", (short)1, "IsDefault", (short)1, "ItemLookupCodeMask", "%N{5}")));
            // UpdateDefaultMask(t, 1) runs before the new default is inserted in the same save.
            // SelectDefaultProfile(cn, 1) later returns this second profile.
            int second = db.Save(t => { masks.UpdateDefaultMask(t, 1); return masks.InsertMaskProfile(t, Mask("Code", "ALT", "CreateMode", (short)1, "IsDefault", (short)1)); });
            Assert.Equal(1, db.Save(t => masks.UpdateMaskProfile(t, Mask("ID", first, "Code", "STD", "CreateMode", (short)1, "IsDefault", (short)0, "DescriptionMask", "%D"))));
            using (var cn = db.Open())
            {
                DataRow row = Row(masks.SelectMaskProfileFromID(cn, first));
                Assert.Equal(("%D", (short)3, (short)0), ((string)row["DescriptionMask"], (short)row["ItemBarcodeFormat"], (short)row["IsDefault"]));
                Assert.Equal(second, Row(masks.SelectDefaultProfile(cn, 1))["ID"]);
                Assert.True(masks.SelectDuplicateCode(cn, second, "STD"));
                // DeleteMaskProfile marks the row rather than removing it. The profile still loads
                // with Deleted true, and its code no longer counts as a duplicate.
                Assert.Equal(1, masks.DeleteMaskProfile(cn, first));
                Assert.False(masks.SelectDuplicateCode(cn, second, "STD"));
                Assert.Equal(true, Row(masks.SelectMaskProfileFromID(cn, first))["Deleted"]);
            }
        }

        [Fact]
        public void MaskOption_IsInsertedReadAndUpdated()
        {
            var option = db.Access().DO.CommandMaskOption;
            using (var cn = db.Open())
            {
                // An update before any insert changes 0 rows. After the insert, the update
                // replaces the text, and the reader yields exactly one row holding the new value.
                Assert.Equal(0, option.UpdateMaskOption(cn, "<a/>"));
                Assert.Equal(1, option.InsertMaskOption(cn, "<Options A=\"1\"/>"));
                Assert.Equal(1, option.UpdateMaskOption(cn, "<Options A=\"2\"/>"));
                using (SqlDataReader reader = option.SelectMaskOptions(cn))
                    Assert.True(reader.Read() && reader.GetString(0) == "<Options A=\"2\"/>" && !reader.Read());
            }
        }

        [Fact]
        public void GetLastLookupCodeNumber_GivesTheHighestNumberAfterThePrefix_InAnItemClassOrAll()
        {
            // Codes after the LK prefix are 007, 042x, Z99, 9 and 015. With width 3 the highest
            // across all items is expected to be 42. Limited to item class 8, only LK007 and LK015
            // count, giving 15. A prefix no code starts with gives 0.
            db.Exec("INSERT INTO Item (ItemLookupCode, Description) VALUES ('LK007', N'a'), ('LK042x', N'b'), ('LKZ99', N'c'), ('LK9', N'd'), ('LK015', N'e')");
            db.Exec("INSERT INTO ItemClassComponent (ItemClassID, ItemID) SELECT 8, ID FROM Item WHERE ItemLookupCode IN ('LK007', 'LK015')");
            var access = db.Access();
            Assert.Equal(42, access.MaskGenerator.GetLastLookupCodeNumber("LK", 3, 0));
            Assert.Equal(15, access.MaskGenerator.GetLastLookupCodeNumber("LK", 3, 8));
            Assert.Equal(0, access.MaskGenerator.GetLastLookupCodeNumber("NONE", 3, 0));
        }
    }
}
