/*
 * Holds a set of SqlCommand objects for one purchase-limit record in RR1042_PurchaseLimit, its
 * holder rows in RR1042_PurchaseLimitHolder and its entry rows in RR1042_PurchaseLimitEntry, plus
 * lookups of customers, account types, departments, categories and items. InitializeComponent
 * builds every command once, with its SQL text and typed parameters. Each public method then binds
 * the caller's connection or transaction to one command, sets its parameters and runs it. Read
 * methods take a SqlConnection and return a filled DataSet, while write methods take a
 * SqlTransaction so that several writes commit or roll back together. One instance shares its
 * commands across all calls.
 */
namespace MELDADEX.RMSPOP.DB
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Resources;
    
    /// <summary>
    /// Derives from Component so that a designer container can own and dispose it. Between calls it
    /// keeps only the parameter values last set on each command and the count last stored in
    /// result.
    /// </summary>
    public class CommandPurchaseLimit : System.ComponentModel.Component
    {
        /// <summary>
        /// Most commands are given this or sqlConnection2 in InitializeComponent, but every public
        /// method replaces the command's Connection before running it, so neither object is what
        /// the queries use at run time.
        /// </summary>
        private SqlConnection sqlConnection1;
        private SqlCommand sqlSelectPurchase;
        private SqlCommand sqlSelectLimitCustomer;
        private SqlCommand sqlSelectLimitAccountType;
        private SqlCommand sqlUpdatePurchaseLimit;
        private SqlCommand sqlInsertPurchaseLimit;
        private SqlCommand sqlSelectCustomer;
        private SqlCommand sqlInsertCustomer;
        private SqlCommand sqlDeletePurchase;
        private SqlCommand sqlUpdateCustomer;
        private SqlCommand sqlInsertLimitBase;
        private SqlCommand sqlUpdateLimitBase;
        private SqlCommand sqlDeleteCustomers;
        private SqlCommand sqlDeleteLimitBase;
        private SqlCommand cmdPLHolderDeleted;
        private SqlCommand cmdPLDeleted;
        private SqlCommand sqlSelectDuplicateCode;
        private SqlCommand cmdSelectCategory;
        private SqlCommand cmdSelectDepartment;
        private SqlCommand cmdGetCustomer;
        private SqlCommand cmdGetAccountType;
        private SqlCommand cmdGetCategory;
        private SqlCommand cmdGetItem;
        private SqlCommand cmdGetDepartment;
        private SqlCommand cmdSelectItem;
        private SqlCommand sqlSelectEmployee;
        private SqlCommand cmdPLItemDeleted;
        /// <summary>
        /// Row count from the last ExecuteNonQuery write. The three insert methods declare a local
        /// of the same name and leave this field untouched.
        /// </summary>
        private int result = 0;
        private SqlConnection sqlConnection2;
        private System.ComponentModel.IContainer components = null;


        public CommandPurchaseLimit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers the instance with the container so that the container disposes it along with
        /// its other components, then builds the commands.
        /// </summary>
        public CommandPurchaseLimit(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }


        public System.Data.DataSet SelectPurchase(SqlConnection con, Int32 ID)
        {
            this.sqlSelectPurchase.Connection = con;
            this.sqlSelectPurchase.Parameters["@ID"].Value = ID;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.sqlSelectPurchase);
            da.Fill(ds);
            return ds;
        }
        /// <summary>
        /// Deletes the RR1042_PurchaseLimit row with this ID and returns the affected count, 0 when
        /// no row matches. Transaction must be set because SqlClient refuses to run a command on a
        /// connection with a pending local transaction unless the command is enlisted in it.
        /// </summary>
        public System.Int32 DeletePurchase(SqlTransaction tran, Int32 ID)
        {
            sqlDeletePurchase.Connection = tran.Connection;
            sqlDeletePurchase.Transaction = tran;
            sqlDeletePurchase.Parameters["@ID"].Value = ID;
            result = sqlDeletePurchase.ExecuteNonQuery();
            return result;
        }

        public System.Data.DataSet SelectCustomer(SqlConnection con, Int32 PLID)
        {
            this.sqlSelectCustomer.Connection = con;
            this.sqlSelectCustomer.Parameters["@PLID"].Value = PLID;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.sqlSelectCustomer);
            da.Fill(ds);
            return ds;
        }

        public System.Data.DataSet SelectEmployee(SqlConnection con, Int32 PLID)
        {
            this.sqlSelectEmployee.Connection = con;
            this.sqlSelectEmployee.Parameters["@PLID"].Value = PLID;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.sqlSelectEmployee);
            da.Fill(ds);
            return ds;
        }


        /// <summary>
        /// Adds one (PLID, LimitHolderID) row inside the caller's transaction. The INSERT returns
        /// no result set, so ExecuteScalar yields null and Convert.ToInt32 turns that into 0, which
        /// means a successful call returns 0. A failing insert throws SqlException and leaves any
        /// rollback to the caller.
        /// </summary>
        public System.Int32 InsertCustomer(SqlTransaction tran, Int32 PLID, Int32 LimitHolderID)
        {
            Object rslt;
            Int32 result, newID = 0;

            sqlInsertCustomer.Connection = tran.Connection;
            sqlInsertCustomer.Transaction = tran;
            sqlInsertCustomer.Parameters["@PLID"].Value = PLID;
            sqlInsertCustomer.Parameters["@LimitHolderID"].Value = LimitHolderID;

            rslt = Convert.ToInt32(sqlInsertCustomer.ExecuteScalar());
            result = (Int32)rslt;
            newID = result;

            return newID;
        }

        /// <summary>
        /// The SET clause writes back the same two values that the WHERE clause matches, so no
        /// column changes. The count works as an existence check: for example, it is 1 when holder
        /// 12 is already linked to limit 3 and 0 when it is not.
        /// </summary>
        public System.Int32 UpdateCustomer(SqlTransaction tran, Int32 PLID, Int32 LimitHolderID)
        {
            sqlUpdateCustomer.Connection = tran.Connection;
            sqlUpdateCustomer.Transaction = tran;
            sqlUpdateCustomer.Parameters["@PLID"].Value = PLID;
            sqlUpdateCustomer.Parameters["@LimitHolderID"].Value = LimitHolderID;

            result = sqlUpdateCustomer.ExecuteNonQuery();

            return result;
        }

        /// <summary>
        /// Adds an entry row holding PLID, LimitBaseID and LimitPoints. As in InsertCustomer, the
        /// statement returns nothing to ExecuteScalar, so a successful call returns 0.
        /// </summary>
        public System.Int32 InsertLimitBase(SqlTransaction tran, Int32 PLID, Int32 LimitBaseID, double LimitPoints)
        {
            Object rslt;
            Int32 result, newID = 0;

            sqlInsertLimitBase.Connection = tran.Connection;
            sqlInsertLimitBase.Transaction = tran;
            sqlInsertLimitBase.Parameters["@PLID"].Value = PLID;
            sqlInsertLimitBase.Parameters["@LimitBaseID"].Value = LimitBaseID;
            sqlInsertLimitBase.Parameters["@LimitPoints"].Value = LimitPoints;

            rslt = Convert.ToInt32(sqlInsertLimitBase.ExecuteScalar());
            result = (Int32)rslt;

            newID = result;


            return newID;
        }

        /// <summary>
        /// Rewrites LimitPoints of the entry matching both PLID and LimitBaseID, while the two key
        /// columns are set to their own values. A return of 0 tells the caller that the pair has no
        /// entry row.
        /// </summary>
        public System.Int32 UpdateLimitBase(SqlTransaction tran, Int32 PLID, Int32 LimitBaseID, double LimitPoints)
        {
            sqlUpdateLimitBase.Connection = tran.Connection;
            sqlUpdateLimitBase.Transaction = tran;
            sqlUpdateLimitBase.Parameters["@PLID"].Value = PLID;
            sqlUpdateLimitBase.Parameters["@LimitBaseID"].Value = LimitBaseID;
            sqlUpdateLimitBase.Parameters["@LimitPoints"].Value = LimitPoints;

            result = sqlUpdateLimitBase.ExecuteNonQuery();

            return result;
        }

        /// <summary>
        /// Removes one holder link, matched on both LimitHolderID and PLID, and returns how many
        /// rows were deleted.
        /// </summary>
        public System.Int32 DeleteCustomers(SqlTransaction tran, Int32 PLID, Int32 LimitHolderID)
        {
            sqlDeleteCustomers.Connection = tran.Connection;
            sqlDeleteCustomers.Transaction = tran;
            sqlDeleteCustomers.Parameters["@LimitHolderID"].Value = LimitHolderID;
            sqlDeleteCustomers.Parameters["@PLID"].Value = PLID;
            result = sqlDeleteCustomers.ExecuteNonQuery();

            return result;
        }

        /// <summary>
        /// Removes one entry row, matched on both LimitBaseID and PLID, and returns how many rows
        /// were deleted.
        /// </summary>
        public System.Int32 DeleteLimitBase(SqlTransaction tran, Int32 PLID, Int32 LimitBaseID)
        {
            sqlDeleteLimitBase.Connection = tran.Connection;
            sqlDeleteLimitBase.Transaction = tran;
            sqlDeleteLimitBase.Parameters["@LimitBaseID"].Value = LimitBaseID;
            sqlDeleteLimitBase.Parameters["@PLID"].Value = PLID;
            result = sqlDeleteLimitBase.ExecuteNonQuery();

            return result;
        }

        /// <summary>
        /// Removes every holder row of one limit in a single statement. PLEntryDeleted does the
        /// same for entry rows, and PLDeleted does it for the limit row itself.
        /// </summary>
        public System.Int32 PLHolderDeleted(SqlTransaction tran, Int32 PLID)
        {
            cmdPLHolderDeleted.Connection = tran.Connection;
            cmdPLHolderDeleted.Transaction = tran;
            cmdPLHolderDeleted.Parameters["@PLID"].Value = PLID;
            result = cmdPLHolderDeleted.ExecuteNonQuery();

            return result;
        }

        public System.Int32 PLEntryDeleted(SqlTransaction tran, Int32 PLID)
        {
            cmdPLItemDeleted.Connection = tran.Connection;
            cmdPLItemDeleted.Transaction = tran;
            cmdPLItemDeleted.Parameters["@PLID"].Value = PLID;
            result = cmdPLItemDeleted.ExecuteNonQuery();

            return result;
        }

        /// <summary>
        /// Runs the same DELETE text as DeletePurchase, through a separate command object.
        /// </summary>
        public System.Int32 PLDeleted(SqlTransaction tran, Int32 ID)
        {
            cmdPLDeleted.Connection = tran.Connection;
            cmdPLDeleted.Transaction = tran;
            cmdPLDeleted.Parameters["@ID"].Value = ID;
            result = cmdPLDeleted.ExecuteNonQuery();

            return result;
        }

        /// <summary>
        /// The query compares ID = NULL, which under the default ANSI_NULLS setting matches no row,
        /// so the DataSet gets a table with the Customer columns and no rows. GetCustomer,
        /// GetAccountType and GetDepartment work the same way, and GetCustomer and GetDepartment
        /// also add a constant column named Select.
        /// </summary>
        public DataSet SelectLimitCustomer(SqlConnection con)
        {
            this.sqlSelectLimitCustomer.Connection = con;

            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.sqlSelectLimitCustomer);
            da.Fill(ds);
            return ds;
        }

        public System.Data.DataSet SelectDepartment(SqlConnection con, Int32 PLID)
        {
            this.cmdSelectDepartment.Connection = con;
            this.cmdSelectDepartment.Parameters["@PLID"].Value = PLID;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectDepartment);
            da.Fill(ds);
            return ds;
        }

        public System.Data.DataSet SelectCategory(SqlConnection con, Int32 PLID)
        {
            this.cmdSelectCategory.Connection = con;
            this.cmdSelectCategory.Parameters["@PLID"].Value = PLID;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectCategory);
            da.Fill(ds);
            return ds;
        }

        public System.Data.DataSet SelectItem(SqlConnection con, Int32 PLID)
        {
            this.cmdSelectItem.Connection = con;
            this.cmdSelectItem.Parameters["@PLID"].Value = PLID;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectItem);
            da.Fill(ds);
            return ds;
        }

        public System.Data.DataSet GetCustomer(SqlConnection con)
        {
            this.cmdGetCustomer.Connection = con;

            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.cmdGetCustomer);
            da.Fill(ds);
            return ds;
        }

        public System.Data.DataSet GetAccountType(SqlConnection con)
        {
            this.cmdGetAccountType.Connection = con;

            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.cmdGetAccountType);
            da.Fill(ds);
            return ds;
        }
        public System.Data.DataSet GetDepartment(SqlConnection con)
        {
            this.cmdGetDepartment.Connection = con;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.cmdGetDepartment);
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        /// Takes no parameter and reads its query text from resources, as GetItem does.
        /// </summary>
        public System.Data.DataSet GetCategory(SqlConnection con)
        {
            this.cmdGetCategory.Connection = con;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.cmdGetCategory);
            da.Fill(ds);
            return ds;
        }

        public System.Data.DataSet GetItem(SqlConnection con)
        {
            this.cmdGetItem.Connection = con;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.cmdGetItem);
            da.Fill(ds);
            return ds;
        }

        public System.Data.DataSet SelectLimitAccountType(SqlConnection con, Int32 PLID)
        {
            this.sqlSelectLimitAccountType.Connection = con;
            this.sqlSelectLimitAccountType.Parameters["@PLID"].Value = PLID;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.sqlSelectLimitAccountType);
            da.Fill(ds);
            return ds;
        }


        /// <summary>
        /// Copies eleven Hashtable entries into parameters of the same names. A missing key gives
        /// null, and SqlClient treats a null Value as a parameter not supplied, unlike
        /// DBNull.Value, which sends SQL NULL. The return is the first column of ExecuteScalar
        /// converted by Convert.ToInt32, or 0 when the query yields no row.
        /// </summary>
        public System.Int32 InserPurchaseLimit(SqlTransaction tran, Hashtable hsCust)
        {
            Object rslt;
            Int32 result, newID = 0;

            sqlInsertPurchaseLimit.Connection = tran.Connection;
            sqlInsertPurchaseLimit.Transaction = tran;
            sqlInsertPurchaseLimit.Parameters["@LimitCode"].Value = hsCust["LimitCode"];
            sqlInsertPurchaseLimit.Parameters["@LimitDescription"].Value = hsCust["LimitDescription"];
            sqlInsertPurchaseLimit.Parameters["@LimitType"].Value = hsCust["LimitType"];
            sqlInsertPurchaseLimit.Parameters["@LimitBaseType"].Value = hsCust["LimitBaseType"];
            sqlInsertPurchaseLimit.Parameters["@LimitHolderType"].Value = hsCust["LimitHolderType"];
            sqlInsertPurchaseLimit.Parameters["@LimitValue"].Value = hsCust["LimitValue"];
            sqlInsertPurchaseLimit.Parameters["@LimitPeriod"].Value = hsCust["LimitPeriod"];
            sqlInsertPurchaseLimit.Parameters["@LimitActive"].Value = hsCust["LimitActive"];
            sqlInsertPurchaseLimit.Parameters["@LimitOverride"].Value = hsCust["LimitOverride"];
            sqlInsertPurchaseLimit.Parameters["@LimitOverrideBase"].Value = hsCust["LimitOverrideBase"];
            sqlInsertPurchaseLimit.Parameters["@LimitOverrideValue"].Value = hsCust["LimitOverrideValue"];

            rslt = Convert.ToInt32(sqlInsertPurchaseLimit.ExecuteScalar());
            result = (Int32)rslt;
            return result;
        }

        /// <summary>
        /// Uses the same key-to-parameter mapping as InserPurchaseLimit plus hsCust["ID"], and
        /// returns the ExecuteNonQuery count.
        /// </summary>
        public System.Int32 UpdatePurchaseLimit(SqlTransaction tran, Hashtable hsCust)
        {
            sqlUpdatePurchaseLimit.Connection = tran.Connection;
            sqlUpdatePurchaseLimit.Transaction = tran;
            sqlUpdatePurchaseLimit.Parameters["@ID"].Value = hsCust["ID"];
            sqlUpdatePurchaseLimit.Parameters["@LimitCode"].Value = hsCust["LimitCode"];
            sqlUpdatePurchaseLimit.Parameters["@LimitDescription"].Value = hsCust["LimitDescription"];
            sqlUpdatePurchaseLimit.Parameters["@LimitType"].Value = hsCust["LimitType"];
            sqlUpdatePurchaseLimit.Parameters["@LimitBaseType"].Value = hsCust["LimitBaseType"];
            sqlUpdatePurchaseLimit.Parameters["@LimitHolderType"].Value = hsCust["LimitHolderType"];
            sqlUpdatePurchaseLimit.Parameters["@LimitValue"].Value = hsCust["LimitValue"];
            sqlUpdatePurchaseLimit.Parameters["@LimitPeriod"].Value = hsCust["LimitPeriod"];
            sqlUpdatePurchaseLimit.Parameters["@LimitActive"].Value = hsCust["LimitActive"];
            sqlUpdatePurchaseLimit.Parameters["@LimitOverride"].Value = hsCust["LimitOverride"];
            sqlUpdatePurchaseLimit.Parameters["@LimitOverrideBase"].Value = hsCust["LimitOverrideBase"];
            sqlUpdatePurchaseLimit.Parameters["@LimitOverrideValue"].Value = hsCust["LimitOverrideValue"];

            result = sqlUpdatePurchaseLimit.ExecuteNonQuery();

            return result;
        }

        /// <summary>
        /// Reports whether another record not marked deleted already uses LimitCode. The query
        /// skips the row whose ID equals the given ID, so a record being edited does not clash with
        /// itself. It also skips rows with Deleted = 1, and rows whose Deleted is NULL, since NULL
        /// &lt;&gt; 1 is not true. Example: editing ID 5 with code "A" returns true only if a row
        /// such as ID 7 holds "A" and is not deleted. Unlike Fill, ExecuteReader needs con already
        /// open.
        /// </summary>
        public bool SelectDuplicateCode(SqlConnection con, Int32 ID, String LimitCode)
        {
            bool found = false;
            this.sqlSelectDuplicateCode.Connection = con;
            this.sqlSelectDuplicateCode.Parameters["@ID"].Value = ID;
            this.sqlSelectDuplicateCode.Parameters["@LimitCode"].Value = LimitCode;

            SqlDataReader dr = this.sqlSelectDuplicateCode.ExecuteReader(CommandBehavior.SingleResult);
            if (dr.HasRows)
            {
                dr.Read();
                found = true;
            }

            // Closing the reader frees the connection for the next command run on it.
            dr.Close();

            return found;
        }

        /// <summary>
        /// Builds every command once. SQL text is either inline or read by key from the class
        /// resources through ComponentResourceManager, and each command gets a typed parameter list
        /// that the public methods fill by name. Those names must match the strings the methods
        /// index, or the Parameters indexer throws. The connection strings set here only matter
        /// until a method replaces a command's Connection.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandPurchaseLimit));
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlSelectPurchase = new System.Data.SqlClient.SqlCommand();

            this.sqlConnection2 = new System.Data.SqlClient.SqlConnection();
            this.sqlSelectLimitCustomer = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectLimitAccountType = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdatePurchaseLimit = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertPurchaseLimit = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCustomer = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCustomer = new System.Data.SqlClient.SqlCommand();
            this.sqlDeletePurchase = new System.Data.SqlClient.SqlCommand();

            this.sqlUpdateCustomer = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertLimitBase = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateLimitBase = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCustomers = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteLimitBase = new System.Data.SqlClient.SqlCommand();
            this.cmdPLHolderDeleted = new System.Data.SqlClient.SqlCommand();
            this.cmdPLDeleted = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectDuplicateCode = new System.Data.SqlClient.SqlCommand();

            this.cmdSelectCategory = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectDepartment = new System.Data.SqlClient.SqlCommand();
            this.cmdGetCustomer = new System.Data.SqlClient.SqlCommand();
            this.cmdGetAccountType = new System.Data.SqlClient.SqlCommand();
            this.cmdGetCategory = new System.Data.SqlClient.SqlCommand();
            this.cmdGetItem = new System.Data.SqlClient.SqlCommand();
            this.cmdGetDepartment = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectItem = new System.Data.SqlClient.SqlCommand();

            this.sqlSelectEmployee = new System.Data.SqlClient.SqlCommand();
            this.cmdPLItemDeleted = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=sqlhost1.example\\SQL14;Initial Catalog=store;Persist Security Info=True;User ID" +
    "=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlSelectPurchase
            // 
            this.sqlSelectPurchase.CommandText = resources.GetString("cmdSelectPurchase.CommandText");
            this.sqlSelectPurchase.Connection = this.sqlConnection2;
            this.sqlSelectPurchase.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                           new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});

            // 
            // sqlConnection2
            // 
            this.sqlConnection2.ConnectionString = "Data Source=sqlhost2.example\\SQL12;Initial Catalog=MELDADEXTest;User ID=sa";
            this.sqlConnection2.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlSelectLimitCustomer
            // 
            this.sqlSelectLimitCustomer.CommandText = @"SELECT        ID, AccountNumber, LastName, FirstName, Company, PhoneNumber
