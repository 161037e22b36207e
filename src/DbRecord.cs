/*
 * Reads single records from the point-of-sale SQL Server database and copies each row into a rec*
 * object: items, item classes, suppliers, supplier items, customers with a shipping address,
 * departments, categories and cashiers. Each public method builds a parameterized query from a
 * constant SELECT text plus a WHERE clause. It runs the query through SqlHelper, using the
 * caller's connection when one is given and the session's connection string otherwise. It then
 * reads at most the first row by column position and closes the reader. When no row is found, the
 * freshly created record is returned untouched, and the fallback checks treat ID 0 as not found.
 * The text-based item lookups resolve a code to an ID and pass it to GetItem(int), and GetCustomer
 * calls GetFirstShippingAddressByCustomerId.
 */
using System;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;
using System.Data;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Beyond the session it keeps no state between calls. The SKEY-mode getters repeat a failed
    /// exact search once as a LIKE prefix search.
    /// </summary>
    public class DbRecord
    {
        /// <summary>A database container for a POS Session</summary>
        SessionRMS bd;
        /// <summary>
        /// Appended to a key in LKEY mode so that LIKE matches any value starting with it. For
        /// example, key "AB" becomes "AB%" and matches "AB", "AB1" and "ABX". Because Key is an
        /// object, the concatenation uses its string form.
        /// </summary>
        const string TailANYCase = "%";
        /// <summary>
        /// Base item query with no WHERE clause; GetItem(int) appends one. ReadItem reads these
        /// columns by position, so this order must match its ordinals 0 to 22. The LEFT JOINs keep
        /// items that have no ItemExt, Category or Department row, which is why department and
        /// category code and name can be null. WholeNumber comes from the XmlData property and
        /// falls back to the text 'false' when it is missing.
        /// </summary>
        const string SelItemWithAlias =
            @"SELECT Item.ID, ItemLookupCode, Description, ItemType, Quantity, QuantityCommitted, Price, Cost, Item.DepartmentID,
        Department.Code As DepartmentCode, Department.Name As DepartmentName, Item.CategoryID, Category.Code As CategoryCode,
        Category.Name As CategoryName, SupplierID, TaxID, Weight, Inactive, DoNotOrder, SerialNumberCount,
        Isnull(XmlData.value('(ExtendedProperties/Property[@Name=""WholeNumber""][1])[1]','nvarchar(100)'),'false') as WholeNumber, Item.RestockLevel, Item.ReorderPoint FROM Item
        LEFT OUTER JOIN ItemExt ON Item.ID = ItemExt.ItemId
        LEFT OUTER JOIN Category ON Category.ID = Item.CategoryID
        LEFT OUTER JOIN Department ON Department.ID = Item.DepartmentID";

        /// <summary>
        /// Ends with a space and has no WHERE clause. GetItemClass adds the clause and reads
        /// columns 0 to 8 in exactly this order.
        /// </summary>
        const string SelItemClass =
            "SELECT ID, ItemLookupCode, Description, ClassType, Dimensions, Title1, Title2, Title3, UseComponentPrice FROM ItemClass ";

        /// <summary>
        /// GetSupplier appends a WHERE clause and maps columns 0 to 17 by position, so the order of
        /// this list is part of that mapping.
        /// </summary>
        const string SelSupplier =
            @"SELECT ID, Code, SupplierName, ContactName, Address1, Address2, City, State, Zip, Country, PhoneNumber, FaxNumber, AccountNumber, TaxNumber, CurrencyID, Terms, EmailAddress, WebPageAddress FROM Supplier";

        /// <summary>
        /// GetCustomer maps these twenty columns by position without null checks. The typed getters
        /// throw on a database null, so a null in any of these columns makes the customer read
        /// fail.
        /// </summary>
        const string SelCustomer =
			"SELECT ID, AccountNumber, LastName, FirstName, Company, Address, Address2, City, State, Zip, Country, PhoneNumber, FaxNumber, GlobalCustomer, AccountBalance, CreditLimit, Title, Employee, EmailAddress, TaxNumber FROM Customer";

        /// <summary>
        /// Every text column is wrapped in ISNULL(...,''), so GetString in GetShippingAddressById
        /// never meets a database null; ID and CustomerID are read as stored.
        /// </summary>
        const string SelShippingAddress = @"SELECT [ShipTo].ID, [ShipTo].CustomerID, ISNULL([ShipTo].Address,'') as Address, ISNULL([ShipTo].Address2 ,'') as Address2, ISNULL([ShipTo].City ,'') as City
                                    , ISNULL([ShipTo].State ,'') as State, ISNULL([ShipTo].Zip ,'') as Zip, ISNULL([ShipTo].PhoneNumber ,'') as PhoneNumber, ISNULL([ShipTo].FaxNumber ,'') as FaxNumber
                                    , ISNULL([ShipTo].EmailAddress ,'') as EmailAddress, ISNULL([ShipTo].Name ,'') as Name
                                    From ShipTo";
        /// <summary>
        /// Format template whose {0} receives a WHERE condition. Setprimary is 1 for the ShipTo row
        /// that the customer's PrimaryShipToID names, and 0 otherwise. Sorting by it descending and
        /// then by ID picks the primary address first, or else the lowest ID. Example: ShipTo rows
        /// 10 and 12 with primary 12 give 12; with no primary set, they give 10.
        /// </summary>
        const string SelID =
            @"SELECT TOP 1 *
                                                From (
                                                Select [ShipTo].ID, [ShipTo].CustomerID, ISNULL([ShipTo].Address,'') as Address, ISNULL([ShipTo].Address2 ,'') as Address2, ISNULL([ShipTo].City ,'') as City
                                                , ISNULL([ShipTo].State ,'') as State, ISNULL([ShipTo].Zip ,'') as Zip, ISNULL([ShipTo].PhoneNumber ,'') as PhoneNumber, ISNULL([ShipTo].FaxNumber ,'') as FaxNumber, ISNULL([ShipTo].EmailAddress ,'') as EmailAddress, ISNULL([ShipTo].Name ,'') as Name
                                                , CASE WHEN [Customer].PrimaryShipToID = [ShipTo].ID THEN 1 ELSE 0 END AS Setprimary
                                                FROM ShipTo LEFT JOIN Customer ON [ShipTo].CustomerID = [Customer].ID
                                                WHERE {0}) r
                                                ORDER BY r.Setprimary DESC, r.ID";

        /// <summary>
        /// GetDepartment adds a WHERE clause on code or ID and reads these three columns by
        /// position.
        /// </summary>
        const string SelDepartment =
            @"SELECT ID, code, Name FROM Department";

        /// <summary>
        /// GetCategory fills a recLookup from ID, Code and Name at positions 0 to 2.
        /// </summary>
        const string SelCategory =
            @"SELECT ID, Code, Name, DepartmentID FROM Category";

        private const string SelCashier = @"SELECT [Cashier].ID, [Cashier].Number,[Cashier].Name, [Cashier].SecurityLevel, [Cashier].[Privileges], [Cashier].Telephone, [Cashier].EmailAddress,
        [Cashier].[OverShortLimitType],[Cashier].[MaxOverShortAmount],[Cashier].[MaxOverShortPercent], IsNull([LR].[ManagerRoleID],0) AS [ManagerRoleID],
        IsNull([LR].[POSRoleID],0) AS [POSRoleID] FROM Cashier LEFT OUTER JOIN [MELDADEX_LoginRole] LR
        ON [Cashier].[ID]=[LR].[CashierID]
        WHERE ([Cashier].ID = @ID)";


        /// <summary>
        /// DbRecord constructor. Created the interface between the database and the application.
        /// </summary>
        /// 	<remarks>
        /// 	This class is used to get database records.
        /// 	</remarks>
        /// 	<param name="session">Session object that contains the POS session related information.</param>
        internal DbRecord(SessionRMS session)
        {
            // Only the session's ConnectionString is read, and only when a method is called with a
            // null connection.
            bd = session;
        }

        /// <summary>Reads an Item using a Code or a Alias. CodeORAlias parameter.</summary>
        /// 	<remarks>
        /// 	Searches the Db and returns an Item with the matching Code or blank if not found.
        /// 	CodeORAlias string parameter contains an Item Code  or Alias
        /// 	SqlConnection conn parameter contains a connection object can be null
        /// 	If Item not found the result is returned as a blank.
        /// 	<b>Item is Code and Item Alias checked.</b>
        /// 	</remarks>
        /// 	<param name="CodeORAlias">An Barcode String.</param>
        /// 	<param name="Inactive">A boolean parameter.</param>
        /// 	<param name="conn">A database connection, can be null.</param>
        /// 	<returns>An recItem structure of type Item.</returns>
        public recItem GetItem_Old(string CodeORAlias, bool Inactive, SqlConnection conn)
        {
            // Resolves the code to an Item.ID in up to two scalar queries, then loads the full row
            // through GetItem(int). A value of 0 means no match has been found yet.
            int itemid = 0;
            Object itemCode;

            SqlParameter paramCode = new SqlParameter("@Code", CodeORAlias);

            String SqlQuery;
            // First query matches an alias that starts with the code, or a lookup code equal to
            // it. There is no ORDER BY, so ExecuteScalar returns the ID from whichever matching
            // row the server yields first. For example, code "12" matches aliases "123" and "129"
            // alike.
            SqlQuery = "select I.ID from item I left outer join Alias A on I.ID = A.ItemID where A.Alias like @Code + '%'  OR I.ItemLookupCode = @Code";

            // When the caller supplies a connection, the query runs on it; otherwise SqlHelper is
            // given the session's connection string. Every method here follows this pattern.
            if (conn != null)
            {
                itemCode = SqlHelper.ExecuteScalar(conn,
                                        CommandType.Text,
                                        SqlQuery,
                                        new SqlParameter[] { paramCode });
            }
            else
            {
                itemCode = SqlHelper.ExecuteScalar(bd.ConnectionString,
                                        CommandType.Text,
                                        SqlQuery,
                                        new SqlParameter[] { paramCode });
            }
            // ExecuteScalar returns null when no row matches, which leaves itemid at 0. A found ID
            // is unboxed as int, which matches the Item.ID column type.
            if (itemCode != null)
                itemid = (int)itemCode;
            // The second query runs only when the first found nothing, and it looks for an alias
            // exactly equal to the code.
            if (itemid == 0)
            {
                SqlQuery = "SELECT ItemID From Alias WHERE Alias = @Code";

                if (conn != null)
                {
                    itemCode = SqlHelper.ExecuteScalar(conn,
                                            CommandType.Text,
                                            SqlQuery,
                                            new SqlParameter[] { paramCode });
                }
                else
                {
                    itemCode = SqlHelper.ExecuteScalar(bd.ConnectionString,
                                            CommandType.Text,
                                            SqlQuery,
                                            new SqlParameter[] { paramCode });
                }
                if (itemCode != null)
                    itemid = (int)itemCode;
            }
            recItem _return;
            // Inactive is passed on, so if the matched item is inactive and Inactive is false, the
            // returned record is still blank.
            if (itemid != 0)
                _return = GetItem(itemid, Inactive, conn);
            else
                _return = new recItem();
            return _return;
        }



        /// <summary>
        /// Resolves a barcode or code to an item in up to three passes and stops at the first hit:
        /// exact ItemLookupCode, then exact Alias, then a prefix match on either, ordered by
        /// ItemLookupCode. The ID found is loaded through GetItem(int). If no pass finds anything,
        /// a new blank recItem is returned.
        /// </summary>
        public recItem GetItem(string CodeORAlias, bool Inactive, SqlConnection conn)
        {
            int itemid = 0;
            Object itemCode;


            SqlParameter paramCode = new SqlParameter("@Code", CodeORAlias);
            String SqlQuery;
            SqlQuery = "";

            // Pass 1 is an exact match on the item's lookup code.
            SqlQuery = "SELECT ID From item WHERE ItemLookupCode = @Code";

            if (conn != null)
            {
                itemCode = SqlHelper.ExecuteScalar(conn,
                                        CommandType.Text,
                                        SqlQuery,
                                        new SqlParameter[] { paramCode });
            }
            else
            {
                itemCode = SqlHelper.ExecuteScalar(bd.ConnectionString,
                                        CommandType.Text,
                                        SqlQuery,
                                        new SqlParameter[] { paramCode });
            }

            // Each later pass runs only while itemid is still 0, so the first pass that finds a
            // row decides the item.
            if (itemCode != null)
                itemid = (int)itemCode;

            if (itemid == 0)
            {
                // Pass 2 is an exact alias match, tried only after no lookup code matched.
                SqlQuery = "SELECT ItemID From Alias WHERE Alias = @Code";

                if (conn != null)
                {
                    itemCode = SqlHelper.ExecuteScalar(conn,
                                            CommandType.Text,
                                            SqlQuery,
                                            new SqlParameter[] { paramCode });
                }
                else
                {
                    itemCode = SqlHelper.ExecuteScalar(bd.ConnectionString,
                                            CommandType.Text,
                                            SqlQuery,
                                            new SqlParameter[] { paramCode });
                }

                if (itemCode != null)
                    itemid = (int)itemCode;
            }
            if (itemid == 0)
            {
                // Pass 3 is a prefix match on alias or lookup code. The left join keeps items with
                // no alias, so a lookup-code prefix alone can match. Ordering by ItemLookupCode
                // makes ExecuteScalar take the lowest code as text. For example, "AB" matching
                // "AB20" and "AB100" returns AB100, because '1' sorts before '2'. Any % or _
                // inside the code also acts as a LIKE wildcard.
                SqlQuery = "Select I.ID from item I left outer join Alias A on I.ID = A.ItemID where A.Alias like @Code + '%'  OR I.ItemLookupCode like @Code + '%' order by I.ItemLookupCode";
                if (conn != null)
                {
                    itemCode = SqlHelper.ExecuteScalar(conn,
                                            CommandType.Text,
                                            SqlQuery,
                                            new SqlParameter[] { paramCode });
                }
                else
                {
                    itemCode = SqlHelper.ExecuteScalar(bd.ConnectionString,
                                            CommandType.Text,
                                            SqlQuery,
                                            new SqlParameter[] { paramCode });
                }

                if (itemCode != null)
                    itemid = (int)itemCode;
            }
            recItem _return;
            // GetItem(int) can still return a blank record when the matched item is inactive and
            // Inactive is false.
            if (itemid != 0)
                _return = GetItem(itemid, Inactive, conn);
            else
                _return = new recItem();
            return _return;
        }





        /// <summary>
        /// Counts exact matches of the code, first among item lookup codes and, only if there are
        /// none, among aliases; prefix matches are not counted. The result is the count from the
        /// first table that has any. For example, two aliases equal to "X" and no item code "X"
        /// give 2.
        /// </summary>
        public int GetItemCount(string CodeORAlias, bool Inactive, SqlConnection conn)
        {
            int count = 0;
            Object result;

            SqlParameter paramCode = new SqlParameter("@Code", CodeORAlias);
            String SqlQuery;
            SqlQuery = "";
            // COUNT(*) always returns one int row, so result is not null here and the cast to int
            // holds.
            SqlQuery = "SELECT Count(*) From item WHERE ItemLookupCode = @Code";

            if (conn != null)
            {
                result = SqlHelper.ExecuteScalar(conn,
                                        CommandType.Text,
                                        SqlQuery,
                                        new SqlParameter[] { paramCode });
            }
            else
            {
                result = SqlHelper.ExecuteScalar(bd.ConnectionString,
                                        CommandType.Text,
                                        SqlQuery,
                                        new SqlParameter[] { paramCode });
            }

            if (result != null)
                count = (int)result;

            // Aliases are counted only when no item has this exact lookup code.
            if (count == 0)
            {
                SqlQuery = "SELECT Count(*) From Alias WHERE Alias = @Code";

                if (conn != null)
                {
                    result = SqlHelper.ExecuteScalar(conn,
                                            CommandType.Text,
                                            SqlQuery,
                                            new SqlParameter[] { paramCode });
                }
                else
                {
                    result = SqlHelper.ExecuteScalar(bd.ConnectionString,
                                            CommandType.Text,
                                            SqlQuery,
                                            new SqlParameter[] { paramCode });
                }

                if (result != null)
                    count = (int)result;
            }

            return count;
        }

        /// <summary>Reads an Item using the Item ID.</summary>
        /// 	<remarks>
        /// 	Searches the Db and returns an Item with the matching Code
        /// 	or blank if not found.
        /// 		ID parameter contains an Item.ID
        /// 		The ID parameter is used in the WHERE clause
        /// 		SqlConnection conn parameter contains a connection object can be null
        /// 		DataReader is created with a SQLCommand to read the table
        /// 		If Item is found matching criteria it is returned.
        /// 		If Item not found the result is returned as a blank.
        /// 	<b>Item ID only , alias not checked.</b>
        /// 	</remarks>
        /// 	<param name="ID">An ID for Item.ID.</param>
        /// 	<param name="Inactive">A boolean parameter.</param>
        /// 	<param name="conn">A database connection, can be null.</param>
        /// 	<returns>An recItem structure of type Item.</returns>
        public recItem GetItem(int ID, bool Inactive, SqlConnection conn)
        {
            SqlDataReader DataR;
            SqlParameter param01;

            string SelItem;
            recItem _return = new recItem();

            param01 = new SqlParameter("@ID", ID);

            // With Inactive true, any item with this ID is read. With false, the added AND clause
            // excludes inactive items, so ID 5 stored with Inactive = 1 yields a blank record.
            if (Inactive)
                SelItem = string.Format("{0} {1}", SelItemWithAlias, "WHERE Item.ID = @ID");
            else
                SelItem = string.Format("{0} {1} AND (Inactive = 0)", SelItemWithAlias, "WHERE Item.ID = @ID");

            if (conn != null)
            {
                DataR = SqlHelper.ExecuteReader(conn,
                                        CommandType.Text,
                                        SelItem,
                                        new SqlParameter[] { param01 });
            }
            else
            {
                DataR = SqlHelper.ExecuteReader(bd.ConnectionString,
                                        CommandType.Text,
                                        SelItem,
                                        new SqlParameter[] { param01 });
            }

            // Only the first row is read. ReadItem copies it into the record created above; with
            // no row, the record stays blank.
            if (DataR.Read())
            {
                ReadItem(_return, DataR);
            }

            // An open reader blocks other commands on the same SqlConnection unless MARS is
            // enabled. Closing it here lets a caller that passed conn run its next query on that
            // connection.
            DataR.Close();
            return _return;
        }

        /// <summary>
        /// Copies one row of SelItemWithAlias into rItem by column position, so ordinals 0 to 22
        /// must line up with that query's select list. Only the department and category code and
        /// name are null-checked, because the LEFT JOINs can leave them empty. A null in any other
        /// column makes its typed getter throw.
        /// </summary>
        private void ReadItem(recItem rItem, SqlDataReader DataR)
        {
            rItem.ID = DataR.GetInt32(0);
            rItem.ItemLookupCode = DataR.GetString(1);
            rItem.Description = DataR.GetString(2);
            // ItemType is stored as a smallint and cast to the enum, so a stored value with no
            // matching enum member still passes through as a number.
            rItem.ItemType = (MELDADEX.APP.Core.Shared.Contracts.ItemType)DataR.GetInt16(3);
            rItem.Quantity = DataR.GetDouble(4);
            rItem.Committed = DataR.GetDouble(5);
            rItem.Price = DataR.GetDecimal(6);
            rItem.Cost = DataR.GetDecimal(7);
            rItem.DepartmentID = DataR.GetInt32(8);
            // A missing department row gives DBNull here, which is mapped to an empty string; the
            // category columns below work the same way.
            rItem.DepartmentCode = DataR.GetValue(9) == DBNull.Value ? "" : DataR.GetString(9);
            rItem.DepartmentName = DataR.GetValue(10) == DBNull.Value ? "" : DataR.GetString(10);
            rItem.CategoryID = DataR.GetInt32(11);
            rItem.CategoryCode = DataR.GetValue(12) == DBNull.Value ? "" : DataR.GetString(12);
            rItem.CategoryName = DataR.GetValue(13) == DBNull.Value ? "" : DataR.GetString(13);
            rItem.SupplierID = DataR.GetInt32(14);
            rItem.TaxID = DataR.GetInt32(15);
            rItem.Weight = DataR.GetDouble(16);
            rItem.Inactive = DataR.GetBoolean(17);
            rItem.DoNotOrder = DataR.GetBoolean(18);
            rItem.SerialNumberCount = DataR.GetInt32(19);
            // Column 20 is text: either the XML property value or 'false'. Convert.ToBoolean
            // accepts "true" or "false" in any letter case and throws FormatException for other
            // text such as "1".
            rItem.IsWholeNumber = Convert.ToBoolean(DataR.GetString(20));
            rItem.RestockLevel = DataR.GetDouble(21);
            rItem.ReorderPoint = DataR.GetDouble(22);
        }

        /// <summary>
        /// Finds one item class by key, with Mode choosing how to match. LKEY uses LIKE on
        /// ItemLookupCode with "%" appended, EKEY and SKEY compare ItemLookupCode exactly, and any
        /// other mode compares ID. An SKEY search that finds nothing is repeated once in LKEY mode,
        /// so "SHIRT" with no exact class falls back to "SHIRT%".
        /// </summary>
        public recItemClass GetItemClass(object Key, int Mode, SqlConnection conn)
        {
            SqlDataReader DataR;
            SqlParameter param01;

            string SelItemClass;
            string Key01;
            recItemClass _return = new recItemClass();

            switch (Mode)
            {
                // Key + TailANYCase joins the key's string form with "%", turning the search into
                // a prefix match.
                case KeyMode.LKEY:
                    param01 = new SqlParameter("@ID", Key + TailANYCase);
                    Key01 = "ItemLookupCode LIKE @ID";
                    break;
                case KeyMode.EKEY:
                case KeyMode.SKEY:
                    param01 = new SqlParameter("@ID", Key);
                    Key01 = "ItemLookupCode = @ID";
                    break;
                // Any other mode value is treated as an ID lookup, with Key bound as given.
                default:
                    param01 = new SqlParameter("@ID", Key);
                    Key01 = "ID = @ID";
                    break;
            }

            // The local SelItemClass hides the constant of the same name, so the class-qualified
            // DbRecord.SelItemClass is needed to reach the base query.
            SelItemClass = string.Format("{0} WHERE {1}", DbRecord.SelItemClass, Key01);
            if (conn != null)
            {
                DataR = SqlHelper.ExecuteReader(conn,
                                        CommandType.Text,
                                        SelItemClass,
                                        new SqlParameter[] { param01 });
            }
            else
            {
                DataR = SqlHelper.ExecuteReader(bd.ConnectionString,
                                        CommandType.Text,
                                        SelItemClass,
                                        new SqlParameter[] { param01 });
            }
            // Only the first row is used. In LKEY mode with several matches, the query has no
            // ORDER BY, so the server decides which row comes first.
            if (DataR.Read())
            {
                _return.ID = DataR.GetInt32(0);
                _return.ItemLookupCode = DataR.GetString(1);
                _return.Description = DataR.GetString(2);
                _return.ClassType = (MELDADEX.APP.Core.Shared.Contracts.ItemClassType)DataR.GetInt16(3);
                _return.Dimensions = DataR.GetInt16(4);
                _return.Title1 = DataR.GetString(5);
                _return.Title2 = DataR.GetString(6);
                _return.Title3 = DataR.GetString(7);
                _return.UseComponentPrice = DataR.GetBoolean(8);
            }

            DataR.Close();
            // ID 0 after the read means no row was found. Only SKEY retries, and the retry uses
            // LKEY, which never retries, so at most two queries run.
            if (_return.ID == 0 && Mode == KeyMode.SKEY)
            {
                _return = GetItemClass(Key, KeyMode.LKEY, conn);
            }

            return _return;
        }

        /// <summary>
        /// Uses the same key modes and SKEY-to-LKEY fallback as GetItemClass, matched on
        /// Supplier.Code.
        /// </summary>
        public recSupplier GetSupplier(object Key, int Mode, SqlConnection conn)
        {
            SqlDataReader DataR;
            SqlParameter param01;

            string SelSupplier;
            string Key01;
            recSupplier _return = new recSupplier();

            switch (Mode)
            {
                case KeyMode.LKEY:
                    param01 = new SqlParameter("@ID", Key + TailANYCase);
                    Key01 = "Code LIKE @ID";
                    break;
                case KeyMode.EKEY:
                case KeyMode.SKEY:
                    param01 = new SqlParameter("@ID", Key);
                    Key01 = "Code = @ID";
                    break;
                default:
                    param01 = new SqlParameter("@ID", Key);
                    Key01 = "ID = @ID";
                    break;
            }

            SelSupplier = string.Format("{0} WHERE {1}", DbRecord.SelSupplier, Key01);
            if (conn != null)
            {
                DataR = SqlHelper.ExecuteReader(conn,
                                        CommandType.Text,
                                        SelSupplier,
                                        new SqlParameter[] { param01 });
            }
            else
            {
                DataR = SqlHelper.ExecuteReader(bd.ConnectionString,
                                        CommandType.Text,
                                        SelSupplier,
                                        new SqlParameter[] { param01 });
            }
            // Columns 4 to 11 fill the nested Address object. The remaining columns map to
            // supplier fields at the same positions as in SelSupplier.
            if (DataR.Read())
            {
                _return.ID = DataR.GetInt32(0);
                _return.Code = DataR.GetString(1);
                _return.Name = DataR.GetString(2);
                _return.Contact = DataR.GetString(3);

                _return.Address.Address1 = DataR.GetString(4);
                _return.Address.Address2 = DataR.GetString(5);
                _return.Address.City = DataR.GetString(6);
                _return.Address.State = DataR.GetString(7);
                _return.Address.Zip = DataR.GetString(8);
                _return.Address.Country = DataR.GetString(9);
                _return.Address.Phone = DataR.GetString(10);
                _return.Address.Fax = DataR.GetString(11);
                _return.AccountNumber = DataR.GetString(12);
                _return.TaxNumber = DataR.GetString(13);
                _return.CurrencyID = DataR.GetInt32(14);
                _return.Terms = DataR.GetString(15);
                _return.Email = DataR.GetString(16);
                _return.WebPage = DataR.GetString(17);
            }
            DataR.Close();
            // The fallback replaces the blank record with the LKEY result, which may itself be
            // blank.
            if (_return.ID == 0 && Mode == KeyMode.SKEY)
            {
                _return = GetSupplier(Key, KeyMode.LKEY, conn);
            }

            return _return;
        }

        /// <summary>
        /// Reads the SupplierList row for one item and one supplier, where both IDs must match.
        /// With no row, the new record is returned unchanged. This method has no mode and no
        /// fallback.
        /// </summary>
        public recSupplierItem GetSupplierItem(int ItemID, int SupplierID, SqlConnection conn)
        {
            SqlDataReader DataR;
            SqlParameter[] param;

            string SelSupplierItem;
            recSupplierItem _return = new recSupplierItem();

            param = new SqlParameter[2];
            param[0] = new SqlParameter("@ItemID", ItemID);
            param[1] = new SqlParameter("@SupplierID", SupplierID);
            // Both values arrive through the two-element parameter array and bind by name to
            // @ItemID and @SupplierID in this query.
            SelSupplierItem = "SELECT ID, ItemID, SupplierID, Cost, TaxRate, ReorderNumber, MasterPackQuantity, MinimumOrder FROM SupplierList WHERE (ItemID = @ItemID) AND (SupplierID = @SupplierID) ";

            if (conn != null)
            {
                DataR = SqlHelper.ExecuteReader(conn,
                                        CommandType.Text,
                                        SelSupplierItem,
                                        param);
            }
            else
            {
                DataR = SqlHelper.ExecuteReader(bd.ConnectionString,
                                        CommandType.Text,
                                        SelSupplierItem,
                                        param);
            }
            if (DataR.Read())
            {
                _return.ID = DataR.GetInt32(0);
                _return.ItemID = DataR.GetInt32(1);
                _return.SupplierID = DataR.GetInt32(2);
                _return.Cost = DataR.GetDecimal(3);
                _return.TaxRate = DataR.GetDouble(4);
                _return.ReorderNumber = DataR.GetString(5);
                _return.MasterPackQuantity = DataR.GetInt32(6);
                _return.MinimumOrder = DataR.GetDouble(7);
            }
            DataR.Close();
            return _return;
        }

        /// <summary>
        /// Finds one customer by AccountNumber or ID, using the same key modes as GetItemClass,
        /// then attaches the customer's primary or first shipping address. In SKEY mode with no
        /// exact account, the whole lookup is repeated in LKEY mode, shipping address included.
        /// </summary>
        public recCustomer GetCustomer(object Key, int Mode, SqlConnection conn)
        {
            SqlDataReader DataR;
            SqlParameter param01;

            string SelCustomer;
            string Key01;
            recCustomer _return = new recCustomer();

            switch (Mode)
            {
                case KeyMode.LKEY:
                    // Example: key "100" becomes "100%", which matches accounts "100", "1001" and
                    // so on; the first row returned is used.
                    param01 = new SqlParameter("@ID", Key + TailANYCase);
                    Key01 = "AccountNumber LIKE @ID";
                    break;
                case KeyMode.EKEY:
                case KeyMode.SKEY:
                    param01 = new SqlParameter("@ID", Key);
                    Key01 = "AccountNumber = @ID";
                    break;
                default:
                    param01 = new SqlParameter("@ID", Key);
                    Key01 = "ID = @ID";
                    break;
            }

            SelCustomer = string.Format("{0} WHERE {1}", DbRecord.SelCustomer, Key01);
            if (conn != null)
            {
                DataR = SqlHelper.ExecuteReader(conn,
                                        CommandType.Text,
                                        SelCustomer,
                                        new SqlParameter[] { param01 });
            }
            else
            {
                DataR = SqlHelper.ExecuteReader(bd.ConnectionString,
                                        CommandType.Text,
                                        SelCustomer,
                                        new SqlParameter[] { param01 });
            }
            if (DataR.Read())
            {
                _return.ID = DataR.GetInt32(0);
                _return.Code = DataR.GetString(1);
                _return.LastName = DataR.GetString(2);
                _return.FirstName = DataR.GetString(3);
                _return.Company = DataR.GetString(4);

                // Columns 5 to 12 fill the nested Address in the order of SelCustomer.
                _return.Address.Address1 = DataR.GetString(5);
                _return.Address.Address2 = DataR.GetString(6);
                _return.Address.City = DataR.GetString(7);
                _return.Address.State = DataR.GetString(8);
                _return.Address.Zip = DataR.GetString(9);
                _return.Address.Country = DataR.GetString(10);
                _return.Address.Phone = DataR.GetString(11);
                _return.Address.Fax = DataR.GetString(12);

                _return.Global = DataR.GetBoolean(13);
                _return.AccountBalance = DataR.GetDecimal(14);
                _return.CreditLimit = DataR.GetDecimal(15);
                _return.Title = DataR.GetString(16);
                _return.Employee = DataR.GetBoolean(17);
                _return.EmailAddress = DataR.GetString(18);
                _return.TaxNumber = DataR.GetString(19);
            }
            DataR.Close();
            // The primary or first shipping address is loaded only when a customer row was found,
            // on the same connection choice as the customer read, once that reader is closed.
            if (_return.ID != 0)
                _return.firstShippingAddress = GetFirstShippingAddressByCustomerId(_return.ID, conn);
            // This check runs after the shipping-address step, which was skipped because ID was 0.
            // A customer found by the fallback therefore gets its address from the recursive call.
            if (_return.ID == 0 && Mode == KeyMode.SKEY)
            {
                _return = GetCustomer(Key, KeyMode.LKEY, conn);
            }

            return _return;
        }

        /// <summary>
        /// Reads one ShipTo row by its own ID. Unlike the customer-based lookup, it does not
        /// compute Setprimary, so that field keeps the value it had on the new record.
        /// </summary>
        public recShippingAddress GetShippingAddressById(object Key, SqlConnection conn)
        {
            SqlDataReader rdr;
            SqlParameter param01;
			  
            string SelShippingAddress;
            string Key01;
            recShippingAddress _return = new recShippingAddress();

            param01 = new SqlParameter("@ID", Key);
            Key01 = "ID = @ID";
            // The local variable hides the constant, so the class-qualified name fetches the base
            // query, and the WHERE clause is appended after its FROM ShipTo.
            SelShippingAddress = string.Format("{0} WHERE {1}", DbRecord.SelShippingAddress, Key01);

            if (conn != null)
            {
                rdr = SqlHelper.ExecuteReader(conn,
                                        CommandType.Text,
                                        SelShippingAddress,
                                        new SqlParameter[] { param01 });
            }
            else
            {
                rdr = SqlHelper.ExecuteReader(bd.ConnectionString,
                                        CommandType.Text,
                                        SelShippingAddress,
                                        new SqlParameter[] { param01 });
            }
            // Positions 2 to 10 are the ISNULL-wrapped columns, so GetString does not meet a
            // database null on them.
            if (rdr.Read())
            {
                _return.ID = rdr.GetInt32(0);
                _return.CustomerID = rdr.GetInt32(1);
                _return.rAddress.Address1 = rdr.GetString(2);
                _return.rAddress.Address2 = rdr.GetString(3);
                _return.rAddress.City = rdr.GetString(4);
                _return.rAddress.State = rdr.GetString(5);
                _return.rAddress.Zip = rdr.GetString(6);
                _return.rAddress.Phone = rdr.GetString(7);
                _return.rAddress.Fax = rdr.GetString(8);
                _return.rAddress.EmailAddress = rdr.GetString(9);
                _return.Name = rdr.GetString(10);
            }
            rdr.Close();

            return _return;
        }
		
        /// <summary>
        /// Returns the customer's primary ShipTo row if PrimaryShipToID points to one of its
        /// addresses; otherwise it returns the one with the lowest ID, through SelID's TOP 1 and
        /// ordering. A customer with no ShipTo rows gets a blank record.
        /// </summary>
        public recShippingAddress GetFirstShippingAddressByCustomerId(object Key, SqlConnection conn)
        {
            SqlDataReader rdr;
            SqlParameter param01;

            string SelShippingAddress;
            string Key01;

            recShippingAddress _return = new recShippingAddress();

            param01 = new SqlParameter("@ID", Key);
            Key01 = "[ShipTo].CustomerID = @ID";
            // string.Format places the condition inside SelID's subquery, giving "WHERE
            // [ShipTo].CustomerID = @ID) r ORDER BY ...". The filter therefore applies before TOP
            // 1 picks a row.
            SelShippingAddress = string.Format(SelID, Key01);
            if (conn != null)
            {
                rdr = SqlHelper.ExecuteReader(conn,
                                        CommandType.Text,
                                        SelShippingAddress,
                                        new SqlParameter[] { param01 });
            }
            else
            {
                rdr = SqlHelper.ExecuteReader(bd.ConnectionString,
                                        CommandType.Text,
                                        SelShippingAddress,
                                        new SqlParameter[] { param01 });
            }
            if (rdr.Read())
            {
                _return.ID = rdr.GetInt32(0);
                _return.CustomerID = rdr.GetInt32(1);
                _return.rAddress.Address1 = rdr.GetString(2);
                _return.rAddress.Address2 = rdr.GetString(3);
                _return.rAddress.City = rdr.GetString(4);
                _return.rAddress.State = rdr.GetString(5);
                _return.rAddress.Zip = rdr.GetString(6);
                _return.rAddress.Phone = rdr.GetString(7);
                _return.rAddress.Fax = rdr.GetString(8);
                _return.rAddress.EmailAddress = rdr.GetString(9);
                _return.Name = rdr.GetString(10);
                // Setprimary is 1 when this is the customer's primary address, and 0 when it was
                // picked only as the lowest ID.
                _return.Setprimary = rdr.GetInt32(11);
            }
            rdr.Close();
            return _return;
        }
        /// <summary>
        /// Uses the same key modes and SKEY fallback as GetItemClass, matched on the department
        /// code, and fills a recLookup with ID, Code and Name.
        /// </summary>
        public recLookup GetDepartment(object Key, int Mode, SqlConnection conn)
        {
            SqlDataReader DataR;
            SqlParameter param01;

            string SelDepartment;
            string Key01;
            recLookup _return = new recLookup();

            switch (Mode)
            {
                case KeyMode.LKEY:
                    param01 = new SqlParameter("@ID", Key + TailANYCase);
                    Key01 = "code LIKE @ID";
                    break;
                case KeyMode.EKEY:
                case KeyMode.SKEY:
                    param01 = new SqlParameter("@ID", Key);
                    Key01 = "code = @ID";
                    break;
                default:
                    param01 = new SqlParameter("@ID", Key);
                    Key01 = "ID = @ID";
                    break;
            }

            SelDepartment = string.Format("{0} WHERE {1}", DbRecord.SelDepartment, Key01);
            if (conn != null)
            {
                DataR = SqlHelper.ExecuteReader(conn,
                                        CommandType.Text,
                                        SelDepartment,
                                        new SqlParameter[] { param01 });
            }
            else
            {
                DataR = SqlHelper.ExecuteReader(bd.ConnectionString,
                                        CommandType.Text,
                                        SelDepartment,
                                        new SqlParameter[] { param01 });
            }
            if (DataR.Read())
            {
                _return.ID = DataR.GetInt32(0);
                _return.Code = DataR.GetString(1);
                _return.Name = DataR.GetString(2);
            }
            DataR.Close();
            // A blank record after an SKEY search triggers one LKEY retry. For example, "GROC"
            // fails as an exact code and then matches "GROCERY" by prefix.
            if (_return.ID == 0 && Mode == KeyMode.SKEY)
            {
                _return = GetDepartment(Key, KeyMode.LKEY, conn);
            }

            return _return;
        }
        /// <summary>
        /// Mirrors GetDepartment against the Category table, returning a recLookup of ID, Code and
        /// Name.
        /// </summary>
        public recLookup GetCategory(object Key, int Mode, SqlConnection conn)
        {
            SqlDataReader DataR;
            SqlParameter param01;

            string SelCategory;
            string Key01;
            recLookup _return = new recLookup();

            switch (Mode)
            {
                case KeyMode.LKEY:
                    param01 = new SqlParameter("@ID", Key + TailANYCase);
                    Key01 = "Code LIKE @ID";
                    break;
                case KeyMode.EKEY:
                case KeyMode.SKEY:
                    param01 = new SqlParameter("@ID", Key);
                    Key01 = "Code = @ID";
                    break;
                default:
                    param01 = new SqlParameter("@ID", Key);
                    Key01 = "ID = @ID";
                    break;
            }

            SelCategory = string.Format("{0} WHERE {1}", DbRecord.SelCategory, Key01);
            if (conn != null)
            {
                DataR = SqlHelper.ExecuteReader(conn,
                                        CommandType.Text,
                                        SelCategory,
                                        new SqlParameter[] { param01 });
            }
            else
            {
                DataR = SqlHelper.ExecuteReader(bd.ConnectionString,
                                        CommandType.Text,
                                        SelCategory,
                                        new SqlParameter[] { param01 });
            }
            if (DataR.Read())
            {
                _return.ID = DataR.GetInt32(0);
                _return.Code = DataR.GetString(1);
                _return.Name = DataR.GetString(2);
            }
            DataR.Close();
            // Only SKEY falls back, and the retry in LKEY mode does not recurse again.
            if (_return.ID == 0 && Mode == KeyMode.SKEY)
            {
                _return = GetCategory(Key, KeyMode.LKEY, conn);
            }

            return _return;
        }

        /// <summary>
        /// Reads one cashier by ID, joined to the login-role table, with no mode or fallback. An
        /// unknown ID returns the new record unchanged.
        /// </summary>
        public recCashier GetCashier(int ID, SqlConnection conn)
        {
            SqlDataReader DataR;
            SqlParameter paramID;
            recCashier _return = new recCashier();

            paramID = new SqlParameter("@ID", ID);

            if (conn != null)
            {
                DataR = SqlHelper.ExecuteReader(conn,
                                        CommandType.Text,
                                        SelCashier,
                                        new SqlParameter[] { paramID });

            }
            else
            {
                DataR = SqlHelper.ExecuteReader(bd.ConnectionString,
                                        CommandType.Text,
                                        SelCashier,
                                        new SqlParameter[] { paramID });

            }

            // The first seven columns are read by position with typed getters. The over-short
            // limits and role IDs are read by column name through Convert.
            if (DataR.Read())
            {
                _return.ID = DataR.GetInt32(0);
                _return.Number = DataR.GetString(1);
                _return.Name = DataR.GetString(2);
                _return.SecurityLevel = DataR.GetInt16(3);
                _return.Privileges = DataR.GetInt32(4);
                _return.Telephone = DataR.GetString(5);
                _return.EmailAddress = DataR.GetString(6);
                // Convert turns each boxed column value into the field's type. A database null in
                // the three over-short columns would make Convert throw InvalidCastException.
                _return.OverShortLimitType = Convert.ToInt16(DataR["OverShortLimitType"]);
                _return.MaxOverShortAmount = Convert.ToDecimal(DataR["MaxOverShortAmount"]);
                _return.MaxOverShortPercent = Convert.ToDouble(DataR["MaxOverShortPercent"]);
                // The two role IDs never arrive as null, because the query turns a missing role
                // row into 0.
                _return.ManagerRoleID = Convert.ToInt32(DataR["ManagerRoleID"]);
                _return.POSRoleID = Convert.ToInt32(DataR["POSRoleID"]);
            }
            // Closed before returning, so a connection passed in by the caller is free for its
            // next command.
            DataR.Close();

            return _return;
        }
    }
}
