/*
 * Exercises the store-settings commands against one database fixture shared by every test in the
 * class. Each test seeds or clears tables with raw SQL, then calls a command object's save,
 * update, select or delete method. It checks the outcome through the command's own readers and
 * through direct SQL queries. The configuration tests reload the store the way the program does at
 * start and compare its fields, so a save path and the load path must agree on what each column
 * holds. Tests that assert table counts first clear those tables, because rows from other tests
 * carry over.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.Entities.ExtendedProperties;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using Xunit;
using static Tests.Args;

namespace Tests
{
    /// <summary>Store settings: configuration sections, item numbering, wizard settings, quantity discounts, extended configuration, reason codes, time clock, user roles.</summary>
    public class SettingsTests : IClassFixture<Db>
    {
        /// <summary>
        /// Comes from the class fixture, so table contents persist from one test to the next.
        /// </summary>
        readonly Db db;
        public SettingsTests(Db db) { this.db = db; }

        /// <summary>
        /// Returns null when the first table has zero rows and also when it has more than one, so a
        /// duplicate result would read the same as a missing record.
        /// </summary>
        static DataRow Row(DataSet ds) => ds.Tables[0].Rows.Count == 1 ? ds.Tables[0].Rows[0] : null;

        /// <summary>The store as the program reads it at its start.</summary>
        recStore Store()
        {
            // Each call builds the session's store from the database and returns it, so
            // comparisons see the rows as they stand after the latest save.
            var session = db.Access().Session;
            DataAccess.Build(session);
            return session.Store;
        }

        /// <summary>Leaves Configuration empty, or holding one row with other values.</summary>
        void Settings(bool exists)
        {
            // The seeded row's name, store ID, options, password length and tax system all differ
            // from Config(), so a save that left the row untouched would fail its read-back.
            db.Exec("DELETE FROM Configuration");
            if (exists) db.Exec("INSERT INTO Configuration (StoreName, StoreID, Options, PasswordLength, TaxSystem) VALUES (N'Old', 1, 1, 1, 0)");
        }

        /// <summary>
        /// Fixed values for every section test; the deposits and day counts are read back from the
        /// store as float and short.
        /// </summary>
        static clsConfiguration Config() => new clsConfiguration
        {
            StoreName = "Corner Shop", StoreAddress1 = "1 High St", StoreAddress2 = "", StoreCity = "Leeds", StoreZip = "LS1", StoreState = "WY",
            StoreCountry = "UK", StorePhone = "0113", StoreFax = "", StoreEmail = "shop@example.com", StoreID = 7, AccountingInterface = 2,
            LayawayExpirationDays = 30, LayawayDeposit = 0.25f, BackOrderExpirationDays = 14, BackorderDeposit = 0.5f, WorkOrderDueDays = 3,
            WorkOrderDeposit = 0.75f, QuoteExpirationDays = 10, CostUpdateMethod = 1, UseLandedCost = true, DefaultDistributionMethod = 2,
            PriceCalculationRule = 3, TaxSystem = 1, TaxBasis = 1, TaxField = 2, ItemTaxID = 4, VATDetailID = "VD", VATRegistrationNumber = "GB123",
            Options = 64, Options2 = 4194304, Options3 = 3, Options4 = 4, defaultTenderId = 5, VoucherExpirationDays = 90,
            PasswordExpireCheck = true, ReminderPeriod = 7, PasswordWillExpire = 60, KeepPasswordHistory = 3, AccountLockedCheck = true,
            LockOutAttempts = 5, LockOutPeriod = 15, ComplexityRequired = true, PasswordLength = 8, NoOfUpperCase = 1, NoOfNumeric = 2, NoOfSpecialChar = 1,
        };

        [Fact]
        public void ConfigurationSections_UpdateTheSettingsRow_OrInsertItWhenThereIsNone()
        {
            var cc = db.Access().DO.CommandConfiguration;
            var c = Config();
            // Each entry pairs one section save with a projection of the store fields that section
            // should set and the expected tuple. Tuple equality also compares element types, so
            // the expected values carry short casts where the store field is short. The option
            // entry expects two serial-number flags that Config never sets, so they must come from
            // the saved option values.
            var sections = new (Func<SqlTransaction, int> save, Func<recStore, object> read, object saved)[]
            {
                (t => cc.InsertIntoConfiguration_Store(t, c), s => (s.Name, s.Address.City, s.Address.Country, s.Address.EmailAddress), ("Corner Shop", "Leeds", "UK", "shop@example.com")),
                (t => cc.InsertIntoConfiguration_MultiStore(t, c), s => s.StoreID, 7),
                (t => cc.InsertIntoConfiguration_OrderingRules(t, c), s => (s.LayawayExpirationDays, s.LayawayDeposit, s.BackorderDeposit, s.QuoteExpirationDays), ((short)30, 0.25f, 0.5f, (short)10)),
                (t => cc.InsertIntoConfiguration_PriceCalculation(t, c), s => s.PriceCalculationRule, 3),
                (t => cc.InsertIntoConfiguration_Cost_LandedCost(t, c), s => ((int)s.CostUpdateMethod, s.UseLandedCost, s.DefaultDistributionMethod), (1, true, 2)),
                (t => cc.InsertIntoConfiguration_SalesTax(t, c), s => ((int)s.TaxSystem, s.TaxField, s.ItemTaxID, s.VATRegistrationNumber), (1, 2, 4, "GB123")),
                (t => cc.InsertIntoConfiguration_Tender(t, c), s => (s.defaultTenderId, s.VoucherExpirationDays), (5, (short)90)),
                (t => cc.InsertIntoConfiguration_Option(t, c), s => (s.Options, s.Options4, s.SerialNumberUnique, s.SerialNumberReceive), (64, 4, true, true)),
                (t => cc.InsertPasswordPolicy(t, c), s => (s.PasswordExpireCheck, s.LockOutAttempts, s.PasswordLength, s.NoOfNumeric), (true, 5, 8, 2)),
                (t => cc.InsertIntoConfiguration(t, c), s => (s.Name, s.StoreID, s.WorkOrderDueDays, s.TaxBasis, s.Options2, s.NoOfSpecialChar, s.AccountingInterface), ("Corner Shop", 7, (short)3, 1, 4194304, 1, 2)),
            };
            // Every section runs against an existing row and against an empty table; a count of
            // one after each save shows the existing row was updated instead of a second being
            // added, and that exactly one is created when none exists.
            foreach (bool exists in new[] { true, false })
                foreach (var (save, read, saved) in sections)
                {
                    Settings(exists);
                    // The save must report exactly one affected row in both cases.
                    Assert.Equal(1, db.Save(save));
                    Assert.Equal(1, db.Scalar("SELECT COUNT(*) FROM Configuration"));
                    Assert.Equal(saved, read(Store()));
                }

            // A phone number longer than its column is refused and nothing is saved.
            c.StorePhone = "+44 113 496 0000 extension 12";
            // The table still holds the row from the last loop pass, the full save into an empty
            // table, and an overlong phone makes the save report zero.
            Assert.Equal(0, db.Save(t => cc.InsertIntoConfiguration_Store(t, c)));
            // The stored phone is still the one from that earlier save, so the refused write left
            // the row unchanged.
            Assert.Equal("0113", db.Scalar("SELECT StorePhone FROM Configuration"));
        }

        [Fact]
        public void ItemSettings_SaveTheNumberingAndItsNextNumber()
        {
            var cc = db.Access().DO.CommandConfiguration;
            // NextNumber is a string; the later update passes a space-padded value with a
            // semicolon, and the store is expected to load "1006" without spaces and an increment
            // of 5.
            var c = new clsConfiguration { useAutonumberConfig = true, NumberFormat = "IT-####", NextNumber = "1001", IncrementNextNumberBy = 5 };
            // Runs on an empty table first and then on an existing row; in both cases the item
            // settings save must leave a row that the update and the store load can see.
            foreach (bool exists in new[] { false, true })
            {
                Settings(exists);
                Assert.Equal(1, db.Save(t => cc.InsertItemSettings(t, c)));
                Assert.Equal(1, db.Save(t => cc.UpdateNextNumberItemSettings(t, " 1006;5 ")));
                var s = Store();
                Assert.Equal((true, "IT-####", "1006", 5), (s.useAutonumberConfig, s.NumberFormat, s.NextNumber, s.IncrementNextNumberBy));
                // Reads the flag from Configuration directly, which is why the raw SQL below can
                // flip it to false without a save.
                using (var cn = db.Open()) Assert.True(cc.GetStatusUseAutoNumberConfig(cn));
            }
            db.Exec("UPDATE Configuration SET useAutonumberConfig = 0");
            using (var cn = db.Open()) Assert.False(cc.GetStatusUseAutoNumberConfig(cn));
        }

        [Fact]
        public void ItemCreateSettings_AreLoadedWithoutID100_AndSavedAsTheWholeSet()
        {
            var cc = db.Access().DO.CommandConfiguration;
            // Row 100 is seeded to check that the loader filters it out; row 1 is the one the test
            // edits.
            db.Exec("DELETE FROM ICW_Config");
            db.Exec("INSERT INTO ICW_Config (ID, Value, Data) VALUES (100, 'hidden', 'x')");
            db.Exec("INSERT INTO ICW_Config (ID, Value, Data) VALUES (1, 'old', 'o')");
            DataTable dt;
            using (var cn = db.Open()) dt = cc.LoadData_ItemCreateTab(cn);
            // The single loaded row must be ID 1; row 100 is not returned.
            Assert.Equal(1, (int)Assert.Single(dt.Rows.Cast<DataRow>())["ID"]);
            dt.Rows[0]["Value"] = "new";
            // Adding a new row next to the edited one checks that the save writes both modified
            // and added rows. This method takes the table before the transaction and returns a
            // bool.
            dt.Rows.Add(2, "two", "data 2");
            Assert.True(db.Save(t => cc.SaveItemCreate(dt, t)));
            using (var cn = db.Open()) dt = cc.LoadData_ItemCreateTab(cn);
            // Reloading shows the edit to row 1 and the new row 2.
            Assert.Equal(new[] { "1 new o", "2 two data 2" }, dt.Rows.Cast<DataRow>().Select(r => $"{r["ID"]} {r["Value"]} {r["Data"]}").OrderBy(x => x));
            // Before the save the table held rows 100 and 1; afterwards it holds only 1 and 2, so
            // saving the set also removed the hidden row 100.
            Assert.Equal(2, db.Scalar("SELECT COUNT(*) FROM ICW_Config"));
        }

        [Fact]
        public void QuantityDiscount_IsInsertedUpdatedAndSelected()
        {
            var cc = db.Access().DO.CommandConfiguration;
            // Float prices come back as decimal, and quantities and the percentage as double, so
            // the expected tuple spells out each type; 2.5 and 1.25 are exact in binary and
            // compare equal after conversion.
            var d = new clsDiscount { Description = "Buy 3", DiscountOddItems = true, Type = 1, Quantity1 = 3, Price1 = 2.5f, Price4C = 1.25f, PercentOffPrice2B = 10 };
            using (var cn = db.Open())
            {
                // These calls take an open connection instead of a transaction, so each write
                // stands on its own.
                Assert.Equal(1, cc.InsertIntoQuantityDiscount(cn, d));
                // The insert returns a row count, not the new key, so the highest ID with this
                // description is taken as the new row.
                int id = Convert.ToInt32(db.Scalar("SELECT MAX(ID) FROM QuantityDiscount WHERE Description = 'Buy 3'"));
                DataRow row = cc.SelectQuantityDiscount(cn, id).Rows[0];
                Assert.Equal((true, 1, 3.0, 2.5m, 1.25m, 10.0), ((bool)row["DiscountOddItems"], (int)row["Type"], (double)row["Quantity1"], (decimal)row["Price1"], (decimal)row["Price4C"], (double)row["PercentOffPrice2B"]));
                d.Description = "Buy 4"; d.Quantity1 = 4;
                Assert.Equal(1, cc.UpdateQuantityDiscount(cn, d, id));
                row = cc.SelectQuantityDiscount(cn, id).Rows[0];
                Assert.Equal(("Buy 4", 4.0), ((string)row["Description"], (double)row["Quantity1"]));
                // An ID far past the new one yields an empty table, not an exception.
                Assert.Equal(0, cc.SelectQuantityDiscount(cn, id + 1000).Rows.Count);
            }
        }

        [Fact]
        public void ConfigurationExt_SavesTheXmlAndReadsItsValues()
        {
            var cc = db.Access().DO.CommandConfiguration;
            db.Exec("DELETE FROM CONFIGURATIONEXT");
            // With no row the reader returns null.
            using (var cn = db.Open()) Assert.Null(cc.GetConfigurationExtData(cn));
            // The callback returns 0 because the save expects an int.
            db.Save(t => { cc.SaveConfigurationExt(t, "<Configuration><CentralMode>1</CentralMode><ServerURL>http://hub?a=1&amp;b=2</ServerURL><DoNotAllowNegativeTendering>2</DoNotAllowNegativeTendering></Configuration>"); return 0; });
            // The second item of the tuple matches the CentralMode element's value of 1.
            using (var cn = db.Open()) Assert.Equal(Tuple.Create("http://hub?a=1&amp;b=2", 1, 0), cc.GetConfigurationExtData(cn));

            var m = new ConfigurationModelExt { CentralMode = 0, ServerURL = "http://store", DoNotAllowNegativeTendering = 1, IsForceUpdate = 1, HubURL = "http://hq", CodeRandomWeightEAN13 = "21" };
            // The two XML saves write to the same table within one transaction.
            db.Save(t => { cc.SaveConfigurationExtXmlData(t, m); cc.SaveConfigurationExtRandomWeightXmlData(t, m); return 0; });
            // A count of one shows the second save did not add a row.
            Assert.Equal(1, db.Scalar("SELECT COUNT(*) FROM CONFIGURATIONEXT"));
            // This reader takes no connection argument.
            var read = cc.GetConfigurationModelExtData();
            Assert.Equal((0, "http://store", 1, 1, "http://hq", "21"), (read.CentralMode, read.ServerURL, read.DoNotAllowNegativeTendering, read.IsForceUpdate, read.HubURL, read.CodeRandomWeightEAN13));
            // Reading the random-weight element with an XQuery shows it is stored in the
            // RandomWeightXmlData column.
            Assert.Equal("21", db.Scalar("SELECT RandomWeightXmlData.value('(/Configuration/CodeRandomWeightEAN13)[1]', 'nvarchar(20)') FROM CONFIGURATIONEXT"));
        }

        [Fact]
        public void ReasonCode_IsInsertedLoadedUpdatedAndDeleted()
        {
            var rc = db.Access().DO.CommandReasonCode;
            var start = new DateTime(2024, 1, 1);
            // The insert's result is the new record's ID, which the update, select and delete that
            // follow use; an absent end date is passed as DBNull.
            int id = db.Save(t => rc.InsertReasonCode(t, Ht("Code", "DMG", "Description", "Damaged", "Type", 2, "StartDate", start, "EndDate", DBNull.Value)));
            Assert.Equal(1, db.Save(t => rc.UpdateReasonCode(t, Ht("ID", id, "Code", "DMG2", "Description", "Broken", "Type", 3, "StartDate", start, "EndDate", start.AddYears(1)))));
            using (var cn = db.Open())
            {
                DataRow row = Row(rc.SelectReasonCode(cn, id));
                // The select must return the updated code, description, type and both dates.
                Assert.Equal(("DMG2", "Broken", 3, start, start.AddYears(1)), ((string)row["Code"], (string)row["Description"], (int)row["Type"], (DateTime)row["StartDate"], (DateTime)row["EndDate"]));
            }
            Assert.Equal(1, db.Save(t => rc.DeleteReasonCode(t, id)));
            // After the delete no row matches, so the helper yields null.
            using (var cn = db.Open()) Assert.Null(Row(rc.SelectReasonCode(cn, id)));
        }

        [Fact]
        public void TimeClock_TakesTheStoreFromConfiguration_AndIsUpdatedAndDeleted()
        {
            var tc = db.Access().DO.CommandTimeClock;
            // Configuration is emptied and given a row holding only StoreID 9.
            Settings(false);
            db.Exec("INSERT INTO Configuration (StoreID) VALUES (9)");
            // SCOPE_IDENTITY returns a numeric, so it is converted before use as an int key.
            int cashier = Convert.ToInt32(db.Scalar("INSERT INTO Cashier (Number, Name) VALUES ('201', N'Bea'); SELECT SCOPE_IDENTITY()"));
            var timeIn = new DateTime(2024, 3, 1, 9, 0, 0);
            int id = db.Save(t => tc.InsertTimeClock(t, Ht("CashierID", cashier, "TimeIn", timeIn)));
            using (var cn = db.Open())
            {
                DataRow row = Row(tc.SelectTimeClock(cn, id));
                // The caller never passed a store, yet the row carries StoreID 9 from
                // Configuration; TimeOut was not given and stays DBNull.
                Assert.Equal((cashier, timeIn, DBNull.Value, 9), ((int)row["CashierID"], (DateTime)row["TimeIn"], row["TimeOut"], (int)row["StoreID"]));
                Assert.Contains(tc.SelectCashierName(cn).Tables[0].Rows.Cast<DataRow>(), r => (int)r["ID"] == cashier && (string)r["Name"] == "Bea");
            }
            // The update sets TimeOut eight hours after TimeIn, which the select then reads back.
            Assert.Equal(1, db.Save(t => tc.UpdateTimeClock(t, Ht("ID", id, "CashierID", cashier, "TimeIn", timeIn, "TimeOut", timeIn.AddHours(8)))));
            using (var cn = db.Open()) Assert.Equal(timeIn.AddHours(8), (DateTime)Row(tc.SelectTimeClock(cn, id))["TimeOut"]);
            Assert.Equal(1, db.Save(t => tc.DeleteTimeClock(t, id)));
            using (var cn = db.Open()) Assert.Null(Row(tc.SelectTimeClock(cn, id)));
        }

        /// <summary>
        /// Builds a role with fixed over/short limits, then applies the trailing key-value pairs,
        /// so extras add the ID or override a default; an odd-length list throws at kv[i + 1].
        /// </summary>
        static Hashtable Role(string code, short type, string privileges, params object[] kv)
        {
            var h = Ht("Code", code, "Name", code + " role", "PrivilegesType", type, "Privileges", privileges, "OverShortLimitType", (short)1, "MaxOverShortAmount", 12.5m, "MaxOverShortPercent", 0.5);
            for (int i = 0; i < kv.Length; i += 2) h[kv[i]] = kv[i + 1];
            return h;
        }

        [Fact]
        public void UserRole_IsInsertedLoadedAndUpdated_CopyingPosPrivilegesToItsCashiers()
        {
            var ur = db.Access().DO.CommandUserRoles;
            int pos = db.Save(t => ur.InsertUserRoles(t, Role("CLERK", 1, "5")));
            int mgr = db.Save(t => ur.InsertUserRoles(t, Role("BOSS", 2, "7")));
            // Both cashiers start with privileges 1.
            int ann = Convert.ToInt32(db.Scalar("INSERT INTO Cashier (Number, Name, [Privileges]) VALUES ('301', N'Ann', 1); SELECT SCOPE_IDENTITY()"));
            int bob = Convert.ToInt32(db.Scalar("INSERT INTO Cashier (Number, Name, [Privileges]) VALUES ('302', N'Bob', 1); SELECT SCOPE_IDENTITY()"));
            // Ann is linked to both roles and Bob to none; a second link row uses cashier ID 0.
            db.Exec("INSERT INTO MELDADEX_LoginRole (CashierID, PosRoleID, ManagerRoleID) VALUES (@a, @p, @m)", "@a", ann, "@p", pos, "@m", mgr);
            db.Exec("INSERT INTO MELDADEX_LoginRole (CashierID, PosRoleID, ManagerRoleID) VALUES (0, @p, @m)", "@p", pos, "@m", mgr);

            // Updating the POS role to privileges 33 and an amount of 20 must copy both to Ann
            // through her link.
            Assert.Equal(1, db.Save(t => ur.UpdateUserRoles(t, Role("CLERK", 1, "33", "ID", pos, "MaxOverShortAmount", 20m))));
            // The manager role update sets privileges 99, but Ann still ends with 33, so only the
            // POS role's values reach the cashier.
            Assert.Equal(1, db.Save(t => ur.UpdateUserRoles(t, Role("BOSS", 2, "99", "ID", mgr))));
            using (var cn = db.Open())
            {
                DataRow role = Row(ur.SelectUserRoles(cn, pos));
                // The percentage keeps the 0.5 default because it was not overridden.
                Assert.Equal(("CLERK", (short)1, "33", 20m, 0.5), ((string)role["Code"], (short)role["PrivilegesType"], (string)role["Privileges"], (decimal)role["MaxOverShortAmount"], (double)role["MaxOverShortPercent"]));
            }
            DataRow a = db.Table("SELECT [Privileges], OverShortLimitType, MaxOverShortAmount FROM Cashier WHERE ID = @id", "@id", ann).Rows[0];
            Assert.Equal((33, (short)1, 20m), ((int)a["Privileges"], (short)a["OverShortLimitType"], (decimal)a["MaxOverShortAmount"]));
            // Bob has no link, so he keeps privileges 1.
            Assert.Equal(1, db.Scalar("SELECT [Privileges] FROM Cashier WHERE ID = @id", "@id", bob));
        }

        [Fact]
        public void UserRole_CodeIsUniquePerType_AssignmentsAreCounted_AndBothDeletesRemoveIt()
        {
            var ur = db.Access().DO.CommandUserRoles;
            int pos = db.Save(t => ur.InsertUserRoles(t, Role("SALES", 1, "1")));
            int mgr = db.Save(t => ur.InsertUserRoles(t, Role("SUPER", 2, "2")));
            // Cashier 5 has both roles, cashier 6 only the POS role, and a row for cashier 0 holds
            // both.
            db.Exec("INSERT INTO MELDADEX_LoginRole (CashierID, PosRoleID, ManagerRoleID) VALUES (5, @p, @m)", "@p", pos, "@m", mgr);
            db.Exec("INSERT INTO MELDADEX_LoginRole (CashierID, PosRoleID, ManagerRoleID) VALUES (6, @p, 0)", "@p", pos);
            db.Exec("INSERT INTO MELDADEX_LoginRole (CashierID, PosRoleID, ManagerRoleID) VALUES (0, @p, @m)", "@p", pos, "@m", mgr);
            using (var cn = db.Open())
            {
                // Lower-case "sales" matches "SALES" when no ID is excluded, so the code check
                // ignores case.
                Assert.True(ur.SelectDuplicateCode(cn, 0, "sales", 1));
                // Excluding the role's own ID means it does not count as its own duplicate.
                Assert.False(ur.SelectDuplicateCode(cn, pos, "SALES", 1));
                // The same code under the other privileges type is not a duplicate.
                Assert.False(ur.SelectDuplicateCode(cn, 0, "SALES", 2));
                // The POS count is 2 (cashiers 5 and 6), and the cashier-0 row is left out; the
                // manager count is 1 (cashier 5 only).
                Assert.Equal((2, 1), (ur.PosRoleAssigned(cn, pos), ur.ManagerRoleAssigned(cn, mgr)));
                // This delete takes a connection and removes the manager role.
                Assert.Equal(1, ur.DeleteUserRole(cn, mgr));
                Assert.Null(Row(ur.SelectUserRoles(cn, mgr)));
            }
            using (var cn = db.Open())
            using (var tran = cn.BeginTransaction())
            {
                // The delete reports one row inside the caller's transaction, and the rollback
                // undoes it, as the count of one below shows.
                Assert.Equal(1, ur.DeleteUserRoles(tran, pos));
                tran.Rollback();
            }
            Assert.Equal(1, db.Scalar("SELECT COUNT(*) FROM MELDADEX_ApplicationRole WHERE ID = @id", "@id", pos));
            // The same delete through a committed save does remove the role.
            Assert.Equal(1, db.Save(t => ur.DeleteUserRoles(t, pos)));
            Assert.Equal(0, db.Scalar("SELECT COUNT(*) FROM MELDADEX_ApplicationRole WHERE ID = @id", "@id", pos));
        }
    }
}