FROM            Customer
WHERE        (ID = NULL)";
            this.sqlSelectLimitCustomer.Connection = this.sqlConnection1;
            // 
            // sqlSelectLimitAccountType
            // 
            this.sqlSelectLimitAccountType.CommandText = resources.GetString("cmdSelectLimitAccountType.CommandText");
            this.sqlSelectLimitAccountType.Connection = this.sqlConnection1;
            this.sqlSelectLimitAccountType.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                            new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Int, 4, "PLID")});
            // 
            // sqlUpdatePurchaseLimit
            // 
            this.sqlUpdatePurchaseLimit.CommandText = resources.GetString("cmdUpdatePurchaseLimit.CommandText");
            this.sqlUpdatePurchaseLimit.Connection = this.sqlConnection1;
            this.sqlUpdatePurchaseLimit.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                         new System.Data.SqlClient.SqlParameter("@LimitCode", System.Data.SqlDbType.NVarChar, 50, "LimitCode"),
                                                                                                         new System.Data.SqlClient.SqlParameter("@LimitDescription", System.Data.SqlDbType.NVarChar, 50, "LimitDescription"),
                                                                                                         new System.Data.SqlClient.SqlParameter("@LimitType", System.Data.SqlDbType.SmallInt, 2, "LimitType"),
                                                                                                         new System.Data.SqlClient.SqlParameter("@LimitBaseType", System.Data.SqlDbType.SmallInt, 2, "LimitBaseType"),
                                                                                                         new System.Data.SqlClient.SqlParameter("@LimitHolderType", System.Data.SqlDbType.SmallInt, 2, "LimitHolderType"),
                                                                                                         new System.Data.SqlClient.SqlParameter("@LimitValue", System.Data.SqlDbType.Money, 8, "LimitValue"),
                                                                                                         new System.Data.SqlClient.SqlParameter("@LimitPeriod", System.Data.SqlDbType.SmallInt, 2, "LimitPeriod"),
                                                                                                         new System.Data.SqlClient.SqlParameter("@LimitActive", System.Data.SqlDbType.SmallInt, 2, "LimitActive"),
                                                                                                         new System.Data.SqlClient.SqlParameter("@LimitOverride", System.Data.SqlDbType.SmallInt, 2, "LimitOverride"),
                                                                                                         new System.Data.SqlClient.SqlParameter("@LimitOverrideBase", System.Data.SqlDbType.SmallInt, 2, "LimitOverrideBase"),
                                                                                                         new System.Data.SqlClient.SqlParameter("@LimitOverrideValue", System.Data.SqlDbType.Float, 8, "LimitOverrideValue"),
                                                                                                         new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertPurchaseLimit
            // 
            this.sqlInsertPurchaseLimit.CommandText = resources.GetString("cmdInsertPurchaseLimit.CommandText");
            this.sqlInsertPurchaseLimit.Connection = this.sqlConnection2;
            this.sqlInsertPurchaseLimit.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                          new System.Data.SqlClient.SqlParameter("@LimitCode", System.Data.SqlDbType.NVarChar, 50, "LimitCode"),
                                                                                                          new System.Data.SqlClient.SqlParameter("@LimitDescription", System.Data.SqlDbType.NVarChar, 50, "LimitDescription"),
                                                                                                          new System.Data.SqlClient.SqlParameter("@LimitType", System.Data.SqlDbType.SmallInt, 2, "LimitType"),
                                                                                                          new System.Data.SqlClient.SqlParameter("@LimitBaseType", System.Data.SqlDbType.SmallInt, 2, "LimitBaseType"),
                                                                                                          new System.Data.SqlClient.SqlParameter("@LimitHolderType", System.Data.SqlDbType.SmallInt, 2, "LimitHolderType"),
                                                                                                          new System.Data.SqlClient.SqlParameter("@LimitValue", System.Data.SqlDbType.Money, 8, "LimitValue"),
                                                                                                          new System.Data.SqlClient.SqlParameter("@LimitPeriod", System.Data.SqlDbType.SmallInt, 2, "LimitPeriod"),
                                                                                                          new System.Data.SqlClient.SqlParameter("@LimitActive", System.Data.SqlDbType.SmallInt, 2, "LimitActive"),
                                                                                                          new System.Data.SqlClient.SqlParameter("@LimitOverride", System.Data.SqlDbType.SmallInt, 2, "LimitOverride"),
                                                                                                          new System.Data.SqlClient.SqlParameter("@LimitOverrideBase", System.Data.SqlDbType.SmallInt, 2, "LimitOverrideBase"),
                                                                                                          new System.Data.SqlClient.SqlParameter("@LimitOverrideValue", System.Data.SqlDbType.Float, 8, "LimitOverrideValue")});
            // 
            // sqlSelectCustomer
            // 
            this.sqlSelectCustomer.CommandText = resources.GetString("cmdSelectCustomer.CommandText");
            this.sqlSelectCustomer.Connection = this.sqlConnection1;
            this.sqlSelectCustomer.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Int, 4, "PLID")});

            // 
            // sqlInsertCustomer
            // 
            this.sqlInsertCustomer.CommandText = @"INSERT INTO RR1042_PurchaseLimitHolder
                         (PLID, LimitHolderID)
