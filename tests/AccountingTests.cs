/*
 * Calls the batch, GL-export and GL-assignment commands of the data layer and checks, with plain
 * SQL, the rows they leave. xUnit gives all facts of a class one shared fixture, so each
 * AccountingTests fact uses its own batch numbers (10, 20, 30, 40 to 42, 60) and reads back only
 * those rows. Seed rows are written with SQL, and their identities come back through
 * SCOPE_IDENTITY. The commands run either inside db.Save callbacks or on a connection from
 * db.Open, in which case the GL-assignment facts commit their own transaction at the end.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.DB;
using Xunit;
using static Tests.Args;

namespace Tests
{
    /// <summary>Batches and accounting: tender counts, batch status, non-tender and journal entries, GL export, GL assignment.</summary>
    public class AccountingTests : IClassFixture<Db>
    {
        readonly Db db;
        public AccountingTests(Db db) { this.db = db; }

        /// <summary>
        /// The INSERT and SCOPE_IDENTITY run in one batch, so the identity belongs to this insert.
        /// SCOPE_IDENTITY gives numeric(38,0), which comes back as decimal, hence Convert.ToInt32
        /// rather than a cast.
        /// </summary>
        int Insert(string sql, params object[] args) => Convert.ToInt32(db.Scalar(sql + "; SELECT SCOPE_IDENTITY()", args));

        /// <summary>
        /// Returns one column of every row as strings, in row order. GlAssignmentTests reuses it.
        /// </summary>
        internal static string[] Strings(DataTable t, string column) => t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])).ToArray();

        [Fact]
        public void TenderCounts_UpdateTheRowStillHoldingTheOldAmounts_ElseInsertOne()
        {
            // Seeds tender 1 of batch 10 with Open 5; id is the row that the opening update must
            // hit.
            int id = Insert("INSERT INTO TenderTotals (StoreID, BatchNumber, TenderID, [Open]) VALUES (1, 10, 1, 5)");
            db.Save(tran =>
            {
                // Row id holds 5, matching OLDOPEN, so Open becomes 50, as asserted below.
                CommandUpdateBatch.UpdateOpeningAmount(tran, Ht("TENDERTYPE", 0, "ID", id, "OPEN", 50m, "OPENFOREIGN", 0m, "STOREID", 1,
                    "BATCHNUMBER", 10, "OLDOPEN", 5m, "OLDOPENFOREIGN", 0m, "TENDERID", 1));
                // This call passes ID 0 for tender 1, yet the asserts find Close 70 on the seeded
                // row and only two rows in all, so it must update that row rather than insert.
                CommandUpdateBatch.UpdateClosingAmount(tran, Ht("TENDERTYPE", 4, "ID", 0, "CLOSE", 70m, "CLOSEFOREIGN", 0m, "STOREID", 1,
                    "BATCHNUMBER", 10, "OLDCLOSE", 0m, "OLDCLOSEFOREIGN", 0m, "TENDERID", 1));
                // Tender 2 has no row yet, so this call must insert one; the asserts expect Open
                // 0, Close 20 and CloseForeign 2 on it.
                CommandUpdateBatch.UpdateClosingAmount(tran, Ht("TENDERTYPE", 0, "ID", 0, "CLOSE", 20m, "CLOSEFOREIGN", 2m, "STOREID", 1,
                    "BATCHNUMBER", 10, "OLDCLOSE", 0m, "OLDCLOSEFOREIGN", 0m, "TENDERID", 2));
            });
            // OLDOPEN 5 no longer matches the stored 50, so the update must throw
            // DBConcurrencyException and leave Open at 50, not 60.
            Assert.Throws<DBConcurrencyException>(() => db.Save(tran => CommandUpdateBatch.UpdateOpeningAmount(tran, Ht("TENDERTYPE", 0, "ID", id, "OPEN", 60m,
                "OPENFOREIGN", 0m, "STOREID", 1, "BATCHNUMBER", 10, "OLDOPEN", 5m, "OLDOPENFOREIGN", 0m, "TENDERID", 1))));
            var rows = db.Table("SELECT TenderID, [Open], [Close], CloseForeign FROM TenderTotals WHERE BatchNumber = 10 ORDER BY TenderID").Rows;
            // Two rows: the closing updates added one for tender 2 and none for tender 1.
            Assert.Equal(2, rows.Count);
            Assert.Equal((50m, 70m), ((decimal)rows[0]["Open"], (decimal)rows[0]["Close"]));
            Assert.Equal((0m, 20m, 2m), ((decimal)rows[1]["Open"], (decimal)rows[1]["Close"], (decimal)rows[1]["CloseForeign"]));
        }

        [Fact]
        public void BatchStatus_MovesOnlyFromTheOldStatus_ThenCloses()
        {
            db.Exec("INSERT INTO Batch (StoreID, BatchNumber, Status) VALUES (1, 20, 0)");
            db.Save(tran =>
            {
                // Read against the asserts, 100 is the opening total, 2 the new status, 0 the old
                // status and 20 the batch.
                CommandUpdateBatch.UpdateBatchStatusAfterEnteredOpeningAmount(tran, 100m, 0m, 2, 0, 20);
                // This call names old status 0, but the first call has moved the batch to 2, so it
                // must change nothing: ClosingTotal ends at 150, not 999, and status never becomes
                // 6.
                CommandUpdateBatch.UpdateBatchStatusAfterEnteredClosingAmount(tran, 999m, 0m, 6, 0, 20);
                // Old status 2 matches, so the status becomes 4 and ClosingTotal 150.
                CommandUpdateBatch.UpdateBatchStatusAfterEnteredClosingAmount(tran, 150m, 0m, 4, 2, 20);
                CommandUpdateBatch.UpdateBatchLastUpdated(tran, 20);
            });
            var b = db.Table("SELECT Status, OpeningTotal, ClosingTotal, LastUpdated, ClosingTime FROM Batch WHERE BatchNumber = 20").Rows[0];
            Assert.Equal((4, 100m, 150m), ((int)b["Status"], (decimal)b["OpeningTotal"], (decimal)b["ClosingTotal"]));
            Assert.IsType<DateTime>(b["LastUpdated"]);
            // None of the calls above sets ClosingTime; only UpdateBatchStatus below does,
            // together with status 5.
            Assert.Equal(DBNull.Value, b["ClosingTime"]);

            db.Save(tran => CommandUpdateBatch.UpdateBatchStatus(tran, 20));
            b = db.Table("SELECT Status, ClosingTime FROM Batch WHERE BatchNumber = 20").Rows[0];
            Assert.Equal(5, (int)b["Status"]);
            Assert.IsType<DateTime>(b["ClosingTime"]);
        }

        [Fact]
        public void NonTenderAndJournalEntries_AreCreatedWithTheirNewIDs()
        {
            // These are filled inside the Save callback and read after it returns.
            int ntt = 0, journal = 0;
            var time = new DateTime(2024, 3, 5, 9, 30, 0);
            db.Save(tran =>
            {
                ntt = CommandUpdateBatch.CreateNonTenderedTranEntry(tran, Ht("STOREID", 1, "BATCHNUMBER", 30, "TIME", time, "CASHIERID", 7,
                    "TRANTYPE", 3, "COMMENT", "float", "REASONCODEID", 2));
                // REFID links the journal entry to the non-tender entry just created. The
                // 5000-character receipt must come back whole in ReceiptText, with Compressed
                // false and ReceiptCompressed null.
                journal = CommandUpdateBatch.CreateJournalEntry(tran, Ht("STOREID", 1, "BATCHNUMBER", 30, "TRANTYPE", 3, "REFID", ntt,
                    "ORDERHISTORYID", 0, "CASHIERID", 7, "CUSTOMERID", 0, "RECEIPTTEXT", new string('x', 5000)));
            });
            var n = db.Table("SELECT * FROM NonTenderTransaction WHERE ID = @id", "@id", ntt).Rows[0];
            Assert.Equal((30, time, "float", 2), ((int)n["BatchNumber"], (DateTime)n["Time"], (string)n["Comment"], (int)n["ReasonCodeID"]));
            var j = db.Table("SELECT * FROM Journal WHERE ID = @id", "@id", journal).Rows[0];
            Assert.Equal((ntt, 5000, false), ((int)j["ReferenceID"], ((string)j["ReceiptText"]).Length, (bool)j["Compressed"]));
            Assert.Equal(DBNull.Value, j["ReceiptCompressed"]);
        }

        [Fact]
        public void GlExport_ListsClosedBatchesNotYetExported_AndMarksThemExported()
        {
            // Four batches: 4/40 at status 1 and 5/40 at 5, both closed; 4/41 with no ClosingTime;
            // 4/42 at 0x11 and closed.
            db.Exec("INSERT INTO Batch (StoreID, BatchNumber, Status, ClosingTime) VALUES (4, 40, 1, '2024-03-05 18:00'), (4, 41, 0, NULL), " +
                    "(4, 42, 0x11, '2024-03-06 18:00'), (5, 40, 5, '2024-03-07 18:00')");
            var gl = db.Access().DO.CommandGLAccount;
            // Builds store/batch keys and keeps only those ending in /40 or /42, so the batches of
            // other facts and 4/41 are never compared.
            string[] Listed(DataSet ds) => Strings(ds.Tables[0], "StoreID").Zip(Strings(ds.Tables[0], "BatchNumber"), (s, b) => s + "/" + b).Where(k => k.EndsWith("/40") || k.EndsWith("/42")).ToArray();
            using (var cn = db.Open())
            {
                // 4/42 at 0x11 is not listed, while 4/40 at 1 and 5/40 at 5 are.
                Assert.Equal(new[] { "4/40", "5/40" }, Listed(gl.SelectBatch(cn)));
                // The range selects by ClosingTime: 4/40 and 4/42 close inside it, and 5/40 closes
                // after it.
                Assert.Equal(new[] { "4/40", "4/42" }, Listed(gl.GetBatchRange(cn, "2024-03-05", "2024-03-06")));
                Assert.Equal(1, gl.GetBatch(cn, 40, 5).Tables[0].Rows.Count);
                // One row changes, and 4/40 then drops out of SelectBatch.
                Assert.Equal(1, gl.UpdateBatchStatus(cn, 40, 4));
                Assert.Equal(new[] { "5/40" }, Listed(gl.SelectBatch(cn)));

                // The central list still shows 4/40, although the call above marked it, and also
                // 4/42.
                Assert.Equal(new[] { "4/40", "4/42", "5/40" }, Listed(gl.SelectBatchForCentral(cn)));
                // After this mark, 5/40 leaves both lists. Its status then reads 0x15 (21) where
                // it was 5, which is 5 with bit 0x10 added.
                Assert.Equal(1, gl.UpdateBatchStatusForCentral(cn, 40, 5));
                Assert.Equal(new[] { "4/40", "4/42" }, Listed(gl.SelectBatchForCentral(cn)));
                Assert.Empty(Listed(gl.SelectBatch(cn)));
            }
            Assert.Equal(0x15, Convert.ToInt32(db.Scalar("SELECT Status FROM Batch WHERE StoreID = 5 AND BatchNumber = 40")));
        }

        [Fact]
        public void GlExport_ReadsTheBatchTotalsWithTheirAccounts()
        {
            // Seeds one store with its configuration, a currency, a department and item, a charge,
            // a tax and a tender, then batch 60 with one transaction.
            int store = Insert("INSERT INTO Store (Name) VALUES (N'Harbour')");
            db.Exec("INSERT INTO Configuration (StoreID, TaxSystem, VATRegistrationNumber) VALUES (@s, 1, 'GB1')", "@s", store);
            db.Exec("INSERT INTO Currency (Code, Description, LocaleID) VALUES ('EUR', N'Euro', 1031)");
            int dept = Insert("INSERT INTO Department (Name) VALUES (N'Food')");
            int item = Insert("INSERT INTO Item (DepartmentID) VALUES (@d)", "@d", dept);
            int charge = Insert("INSERT INTO POA_Charge (Code, Description) VALUES ('DEL', N'Delivery')");
            int tax = Insert("INSERT INTO Tax (Code, Description, Percentage) VALUES ('VAT', N'VAT', 10)");
            int tender = Insert("INSERT INTO Tender (Description) VALUES (N'Cash')");
            db.Exec("INSERT INTO Batch (StoreID, BatchNumber, Status) VALUES (@s, 60, 1)", "@s", store);
            db.Exec("INSERT INTO [Transaction] (TransactionNumber, StoreID, BatchNumber, Total, SalesTax) VALUES (1, @s, 60, 23, 2)", "@s", store);
            // The item line has 2 at price 8 and cost 5, which gives Sales 16 and Cost 10, with
            // commission 0.5 as given. The second line, ItemType 10, carries the negated charge
            // ID, through which GetTotalCharges finds Delivery; 1 at 5 gives Charges 5.
            db.Exec("INSERT INTO TransactionEntry (StoreID, TransactionNumber, ItemID, ItemType, Quantity, Price, Cost, SalesTax, Commission) " +
                    "VALUES (@s, 1, @i, 0, 2, 8, 5, 1.6, 0.5), (@s, 1, @c, 10, 1, 5, 0, 0.4, 0)", "@s", store, "@i", item, "@c", -charge);
            db.Exec("INSERT INTO TaxEntry (StoreID, TransactionNumber, TaxID, Tax, TaxableAmount) VALUES (@s, 1, @t, 2, 21)", "@s", store, "@t", tax);
            db.Exec("INSERT INTO TenderTotals (StoreID, BatchNumber, TenderID, [Open], [Close]) VALUES (@s, 60, @t, 100, 180)", "@s", store, "@t", tender);
            // The tender has two entries: 23 with DropPayoutID 0 and -40 with DropPayoutID 3. Only
            // the 23 counts in GetTenderEntryTotalWithoutDropPayout below.
            db.Exec("INSERT INTO TenderEntry (StoreID, BatchNumber, TenderID, DropPayoutID, Amount) VALUES (@s, 60, @t, 0, 23), (@s, 60, @t, 3, -40)", "@s", store, "@t", tender);
            // Five accounting rows for this store, one for each source read below; the TaxRounding
            // row is the single row GetTaxRounding returns.
            db.Exec("INSERT INTO Accounting (TableName, FieldName, DetailID, StoreID, DebitAccount, CreditAccount) VALUES " +
                    "('Charge', 'Charges', @c, @s, '4100', '2100'), ('TaxTotals', 'Total', @x, @s, '', '2200'), ('TenderTotals', 'Open', @t, @s, '1000', ''), " +
                    "('TaxRounding', 'Amount', 0, @s, '', ''), ('Batch', 'Total', 0, @s, '', '1200')", "@c", charge, "@x", tax, "@t", tender, "@s", store);
            var gl = db.Access().DO.CommandGLAccount;
            using (var cn = db.Open())
            {
                Assert.Equal(5, gl.GetAccountingByStoreID(cn, store).Tables[0].Rows.Count);
                Assert.True(gl.AccountingRecordExits(cn));
                Assert.Single(gl.GetTaxRounding(cn, store).Tables[0].Rows);
                var c = gl.GetTotalCharges(cn, 60, store).Tables[0].Rows[0];
                Assert.Equal(("Delivery", 5m, "4100"), ((string)c["ChargeDesc"], Convert.ToDecimal(c["Charges"]), (string)c["CHARGE_DR"]));
                // Single holds because only the item line yields a department row; the charge line
                // adds none.
                var d = gl.GetBatchSaleCostCommission(cn, 60, store).Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal(("Food", 16m, 10m, 0.5m), ((string)d["DepartmentName"], Convert.ToDecimal(d["Sales"]), Convert.ToDecimal(d["Cost"]), Convert.ToDecimal(d["Commission"])));
                var o = gl.GetTenderOpenClose(cn, 60, store).Tables[0].Rows[0];
                Assert.Equal((100m, 180m, "1000"), ((decimal)o["Open"], (decimal)o["Close"], (string)o["OPEN_DR"]));
                var t = gl.GetTaxTotals(cn, 60, store).Tables[0].Rows[0];
                Assert.Equal(("VAT", 2m, "2200"), ((string)t["TaxDesc"], (decimal)t["Tax"], (string)t["TAX_CR"]));
                var s = gl.GetTotalSales(cn, 60, store).Tables[0].Rows[0];
                Assert.Equal((23m, 2m), ((decimal)s["Total"], (decimal)s["SalesTax"]));
                Assert.Equal(23m, gl.GetTenderEntryTotalWithoutDropPayout(cn, 60, tender, store));
                var st = gl.GetStoreConfiguration(cn).Single(x => x.StoreID == store);
                // TaxSystem 1 in Configuration reads back as SalesPurchaseUsageUseTax.
                Assert.Equal(("Harbour", TaxSystemEnum.SalesPurchaseUsageUseTax, "GB1"), (st.Name, st.TaxSystem, st.VATRegistrationNumber));
                // Locale 1031 finds EUR; an unknown locale gives an empty string, not null.
                Assert.Equal(("EUR", ""), (gl.GetCurrencyCode(cn, 1031), gl.GetCurrencyCode(cn, 9999)));
            }
        }
    }

    /// <summary>The GL-assignment screen, on a database of its own: its Accounting keys span every store.</summary>
    public class GlAssignmentTests : IClassFixture<Db>
    {
        readonly Db db;
        public GlAssignmentTests(Db db) { this.db = db; }

        int Insert(string sql, params object[] args) => Convert.ToInt32(db.Scalar(sql + "; SELECT SCOPE_IDENTITY()", args));

        static string[] Strings(DataTable t, string column) => AccountingTests.Strings(t, column);

        /// <summary>What the screen does for each source: update the row, insert it when there was none.</summary>
        static void Keep(Func<int> update, Func<int> insert) => Assert.Equal(1, update() == 0 ? insert() : 1);

        [Fact]
        public void Assignment_ListsTheSources_KeepsOneRowEach_AndSetsTheirAccounts()
        {
            int dept = Insert("INSERT INTO Department (Name) VALUES (N'Toys')");
            int tax = Insert("INSERT INTO Tax (Code, Description, Percentage) VALUES ('GST', N'GST', 8.25)");
            // Cash has AdditionalDetailType 0, Check 2 and Account 4; the two tender lists below
            // differ on these.
            int cash = Insert("INSERT INTO Tender (Description, AdditionalDetailType) VALUES (N'Cash', 0)");
            Insert("INSERT INTO Tender (Description, AdditionalDetailType) VALUES (N'Check', 2)");
            Insert("INSERT INTO Tender (Description, AdditionalDetailType) VALUES (N'Account', 4)");
            int charge = Insert("INSERT INTO POA_Charge (Code, Description) VALUES ('DEL', N'Delivery')");
            // This charge is inactive, so SelectCharges must leave it out.
            Insert("INSERT INTO POA_Charge (Code, Description, Inactive) VALUES ('OLD', N'Old', 1)");
            var ga = db.Access().DO.commandAssignGLAccount;
            using (var cn = db.Open())
            using (var tran = cn.BeginTransaction())
            {
                Assert.Contains("Toys", Strings(ga.SelectDepartment(tran), "Name"));
                var charges = Strings(ga.SelectCharges(tran), "Description");
                Assert.True(charges.Contains("Delivery") && !charges.Contains("Old"));
                // The 8.25 percent rate reads back in Expr1 as the fraction 0.0825, compared to
                // four decimal places.
                Assert.Equal(0.0825, Convert.ToDouble(ga.SelectTax(tran).Rows.Cast<DataRow>().Single(r => (int)r["ID"] == tax)["Expr1"]), 4);
                var tenders = Strings(ga.SelectTender(tran), "Description");
                // SelectTender lists types 0 and 2 but not 4, and SelectTenderOpen lists only
                // Cash, of type 0.
                Assert.True(tenders.Contains("Cash") && tenders.Contains("Check") && !tenders.Contains("Account"));
                var open = Strings(ga.SelectTenderOpen(tran), "Description");
                Assert.True(open.Contains("Cash") && !open.Contains("Check"));
                // Two passes, and each source must still end with exactly one row, so the second
                // pass has to update what the first left. pass is the value later read back as
                // DisplayPosition.
                for (int pass = 1; pass <= 2; pass++)
                {
                    // Only the insert takes a description and store 3. The update takes no
                    // description, so the Batch row keeps the text it was inserted with.
                    Keep(() => ga.UpdateAccounting_Batch(tran, "Batch", "Total", 0, pass), () => ga.InsertAccounting_Batch(tran, "Batch", "Total", 0, "Batch total", pass, 3));
                    // No description is passed at all, yet the row reads back as Tax Rounding.
                    Keep(() => ga.UpdateAccounting_TaxRounding(tran, pass), () => ga.InsertAccounting_TaxRounding(tran, pass, 3));
                    Keep(() => ga.UpdateAccounting_Department(tran, "Sales", dept, "Toys " + pass, pass), () => ga.InsertAccounting_Department(tran, "Sales", dept, "Toys " + pass, pass, 3));
                    Keep(() => ga.UpdateAccounting_TaxTotals(tran, tax, "GST " + pass, pass), () => ga.InsertAccounting_TaxTotals(tran, tax, "GST " + pass, pass, 3));
                    Keep(() => ga.UpdateAccounting_TenderOpen(tran, cash, pass), () => ga.InsertAccounting_TenderOpen(tran, cash, "Cash", pass, 3));
                    Keep(() => ga.UpdateAccounting_Tender(tran, "Tender", cash, "Cash " + pass, pass), () => ga.InsertAccounting_Tender(tran, "Tender", cash, "Cash " + pass, pass, 3));
                    // This call does both steps at once and must report 1 on each pass.
                    Assert.Equal(1, ga.UpdateOrInsertAccounting(tran, "Charge", "Charges", charge, "Delivery " + pass, pass, 3));
                }
                // Filters to store 3, the store every insert above used.
                var rows = ga.SelectAccounting(tran).Tables[0].Rows.Cast<DataRow>().Where(r => (int)r["StoreID"] == 3).ToArray();
                Assert.Equal(new[] { "Batch/Total/0", "TaxRounding/Amount/0", "Department/Sales/" + dept, "TaxTotals/Total/" + tax, "TenderTotals/Open/" + cash, "Tender/Tender/" + cash, "Charge/Charges/" + charge },
                    rows.Select(r => r["TableName"] + "/" + r["FieldName"] + "/" + r["DetailID"]).ToArray());
                // Every row shows 2, the value of the last pass.
                Assert.All(rows, r => Assert.Equal(2, (int)r["DisplayPosition"]));
                // Rows whose update takes a description show the pass-2 text; Batch total, Tax
                // Rounding and Cash stay as first written.
                Assert.Equal(new[] { "Batch total", "Tax Rounding", "Toys 2", "GST 2", "Cash", "Cash 2", "Delivery 2" }, rows.Select(r => (string)r["Description"]).ToArray());

                // rows[3] is the TaxTotals row, by the order asserted above.
                int id = (int)rows[3]["ID"];
                // The credit account comes first among the arguments: 2200 reads back as
                // CreditAccount and 2300 as DebitAccount.
                Assert.Equal(1, ga.UpdateAccounting(tran, id, "2200", "2300"));
                var a = ga.SelectAccounting(tran).Tables[0].Rows.Cast<DataRow>().Single(r => (int)r["ID"] == id);
                Assert.Equal(("2200", "2300"), ((string)a["CreditAccount"], (string)a["DebitAccount"]));
                tran.Commit();
            }
        }

        [Fact]
        public void Removal_DropsOnlyRowsWhoseSourceIsGone()
        {
            int[] dept = { Insert("INSERT INTO Department (Name) VALUES (N'A')"), Insert("INSERT INTO Department (Name) VALUES (N'B')") };
            int[] tax = { Insert("INSERT INTO Tax (Code) VALUES ('A')"), Insert("INSERT INTO Tax (Code) VALUES ('B')") };
            int[] tender = { Insert("INSERT INTO Tender (Description) VALUES (N'A')"), Insert("INSERT INTO Tender (Description) VALUES (N'B')") };
            int[] charge = { Insert("INSERT INTO POA_Charge (Code) VALUES ('A')"), Insert("INSERT INTO POA_Charge (Code) VALUES ('B')") };
            // For each source, accounting rows for both IDs plus DetailID 0, all at store 5;
            // tenders appear under two table names.
            foreach (var (table, field, ids) in new[] { ("Department", "Sales", dept), ("TaxTotals", "Total", tax), ("TenderTotals", "Open", tender), ("Tender", "Tender", tender), ("Charge", "Charges", charge) })
                foreach (int id in ids.Append(0))
                    db.Exec("INSERT INTO Accounting (TableName, FieldName, DetailID, StoreID) VALUES (@t, @f, @d, 5)", "@t", table, "@f", field, "@d", id);
            // Deletes the second ID of each source, so its accounting rows lose their source.
            db.Exec("DELETE FROM Department WHERE ID = @d; DELETE FROM Tax WHERE ID = @x; DELETE FROM Tender WHERE ID = @t; DELETE FROM POA_Charge WHERE ID = @c",
                "@d", dept[1], "@x", tax[1], "@t", tender[1], "@c", charge[1]);
            var ga = db.Access().DO.commandAssignGLAccount;
            using (var cn = db.Open())
            using (var tran = cn.BeginTransaction())
            {
                // One orphan for each source except tenders, which have two, since a
                // TenderTotals/Open row and a Tender/Tender row both point at the deleted tender.
                // Rows with DetailID 0 are kept.
                Assert.Equal((1, 1, 2, 1), (ga.DeleteDepartmentFromAccounting(tran), ga.DeleteTaxFromAccounting(tran), ga.DeleteTenderFromAccounting(tran), ga.DeleteChargesFromAccounting(tran)));
                tran.Commit();
            }
            // The survivors in insertion order: the first ID and DetailID 0 of every table.
            var left = Strings(db.Table("SELECT TableName + '/' + CAST(DetailID AS nvarchar(10)) AS K FROM Accounting WHERE StoreID = 5 ORDER BY ID"), "K");
            Assert.Equal(new[] { "Department/" + dept[0], "Department/0", "TaxTotals/" + tax[0], "TaxTotals/0", "TenderTotals/" + tender[0], "TenderTotals/0",
                "Tender/" + tender[0], "Tender/0", "Charge/" + charge[0], "Charge/0" }, left);
        }
    }
}
