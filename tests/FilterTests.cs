/*
 * Tests the list engine in two classes. FilterTests works from one SessionRMS and the TableSchema
 * built on it. It checks table descriptions, and how filter conditions render, parse, group and
 * copy. It also checks how selections turn into conditions and query types, the parameterised SQL
 * of rrFilterSql, the literal SQL of DbSelect.FillListNew, and the date range of
 * InventoryValuationReport.PrepareParams. FilterListTests runs DbSelect against the shared Db
 * fixture: it seeds four Item rows once, and each test adds the Customer, Register, Journal,
 * Department, Category or PhysicalInventoryEntry rows it needs. Helper C builds the conditions for
 * both classes.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Text;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using Xunit;
using Op = MELDADEX.RMSPOP.DB.rrFilterComparisionOperator;

namespace Tests
{
    /// <summary>Jobs of the list engine that need no database: table descriptions, the filter model, filter SQL, literal SQL.</summary>
    public class FilterTests
    {
        /// <summary>
        /// One session and the schema read from it serve every test here; items is the itemlist
        /// description that most conditions are built on.
        /// </summary>
        static readonly SessionRMS session = new SessionRMS(new dbConnection { Server = "127.0.0.1,1", Database = "none", User = "sa", Password = "x" });
        static readonly TableSchema schema = new TableSchema(session);
        readonly rrTable items = schema["itemlist"];

        /// <summary>
        /// Arguments go to the rrFilterCondition constructor in order: column, operator, first and
        /// second value, then the OR flag and the NOT flag, both off by default.
        /// </summary>
        internal static rrFilterCondition C(rrTableColumn col, Op op, object v, object v2 = null, bool or = false, bool not = false)
        {
            return new rrFilterCondition(col, op, v, v2, or, not);
        }

        [Fact]
        public void TableSchema_DescribesEachKnownKeyAndAddsColumnsToATable()
        {
            // Each pair is key=expected table name; keys are lower-case here and looked up
            // upper-case below, and several keys share one table, such as serial and itemclass
            // both giving ItemClass.
            const string names = "inventoryoffline=InventoryOffline netdisplaychannel=NetDisplayChannel reasoncode=ReasonCode timeclock=TimeClock " +
                "poledisplaymessage=PoleDisplayMessage posprofile=POSProfile tendertypes=Tender salesrepresentative=SalesRep shippingcarrier=ShippingCarrier " +
                "registers=Registers checks=Check shppingaddress=shipto department=Department category=Category supplier=Supplier customer=Customer " +
                "itemclass=ItemClass serial=ItemClass rrserial=RRSerial bbitem=BBitem tender=Tender gv=Item poh_batch=POH_ReqBatch lemoncategory=RRLemon_Category " +
                "lemonsiccode=RRLemon_SICCodes itemlist=ItemList matrixitemlist=MatrixItemList itemtax=ItemTax dimensionlist=Dimension salestax=SalesTax " +
                "qtydiscount=QuantityDiscount itemmessage=ItemMessage touchscreenkeyboard=TouchScreenKeyboard receipt=Receipt receiptformat=Receipt " +
                "physicalinventory=PhysicalInventory phiscinventries=physicInvEntry purchaselimit=RR1042_PurchaseLimit purchasecustomer=Customer " +
                "purchaseaccount=AccountType purchasedepartment=Department purchasecategory=Category purchaseitem=ItemList cashier=Cashier " +
                "pseftprofile=PSEFTPROFILE pseftdeviceprofile=PSEFTDEVICEPROFILE pseftfunctionalityprofile=PSEFTFUNCTIONALITYPROFILE " +
                "psauthtransaction=PSAUTHTRANSACTION custombuttons=CustomButtons userrole=MELDADEX_ApplicationRole meldadex_layout=MELDADEX_Layout " +
                "meldadex_panel=MELDADEX_Panel batch=Batch journallist=Journal meldadex_wam_tareconfig=MELDADEX_WAM_TareConfig taskpad=TaskPad " +
                "itemcustomproperty=ItemCustomProperty";
            foreach (string[] pair in names.Split(' ').Select(p => p.Split('=')))
                Assert.Equal(pair[1], schema[pair[0].ToUpper()].Name);
            // A key the schema doesn't know gives null rather than throwing.
            Assert.Null(schema["warehouse"]);

            // Blank gives a named, captioned table with its key but no columns, for AddColumns to
            // fill.
            rrTable report = schema.Blank("Stock", "Stock count", "ID");
            Assert.Equal(("Stock", "Stock count", "ID", 0), (report.Name, report.Caption, report.Key, report.Columns.Count));
            // Adding by a key copies that description's column keys in the same order.
            schema.AddColumns(report, "PhysicalInventory");
            Assert.Equal(schema.PhysicalInventory().Columns.Keys.Cast<string>(), report.Columns.Keys.Cast<string>());
            // The inventoryvaluation key adds TimeValue as a Date column, the column PrepareParams
            // reads below.
            schema.AddColumns(report, "inventoryvaluation");
            Assert.Equal(rrTableColumnType.Date, report["TimeValue"].Type);
            rrTable supplier = schema.Blank("Supplier", "Supplier", "ID");
            schema.AddColumns(supplier, "Supplier");
            // The Supplier columns come with a relation keyed SupplierList that points to the
            // SupplierList table.
            Assert.Equal((18, "SupplierList"), (supplier.Columns.Count, ((rrTableRelation)supplier.Relations["SupplierList"]).Table));
        }

        [Fact]
        public void FilterCondition_ParseReadsBackWhatToStringWrote()
        {
            // The four cases cover a Between on dates with the OR flag, an Equals with display
            // text and the NOT flag, a decimal value, and a Like whose value holds a colon, the
            // character that separates the fields of the text form passed to Parse below.
            var conds = new[]
            {
                C(items["DateCreated"], Op.Between, new DateTime(2024, 1, 2, 10, 30, 0), new DateTime(2024, 1, 3, 8, 0, 0), true),
                C(items["DepartmentID"], Op.Equals, 2, "Tools", false, true),
                C(items["Price"], Op.GreaterThan, 2.5m),
                C(items["Description"], Op.Like, "a:b"),
            };
            foreach (rrFilterCondition c in conds)
            {
                // Parse takes the table so it can find the column again; the result must hold the
                // same column object and the same values and flags.
                rrFilterCondition p = rrFilterCondition.Parse(c.ToString(), items);
                Assert.Same(c.Column, p.Column);
                Assert.Equal((c.Operator, c.Value, c.Value2, c.LogicalOr, c.LogicalNot), (p.Operator, p.Value, p.Value2, p.LogicalOr, p.LogicalNot));
            }
            // This string, whose first field is Weight, parses to null rather than throwing.
            Assert.Null(rrFilterCondition.Parse("Weight:0:1::0:0", items));
        }

        [Fact]
        public void FilterConditions_BracketOrGroupsCountThemAndCopy()
        {
            // A column marked ColNotDisplayble, left out by ToString but kept by
            // ToStringExt(true).
            var hidden = new rrTableColumn("Quantity", "Quantity", rrTableColumnType.Double) { ColNotDisplayble = true };
            var f = new rrFilterConditions
            {
                C(items["ItemLookupCode"], Op.Equals, "A1"),
                C(items["Price"], Op.Equals, 1m, null, true),
                C(items["DepartmentID"], Op.Equals, 2, "Tools"),
                C(items["DepartmentID"], Op.Equals, 3, "Paint", true),
                C(hidden, Op.GreaterThan, 0.0),
            };
            // The OR on Price closes the first group, so A1 stands alone; the OR on Paint joins it
            // with the Tools condition before it inside an inner bracket, and the hidden Quantity
            // condition is dropped from this text.
            Assert.Equal("(Lookup Code = 'A1') OR (Price = 1 AND (Department = Tools OR Department = Paint))", f.ToString());
            // With true the hidden condition is written too, AND-ed at the end of the second
            // group.
            Assert.Equal("(Lookup Code = 'A1') OR (Price = 1 AND (Department = Tools OR Department = Paint) AND Quantity > 0)", f.ToStringExt(true));
            // Two top-level groups, split at Price; that condition's Group reads OR, and
            // OR-flagged conditions carry the OR prefix in their names.
            Assert.Equal(2, f.CalcGroups());
            Assert.Equal(("OR", "OR Department"), (f[1].Group, f[3].Name));

            // The copy constructor makes new condition objects yet renders the same text.
            var copy = new rrFilterConditions(f);
            Assert.NotSame(f[0], copy[0]);
            Assert.Equal(f.ToStringExt(true), copy.ToStringExt(true));
        }

        [Fact]
        public void FilterSelections_GiveIdListsConditionsAndQueries()
        {
            // Ids 4, 5 and 6, of which 4 and 6 start selected.
            var s = new rrFilterSelections { new rrFilterSelection(4, "Tools") { Selected = true }, new rrFilterSelection(5, "Paint"), new rrFilterSelection(6, "Garden") { Selected = true } };
            var f = new rrFilterConditions();
            // CopySelections replaces f's conditions with one Equals per selected id, OR-ed and
            // shown by display text.
            f.CopySelections(s, items["DepartmentID"]);
            Assert.Equal(("4,6", "4,6", "Department = Tools OR Department = Garden"), (s.GetList(), s.GetListNew(), f.ToString()));

            s[1].Selected = true;
            f.CopySelections(s, items["DepartmentID"]);
            // With every id selected, GetList gives null and the condition becomes NOT BLANK,
            // while GetListNew still lists all the ids.
            Assert.Equal((null, "4,5,6", "Department NOT BLANK"), (s.GetList(), s.GetListNew(), f.ToString()));

            // The query type follows what the query was built from: nothing gives None, conditions
            // give Filter, selections give Select.
            Assert.Equal((rrFilterQueryType.None, rrFilterQueryType.Filter, rrFilterQueryType.Select),
                (new rrFilterQuery(items).Type, new rrFilterQuery(items, f).Type, new rrFilterQuery(items, s).Type));
        }

        [Fact]
        public void FilterSql_BuildsWhereKeyJoinAndSelect()
        {
            rrTable journal = schema["journallist"];
            // FirstName and Register belong to related tables, Time is a date, and the last
            // condition is an OR-ed NOT Blank.
            var f = new rrFilterConditions
            {
                C(journal["FirstName"], Op.Equals, "Ann"),
                C(journal["Time"], Op.Between, new DateTime(2024, 1, 1), new DateTime(2024, 2, 1)),
                C(journal["Register"], Op.Equals, 2),
                C(journal["ReferenceID"], Op.Blank, null, null, true, true),
            };
            var sql = new StringBuilder();
            var parms = new ArrayList();
            var joins = new Hashtable();
            var related = new ArrayList();
            int n = 0;
            // AddJoin splits the names on semicolons and stores them lower-cased.
            rrFilterSql.AddJoin(related, "Register;BATCH");
            Assert.Equal(new[] { "register", "batch" }, related.Cast<string>());

            // n counts parameters across calls; after BuildFilter it stands at 4, so AddTableKey
            // names its parameter @f5.
            rrFilterSql.BuildFilter(sql, parms, joins, related, f, journal, ref n);
            string where = sql.ToString();
            rrFilterSql.AddTableKey(sql.Clear(), parms, items, 7, ref n);
            // The Between compares a date-converted Time against two parameters, and NOT Blank
            // becomes IS NOT NULL in its own OR group.
            Assert.Equal("(([Customer].[FirstName] = @f1) AND (Convert(Date, A.[Time],101)  BETWEEN @f2 AND @f3) AND ([Register].[Number] = @f4)) OR ((A.[ReferenceID] IS NOT NULL))", where);
            Assert.Equal("(A.[ID] = @f5)", sql.ToString());
            // One parameter per value: NVarChar for the name, two Date for the range, Int for the
            // register and Int for the key.
            Assert.Equal("NVarChar Date Date Int Int", string.Join(" ", parms.Cast<SqlParameter>().Select(p => p.SqlDbType)));

            var join = new StringBuilder();
            rrFilterSql.BuildJoin(join, joins, journal);
            // Only the Customer join is produced from the recorded joins; register is among the
            // related names given to BuildFilter.
            Assert.Equal("LEFT OUTER JOIN [Customer] ON A.[CustomerID] = [Customer].[ID] ", join.ToString());

            var tq = new rrTableQuery(new rrFilterQuery(journal, f)) { Query = new rrQuery("A.ID FROM Journal A", null, "A.StoreID = 0", "register;batch"), SortColumn = "A.ID", WithLimit = true, MaxRecords = 5 };
            // Assembly order: SELECT, TOP when WithLimit is set, the query's text, the joins,
            // WHERE with the filter and the query's own condition AND-ed in brackets, then ORDER
            // BY the sort column.
            Assert.Equal("SELECT TOP 5 A.ID FROM Journal A  LEFT OUTER JOIN [Customer] ON A.[CustomerID] = [Customer].[ID] WHERE (" + where + ") AND (A.StoreID = 0) ORDER BY A.ID",
                rrFilterSql.BuildSelect(tq).CommandText);

            var s = new rrFilterSelections { new rrFilterSelection(4, "Tools") { Selected = true }, new rrFilterSelection(5, "Paint") };
            // The Expression's {0} receives IN with the selected ids, here only 4.
            s.Expression = "ID {0}";
            tq = new rrTableQuery(new rrFilterQuery(items, s)) { Query = new rrQuery("SELECT ID FROM Department") };
            // A query text that already starts with SELECT is used as it stands.
            Assert.Equal("SELECT ID FROM Department  WHERE (ID IN (4)) ", rrFilterSql.BuildSelect(tq).CommandText);
        }

        [Fact]
        public void FillListNew_InlinesTheLiterals()
        {
            // FillListNew returns the SQL text it builds, with values written in as literals; the
            // test compares that text.
            DbSelect select = new DataAccess(session).Select;
            var view = new rrTableView(items) { Query = new rrQuery("A.ID FROM Item A", null, "A.Inactive = 0", null), SortColumn = "A.Price", WithLimit = true, MaxRecords = 50, DatabaseIndex = "IX_Price" };
            // The four conditions cover a date given as text, a string with a quote, a decimal and
            // a boolean.
            view.SystFilters = new rrFilterConditions { C(items["LastSold"], Op.GreaterThan, "2024-03-01"), C(items["Description"], Op.Equals, "O'Brien"),
                C(items["Price"], Op.Equals, 1.5m), C(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean), Op.Equals, true) };
            // SQL Server reads the literals the same whatever the user's culture.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // de-DE writes decimals with a comma, so 1.5 in the result shows the literal ignores
            // culture; the culture is restored before asserting, so a failed assert cannot leave
            // it set for other tests.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            string literals = select.FillListNew(new DataSet(), view);
            CultureInfo.CurrentCulture = culture;
            // The date becomes yyyy/MM/dd HH:mm:ss, the quote in O'Brien is doubled, Price is
            // compared as decimal(19,2) and true becomes 1; the index hint follows the FROM.
            Assert.Equal("SELECT TOP 50 A.ID FROM Item A WITH ( INDEX( IX_Price ) )  WHERE (A.Inactive = 0) AND ((Convert(Date, A.[LastSold],101) > '2024/03/01 00:00:00') AND (A.[Description]= 'O''Brien') AND (Convert(decimal(19,2),A.[Price])= 1.5) AND (A.[Inactive]= 1)) ORDER BY A.Price",
                literals);

            // Eleven user conditions on the lookup code, each after the first OR-ed onto the one
            // before.
            for (int i = 1; i <= 11; i++)
                view.UserFilters.Add(C(items["ItemLookupCode"], Op.Equals, "V" + i, null, i > 1));
            string text = select.FillListNew(new DataSet(), view);
            // With these added, the text starts with no TOP and no index hint, and the last
            // conditions V10 and V11 still appear in it.
            Assert.StartsWith("SELECT A.ID FROM Item A  WHERE ", text);
            Assert.Contains("(A.[ItemLookupCode]= 'V10') OR (A.[ItemLookupCode]= 'V11')", text);
        }

        [Fact]
        public void PrepareParams_TurnsTheFirstDateConditionIntoARange()
        {
            rrTable report = schema.Blank("InventoryValuation", "InventoryValuation", "ID");
            schema.AddColumns(report, "INVENTORYVALUATION");
            DateTime d = new DateTime(2024, 3, 10), d2 = new DateTime(2024, 3, 20), min = (DateTime)SqlDateTime.MinValue, max = (DateTime)SqlDateTime.MaxValue;
            var ranges = new (Op, DateTime, DateTime)[]
            {
                (Op.LessThan, min, d.AddDays(-1)), (Op.LessThanOrEqualTo, min, d), (Op.GreaterThan, d.AddDays(1), max),
                (Op.GreaterThanOrEqualTo, d, max), (Op.Equals, d, d), (Op.Between, d, d2),
            };
            DateTime from, to;
            foreach (var (op, start, end) in ranges)
            {
                // Each case passes d and d2; the first Date condition sets from and to, and a
                // strict bound moves by one day, as LessThan 10 March gives an end of 9 March.
                InventoryValuationReport.PrepareParams(new rrFilterConditions { C(report["TimeValue"], op, d, d2) }, out from, out to);
                Assert.Equal((start, end), (from, to));
            }
            foreach (Op op in new[] { Op.NotEquals, Op.Blank, Op.Like })
            {
                InventoryValuationReport.PrepareParams(new rrFilterConditions { C(report["TimeValue"], op, d, d2) }, out from, out to);
                // NotEquals and Blank leave from at SqlDateTime's minimum, while Like moves it
                // above; all three end at about now.
                Assert.Equal(op == Op.Like, from > min);
                Assert.InRange(to, DateTime.Now.AddMinutes(-1), DateTime.Now);
            }
            // With no conditions the range starts at the minimum.
            InventoryValuationReport.PrepareParams(new rrFilterConditions(), out from, out to);
            Assert.Equal(min, from);
        }
    }

    /// <summary>Lists filled from the store's rows: DbSelect on lists with filters, joins, TOP and sort; the inventory valuation report.</summary>
    public class FilterListTests : IClassFixture<Db>
    {
        readonly Db db;
        readonly DbSelect select;
        /// <summary>
        /// A schema built with a null session still describes itemlist.
        /// </summary>
        readonly rrTable items = new TableSchema(null)["itemlist"];

        public FilterListTests(Db db)
        {
            this.db = db;
            select = db.Access().Select;
            // The fixture's database is shared by every test of the class while this constructor
            // runs before each, so the four items are inserted only when Item is empty. B1 and C4
            // go in department 1, B2 and B3 in department 2, priced 1 to 4.
            if (Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM Item")) == 0)
                db.Exec("INSERT INTO Item (ItemLookupCode, Description, DepartmentID, Price, Cost) VALUES ('B1', 'Bolt', 1, 1, 0.5), ('B2', 'Nut', 2, 2, 1), ('B3', 'Screw', 2, 3, 1.5), ('C4', 'Cable', 1, 4, 2)");
        }

        static string Codes(DataSet ds, string table)
        {
            return string.Join(",", ds.Tables[table].Rows.Cast<DataRow>().Select(r => r["ItemLookupCode"]));
        }

        /// <summary>
        /// Fills through FillList unless another fill is given, then reads the lookup codes from
        /// the table named after the view's table.
        /// </summary>
        string Fill(rrTableView view, Action<DataSet, rrTableView> fill = null)
        {
            var ds = new DataSet();
            (fill ?? select.FillList)(ds, view);
            return Codes(ds, view.Table.Name);
        }

        [Fact]
        public void FillList_AppliesFiltersKeysJoinsTopAndSort()
        {
            var view = new rrTableView(items) { Query = new rrQuery("A.ID, A.ItemLookupCode FROM Item A"), SortColumn = "A.Price DESC", WithLimit = true, MaxRecords = 1 };
            view.SystFilters = new rrFilterConditions { FilterTests.C(items["DepartmentID"], Op.Equals, 2, "Dept 2") };
            // Department 2 holds B2 and B3; sorted by price descending with one record allowed, B3
            // is left.
            Assert.Equal("B3", Fill(view));
            Assert.Equal("B2", Fill(view, (ds, v) => select.FillListByID(ds, v, 2)));
            // The key string is colon-separated, with ItemLookupCode, = and B2 in its last three
            // fields.
            Assert.Equal("B2", Fill(view, (ds, v) => select.FillListByKeyColumn(ds, v, "x:ItemLookupCode:=:B2")));
            view.UserFilters.Add(FilterTests.C(items["Description"], Op.Like, "s"));
            // Of department 2's items only Screw contains s, so B3 remains.
            Assert.Equal("B3", Fill(view));

            var report = new DataSet();
            report.Tables.Add("Report");
            // FillReport fills an existing table named Report with the same rows.
            select.FillReport(report, view);
            Assert.Equal("B3", Codes(report, "Report"));

            db.Exec("INSERT INTO Customer (AccountNumber, FirstName) VALUES ('1', 'Ann'), ('2', 'Bob')");
            db.Exec("INSERT INTO Register (Number) VALUES (1), (2)");
            // References 11 and 13 belong to Ann's customer on register 1, and 12 belongs to Bob
            // on register 2.
            db.Exec("INSERT INTO Journal (BatchNumber, ReferenceID, CustomerID, RegisterID) VALUES (1, 11, 1, 1), (1, 12, 2, 2), (1, 13, 1, 1)");
            rrTable journal = new TableSchema(null)["journallist"];
            var list = new rrTableView(journal) { Query = new rrQuery("A.ReferenceID FROM Journal A"), SortColumn = "A.ReferenceID" };
            list.UserFilters.Add(FilterTests.C(journal["FirstName"], Op.Equals, "Ann"));
            Func<string> refs = () => { var ds2 = new DataSet(); select.FillList(ds2, list); return string.Join(",", ds2.Tables["Journal"].Rows.Cast<DataRow>().Select(r => r[0])); };
            // The FirstName condition reaches Customer through the join, giving 11 and 13.
            Assert.Equal("11,13", refs());
            list.UserFilters.Add(FilterTests.C(journal["Register"], Op.Equals, 2, null, true));
            // OR Register = 2 adds 12.
            Assert.Equal("11,12,13", refs());

            // The query's own filter holds for every OR group of the user's.
            var tq = new rrTableQuery(new rrFilterQuery(journal, list.UserFilters)) { Query = new rrQuery("A.ReferenceID FROM Journal A", null, "A.ReferenceID <> 13", null), SortColumn = "A.ReferenceID" };
            using (var cn = db.Open())
            using (SqlCommand cm = rrFilterSql.BuildSelect(tq))
            {
                cm.Connection = cn;
                var found = new DataTable();
                new SqlDataAdapter(cm).Fill(found);
                // 11 comes from Ann and 12 from register 2, while the query's own condition
                // removes 13 from both groups.
                Assert.Equal("11,12", string.Join(",", found.Rows.Cast<DataRow>().Select(r => r[0])));
            }
        }

        [Fact]
        public void FillList_JoinsHiddenColumnFiltersOfBothListsWithAnd()
        {
            // %FLTR_EXPR% marks where the filter goes in the template.
            var view = new rrTableView(items) { Query = new rrQuery("A.ID, A.ItemLookupCode FROM Item A %FLTR_EXPR%"), SortColumn = "A.ID" };
            view.SystFilters = new rrFilterConditions { FilterTests.C(new rrTableColumn("DepartmentID", "Dept", rrTableColumnType.Integer) { ColNotDisplayble = true }, Op.Equals, 2) };
            view.UserFilters.Add(FilterTests.C(new rrTableColumn("Price", "Price", rrTableColumnType.Decimal) { ColNotDisplayble = true }, Op.GreaterThan, 2m));
            // Department 2 AND price above 2 leaves only B3, since B2 costs exactly 2.
            Assert.Equal("B3", Fill(view));

            // Inserted after the template's own condition, an OR group keeps to its brackets.
            view.Query = new rrQuery("A.ID, A.ItemLookupCode FROM Item A WHERE A.DepartmentID > 1 %FLTR_EXPR_AND%");
            view.SystFilters.Clear();
            view.UserFilters.Add(FilterTests.C(new rrTableColumn("Price", "Price", rrTableColumnType.Decimal) { ColNotDisplayble = true }, Op.LessThan, 2m, null, true));
            // The template keeps B2 and B3; Price > 2 OR Price < 2 then keeps B3, whereas without
            // brackets the OR would let B1 in at price 1.
            Assert.Equal("B3", Fill(view));
        }

        [Fact]
        public void FillList_NotComparisonsKeepTheBoundaryOnTheOtherSide()
        {
            var view = new rrTableView(items) { Query = new rrQuery("A.ID, A.ItemLookupCode FROM Item A"), SortColumn = "A.ID" };
            // NOT turns each comparison into its complement, with the boundary on the other side:
            // not below 2 keeps prices 2 to 4, not at most 2 keeps 3 and 4, not above 2 keeps 1
            // and 2, not at least 2 keeps 1.
            foreach (var (op, expected) in new[] { (Op.LessThan, "B2,B3,C4"), (Op.LessThanOrEqualTo, "B3,C4"), (Op.GreaterThan, "B1,B2"), (Op.GreaterThanOrEqualTo, "B1") })
            {
                view.UserFilters.Clear();
                view.UserFilters.Add(FilterTests.C(items["Price"], op, 2m, null, false, true));
                Assert.Equal(expected, Fill(view));
            }
        }

        [Fact]
        public void GetList_ReadsPickListsAndGetMaxBatchNumberTheLastUncompressedReceipt()
        {
            // -1 when no journal row qualifies.
            Assert.Equal(-1, select.GetMaxBatchNumber());
            db.Exec("INSERT INTO Department (code, Name) VALUES ('D2', 'Tools'), ('D1', 'Garden')");
            db.Exec("INSERT INTO Category (DepartmentID, Code, Name) VALUES (1, 'C1', 'Seeds')");
            var lists = new TableListMgt(null);
            // The department list is sorted by code, so Garden with D1 comes before Tools with D2,
            // each with its ID.
            Assert.Equal("2 D1 Garden,1 D2 Tools", string.Join(",", select.GetList(lists["department"]).Select(l => $"{l.ID} {l.Code} {l.Name}")));
            recLookup category = select.GetList(lists["category"]).Single();
            // A category's name is prefixed with its department's name, and Tag keeps the category
            // name alone.
            Assert.Equal(("Tools - Seeds", "Seeds"), (category.Name, category.Tag));

            db.Exec("INSERT INTO Journal (BatchNumber, ReceiptText, ReceiptCompressed) VALUES (3, 'sale', NULL), (9, 'sale', 0x01), (8, '', NULL), (7, NULL, NULL)");
            // Of batches 3, 9, 8 and 7, only 3 has receipt text and no ReceiptCompressed value, so
            // it wins over the higher 9.
            Assert.Equal(3, select.GetMaxBatchNumber());
        }

        [Fact]
        public void InventoryValuation_FillsFromTheCountsInTheFilteredDateRange()
        {
            // Item 1 counts 4 at 2.5 and item 2 counts 10 at 1.25, both in March; item 3, counted
            // in April, falls outside the filter.
            db.Exec("INSERT INTO PhysicalInventoryEntry (ItemID, CountTime, QuantityCounted, Cost) VALUES (1, '2024-03-05 15:00', 4, 2.5), (2, '2024-03-20 18:00', 10, 1.25), (3, '2024-04-02', 1, 9)");
            var schema = new TableSchema(null);
            rrTable table = schema.Blank("InventoryValuation", "InventoryValuation", "ID");
            schema.AddColumns(table, "InventoryValuation");
            // The query names a SQL file between the markers instead of giving SQL.
            var view = new rrTableView(table) { Query = new rrQuery("<BeginSqlFileName>InventoryValuation.sql<EndSqlFileName>") };
            view.UserFilters.Add(FilterTests.C(table["TimeValue"], Op.Between, new DateTime(2024, 3, 1), new DateTime(2024, 3, 20)));
            var ds = new DataSet();
            select.FillList(ds, view);
            // The static InventoryValuation refers to the very table FillList filled.
            Assert.Same(ds.Tables["Table1"], InventoryValuationReport.InventoryValuation);
            // Values are quantity times cost, 4 × 2.5 = 10 and 10 × 1.25 = 12.5; the 18:00 count
            // on 20 March is kept even though the range ends on that date.
            Assert.Equal("B1 4 2.5 10, B2 10 1.25 12.5",
                string.Join(", ", ds.Tables["Table1"].Rows.Cast<DataRow>().Select(r => $"{r["ItemLookupCode"]} {r["Quantity"]} {r["Cost"]:0.##} {r["Value"]:0.##}")));
        }
    }
}