VALUES        (@PLID,@LimitHolderID)";
            this.sqlInsertCustomer.Connection = this.sqlConnection1;
            this.sqlInsertCustomer.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Int, 4, "PLID"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@LimitHolderID", System.Data.SqlDbType.Int, 4, "LimitHolderID")});
            // 
            // sqlUpdateCustomer
            // 
            this.sqlUpdateCustomer.CommandText = @"UPDATE       RR1042_PurchaseLimitHolder
SET                PLID = @PLID, LimitHolderID = @LimitHolderID
WHERE        (PLID = @PLID) AND (LimitHolderID = @LimitHolderID)";
            this.sqlUpdateCustomer.Connection = this.sqlConnection1;
            this.sqlUpdateCustomer.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Int, 4, "PLID"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@LimitHolderID", System.Data.SqlDbType.Int, 4, "LimitHolderID")});
            // 
            // sqlDeletePurchase
            // 
            this.sqlDeletePurchase.CommandText = @"DELETE FROM RR1042_PurchaseLimit
WHERE        (ID = @ID)";
            this.sqlDeletePurchase.Connection = this.sqlConnection1;
            this.sqlDeletePurchase.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});

            // 
            // sqlDeleteLimitBase
            // 
            this.sqlDeleteLimitBase.CommandText = @"DELETE FROM RR1042_PurchaseLimitEntry
