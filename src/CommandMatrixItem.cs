/*
 * Wraps the SQL that maintains matrix item classes: dimensions and their attributes, the component
 * items of a class, the per-class attribute display order, supplier list rows and ItemExt entries.
 * Designer-built SqlCommand fields hold the statements and typed parameters. Each public method
 * rebinds one command to the caller's connection or transaction, copies values from its arguments
 * or a Hashtable into named parameters, and runs it. Reads take a SqlConnection and return a
 * filled DataSet or a flag. Writes take a SqlTransaction, so the caller decides when a group of
 * inserts, updates and deletes commits or rolls back. Because the command objects are reused, each
 * call overwrites the connection, transaction and parameter values left by the previous one.
 */
namespace MELDADEX.RMSPOP.DB
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections;

    /// <summary>
    /// Class CommandMatrixItem.
    /// </summary>
    /// <seealso cref="System.ComponentModel.Component" />
    public class CommandMatrixItem : System.ComponentModel.Component
    {
        /// <summary>
        /// InitializeComponent creates every command with conUpdateMatrixItem as its connection.
        /// The public methods replace Connection, and Transaction for writes, on each call, so that
        /// designer connection only matters until the first call. Commands with fixed parameter
        /// lists keep the same SqlParameter objects for the component's lifetime. Only the lot
        /// preview and lookup-code commands rebuild their parameters per call.
        /// </summary>
        private System.Data.SqlClient.SqlConnection conUpdateMatrixItem;
        private System.Data.SqlClient.SqlCommand cmdSelectDimensionFromID;
        private System.Data.SqlClient.SqlCommand cmdSelectMatrixItem;
        private System.Data.SqlClient.SqlCommand cmdSelectDimensionAttribute;
        private System.Data.SqlClient.SqlCommand cmdUpdateDimension;
        private System.Data.SqlClient.SqlCommand cmdInsertDimension;
        private System.Data.SqlClient.SqlCommand cmdUpdateDimensionAttribute;
        private System.Data.SqlClient.SqlCommand cmdInsertDimensionAttribute;
        private System.Data.SqlClient.SqlCommand cmdDeleteDimensionAttribute;
        private System.Data.SqlClient.SqlCommand cmdSelectComponentItems;
        private System.Data.SqlClient.SqlCommand cmdUpdateItemClass;
        private System.Data.SqlClient.SqlCommand cmdInsertItemClass;
        private System.Data.SqlClient.SqlCommand cmdUpdateCompItem;
        private System.Data.SqlClient.SqlCommand cmdInsertCompItem;
        private System.Data.SqlClient.SqlCommand cmdUpdateMatrixAttributeDisplayOrder;
        private System.Data.SqlClient.SqlCommand cmdInsertMatrixAttributeDisplayOrder;
        private System.Data.SqlClient.SqlCommand cmdIsDuplicateItemLookupCode;
        /// <summary>
        /// Its text holds no statement until SelectDuplicateLookupCodes builds the full query on
        /// each call.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdDuplicateLookupCode;
        private System.Data.SqlClient.SqlCommand cmdDeleteItemClassComponent;
        private System.Data.SqlClient.SqlCommand cmdDeleteFromMatrixAttributeDisplayOrder;
        private System.Data.SqlClient.SqlCommand cmdDeleteFromItemClass;
        private System.Data.SqlClient.SqlCommand cmdDeleteItemClassComponentByItemClassID;
        private System.Data.SqlClient.SqlCommand cmdSelectLotMatrixItemPreview;
        private System.Data.SqlClient.SqlCommand cmdDeleteDimension;
        private System.Data.SqlClient.SqlCommand cmdCheckDuplicateDimensionName;
        private System.Data.SqlClient.SqlCommand cmdCheckDuplicateDimensionName2;
        private System.Data.SqlClient.SqlCommand cmdDeleteDimensionAttributeByDimID;
        private System.Data.SqlClient.SqlCommand cmdDeleteFromMatrixAttributeDisplayOrderByItemClassID;
        private System.Data.SqlClient.SqlCommand cmdUpdateSupplierList;
        private System.Data.SqlClient.SqlCommand cmdInsertSupplierList;
        private System.Data.SqlClient.SqlCommand cmdDeleteSupplierList;
        private System.Data.SqlClient.SqlCommand cmdSelectSupplierList;
        private System.Data.SqlClient.SqlCommand cmdDeleteItemFromItemClassComponent;
        private System.Data.SqlClient.SqlConnection conInsertTextIntoItemExt;
        /// <summary>
        /// InitializeComponent gives this command parameters but no CommandText;
        /// InsertComponentItemInItemExtTable assigns the text before every run.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdInsertComponentItemInItemExt;
        private System.Data.SqlClient.SqlCommand cmdSelectItemExt;
        private System.Data.SqlClient.SqlCommand cmdItemExt;
        private System.Data.SqlClient.SqlCommand cmdCheckSuppID;

        /// <summary>
        /// Holds the row count from the most recent ExecuteNonQuery run by any of the update and
        /// delete methods. Each such call overwrites it and also returns the same number, so the
        /// return value carries the same information.
        /// </summary>
        private int iRowsAffected = 0;

        /// <summary>
        /// Designer container for child components; Dispose releases it when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandMatrixItem"/> class.
        /// </summary>
        public CommandMatrixItem()
        {
            // This call is required by the Windows.Forms Component Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandMatrixItem"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public CommandMatrixItem(System.ComponentModel.IContainer container)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            container.Add(this);
            // Every public method depends on the command fields this call creates. Without it
            // those fields are null, and the first property access on them throws
            // NullReferenceException.
            InitializeComponent();
        }
        #region "CheckDuplicateDimensionName"
        /// <summary>
        /// Returns every Dimension row whose Description equals Description, except the row whose
        /// Id equals ID; DimensionName is not compared. For example, editing dimension 7 with
        /// description "Size" finds other dimensions described as "Size" but never row 7 itself, so
        /// an empty first table means no other row uses that description. Fill opens a closed
        /// connection and closes it again afterwards, and leaves an already open one open.
        /// </summary>
        public DataSet CheckDuplicateDimensionName(SqlConnection con, string Description, int ID)
        {            
            cmdCheckDuplicateDimensionName.Connection = con;
            cmdCheckDuplicateDimensionName.Parameters["@ID"].Value = ID;
            cmdCheckDuplicateDimensionName.Parameters["@Description"].Value = Description;
            DataSet ds = new DataSet();
            SqlDataAdapter sda = new SqlDataAdapter(cmdCheckDuplicateDimensionName);
            sda.Fill(ds);
            return ds;
        }
        #endregion

        /// <summary>
        /// Matches rows whose DimensionName equals Name or whose Description equals Description,
        /// and excludes no Id. This suits a dimension that has no row yet. A row is returned when
        /// it matches on either field alone.
        /// </summary>
        public DataSet CheckDuplicateDimensionName2(SqlConnection con, string Name, string Description)
        {            
            cmdCheckDuplicateDimensionName2.Connection = con;
            cmdCheckDuplicateDimensionName2.Parameters["@Name"].Value = Name;
            cmdCheckDuplicateDimensionName2.Parameters["@Description"].Value = Description;
            DataSet ds = new DataSet();
            SqlDataAdapter sda = new SqlDataAdapter(cmdCheckDuplicateDimensionName2);
            sda.Fill(ds);
            return ds;
        }
        #region "SelectDimensionFromID"        
        public DataSet SelectDimensionFromID(SqlConnection con, int ID)
        {            
            cmdSelectDimensionFromID.Connection = con;
            cmdSelectDimensionFromID.Parameters["@ID"].Value = ID;
            DataSet ds = new DataSet();
            SqlDataAdapter sda = new SqlDataAdapter(cmdSelectDimensionFromID);
            sda.Fill(ds);
            return ds;
        }
        #endregion

        #region "SelectMatrixItem"        
        /// <summary>
        /// Selects the matrix item.
        /// </summary>
        /// <param name="con">The con.</param>
        /// <param name="ID">The identifier.</param>
        /// <returns>DataSet.</returns>
        public DataSet SelectMatrixItem(SqlConnection con, int ID)
        {            
            // Only the connection and @ID value change between calls. Each call gets a new
            // DataSet, while the command keeps the last ID until the next call.
            cmdSelectMatrixItem.Connection = con;
            cmdSelectMatrixItem.Parameters["@ID"].Value = ID;
            DataSet ds = new DataSet();
            SqlDataAdapter sda = new SqlDataAdapter(cmdSelectMatrixItem);
            sda.Fill(ds);
            return ds;
        }
        #endregion

        #region "SelectLotMatrixItemPreiview"        
        /// <summary>
        /// Selects the lot matrix item preiview.
        /// </summary>
        /// <param name="con">The con.</param>
        /// <param name="_ItemID">The _ item identifier.</param>
        /// <returns>DataSet.</returns>
        public DataSet SelectLotMatrixItemPreiview(SqlConnection con, string _ItemID)
        {            
            cmdSelectLotMatrixItemPreview.Connection = con;
            // The method appends a WHERE clause directly to this saved text, so the base select
            // must end where such a clause can follow.
            string _OldCommanText = cmdSelectLotMatrixItemPreview.CommandText;
            // Removes any leftover parameters, so only the @ItemIDn entries built below are sent.
            cmdSelectLotMatrixItemPreview.Parameters.Clear();
            ArrayList ids = SplitSqlValueList(_ItemID);
            string[] names = new string[ids.Count];
            for (int i = 0; i < ids.Count; i++)
            {
                names[i] = "@ItemID" + i;
                // Each value is parsed as an invariant-culture int; for "12, '40'" this gives
                // @ItemID0 = 12 and @ItemID1 = 40. A token such as "abc" or "1.5" throws
                // FormatException before the try block is entered. The text is then still
                // unchanged, and any parameters already added stay until the next call clears
                // them.
                cmdSelectLotMatrixItemPreview.Parameters.Add(names[i], SqlDbType.Int).Value = int.Parse((string)ids[i], System.Globalization.CultureInfo.InvariantCulture);
            }
            // At least one ID must be passed, because the IN list contains exactly the parsed
            // values. With two IDs the suffix is " WHERE Item.ID in (@ItemID0, @ItemID1)".
            cmdSelectLotMatrixItemPreview.CommandText = cmdSelectLotMatrixItemPreview.CommandText + " WHERE Item.ID in (" + string.Join(", ", names) + ")";
            DataSet ds = new DataSet();
            try
            {
                SqlDataAdapter sda = new SqlDataAdapter(cmdSelectLotMatrixItemPreview);
                sda.Fill(ds);
            }
            finally
            {
                // Restoring the saved text and clearing the parameters in finally stops WHERE
                // clauses from piling up across calls, even when Fill throws.
                cmdSelectLotMatrixItemPreview.CommandText = _OldCommanText;
                cmdSelectLotMatrixItemPreview.Parameters.Clear();
            }
            return ds;
        }
        #endregion

        #region "SelectDimensionAttribute"        
        /// <summary>
        /// Selects the dimension attributes.
        /// </summary>
        /// <param name="con">The con.</param>
        /// <param name="ItemID">The item identifier.</param>
        /// <returns>DataSet.</returns>
        public DataSet SelectDimensionAttributes(SqlConnection con, int ItemID)
        {            
            // The ItemID argument fills @ItemID. In InitializeComponent that parameter's source
            // column is ItemClassID, but source columns only affect DataAdapter updates, not this
            // direct fill.
            cmdSelectDimensionAttribute.Connection = con;
            cmdSelectDimensionAttribute.Parameters["@ItemID"].Value = ItemID;
            DataSet ds = new DataSet();
            SqlDataAdapter sda = new SqlDataAdapter(cmdSelectDimensionAttribute);
            sda.Fill(ds);
            return ds;
        }
        #endregion

        #region "UpdateDimension"       
        /// <summary>
        /// Updates the dimension.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="hsDim">The hs dim.</param>
        /// <returns>System.Int32.</returns>
        public int UpdateDimension(SqlTransaction tran, Hashtable hsDim)
        {
            // Both Connection and Transaction must be set. SqlClient refuses to run a command on a
            // connection with a pending local transaction unless the command's Transaction is that
            // transaction. Every transactional method below does the same.
            cmdUpdateDimension.Connection = tran.Connection;
            cmdUpdateDimension.Transaction = tran;
            cmdUpdateDimension.Parameters["@ID"].Value = hsDim["ID"];
            cmdUpdateDimension.Parameters["@DimensionName"].Value = hsDim["DimensionName"];
            // Values come straight from the Hashtable, whose string keys are case-sensitive; a
            // missing key yields null. Both text parameters are NVarChar(40), so SqlClient cuts
            // longer strings to 40 characters.
            cmdUpdateDimension.Parameters["@Description"].Value = hsDim["Description"];
            // Returns the number of Dimension rows updated, which is 0 when no row has that Id.
            iRowsAffected = cmdUpdateDimension.ExecuteNonQuery();
            return iRowsAffected;
        }
        #endregion

        #region "InsertDimension"       
        /// <summary>
        /// Inserts the dimension.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="hsDim">The hs dim.</param>
        /// <returns>System.Int32.</returns>
        public int InsertDimension(SqlTransaction tran, Hashtable hsDim)
        {
            // Runs inside the caller's transaction, so the new Id becomes permanent only when that
            // transaction commits. The returned Id is the value DimensionAttribute rows inserted
            // later in the same transaction need as DimensionID.
            cmdInsertDimension.Connection = tran.Connection;
            cmdInsertDimension.Transaction = tran;
            cmdInsertDimension.Parameters["@DimensionName"].Value = hsDim["DimensionName"];
            cmdInsertDimension.Parameters["@Description"].Value = hsDim["Description"];
            // The insert batch ends with SELECT SCOPE_IDENTITY(), which comes back as a
            // decimal. Convert.ToInt32 turns it into an int before the unboxing cast.
            object oVal = Convert.ToInt32(cmdInsertDimension.ExecuteScalar());
            int dimID = (Int32)oVal;
            return dimID;
        }
        #endregion
   
        #region "DeleteDimension"        
        /// <summary>
        /// Deletes the dimension.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="ID">The identifier.</param>
        /// <returns>System.Int32.</returns>
        public int DeleteDimension(SqlTransaction tran, int ID)
        {
            // Removes only the Dimension row. Its DimensionAttribute rows are removed separately
            // by DeleteDimensionAttributeByDimID, which takes the same ID.
            cmdDeleteDimension.Connection = tran.Connection;
            cmdDeleteDimension.Transaction = tran;
            cmdDeleteDimension.Parameters["@ID"].Value = ID;
            iRowsAffected = cmdDeleteDimension.ExecuteNonQuery();
            return iRowsAffected;
        }
        #endregion

        #region "UpdateDimensionAttribute"        
        /// <summary>
        /// Updates the dimension attribute.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="hsAttribute">The hs attribute.</param>
        /// <returns>System.Int32.</returns>
        public int UpdateDimensionAttribute(SqlTransaction tran, Hashtable hsAttribute)
        {
            // Rewrites Attribute, Code, DisplayOrder and DimensionId of the row whose Id equals
            // hsAttribute["ID"], so an attribute can also be moved to another dimension. Attribute
            // is NVarChar(60) and Code is NVarChar(5); longer values are truncated by SqlClient.
            cmdUpdateDimensionAttribute.Connection = tran.Connection;
            cmdUpdateDimensionAttribute.Transaction = tran;
            cmdUpdateDimensionAttribute.Parameters["@ID"].Value = hsAttribute["ID"];
            cmdUpdateDimensionAttribute.Parameters["@Attribute"].Value = hsAttribute["Attribute"];
            cmdUpdateDimensionAttribute.Parameters["@Code"].Value = hsAttribute["Code"];
            cmdUpdateDimensionAttribute.Parameters["@DimensionID"].Value = hsAttribute["DimensionID"];
            cmdUpdateDimensionAttribute.Parameters["@DisplayOrder"].Value = hsAttribute["DisplayOrder"];
            iRowsAffected = cmdUpdateDimensionAttribute.ExecuteNonQuery();
            return iRowsAffected;
        }
        #endregion

        #region "InsertDimensionAttribute"        
        /// <summary>
        /// Inserts the dimension attribute.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="hsAttribute">The hs attribute.</param>
        /// <returns>System.Int32.</returns>
        public int InsertDimensionAttribute(SqlTransaction tran, Hashtable hsAttribute)
        {
            // This statement has no identity select, so the method returns ExecuteNonQuery's row
            // count (1 for a successful insert) rather than a new ID.
            cmdInsertDimensionAttribute.Connection = tran.Connection;
            cmdInsertDimensionAttribute.Transaction = tran;
            cmdInsertDimensionAttribute.Parameters["@Attribute"].Value = hsAttribute["Attribute"];
            cmdInsertDimensionAttribute.Parameters["@Code"].Value = hsAttribute["Code"];
            cmdInsertDimensionAttribute.Parameters["@DimensionID"].Value = hsAttribute["DimensionID"];
            cmdInsertDimensionAttribute.Parameters["@DisplayOrder"].Value = hsAttribute["DisplayOrder"];
            iRowsAffected = cmdInsertDimensionAttribute.ExecuteNonQuery();
            return iRowsAffected;
        }
        #endregion

        #region DeleteDimensionAttributeByDimID
        public int DeleteDimensionAttributeByDimID(SqlTransaction tran, int ID)
        {
            // Deletes every attribute whose DimensionId equals ID and returns how many were
            // removed. A result of 0 is normal for a dimension without attributes.
            cmdDeleteDimensionAttributeByDimID.Connection = tran.Connection;
            cmdDeleteDimensionAttributeByDimID.Transaction = tran;
            cmdDeleteDimensionAttributeByDimID.Parameters["@DimId"].Value = ID;
            iRowsAffected = cmdDeleteDimensionAttributeByDimID.ExecuteNonQuery();
            return iRowsAffected;

        }
        #endregion

        #region "DeleteDimensionAttribute"        
        /// <summary>
        /// Deletes the dimension attribute.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="ID">The identifier.</param>
        /// <returns>System.Int32.</returns>
        public int DeleteDimensionAttribute(SqlTransaction tran, int ID)
        {
            // Deletes a single attribute by its own Id, whereas DeleteDimensionAttributeByDimID
            // clears a whole dimension.
            cmdDeleteDimensionAttribute.Connection = tran.Connection;
            cmdDeleteDimensionAttribute.Transaction = tran;
            cmdDeleteDimensionAttribute.Parameters["@ID"].Value = ID;
            iRowsAffected = cmdDeleteDimensionAttribute.ExecuteNonQuery();
            return iRowsAffected;
        }
        #endregion

        #region "SelectComponentItems"        
        /// <summary>
        /// Selects the component items.
        /// </summary>
        /// <param name="con">The con.</param>
        /// <param name="ItemClassID">The item class identifier.</param>
        /// <returns>DataSet.</returns>
        public DataSet SelectComponentItems(SqlConnection con, int ItemClassID)
        {            
            // The stored statement is filtered by @ItemClassID. Each call returns a new DataSet,
            // and the command keeps the last class ID as its parameter value.
            cmdSelectComponentItems.Connection = con;
            cmdSelectComponentItems.Parameters["@ItemClassID"].Value = ItemClassID;
            DataSet ds = new DataSet();
            SqlDataAdapter sda = new SqlDataAdapter(cmdSelectComponentItems);
            sda.Fill(ds);
            return ds;
        }
        #endregion
        #region SelectDuplicateLookupCodes
        public DataSet SelectDuplicateLookupCodes(SqlConnection con, string ItemLookupCode)
        {
            // ItemLookupCode is a comma list parsed by SplitSqlValueList. For "'A1', 'B2'" the
            // parameters @Code0 = A1 and @Code1 = B2 are added, and the same two names appear in
            // all three IN lists.
            cmdDuplicateLookupCode.Connection = con;
            cmdDuplicateLookupCode.Parameters.Clear();
            ArrayList codes = SplitSqlValueList(ItemLookupCode);
            string[] names = new string[codes.Count];
            for (int i = 0; i < codes.Count; i++)
            {
                names[i] = "@Code" + i;
                // AddWithValue types each parameter from its string, so the codes are sent as
                // NVarChar values rather than written into the SQL text.
                cmdDuplicateLookupCode.Parameters.AddWithValue(names[i], codes[i]);
            }
            string inList = string.Join(", ", names);
            // The UNION finds the codes in Item (with the real item ID), Alias and ItemClass. Rows
            // from the last two carry ID 0, which marks the code as used by an alias or a class
            // rather than an item. UNION also drops exact duplicate rows, so each ID/code pair
            // appears once. The text is rebuilt whole on every call, so nothing from the previous
            // call remains.
            cmdDuplicateLookupCode.CommandText = " Select ID , ItemLookupCode From Item Where ItemLookupCode in (" + inList + " )   Union Select 0 As ID , Alias As ItemLookupCode From Alias Where Alias in (" + inList + " )    Union Select 0 As ID , ItemLookupCode From ItemClass Where ItemLookupCode in (" + inList + " ) ";
            DataSet ds = new DataSet();
            SqlDataAdapter sda = new SqlDataAdapter(cmdDuplicateLookupCode);
            sda.Fill(ds);
            return ds;
        }

        /// <summary>
        /// Splits a SQL-style value list into plain strings. Commas and whitespace separate values.
        /// A value in single quotes, optionally prefixed N or n, keeps its commas and spaces, and a
        /// doubled quote inside it stands for one quote. Unquoted values run to the next comma. For
        /// example, "N'O''Neil', 12 ,'a,b'" gives "O'Neil", "12" and "a,b". A null or blank list
        /// gives an empty ArrayList.
        /// </summary>
        private static ArrayList SplitSqlValueList(string list)
        {
            ArrayList values = new ArrayList();
            if (list == null)
                return values;
            int i = 0;
            while (i < list.Length)
            {
                char c = list[i];
                if (char.IsWhiteSpace(c) || c == ',')
                {
                    i++;
                    continue;
                }
                // An N or n directly followed by a quote opens a quoted value. An N not followed
                // by a quote starts an ordinary unquoted value such as "Name".
                if ((c == 'N' || c == 'n') && i + 1 < list.Length && list[i + 1] == '\'')
                {
                    i++;
                    c = '\'';
                }
                if (c == '\'')
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    i++;
                    while (true)
                    {
                        // Reaching the end before the closing quote, as in "'abc", throws
                        // FormatException rather than returning a partial value.
                        if (i >= list.Length)
                            throw new FormatException("Unterminated value in list.");
                        if (list[i] == '\'')
                        {
                            // Two quotes in a row are an escaped quote: one is kept and both are
                            // skipped, so "'it''s'" yields "it's".
                            if (i + 1 < list.Length && list[i + 1] == '\'')
                            {
                                sb.Append('\'');
                                i += 2;
                                continue;
                            }
                            // After the closing quote the outer loop resumes. Any text right after
                            // it that is not a comma or whitespace, as in "'a'b", becomes a
                            // separate value "b".
                            i++;
                            break;
                        }
                        sb.Append(list[i]);
                        i++;
                    }
                    // Quoted values are not trimmed, so "' x '" keeps both of its spaces.
                    values.Add(sb.ToString());
                }
                else
                {
                    int start = i;
                    while (i < list.Length && list[i] != ',')
                        i++;
                    // Trim removes the spaces before the comma; leading spaces were already
                    // skipped by the whitespace check at the top of the loop.
                    values.Add(list.Substring(start, i - start).Trim());
                }
            }
            return values;
        }
        #endregion
        #region "UpdateItemClass"       
        /// <summary>
        /// Updates the item class.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="hsItemClass">The hs item class.</param>
        /// <returns>System.Int32.</returns>
        public int UpdateItemClass(SqlTransaction tran, Hashtable hsItemClass)
        {
            // Copies 21 fields from hsItemClass into the stored update, with the row chosen by
            // hsItemClass["ID"]. Keys must match the names used here exactly. A missing key sets
            // Value to null, which SqlClient does not send as SQL NULL, so that parameter counts
            // as not supplied. DBNull.Value is the way to store NULL.
            cmdUpdateItemClass.Connection = tran.Connection;
            cmdUpdateItemClass.Transaction = tran;
            cmdUpdateItemClass.Parameters["@Description"].Value = hsItemClass["Description"];
            cmdUpdateItemClass.Parameters["@Dimensions"].Value = hsItemClass["Dimensions"];
            cmdUpdateItemClass.Parameters["@Title1"].Value = hsItemClass["Title1"];
            cmdUpdateItemClass.Parameters["@Title2"].Value = hsItemClass["Title2"];
            cmdUpdateItemClass.Parameters["@Title3"].Value = hsItemClass["Title3"];
            cmdUpdateItemClass.Parameters["@ClassType"].Value = hsItemClass["ClassType"];
            cmdUpdateItemClass.Parameters["@UseComponentPrice"].Value = hsItemClass["UseComponentPrice"];
            cmdUpdateItemClass.Parameters["@ItemLookupCode"].Value = hsItemClass["ItemLookupCode"];
            cmdUpdateItemClass.Parameters["@Notes"].Value = hsItemClass["Notes"];
            cmdUpdateItemClass.Parameters["@DepartmentID"].Value = hsItemClass["DepartmentID"];
            cmdUpdateItemClass.Parameters["@CategoryID"].Value = hsItemClass["CategoryID"];
            cmdUpdateItemClass.Parameters["@Price"].Value = hsItemClass["Price"];
            cmdUpdateItemClass.Parameters["@Cost"].Value = hsItemClass["Cost"];
            cmdUpdateItemClass.Parameters["@SupplierID"].Value = hsItemClass["SupplierID"];
            cmdUpdateItemClass.Parameters["@BarcodeFormat"].Value = hsItemClass["BarcodeFormat"];
            cmdUpdateItemClass.Parameters["@SubDescription1"].Value = hsItemClass["SubDescription1"];
            cmdUpdateItemClass.Parameters["@SubDescription2"].Value = hsItemClass["SubDescription2"];
            cmdUpdateItemClass.Parameters["@SubDescription3"].Value = hsItemClass["SubDescription3"];
            cmdUpdateItemClass.Parameters["@TaxID"].Value = hsItemClass["TaxID"];
            cmdUpdateItemClass.Parameters["@ID"].Value = hsItemClass["ID"];
            cmdUpdateItemClass.Parameters["@HQID"].Value = hsItemClass["HQID"];
            iRowsAffected = cmdUpdateItemClass.ExecuteNonQuery();
            return iRowsAffected;
        }
        #endregion

        #region "InsertItemClass"        
        /// <summary>
        /// Inserts the item class.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="hsItemClass">The hs item class.</param>
        /// <returns>System.Int32.</returns>
        public int InsertItemClass(SqlTransaction tran, Hashtable hsItemClass)
        {
            // Takes the same keys as UpdateItemClass except ID and returns the scalar that the
            // stored insert produces, converted to int. When no result set comes back,
            // ExecuteScalar returns null and Convert.ToInt32 turns it into 0. A NULL result
            // arrives as DBNull.Value and makes Convert.ToInt32 throw InvalidCastException.
            cmdInsertItemClass.Connection = tran.Connection;
            cmdInsertItemClass.Transaction = tran;
            cmdInsertItemClass.Parameters["@Description"].Value = hsItemClass["Description"];
            cmdInsertItemClass.Parameters["@Dimensions"].Value = hsItemClass["Dimensions"];
            cmdInsertItemClass.Parameters["@Title1"].Value = hsItemClass["Title1"];
            cmdInsertItemClass.Parameters["@Title2"].Value = hsItemClass["Title2"];
            cmdInsertItemClass.Parameters["@Title3"].Value = hsItemClass["Title3"];
            cmdInsertItemClass.Parameters["@ClassType"].Value = hsItemClass["ClassType"];
            cmdInsertItemClass.Parameters["@UseComponentPrice"].Value = hsItemClass["UseComponentPrice"];
            cmdInsertItemClass.Parameters["@ItemLookupCode"].Value = hsItemClass["ItemLookupCode"];
            cmdInsertItemClass.Parameters["@Notes"].Value = hsItemClass["Notes"];
            cmdInsertItemClass.Parameters["@DepartmentID"].Value = hsItemClass["DepartmentID"];
            cmdInsertItemClass.Parameters["@CategoryID"].Value = hsItemClass["CategoryID"];
            cmdInsertItemClass.Parameters["@Price"].Value = hsItemClass["Price"];
            cmdInsertItemClass.Parameters["@Cost"].Value = hsItemClass["Cost"];
            cmdInsertItemClass.Parameters["@SupplierID"].Value = hsItemClass["SupplierID"];
            cmdInsertItemClass.Parameters["@BarcodeFormat"].Value = hsItemClass["BarcodeFormat"];
            cmdInsertItemClass.Parameters["@SubDescription1"].Value = hsItemClass["SubDescription1"];
            cmdInsertItemClass.Parameters["@SubDescription2"].Value = hsItemClass["SubDescription2"];
            cmdInsertItemClass.Parameters["@SubDescription3"].Value = hsItemClass["SubDescription3"];
            cmdInsertItemClass.Parameters["@TaxID"].Value = hsItemClass["TaxID"];            
            cmdInsertItemClass.Parameters["@HQID"].Value = hsItemClass["HQID"];
            // Convert.ToInt32 first turns a decimal or other numeric scalar into an int, which
            // lets the unboxing cast on the next line succeed; a decimal 15 becomes int 15.
            object oVal = Convert.ToInt32(cmdInsertItemClass.ExecuteScalar());
            int MatrixItemID = (Int32)oVal;
            return MatrixItemID;
        }
        #endregion

        #region "UpdateCompItem"        
        /// <summary>
        /// Updates the comp item.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="hsCompItem">The hs comp item.</param>
        /// <returns>System.Int32.</returns>
        public int UpdateComponentItem(SqlTransaction tran, Hashtable hsCompItem)
        {
            // Rewrites the ItemClassComponent data chosen by hsCompItem["ID"]: class, item, the
            // three details, quantity and price.
            cmdUpdateCompItem.Connection = tran.Connection;
            cmdUpdateCompItem.Transaction = tran;
            cmdUpdateCompItem.Parameters["@ItemClassID"].Value = hsCompItem["ItemClassID"];
            cmdUpdateCompItem.Parameters["@ItemID"].Value = hsCompItem["ItemID"];

            // A missing or null Detail value is stored as an empty string instead of being left
            // unsupplied. Quantity, Price and the IDs get no such default. Each Detail is
            // NVarChar(30).
            cmdUpdateCompItem.Parameters["@Detail1"].Value     = (hsCompItem["Detail1"] == null) ? "" : hsCompItem["Detail1"];
            cmdUpdateCompItem.Parameters["@Detail2"].Value     = (hsCompItem["Detail2"] == null) ? "" : hsCompItem["Detail2"];
            cmdUpdateCompItem.Parameters["@Detail3"].Value     = (hsCompItem["Detail3"] == null) ? "" : hsCompItem["Detail3"];

            cmdUpdateCompItem.Parameters["@Quantity"].Value = hsCompItem["Quantity"];
            cmdUpdateCompItem.Parameters["@Price"].Value = hsCompItem["Price"];

            cmdUpdateCompItem.Parameters["@ID"].Value = hsCompItem["ID"];
            iRowsAffected = cmdUpdateCompItem.ExecuteNonQuery();
            return iRowsAffected;
        }
        #endregion

        #region "InsertCompItem"        
        /// <summary>
        /// Inserts the comp item.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="hsCompItem">The hs comp item.</param>
        /// <returns>System.Int32.</returns>
        public int InsertComponentItem(SqlTransaction tran, Hashtable hsCompItem)
        {
            // Uses the same Detail defaults as UpdateComponentItem. It returns the stored insert's
            // scalar, converted the same way as in InsertItemClass.
            cmdInsertCompItem.Connection = tran.Connection;
            cmdInsertCompItem.Transaction = tran;
            cmdInsertCompItem.Parameters["@ItemClassID"].Value = hsCompItem["ItemClassID"];
            cmdInsertCompItem.Parameters["@ItemID"].Value = hsCompItem["ItemID"];
            cmdInsertCompItem.Parameters["@Detail1"].Value = (hsCompItem["Detail1"] == null) ? "" : hsCompItem["Detail1"];
            cmdInsertCompItem.Parameters["@Detail2"].Value = (hsCompItem["Detail2"] == null) ? "" : hsCompItem["Detail2"];
            cmdInsertCompItem.Parameters["@Detail3"].Value = (hsCompItem["Detail3"] == null) ? "" : hsCompItem["Detail3"];
            cmdInsertCompItem.Parameters["@Quantity"].Value = hsCompItem["Quantity"];
            cmdInsertCompItem.Parameters["@Price"].Value = hsCompItem["Price"];
            object insertedID = Convert.ToInt32(cmdInsertCompItem.ExecuteScalar());
            int iNewID = (Int32)insertedID;
            return iNewID;
        }
        #endregion

        #region "SelectSupplierListID"        
        /// <summary>
        /// Selects the supplier list identifier.
        /// </summary>
        /// <param name="trans">The trans.</param>
        /// <param name="ItemID">The item identifier.</param>
        /// <returns>DataSet.</returns>
        public DataSet SelectSupplierListID(SqlTransaction trans, int ItemID)
        {            
            // Reads through the caller's transaction, so supplier rows inserted or deleted earlier
            // in that same transaction are already visible. Because the statement reads
            // SupplierList WITH (NOLOCK), rows written by other, uncommitted transactions can also
            // appear.
            cmdSelectSupplierList.Connection = trans.Connection;
            cmdSelectSupplierList.Transaction = trans;
            cmdSelectSupplierList.Parameters["@ItemID"].Value = ItemID;
            DataSet ds = new DataSet();
            SqlDataAdapter sda = new SqlDataAdapter(cmdSelectSupplierList);
            sda.Fill(ds);
            return ds;
        }
        #endregion

        #region"DeleteSupplierList"        
        /// <summary>
        /// Deletes the supplier list.
        /// </summary>
        /// <param name="trans">The trans.</param>
        /// <param name="ID">The identifier.</param>
        /// <returns>System.Int32.</returns>
        public int DeleteSupplierList(SqlTransaction trans, int ID)
        {
            // Deletes one SupplierList row by its ID; DeleteSupplierListEntryByItemId instead
            // deletes by an item and supplier pair.
            cmdDeleteSupplierList.Connection = trans.Connection;
            cmdDeleteSupplierList.Transaction = trans;
            cmdDeleteSupplierList.Parameters["@ID"].Value = ID;
            iRowsAffected = cmdDeleteSupplierList.ExecuteNonQuery();
            return iRowsAffected;
        }
        #endregion

        #region"InsertSupplierList"        
        /// <summary>
        /// Inserts the supplier list.
        /// </summary>
        /// <param name="trans">The trans.</param>
        /// <param name="hsSupplierList">The hs supplier list.</param>
        /// <returns>System.Int32.</returns>
        public int InsertSupplierList(SqlTransaction trans, Hashtable hsSupplierList)
        {
            // Expects the keys MinimumOrder, ItemID, SupplierID, Cost, ReorderNumber,
            // MasterPackQuantity and TaxRate. The stored insert's scalar result is converted as in
            // InsertItemClass and returned.
            cmdInsertSupplierList.Connection = trans.Connection;
            cmdInsertSupplierList.Transaction = trans;
            cmdInsertSupplierList.Parameters["@MinimumOrder"].Value = hsSupplierList["MinimumOrder"];
            cmdInsertSupplierList.Parameters["@ItemID"].Value = hsSupplierList["ItemID"];
            cmdInsertSupplierList.Parameters["@SupplierID"].Value = hsSupplierList["SupplierID"];
            cmdInsertSupplierList.Parameters["@Cost"].Value = hsSupplierList["Cost"];
            cmdInsertSupplierList.Parameters["@ReorderNumber"].Value = hsSupplierList["ReorderNumber"];
            cmdInsertSupplierList.Parameters["@MasterPackQuantity"].Value = hsSupplierList["MasterPackQuantity"];
            cmdInsertSupplierList.Parameters["@TaxRate"].Value = hsSupplierList["TaxRate"];
            object oVal = Convert.ToInt32(cmdInsertSupplierList.ExecuteScalar());
            int newID = (Int32)oVal;
            return newID;
        }
        #endregion

        #region "UpdateMatrixAttribute"        
        /// <summary>
        /// Updates the matrix attribute display order.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="hsMatrix">The hs matrix.</param>
        /// <returns>System.Int32.</returns>
        public int UpdateMatrixAttributeDisplayOrder(SqlTransaction tran, Hashtable hsMatrix)
        {
            // Updates the MatrixAttributeDisplayOrder data chosen by hsMatrix["ID"], using the
            // keys ItemClassID, Dimension, Attribute, Code, DisplayOrder, Inactive and ID.
            // Attribute is NVarChar(30) here, narrower than the 60 used for DimensionAttribute, so
            // longer attribute text is truncated.
            cmdUpdateMatrixAttributeDisplayOrder.Connection = tran.Connection;
            cmdUpdateMatrixAttributeDisplayOrder.Transaction = tran;
            cmdUpdateMatrixAttributeDisplayOrder.Parameters["@ItemClassID"].Value = hsMatrix["ItemClassID"];
            cmdUpdateMatrixAttributeDisplayOrder.Parameters["@Dimension"].Value = hsMatrix["Dimension"];
            cmdUpdateMatrixAttributeDisplayOrder.Parameters["@Attribute"].Value = hsMatrix["Attribute"];
            cmdUpdateMatrixAttributeDisplayOrder.Parameters["@Attribute"].Value = hsMatrix["Attribute"];
            cmdUpdateMatrixAttributeDisplayOrder.Parameters["@Code"].Value = hsMatrix["Code"];
            cmdUpdateMatrixAttributeDisplayOrder.Parameters["@DisplayOrder"].Value = hsMatrix["DisplayOrder"];
            cmdUpdateMatrixAttributeDisplayOrder.Parameters["@Inactive"].Value = hsMatrix["Inactive"];
            cmdUpdateMatrixAttributeDisplayOrder.Parameters["@ID"].Value = hsMatrix["ID"];
            iRowsAffected = cmdUpdateMatrixAttributeDisplayOrder.ExecuteNonQuery();
            return iRowsAffected;
        }
        #endregion

        #region "InsertMatrixAttribute"        
        /// <summary>
        /// Inserts the matrix attribute display order.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="hsMatrix">The hs matrix.</param>
        /// <returns>System.Int32.</returns>
        public int InsertMatrixAttributeDisplayOrder(SqlTransaction tran, Hashtable hsMatrix)
        {
            // Takes HQID where the update takes ID. The stored insert's scalar result is converted
            // as in InsertItemClass and returned.
            cmdInsertMatrixAttributeDisplayOrder.Connection = tran.Connection;
            cmdInsertMatrixAttributeDisplayOrder.Transaction = tran;
            cmdInsertMatrixAttributeDisplayOrder.Parameters["@ItemClassID"].Value = hsMatrix["ItemClassID"];
            cmdInsertMatrixAttributeDisplayOrder.Parameters["@Dimension"].Value = hsMatrix["Dimension"];
            cmdInsertMatrixAttributeDisplayOrder.Parameters["@Attribute"].Value = hsMatrix["Attribute"];
            cmdInsertMatrixAttributeDisplayOrder.Parameters["@Attribute"].Value = hsMatrix["Attribute"];
            cmdInsertMatrixAttributeDisplayOrder.Parameters["@Code"].Value = hsMatrix["Code"];
            cmdInsertMatrixAttributeDisplayOrder.Parameters["@DisplayOrder"].Value = hsMatrix["DisplayOrder"];
            cmdInsertMatrixAttributeDisplayOrder.Parameters["@Inactive"].Value = hsMatrix["Inactive"];
            cmdInsertMatrixAttributeDisplayOrder.Parameters["@HQID"].Value = hsMatrix["HQID"];
            object oVal = Convert.ToInt32(cmdInsertMatrixAttributeDisplayOrder.ExecuteScalar());
            int newID = (Int32)oVal;
            return newID;
        }
        #endregion
        #region "IsDuplicateItemLookupCode"
        /// <summary>
        /// Determines whether [is duplicate lookup code] [the specified con].
        /// </summary>
        /// <param name="con">The con.</param>
        /// <param name="LookupCode">The lookup code.</param>        
        /// <returns><c>true</c> if [is duplicate lookup code] [the specified con]; otherwise, <c>false</c>.</returns>
        public bool IsDuplicateLookupCode(SqlConnection con, string LookupCode, int ID)
        {
            SqlDataReader dlc;
            bool hasrows;
            bool retVal = false;
            cmdIsDuplicateItemLookupCode.Connection = con;
            cmdIsDuplicateItemLookupCode.Parameters["@ItemLookupCode"].Value = LookupCode;
            cmdIsDuplicateItemLookupCode.Parameters["@ID"].Value = ID;
            // ExecuteReader needs con to be open already; unlike Fill, it does not open the
            // connection itself. Any row at all makes the result true.
            dlc = cmdIsDuplicateItemLookupCode.ExecuteReader();
            hasrows = dlc.HasRows;
            if (hasrows)
            {
                retVal = true;
            }
            // Closing the reader frees the connection for the next command, since a connection
            // without multiple active result sets allows only one open reader.
            dlc.Close();
            return retVal;
        }
        #endregion
        #region "DeleteItemClassComponent"        
        /// <summary>
        /// Deletes the item class component.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="ComponentID">The component identifier.</param>
        /// <returns>System.Int32.</returns>
        public int DeleteItemClassComponent(SqlTransaction tran, int ComponentID)
        {
            // Deletes one ItemClassComponent row by its own ID. DeleteFromItemClassComponent
            // removes all rows of a class, and DeleteSelectedItemFromItemClassComp removes one
            // item from one class.
            cmdDeleteItemClassComponent.Connection = tran.Connection;
            cmdDeleteItemClassComponent.Transaction = tran;
            cmdDeleteItemClassComponent.Parameters["@ID"].Value = ComponentID;
            iRowsAffected = cmdDeleteItemClassComponent.ExecuteNonQuery();
            return iRowsAffected;
        }
        #endregion

        #region"DelFromMatrixAttrDispOrderByItemClassID"
        public int DelFromMatrixAttrDispOrderByItemClassID(SqlTransaction tran, int ItemClassID)
        {
            // Clears every display-order row of the class and returns how many were removed;
            // DeleteFromMatrixAttributeDisplayOrer removes a single row by its ID.
            cmdDeleteFromMatrixAttributeDisplayOrderByItemClassID.Connection = tran.Connection;
            cmdDeleteFromMatrixAttributeDisplayOrderByItemClassID.Transaction = tran;
            cmdDeleteFromMatrixAttributeDisplayOrderByItemClassID.Parameters["@ItemClassID"].Value = ItemClassID;
            iRowsAffected = cmdDeleteFromMatrixAttributeDisplayOrderByItemClassID.ExecuteNonQuery();
            return iRowsAffected;

        }
        #endregion

        #region"DeleteFromMatrixAttributeDisplayOrer"        
        /// <summary>
        /// Deletes the matrix attribute display order.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="MatrixAttDispID">The matrix att disp identifier.</param>
        /// <returns>System.Int32.</returns>
        public int DeleteFromMatrixAttributeDisplayOrer(SqlTransaction tran, int MatrixAttDispID)
        {
            // MatrixAttDispID is the MatrixAttributeDisplayOrder row ID, not an item class ID.
            cmdDeleteFromMatrixAttributeDisplayOrder.Connection = tran.Connection;
            cmdDeleteFromMatrixAttributeDisplayOrder.Transaction = tran;
            cmdDeleteFromMatrixAttributeDisplayOrder.Parameters["@ID"].Value = MatrixAttDispID;
            iRowsAffected = cmdDeleteFromMatrixAttributeDisplayOrder.ExecuteNonQuery();
            return iRowsAffected;
        }

        #endregion

        #region "DeleteFromItemClass"        
        /// <summary>
        /// Deletes from item class.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="ID">The identifier.</param>
        /// <returns>System.Int32.</returns>
        public int DeleteFromItemClass(SqlTransaction tran, int ID)
        {
            // Deletes only the ItemClass row. Its component and display-order rows have their own
            // delete methods, which take the same class ID.
            cmdDeleteFromItemClass.Connection = tran.Connection;
            cmdDeleteFromItemClass.Transaction = tran;
            cmdDeleteFromItemClass.Parameters["@ID"].Value = ID;
            iRowsAffected = cmdDeleteFromItemClass.ExecuteNonQuery();
            return iRowsAffected;
        }
        #endregion

        #region "DeleteFromItemClassComponent"
        /// <summary>
        /// Deletes all components of the item class.
        /// </summary>
        /// <param name="tran">The tran.</param>
        /// <param name="ItemClassID">The item class identifier.</param>
        /// <returns>System.Int32.</returns>
        public int DeleteFromItemClassComponent(SqlTransaction tran, int ItemClassID)
        {
            // The parameter is named @ID, but the statement compares it with ItemClassID, so the
            // argument must be the class ID, not a component row ID.
            cmdDeleteItemClassComponentByItemClassID.Connection = tran.Connection;
            cmdDeleteItemClassComponentByItemClassID.Transaction = tran;
            cmdDeleteItemClassComponentByItemClassID.Parameters["@ID"].Value = ItemClassID;
            iRowsAffected = cmdDeleteItemClassComponentByItemClassID.ExecuteNonQuery();
            return iRowsAffected;
        }
        #endregion
        #region "DeleteSelectedItemFromItemClassComp"
        /// <summary>
        /// Deletes Seleted item from item class component table
        /// </summary>
        public int DeleteSelectedItemFromItemClassComp(SqlTransaction tran, int ItemID, int itemClassId)
        {
            // Both conditions must match, so an item used in several classes loses only its row
            // for itemClassId.
            cmdDeleteItemFromItemClassComponent.Connection = tran.Connection;
            cmdDeleteItemFromItemClassComponent.Transaction = tran;
            cmdDeleteItemFromItemClassComponent.Parameters["@ItemID"].Value = ItemID;
            cmdDeleteItemFromItemClassComponent.Parameters["@ItemClassId"].Value = itemClassId;
            iRowsAffected = cmdDeleteItemFromItemClassComponent.ExecuteNonQuery();
            return iRowsAffected;
        }
        #endregion
        #region "InsertComponentItemInItemExtTable"        
        public void InsertComponentItemInItemExtTable(SqlTransaction tran, int ItemId)
        {
            // Adds an ItemExt row for ItemId whose XML holds one extended property, WholeNumber,
            // set to true.
            cmdInsertComponentItemInItemExt.Connection = tran.Connection;
            cmdInsertComponentItemInItemExt.Transaction = tran;
            string xmlData = "<ExtendedProperties><Property Name = \"WholeNumber\" Type = \"System.Boolean\">true</Property></ExtendedProperties>";
            // Each call inserts a new row without looking for an existing one;
            // CheckComponentItemInItemExt can be called first to test for a row.
            cmdInsertComponentItemInItemExt.CommandText = "Insert Into ItemExt (ItemId, XmlData) Values(@ItemId, CONVERT(XML,@XmlData))";
            cmdInsertComponentItemInItemExt.Parameters["@ItemId"].Value = ItemId;
            cmdInsertComponentItemInItemExt.Parameters["@XmlData"].Value = xmlData;
            object oVal = Convert.ToInt32(cmdInsertComponentItemInItemExt.ExecuteScalar());
        }
        #endregion
        #region "CheckComponentItemInItemExt"

        public int CheckComponentItemInItemExt(SqlTransaction tran, int ItemId)
        {
            // Returns 1 if at least one ItemExt row has this ItemId and 0 otherwise; two matching
            // rows still give 1. Fill creates the table from the result's schema even when no rows
            // come back, so Tables[0] exists in both cases.
            cmdItemExt.Connection = tran.Connection;
            cmdItemExt.Transaction = tran;
            DataSet ds = new DataSet();
            cmdItemExt.CommandText = "Select * from ItemExt where ItemId = @ItemId";
            cmdItemExt.Parameters["@ItemId"].Value = ItemId;
            SqlDataAdapter sda = new SqlDataAdapter(cmdItemExt);
            sda.Fill(ds);
            bool isRowPresent = ds.Tables[0].Rows.Count > 0;
            if (isRowPresent)
                return 1;
            else
                return 0;
        }
        #endregion

        #region"DeleteSuplierListEntryByItemId"
        public int DeleteSupplierListEntryByItemId(SqlTransaction tran,int itemID,int SuppID)
        {
            
            // Writes the two ints into the statement text and runs a new SqlCommand on the
            // transaction's connection. For example, itemID 15 and SuppID 3 give "DELETE FROM
            // SUPPLIERLIST WHERE  ITEMID=15 AND SupplierID =3". The deleted row count is returned.
            string strDelete = string.Format("DELETE FROM SUPPLIERLIST WHERE  ITEMID={0} AND SupplierID ={1}", itemID, SuppID);
            SqlCommand Cmd = new SqlCommand(strDelete, tran.Connection);
            Cmd.Transaction = tran;
            int x = Cmd.ExecuteNonQuery();
            return x;
        }

        #endregion

        #region "Check Supplier in SupplierList table"

        public int CheckSupplierListwithItemID_nd_SupplierID(SqlTransaction tran, int ItemId, int supplierID)
        {
            // Follows the same 1/0 pattern as CheckComponentItemInItemExt, matching on both ItemId
            // and supplierID. It reads inside the transaction, so a row deleted earlier in that
            // transaction no longer counts.
            cmdCheckSuppID.Connection = tran.Connection;
            cmdCheckSuppID.Transaction = tran;
            DataSet ds = new DataSet();
            cmdCheckSuppID.CommandText = "Select * from SupplierList where ItemId = @ItemId and SupplierID = @supplierID";
            cmdCheckSuppID.Parameters["@ItemId"].Value = ItemId;
            cmdCheckSuppID.Parameters["@supplierID"].Value = supplierID;
            SqlDataAdapter sda = new SqlDataAdapter(cmdCheckSuppID);
            sda.Fill(ds);
            bool isRowPresent = ds.Tables[0].Rows.Count > 0;
            if (isRowPresent)
                return 1;
            else
                return 0;
        }
        #endregion

        /// <summary>
        /// Gets the maximum dimension count.
        /// </summary>
        /// <param name="con">The con.</param>
        /// <param name="ItemClassId">The item class identifier.</param>
        /// <returns>System.Int32.</returns>
        public int GetMaxDimensionCount(SqlConnection con, int ItemClassId)
        {
            // Builds a fresh command on each call instead of using a designer field. For a class
            // whose display-order rows have Dimension 1, 2 and 3, the result is 3.
            SqlCommand cmdGetMaxDimeCount = new SqlCommand();
            cmdGetMaxDimeCount.Connection = con;
            cmdGetMaxDimeCount.CommandText = "SELECT MAX(Dimension) FROM MatrixAttributeDisplayOrder WHERE ItemClassID = @ItemClassID";
            cmdGetMaxDimeCount.Parameters.AddWithValue("@ItemClassID", ItemClassId);
            // When the class has no rows, MAX yields NULL and the count is 0. The connection must
            // be open before ExecuteScalar.
            object oDimeCount = cmdGetMaxDimeCount.ExecuteScalar();
            int _MatrixMaxDimeCount = oDimeCount == DBNull.Value ? 0 : Convert.ToInt32(oDimeCount);
            return _MatrixMaxDimeCount;

        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.ComponentModel.Component" /> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only when disposing is true, which means Dispose() was
            // called rather than a finalizer. The base class then removes the component from its
            // container.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandMatrixItem));
            this.conUpdateMatrixItem = new System.Data.SqlClient.SqlConnection();
            this.cmdSelectDimensionFromID = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectMatrixItem = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectDimensionAttribute = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateDimension = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertDimension = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateDimensionAttribute = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertDimensionAttribute = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteDimensionAttribute = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectComponentItems = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateItemClass = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertItemClass = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateCompItem = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertCompItem = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateMatrixAttributeDisplayOrder = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertMatrixAttributeDisplayOrder = new System.Data.SqlClient.SqlCommand();
            this.cmdIsDuplicateItemLookupCode = new System.Data.SqlClient.SqlCommand();
            this.cmdDuplicateLookupCode = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteItemClassComponent = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteFromMatrixAttributeDisplayOrder = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteFromItemClass = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteItemClassComponentByItemClassID = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectLotMatrixItemPreview = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteDimension = new System.Data.SqlClient.SqlCommand();
            this.cmdCheckDuplicateDimensionName = new System.Data.SqlClient.SqlCommand();
            this.cmdCheckDuplicateDimensionName2 = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteDimensionAttributeByDimID = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteFromMatrixAttributeDisplayOrderByItemClassID = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateSupplierList = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertSupplierList = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteSupplierList = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectSupplierList = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteItemFromItemClassComponent = new System.Data.SqlClient.SqlCommand();
            this.conInsertTextIntoItemExt = new System.Data.SqlClient.SqlConnection();
            this.cmdInsertComponentItemInItemExt = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectItemExt = new System.Data.SqlClient.SqlCommand();
            this.cmdItemExt = new System.Data.SqlClient.SqlCommand();
            this.cmdCheckSuppID = new System.Data.SqlClient.SqlCommand();

            this.conUpdateMatrixItem.ConnectionString = "Data Source=sqlserver.example\\SQL2016;Initial Catalog=store_db;User ID=sa";
            this.conUpdateMatrixItem.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdSelectDimensionFromID
            // 
            this.cmdSelectDimensionFromID.CommandText = ((string)(resources.GetObject("cmdSelectDimensionFromID.CommandText")));
            this.cmdSelectDimensionFromID.Connection = this.conUpdateMatrixItem;
            this.cmdSelectDimensionFromID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "DID")});
            // 
            // cmdSelectMatrixItem
            // 
            this.cmdSelectMatrixItem.CommandText = ((string)(resources.GetObject("cmdSelectMatrixItem.CommandText")));
            this.cmdSelectMatrixItem.Connection = this.conUpdateMatrixItem;
            this.cmdSelectMatrixItem.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmdSelectDimensionAttribute
            // 
            this.cmdSelectDimensionAttribute.CommandText = ((string)(resources.GetObject("cmdSelectDimensionAttribute.CommandText")));
            this.cmdSelectDimensionAttribute.Connection = this.conUpdateMatrixItem;
            this.cmdSelectDimensionAttribute.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemClassID")});
            // 
            // cmdUpdateDimension
            // 
            this.cmdUpdateDimension.CommandText = "UPDATE    Dimension\r\nSET              DimensionName = @DimensionName, Description = @Descri" +
    "ption\r\nWHERE     (Id = @ID)";
            this.cmdUpdateDimension.Connection = this.conUpdateMatrixItem;
            this.cmdUpdateDimension.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@DimensionName", System.Data.SqlDbType.NVarChar, 40, "DimensionName"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 40, "Description"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Id", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdInsertDimension
            // 
            this.cmdInsertDimension.CommandText = @"Insert Into Dimension(DimensionName , Description) Values