WHERE        (LimitBaseID = @LimitBaseID) AND (PLID = @PLID)";
            this.sqlDeleteLimitBase.Connection = this.sqlConnection1;
            this.sqlDeleteLimitBase.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@LimitBaseID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LimitBaseID", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PLID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCustomers
            // 
            this.sqlDeleteCustomers.CommandText = @"DELETE FROM RR1042_PurchaseLimitHolder
WHERE        (LimitHolderID = @LimitHolderID) AND (PLID = @PLID)";
            this.sqlDeleteCustomers.Connection = this.sqlConnection1;
            this.sqlDeleteCustomers.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                     new System.Data.SqlClient.SqlParameter("@LimitHolderID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LimitHolderID", System.Data.DataRowVersion.Original, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PLID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertLimitBase
            // 
            this.sqlInsertLimitBase.CommandText = @"INSERT INTO RR1042_PurchaseLimitEntry
                         (PLID, LimitBaseID, LimitPoints)
VALUES        (@PLID,@LimitBaseID,@LimitPoints)";
            this.sqlInsertLimitBase.Connection = this.sqlConnection2;
            this.sqlInsertLimitBase.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                     new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Int, 4, "PLID"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@LimitBaseID", System.Data.SqlDbType.Int, 4, "LimitBaseID"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@LimitPoints", System.Data.SqlDbType.Money, 8, "LimitPoints")});
            // 
            // sqlUpdateLimitBase
            // 
            this.sqlUpdateLimitBase.CommandText = @"UPDATE       RR1042_PurchaseLimitEntry
SET                PLID = @PLID, LimitBaseID = @LimitBaseID, LimitPoints = @LimitPoints
WHERE        (PLID = @PLID) AND (LimitBaseID = @LimitBaseID)";
            this.sqlUpdateLimitBase.Connection = this.sqlConnection2;
            this.sqlUpdateLimitBase.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                     new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Float, 4, "PLID"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@LimitBaseID", System.Data.SqlDbType.Int, 4, "LimitBaseID"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@LimitPoints", System.Data.SqlDbType.Money, 8, "LimitPoints")});
            // 
            // cmdPLHolderDeleted
            // 
            this.cmdPLHolderDeleted.CommandText = @"DELETE FROM RR1042_PurchaseLimitHolder
WHERE        (PLID = @PLID)";
            this.cmdPLHolderDeleted.Connection = this.sqlConnection1;
            this.cmdPLHolderDeleted.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                     new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PLID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdPLDeleted
            // 
            this.cmdPLDeleted.CommandText = @"DELETE FROM RR1042_PurchaseLimit
WHERE        (ID = @ID)";
            this.cmdPLDeleted.Connection = this.sqlConnection1;
            this.cmdPLDeleted.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                               new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlSelectDuplicateCode
            // 
            this.sqlSelectDuplicateCode.CommandText = @"SELECT        LimitCode