(@DimensionName ,@Description)
Select SCOPE_IDENTITY()";
            this.cmdInsertDimension.Connection = this.conUpdateMatrixItem;
            this.cmdInsertDimension.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@DimensionName", System.Data.SqlDbType.NVarChar, 40, "DimensionName"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 40, "Description")});
            // 
            // cmdUpdateDimensionAttribute
            // 
            this.cmdUpdateDimensionAttribute.CommandText = "UPDATE    DimensionAttribute\r\nSET              Attribute = @Attribute, Code = @C" +
    "ode, DisplayOrder = @DisplayOrder, DimensionId = @DimensionID\r\nWHERE     (Id = @ID)" +
    "";
            this.cmdUpdateDimensionAttribute.Connection = this.conUpdateMatrixItem;
            this.cmdUpdateDimensionAttribute.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Attribute", System.Data.SqlDbType.NVarChar, 60, "Attribute"),
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 5, "Code"),
            new System.Data.SqlClient.SqlParameter("@DisplayOrder", System.Data.SqlDbType.Int, 4, "DisplayOrder"),
            new System.Data.SqlClient.SqlParameter("@DimensionID", System.Data.SqlDbType.Int, 4, "DimensionId"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Id", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdInsertDimensionAttribute
            // 
            this.cmdInsertDimensionAttribute.CommandText = "INSERT INTO DimensionAttribute\r\n                      (Attribute, Code, DisplayO" +
    "rder, DimensionId)\r\nVALUES     (@Attribute,@Code,@DisplayOrder,@DimensionID)";
            this.cmdInsertDimensionAttribute.Connection = this.conUpdateMatrixItem;
            this.cmdInsertDimensionAttribute.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Attribute", System.Data.SqlDbType.NVarChar, 60, "Attribute"),
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 5, "Code"),
            new System.Data.SqlClient.SqlParameter("@DisplayOrder", System.Data.SqlDbType.Int, 4, "DisplayOrder"),
            new System.Data.SqlClient.SqlParameter("@DimensionID", System.Data.SqlDbType.Int, 4, "DimensionId")});
            // 
            // cmdDeleteDimensionAttribute
            // 
            this.cmdDeleteDimensionAttribute.CommandText = "DELETE FROM DimensionAttribute\r\nWHERE     (Id = @ID)";
            this.cmdDeleteDimensionAttribute.Connection = this.conUpdateMatrixItem;
            this.cmdDeleteDimensionAttribute.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Id", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdSelectComponentItems
            // 
            this.cmdSelectComponentItems.CommandText = ((string)(resources.GetObject("cmdSelectComponentItems.CommandText")));
            this.cmdSelectComponentItems.Connection = this.conUpdateMatrixItem;
            this.cmdSelectComponentItems.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemClassID", System.Data.SqlDbType.Int, 4, "ItemClassID")});
            // 
            // cmdUpdateItemClass
            // 
            this.cmdUpdateItemClass.CommandText = ((string)(resources.GetObject("cmdUpdateItemClass.CommandText")));
            this.cmdUpdateItemClass.Connection = this.conUpdateMatrixItem;
            this.cmdUpdateItemClass.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
            new System.Data.SqlClient.SqlParameter("@Dimensions", System.Data.SqlDbType.SmallInt, 2, "Dimensions"),
            new System.Data.SqlClient.SqlParameter("@Title1", System.Data.SqlDbType.NVarChar, 20, "Title1"),
            new System.Data.SqlClient.SqlParameter("@Title2", System.Data.SqlDbType.NVarChar, 20, "Title2"),
            new System.Data.SqlClient.SqlParameter("@Title3", System.Data.SqlDbType.NVarChar, 20, "Title3"),
            new System.Data.SqlClient.SqlParameter("@ClassType", System.Data.SqlDbType.SmallInt, 2, "ClassType"),
            new System.Data.SqlClient.SqlParameter("@UseComponentPrice", System.Data.SqlDbType.Bit, 1, "UseComponentPrice"),
            new System.Data.SqlClient.SqlParameter("@ItemLookupCode", System.Data.SqlDbType.NVarChar, 25, "ItemLookupCode"),
            new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.NText, 1073741823, "Notes"),
            new System.Data.SqlClient.SqlParameter("@DepartmentID", System.Data.SqlDbType.Int, 4, "DepartmentID"),
            new System.Data.SqlClient.SqlParameter("@CategoryID", System.Data.SqlDbType.Int, 4, "CategoryID"),
            new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"),
            new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"),
            new System.Data.SqlClient.SqlParameter("@SupplierID", System.Data.SqlDbType.Int, 4, "SupplierID"),
            new System.Data.SqlClient.SqlParameter("@BarcodeFormat", System.Data.SqlDbType.SmallInt, 2, "BarcodeFormat"),
            new System.Data.SqlClient.SqlParameter("@SubDescription1", System.Data.SqlDbType.NVarChar, 30, "SubDescription1"),
            new System.Data.SqlClient.SqlParameter("@SubDescription2", System.Data.SqlDbType.NVarChar, 30, "SubDescription2"),
            new System.Data.SqlClient.SqlParameter("@SubDescription3", System.Data.SqlDbType.NVarChar, 30, "SubDescription3"),
            new System.Data.SqlClient.SqlParameter("@TaxID", System.Data.SqlDbType.Int, 4, "TaxID"),
            new System.Data.SqlClient.SqlParameter("@HQID", System.Data.SqlDbType.Int, 4, "HQID"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdInsertItemClass
            // 
            this.cmdInsertItemClass.CommandText = ((string)(resources.GetObject("cmdInsertItemClass.CommandText")));
            this.cmdInsertItemClass.Connection = this.conUpdateMatrixItem;
            this.cmdInsertItemClass.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
            new System.Data.SqlClient.SqlParameter("@Dimensions", System.Data.SqlDbType.SmallInt, 2, "Dimensions"),
            new System.Data.SqlClient.SqlParameter("@Title1", System.Data.SqlDbType.NVarChar, 20, "Title1"),
            new System.Data.SqlClient.SqlParameter("@Title2", System.Data.SqlDbType.NVarChar, 20, "Title2"),
            new System.Data.SqlClient.SqlParameter("@Title3", System.Data.SqlDbType.NVarChar, 20, "Title3"),
            new System.Data.SqlClient.SqlParameter("@ClassType", System.Data.SqlDbType.SmallInt, 2, "ClassType"),
            new System.Data.SqlClient.SqlParameter("@UseComponentPrice", System.Data.SqlDbType.Bit, 1, "UseComponentPrice"),
            new System.Data.SqlClient.SqlParameter("@ItemLookupCode", System.Data.SqlDbType.NVarChar, 25, "ItemLookupCode"),
            new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.NText, 1073741823, "Notes"),
            new System.Data.SqlClient.SqlParameter("@DepartmentID", System.Data.SqlDbType.Int, 4, "DepartmentID"),
            new System.Data.SqlClient.SqlParameter("@CategoryID", System.Data.SqlDbType.Int, 4, "CategoryID"),
            new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"),
            new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"),
            new System.Data.SqlClient.SqlParameter("@SupplierID", System.Data.SqlDbType.Int, 4, "SupplierID"),
            new System.Data.SqlClient.SqlParameter("@BarcodeFormat", System.Data.SqlDbType.SmallInt, 2, "BarcodeFormat"),
            new System.Data.SqlClient.SqlParameter("@SubDescription1", System.Data.SqlDbType.NVarChar, 30, "SubDescription1"),
            new System.Data.SqlClient.SqlParameter("@SubDescription2", System.Data.SqlDbType.NVarChar, 30, "SubDescription2"),
            new System.Data.SqlClient.SqlParameter("@SubDescription3", System.Data.SqlDbType.NVarChar, 30, "SubDescription3"),
            new System.Data.SqlClient.SqlParameter("@TaxID", System.Data.SqlDbType.Int, 4, "TaxID"),
            new System.Data.SqlClient.SqlParameter("@HQID", System.Data.SqlDbType.Int, 4, "HQID")});
            // 
            // cmdUpdateCompItem
            // 
            this.cmdUpdateCompItem.CommandText = ((string)(resources.GetObject("cmdUpdateCompItem.CommandText")));
            this.cmdUpdateCompItem.Connection = this.conUpdateMatrixItem;
            this.cmdUpdateCompItem.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemClassID", System.Data.SqlDbType.Int, 4, "ItemClassID"),
            new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID"),
            new System.Data.SqlClient.SqlParameter("@Quantity", System.Data.SqlDbType.Float, 8, "Quantity"),
            new System.Data.SqlClient.SqlParameter("@Detail1", System.Data.SqlDbType.NVarChar, 30, "Detail1"),
            new System.Data.SqlClient.SqlParameter("@Detail2", System.Data.SqlDbType.NVarChar, 30, "Detail2"),
            new System.Data.SqlClient.SqlParameter("@Detail3", System.Data.SqlDbType.NVarChar, 30, "Detail3"),
            new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdInsertCompItem
            // 
            this.cmdInsertCompItem.CommandText = ((string)(resources.GetObject("cmdInsertCompItem.CommandText")));
            this.cmdInsertCompItem.Connection = this.conUpdateMatrixItem;
            this.cmdInsertCompItem.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemClassID", System.Data.SqlDbType.Int, 4, "ItemClassID"),
            new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID"),
            new System.Data.SqlClient.SqlParameter("@Quantity", System.Data.SqlDbType.Float, 8, "Quantity"),
            new System.Data.SqlClient.SqlParameter("@Detail1", System.Data.SqlDbType.NVarChar, 30, "Detail1"),
            new System.Data.SqlClient.SqlParameter("@Detail2", System.Data.SqlDbType.NVarChar, 30, "Detail2"),
            new System.Data.SqlClient.SqlParameter("@Detail3", System.Data.SqlDbType.NVarChar, 30, "Detail3"),
            new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price")});
            // 
            // cmdUpdateMatrixAttributeDisplayOrder
            // 
            this.cmdUpdateMatrixAttributeDisplayOrder.CommandText = ((string)(resources.GetObject("cmdUpdateMatrixAttributeOrder.CommandText")));
            this.cmdUpdateMatrixAttributeDisplayOrder.Connection = this.conUpdateMatrixItem;
            this.cmdUpdateMatrixAttributeDisplayOrder.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemClassID", System.Data.SqlDbType.Int, 4, "ItemClassID"),
            new System.Data.SqlClient.SqlParameter("@Dimension", System.Data.SqlDbType.Int, 4, "Dimension"),
            new System.Data.SqlClient.SqlParameter("@Attribute", System.Data.SqlDbType.NVarChar, 30, "Attribute"),
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 5, "Code"),
            new System.Data.SqlClient.SqlParameter("@DisplayOrder", System.Data.SqlDbType.Int, 4, "DisplayOrder"),
            new System.Data.SqlClient.SqlParameter("@Inactive", System.Data.SqlDbType.Bit, 1, "Inactive"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdInsertMatrixAttributeDisplayOrder
            // 
            this.cmdInsertMatrixAttributeDisplayOrder.CommandText = ((string)(resources.GetObject("cmdInsertMatrixAttributeOrder.CommandText")));
            this.cmdInsertMatrixAttributeDisplayOrder.Connection = this.conUpdateMatrixItem;
            this.cmdInsertMatrixAttributeDisplayOrder.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemClassID", System.Data.SqlDbType.Int, 4, "ItemClassID"),
            new System.Data.SqlClient.SqlParameter("@Dimension", System.Data.SqlDbType.Int, 4, "Dimension"),
            new System.Data.SqlClient.SqlParameter("@Attribute", System.Data.SqlDbType.NVarChar, 30, "Attribute"),
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 5, "Code"),
            new System.Data.SqlClient.SqlParameter("@DisplayOrder", System.Data.SqlDbType.Int, 4, "DisplayOrder"),
            new System.Data.SqlClient.SqlParameter("@HQID", System.Data.SqlDbType.Int, 4, "HQID"),
            new System.Data.SqlClient.SqlParameter("@Inactive", System.Data.SqlDbType.Bit, 1, "Inactive")});
            // 
            // cmdIsDuplicateItemLookupCode
            // 
            this.cmdIsDuplicateItemLookupCode.CommandText = ((string)(resources.GetObject("cmdIsDuplicateItemLookupCode.CommandText")));
            this.cmdIsDuplicateItemLookupCode.Connection = this.conUpdateMatrixItem;
            this.cmdIsDuplicateItemLookupCode.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemLookupCode", System.Data.SqlDbType.NVarChar, 25, "ItemLookupCode"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4)});
            // 
            // cmdDuplicateLookupCode
            // 
            this.cmdDuplicateLookupCode.CommandText = "       ";
            this.cmdDuplicateLookupCode.Connection = this.conUpdateMatrixItem;
            // 
            // cmdDeleteItemClassComponent
            // 
            this.cmdDeleteItemClassComponent.CommandText = "DELETE FROM ItemClassComponent\r\nWHERE     (ID = @ID)";
            this.cmdDeleteItemClassComponent.Connection = this.conUpdateMatrixItem;
            this.cmdDeleteItemClassComponent.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdDeleteFromMatrixAttributeDisplayOrder
            // 
            this.cmdDeleteFromMatrixAttributeDisplayOrder.CommandText = "DELETE FROM MatrixAttributeDisplayOrder\r\nWHERE     (ID = @ID)";
            this.cmdDeleteFromMatrixAttributeDisplayOrder.Connection = this.conUpdateMatrixItem;
            this.cmdDeleteFromMatrixAttributeDisplayOrder.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdDeleteFromItemClass
            // 
            this.cmdDeleteFromItemClass.CommandText = "DELETE FROM ItemClass\r\nWHERE     (ID = @ID)";
            this.cmdDeleteFromItemClass.Connection = this.conUpdateMatrixItem;
            this.cmdDeleteFromItemClass.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdDeleteItemClassComponentByItemClassID
            // 
            this.cmdDeleteItemClassComponentByItemClassID.CommandText = "DELETE FROM ItemClassComponent\r\nWHERE     (ItemClassID = @ID)";
            this.cmdDeleteItemClassComponentByItemClassID.Connection = this.conUpdateMatrixItem;
            this.cmdDeleteItemClassComponentByItemClassID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ItemClassID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdSelectLotMatrixItemPreview
            // 
            this.cmdSelectLotMatrixItemPreview.CommandText = ((string)(resources.GetObject("cmdSelectLotMatrixItemPreview.CommandText")));
            this.cmdSelectLotMatrixItemPreview.Connection = this.conUpdateMatrixItem;
            // 
            // cmdDeleteDimension
            // 
            this.cmdDeleteDimension.CommandText = "DELETE FROM Dimension\r\nWHERE        (Id = @ID)";
            this.cmdDeleteDimension.Connection = this.conUpdateMatrixItem;
            this.cmdDeleteDimension.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Id", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdCheckDuplicateDimensionName
            // 
            this.cmdCheckDuplicateDimensionName.CommandText = "SELECT        Id, DimensionName, Description\r\nFROM            Dimension\r\nWHERE   " +
    "     (Id <> @ID) AND (Description = @Description)";
            this.cmdCheckDuplicateDimensionName.Connection = this.conUpdateMatrixItem;
            this.cmdCheckDuplicateDimensionName.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "Id"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 40, "Description")});
            // 
            // cmdCheckDuplicateDimensionName2
            // 
            this.cmdCheckDuplicateDimensionName2.CommandText = "SELECT        Id, DimensionName, Description\r\nFROM            Dimension\r\nWHERE   " +
    "     (DimensionName = @Name) OR (Description = @Description)";
            this.cmdCheckDuplicateDimensionName2.Connection = this.conUpdateMatrixItem;
            this.cmdCheckDuplicateDimensionName2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 40, "DimensionName"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 40, "Description")});
            // 
            // cmdDeleteDimensionAttributeByDimID
            // 
            this.cmdDeleteDimensionAttributeByDimID.CommandText = "DELETE FROM DimensionAttribute\r\nWHERE        (DimensionId = @DimID)";
            this.cmdDeleteDimensionAttributeByDimID.Connection = this.conUpdateMatrixItem;
            this.cmdDeleteDimensionAttributeByDimID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@DimID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DimensionId", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdDeleteFromMatrixAttributeDisplayOrderByItemClassID
            // 
            this.cmdDeleteFromMatrixAttributeDisplayOrderByItemClassID.CommandText = "DELETE FROM MatrixAttributeDisplayOrder\r\nWHERE        (ItemClassID = @ItemClassI" +
    "D)";
            this.cmdDeleteFromMatrixAttributeDisplayOrderByItemClassID.Connection = this.conUpdateMatrixItem;
            this.cmdDeleteFromMatrixAttributeDisplayOrderByItemClassID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemClassID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ItemClassID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdUpdateSupplierList
            // 
            this.cmdUpdateSupplierList.CommandText = ((string)(resources.GetObject("cmdUpdateSupplierList.CommandText")));
            this.cmdUpdateSupplierList.Connection = this.conUpdateMatrixItem;
            this.cmdUpdateSupplierList.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MinimumOrder", System.Data.SqlDbType.Float, 8, "MinimumOrder"),
            new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID"),
            new System.Data.SqlClient.SqlParameter("@SupplierID", System.Data.SqlDbType.Int, 4, "SupplierID"),
            new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"),
            new System.Data.SqlClient.SqlParameter("@ReorderNumber", System.Data.SqlDbType.NVarChar, 25, "ReorderNumber"),
            new System.Data.SqlClient.SqlParameter("@MasterPackQuantity", System.Data.SqlDbType.Int, 4, "MasterPackQuantity"),
            new System.Data.SqlClient.SqlParameter("@TaxRate", System.Data.SqlDbType.Float, 8, "TaxRate"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdInsertSupplierList
            // 
            this.cmdInsertSupplierList.CommandText = ((string)(resources.GetObject("cmdInsertSupplierList.CommandText")));
            this.cmdInsertSupplierList.Connection = this.conUpdateMatrixItem;
            this.cmdInsertSupplierList.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MinimumOrder", System.Data.SqlDbType.Float, 8, "MinimumOrder"),
            new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID"),
            new System.Data.SqlClient.SqlParameter("@SupplierID", System.Data.SqlDbType.Int, 4, "SupplierID"),
            new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"),
            new System.Data.SqlClient.SqlParameter("@ReorderNumber", System.Data.SqlDbType.NVarChar, 25, "ReorderNumber"),
            new System.Data.SqlClient.SqlParameter("@MasterPackQuantity", System.Data.SqlDbType.Int, 4, "MasterPackQuantity"),
            new System.Data.SqlClient.SqlParameter("@TaxRate", System.Data.SqlDbType.Float, 8, "TaxRate")});
            // 
            // cmdDeleteSupplierList
            // 
            this.cmdDeleteSupplierList.CommandText = "DELETE FROM SupplierList\r\nWHERE        (ID = @ID)";
            this.cmdDeleteSupplierList.Connection = this.conUpdateMatrixItem;
            this.cmdDeleteSupplierList.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar)});
            // 
            // cmdSelectSupplierList
            // 
            this.cmdSelectSupplierList.CommandText = "SELECT        ID, ItemID, SupplierID, ReorderNumber, MinimumOrder, MasterPackQu" +
    "antity, Cost, TaxRate\r\nFROM            SupplierList WITH (NOLOCK)\r\nWHERE        (" +
    "ItemID = @ItemID)";
            this.cmdSelectSupplierList.Connection = this.conUpdateMatrixItem;
            this.cmdSelectSupplierList.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID")});
            // 
            // cmdDeleteItemFromItemClassComponent
            // 
            this.cmdDeleteItemFromItemClassComponent.CommandText = "DELETE FROM ItemClassComponent\r\nWHERE        (ItemID = @ItemID And ItemClassI" +
    "D=@ItemClassID)";
            this.cmdDeleteItemFromItemClassComponent.Connection = this.conUpdateMatrixItem;
            this.cmdDeleteItemFromItemClassComponent.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ItemID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@ItemClassID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ItemClassID", System.Data.DataRowVersion.Original, null)});
            // 
            // conInsertTextIntoItemExt
            // 
            this.conInsertTextIntoItemExt.ConnectionString = "Data Source=sqlserver.example\\SQL2014;Initial Catalog=store_db;User ID=sa";
            this.conInsertTextIntoItemExt.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdInsertComponentItemInItemExt
            // 
            this.cmdInsertComponentItemInItemExt.Connection = this.conUpdateMatrixItem;
            this.cmdInsertComponentItemInItemExt.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemId", System.Data.SqlDbType.Int),
            new System.Data.SqlClient.SqlParameter("@XmlData", System.Data.SqlDbType.Xml)});
            // 
            // cmdSelectItemExt
            // 
            this.cmdSelectItemExt.CommandText = ((string)(resources.GetObject("cmdSelectItemExtByItemId.CommandText")));
            this.cmdSelectItemExt.Connection = this.conUpdateMatrixItem;
            this.cmdSelectItemExt.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemId", System.Data.SqlDbType.Int, 4, "ItemId")});
            // 
            // cmdItemExt
            // 
            this.cmdItemExt.Connection = this.conUpdateMatrixItem;
            this.cmdItemExt.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemId", System.Data.SqlDbType.Int)});
            // 
            // cmdCheckSuppID
            // 
            this.cmdCheckSuppID.Connection = this.conUpdateMatrixItem;
            this.cmdCheckSuppID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemId", System.Data.SqlDbType.Int),
            new System.Data.SqlClient.SqlParameter("@supplierID", System.Data.SqlDbType.Int)});

        }
        #endregion
    }
}