FROM            RR1042_PurchaseLimit
WHERE        (ID <> @ID) AND (LimitCode = @LimitCode) AND (Deleted <> 1)";
            this.sqlSelectDuplicateCode.Connection = this.sqlConnection1;
            this.sqlSelectDuplicateCode.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                          new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
                                                                                                          new System.Data.SqlClient.SqlParameter("@LimitCode", System.Data.SqlDbType.NVarChar, 50, "LimitCode")});
            // 
            // cmdSelectCategory
            // 
            this.cmdSelectCategory.CommandText = resources.GetString("cmdSelectCategory.CommandText");
            this.cmdSelectCategory.Connection = this.sqlConnection1;
            this.cmdSelectCategory.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Int, 4, "PLID")});
            // 
            // cmdSelectDepartment
            // 
            this.cmdSelectDepartment.CommandText = resources.GetString("cmdSelectDepartment.CommandText");
            this.cmdSelectDepartment.Connection = this.sqlConnection1;
            this.cmdSelectDepartment.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                      new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Int, 4, "PLID")});
            // 
            // cmdGetCustomer
            // 
            this.cmdGetCustomer.CommandText = @"SELECT        ID, 0 AS [Select], AccountNumber, LastName, FirstName, Company, PhoneNumber
FROM            Customer
WHERE        (ID = NULL)";
            this.cmdGetCustomer.Connection = this.sqlConnection1;
            // 
            // cmdGetAccountType
            // 
            this.cmdGetAccountType.CommandText = @"SELECT        ID, Code, Description, AnnualInterestRate AS [Annual Interest Rate]
FROM            AccountType
WHERE        (ID = NULL)";
            this.cmdGetAccountType.Connection = this.sqlConnection1;
            // 
            // cmdGetCategory
            // 
            this.cmdGetCategory.CommandText = resources.GetString("cmdGetCategory.CommandText");
            this.cmdGetCategory.Connection = this.sqlConnection1;
            // 
            // cmdGetItem
            // 
            this.cmdGetItem.CommandText = resources.GetString("cmdGetItem.CommandText");
            this.cmdGetItem.Connection = this.sqlConnection2;
            // 
            // cmdGetDepartment
            // 
            this.cmdGetDepartment.CommandText = @"SELECT        ID, 0 AS [Select], code, Name
FROM            Department
WHERE        (ID = NULL)";
            this.cmdGetDepartment.Connection = this.sqlConnection1;

            // 
            // cmdSelectItem
            // 
            this.cmdSelectItem.CommandText = resources.GetString("cmdSelectItem.CommandText");
            this.cmdSelectItem.Connection = this.sqlConnection2;
            this.cmdSelectItem.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Int, 4, "PLID")});

            // 
            // sqlSelectEmployee
            // 
            this.sqlSelectEmployee.CommandText = resources.GetString("cmdSelectEmployee.CommandText");
            this.sqlSelectEmployee.Connection = this.sqlConnection1;
            this.sqlSelectEmployee.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Int, 4, "PLID")});

            // 
            // cmdPLItemDeleted
            // 
            this.cmdPLItemDeleted.CommandText = @"DELETE FROM RR1042_PurchaseLimitEntry
WHERE        (PLID = @PLID)";
            this.cmdPLItemDeleted.Connection = this.sqlConnection1;
            this.cmdPLItemDeleted.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                   new System.Data.SqlClient.SqlParameter("@PLID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PLID", System.Data.DataRowVersion.Original, null)});
        }



        /// <summary>
        /// Disposes components only on an explicit Dispose, not from a finalizer, then lets
        /// Component release its own state.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
