/*
 * Runs a fixed set of parameterized SQL commands against a quantity discount table: a select by ID
 * that returns a DataSet, and insert, update and delete calls that run inside a caller's
 * transaction. Each SqlCommand is a field built once by InitializeComponent and reused across
 * calls. Every call therefore rebinds the command's Connection (and Transaction, for writes) and
 * overwrites its parameter values before executing. One instance should serve one call at a time,
 * since concurrent calls would overwrite each other's parameters. The write methods copy values by
 * key from a Hashtable whose keys match the parameter names without the "@".
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
    public partial class CommandQuantityDiscount : System.ComponentModel.Component
    {
        //************************************************************************************
        #region Constructor / Destructor

        //==========================================================================
        public CommandQuantityDiscount()
        {
            //This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        //==========================================================================
        public CommandQuantityDiscount(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            // The component is registered with the container before the commands are built, so
            // disposing the container also disposes this component.
            InitializeComponent();
        }

        #endregion

        #region Methods

        //====================================================================
        // Purpose: To Get a DataSet with the quantity discount of the given ID
        //====================================================================
        public System.Data.DataSet SelectQuantityDiscount(SqlConnection con, int ID)
        {
            // The caller's connection replaces the one InitializeComponent assigned, and it stays
            // on the command after the call returns. If it is closed, Fill opens it for the query
            // and closes it again.
            this.cmdSelectDiscountFromID.Connection = con;
            // Only @ID is bound, because the select command defines no other parameter.
            this.cmdSelectDiscountFromID.Parameters["@ID"].Value = ID;

            // The adapter is created fresh on each call and is only used for this one Fill.
            SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectDiscountFromID);

            System.Data.DataSet ds = new System.Data.DataSet();
            // The method never returns null. An ID with no matching row gives a DataSet whose
            // table has no rows, so callers should check the row count.
            da.Fill(ds);
            return ds;
        }

        //====================================================================
        // Purpose: To Insert a hash table for a quantity discount based tran and hsDiscount
        //====================================================================
        public int InsertQuantityDiscount(SqlTransaction tran,
                                    Hashtable hsDiscount )
        {
            // The connection is taken from the transaction so the command always runs on the
            // connection that owns it, because SqlCommand refuses a Transaction from a different
            // connection. After a commit or rollback, tran.Connection is null, so a finished
            // transaction cannot be passed here.
            cmdInsertDiscount.Connection = tran.Connection;

            // The Transaction must be set on every call because the command object is shared; a
            // value from an earlier call would point at a stale transaction.
            cmdInsertDiscount.Transaction = tran;

            // Get disc1 values from the hash table
            this.cmdInsertDiscount.Parameters["@Description"].Value = hsDiscount["Description"];
            // Hashtable returns null for a missing key, and null is not the same as DBNull.Value.
            // To store a database NULL, the caller should put DBNull.Value in the table under that
            // key.
            this.cmdInsertDiscount.Parameters["@DiscountOddItems"].Value = hsDiscount["DiscountOddItems"];
            // Each of the four tiers is a quantity followed by four money columns (plain, A, B,
            // C), typed Float and Money in the parameter definitions. The values must be
            // convertible to those types when the command runs.
            this.cmdInsertDiscount.Parameters["@Quantity1"].Value = hsDiscount["Quantity1"];
            this.cmdInsertDiscount.Parameters["@Price1"].Value = hsDiscount["Price1"];
            this.cmdInsertDiscount.Parameters["@Price1A"].Value = hsDiscount["Price1A"];
            this.cmdInsertDiscount.Parameters["@Price1B"].Value = hsDiscount["Price1B"];
            this.cmdInsertDiscount.Parameters["@Price1C"].Value = hsDiscount["Price1C"];

            this.cmdInsertDiscount.Parameters["@Quantity2"].Value = hsDiscount["Quantity2"];
            this.cmdInsertDiscount.Parameters["@Price2"].Value = hsDiscount["Price2"];
            this.cmdInsertDiscount.Parameters["@Price2A"].Value = hsDiscount["Price2A"];
            this.cmdInsertDiscount.Parameters["@Price2B"].Value = hsDiscount["Price2B"];
            this.cmdInsertDiscount.Parameters["@Price2C"].Value = hsDiscount["Price2C"];

            this.cmdInsertDiscount.Parameters["@Quantity3"].Value = hsDiscount["Quantity3"];
            this.cmdInsertDiscount.Parameters["@Price3"].Value = hsDiscount["Price3"];
            this.cmdInsertDiscount.Parameters["@Price3A"].Value = hsDiscount["Price3A"];
            this.cmdInsertDiscount.Parameters["@Price3B"].Value = hsDiscount["Price3B"];
            this.cmdInsertDiscount.Parameters["@Price3C"].Value = hsDiscount["Price3C"];

            this.cmdInsertDiscount.Parameters["@Quantity4"].Value = hsDiscount["Quantity4"];
            this.cmdInsertDiscount.Parameters["@Price4"].Value = hsDiscount["Price4"];
            this.cmdInsertDiscount.Parameters["@Price4A"].Value = hsDiscount["Price4A"];
            this.cmdInsertDiscount.Parameters["@Price4B"].Value = hsDiscount["Price4B"];
            this.cmdInsertDiscount.Parameters["@Price4C"].Value = hsDiscount["Price4C"];

            // Type and the sixteen PercentOffPrice values follow the same tier and letter layout
            // as the prices, but as Float percentages.
            this.cmdInsertDiscount.Parameters["@Type"].Value = hsDiscount["Type"];
            this.cmdInsertDiscount.Parameters["@PercentOffPrice1"].Value = hsDiscount["PercentOffPrice1"];
            this.cmdInsertDiscount.Parameters["@PercentOffPrice1A"].Value = hsDiscount["PercentOffPrice1A"];
            this.cmdInsertDiscount.Parameters["@PercentOffPrice1B"].Value = hsDiscount["PercentOffPrice1B"];
            this.cmdInsertDiscount.Parameters["@PercentOffPrice1C"].Value = hsDiscount["PercentOffPrice1C"];

            this.cmdInsertDiscount.Parameters["@PercentOffPrice2"].Value = hsDiscount["PercentOffPrice2"];
            this.cmdInsertDiscount.Parameters["@PercentOffPrice2A"].Value = hsDiscount["PercentOffPrice2A"];
            this.cmdInsertDiscount.Parameters["@PercentOffPrice2B"].Value = hsDiscount["PercentOffPrice2B"];
            this.cmdInsertDiscount.Parameters["@PercentOffPrice2C"].Value = hsDiscount["PercentOffPrice2C"];

            this.cmdInsertDiscount.Parameters["@PercentOffPrice3"].Value = hsDiscount["PercentOffPrice3"];
            this.cmdInsertDiscount.Parameters["@PercentOffPrice3A"].Value = hsDiscount["PercentOffPrice3A"];
            this.cmdInsertDiscount.Parameters["@PercentOffPrice3B"].Value = hsDiscount["PercentOffPrice3B"];
            this.cmdInsertDiscount.Parameters["@PercentOffPrice3C"].Value = hsDiscount["PercentOffPrice3C"];

            this.cmdInsertDiscount.Parameters["@PercentOffPrice4"].Value = hsDiscount["PercentOffPrice4"];
            this.cmdInsertDiscount.Parameters["@PercentOffPrice4A"].Value = hsDiscount["PercentOffPrice4A"];
            this.cmdInsertDiscount.Parameters["@PercentOffPrice4B"].Value = hsDiscount["PercentOffPrice4B"];
            this.cmdInsertDiscount.Parameters["@PercentOffPrice4C"].Value = hsDiscount["PercentOffPrice4C"];


            // ExecuteScalar returns the first column of the first row that the insert command text
            // produces. Convert.ToInt32 turns a null result (no row returned) into 0, and throws
            // if that column holds DBNull. For example, a returned value of 57 becomes the int 57.
            int intNewID = Convert.ToInt32(this.cmdInsertDiscount.ExecuteScalar());

            return intNewID;
        }

        //====================================================================
        // Purpose: To Save a hashtable to the quantity discount table 
        //====================================================================
        public int UpdateQuantityDiscount(SqlTransaction tran,
                                    Hashtable hsDiscount)
        {
            // Same rebinding as in the insert: the transaction supplies the connection, and both
            // are reset on each call because the command is shared.
            this.cmdUpdateDiscount.Connection = tran.Connection;
            this.cmdUpdateDiscount.Transaction = tran;

            // Get disc1 values from the hash table
            this.cmdUpdateDiscount.Parameters["@ID"].Value = hsDiscount["ID"];
            // Every column is written from the table, not only the changed ones, so a key left out
            // of the Hashtable sends null for that column rather than keeping the stored value.
            this.cmdUpdateDiscount.Parameters["@Description"].Value = hsDiscount["Description"];
            this.cmdUpdateDiscount.Parameters["@DiscountOddItems"].Value = hsDiscount["DiscountOddItems"];
            // The parameter order here differs from the insert for tier 3 (B before A in the
            // update's definition), but each value is bound by name, so the order has no effect.
            this.cmdUpdateDiscount.Parameters["@Quantity1"].Value = hsDiscount["Quantity1"];
            this.cmdUpdateDiscount.Parameters["@Price1"].Value = hsDiscount["Price1"];
            this.cmdUpdateDiscount.Parameters["@Price1A"].Value = hsDiscount["Price1A"];
            this.cmdUpdateDiscount.Parameters["@Price1B"].Value = hsDiscount["Price1B"];
            this.cmdUpdateDiscount.Parameters["@Price1C"].Value = hsDiscount["Price1C"];

            this.cmdUpdateDiscount.Parameters["@Quantity2"].Value = hsDiscount["Quantity2"];
            this.cmdUpdateDiscount.Parameters["@Price2"].Value = hsDiscount["Price2"];
            this.cmdUpdateDiscount.Parameters["@Price2A"].Value = hsDiscount["Price2A"];
            this.cmdUpdateDiscount.Parameters["@Price2B"].Value = hsDiscount["Price2B"];
            this.cmdUpdateDiscount.Parameters["@Price2C"].Value = hsDiscount["Price2C"];

            this.cmdUpdateDiscount.Parameters["@Quantity3"].Value = hsDiscount["Quantity3"];
            this.cmdUpdateDiscount.Parameters["@Price3"].Value = hsDiscount["Price3"];
            this.cmdUpdateDiscount.Parameters["@Price3A"].Value = hsDiscount["Price3A"];
            this.cmdUpdateDiscount.Parameters["@Price3B"].Value = hsDiscount["Price3B"];
            this.cmdUpdateDiscount.Parameters["@Price3C"].Value = hsDiscount["Price3C"];

            this.cmdUpdateDiscount.Parameters["@Quantity4"].Value = hsDiscount["Quantity4"];
            this.cmdUpdateDiscount.Parameters["@Price4"].Value = hsDiscount["Price4"];
            this.cmdUpdateDiscount.Parameters["@Price4A"].Value = hsDiscount["Price4A"];
            this.cmdUpdateDiscount.Parameters["@Price4B"].Value = hsDiscount["Price4B"];
            this.cmdUpdateDiscount.Parameters["@Price4C"].Value = hsDiscount["Price4C"];

            // Type sits between the prices and the percentages, matching the order of both command
            // definitions.
            this.cmdUpdateDiscount.Parameters["@Type"].Value = hsDiscount["Type"];
            this.cmdUpdateDiscount.Parameters["@PercentOffPrice1"].Value = hsDiscount["PercentOffPrice1"];
            this.cmdUpdateDiscount.Parameters["@PercentOffPrice1A"].Value = hsDiscount["PercentOffPrice1A"];
            this.cmdUpdateDiscount.Parameters["@PercentOffPrice1B"].Value = hsDiscount["PercentOffPrice1B"];
            this.cmdUpdateDiscount.Parameters["@PercentOffPrice1C"].Value = hsDiscount["PercentOffPrice1C"];

            this.cmdUpdateDiscount.Parameters["@PercentOffPrice2"].Value = hsDiscount["PercentOffPrice2"];
            this.cmdUpdateDiscount.Parameters["@PercentOffPrice2A"].Value = hsDiscount["PercentOffPrice2A"];
            this.cmdUpdateDiscount.Parameters["@PercentOffPrice2B"].Value = hsDiscount["PercentOffPrice2B"];
            this.cmdUpdateDiscount.Parameters["@PercentOffPrice2C"].Value = hsDiscount["PercentOffPrice2C"];

            this.cmdUpdateDiscount.Parameters["@PercentOffPrice3"].Value = hsDiscount["PercentOffPrice3"];
            this.cmdUpdateDiscount.Parameters["@PercentOffPrice3A"].Value = hsDiscount["PercentOffPrice3A"];
            this.cmdUpdateDiscount.Parameters["@PercentOffPrice3B"].Value = hsDiscount["PercentOffPrice3B"];
            this.cmdUpdateDiscount.Parameters["@PercentOffPrice3C"].Value = hsDiscount["PercentOffPrice3C"];

            this.cmdUpdateDiscount.Parameters["@PercentOffPrice4"].Value = hsDiscount["PercentOffPrice4"];
            this.cmdUpdateDiscount.Parameters["@PercentOffPrice4A"].Value = hsDiscount["PercentOffPrice4A"];
            this.cmdUpdateDiscount.Parameters["@PercentOffPrice4B"].Value = hsDiscount["PercentOffPrice4B"];
            this.cmdUpdateDiscount.Parameters["@PercentOffPrice4C"].Value = hsDiscount["PercentOffPrice4C"];

            // Despite the variable name, this is the row count reported by ExecuteNonQuery, not an
            // ID. A value of 0 means no row matched the given ID, and -1 means the command text
            // suppressed row counts.
            int intNewID = this.cmdUpdateDiscount.ExecuteNonQuery();

            return intNewID;
        }

        //====================================================================
        // Purpose: To Delete the quantity discount with the given ID
        //====================================================================
        public int DeleteQuantityDiscount(SqlTransaction tran, int ID)
        {
            // The delete runs inside the caller's transaction, so it takes effect only when that
            // transaction commits.
            this.cmdDelete.Connection = tran.Connection;
            this.cmdDelete.Transaction = tran;

            // The @ID parameter is defined with DataRowVersion.Original for adapter use, but here
            // its Value is set directly, so the version setting has no effect.
            this.cmdDelete.Parameters["@ID"].Value = ID;


            // The command text deletes only the row with this exact ID, so the result is 1 when
            // the row existed and 0 when it did not. Like the update, the method returns a count,
            // not an ID.
            int intNewID = this.cmdDelete.ExecuteNonQuery();

            return intNewID;
        }

        #endregion

        #region Dispose
        //====================================================================
        // Clean up any resources being used.
        //====================================================================
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not from a finalizer
            // pass, following the standard disposing pattern.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Component call runs in both cases, which removes this instance from any
            // container it was added to in the second constructor.
            base.Dispose(disposing);
        }
        #endregion

    }
}
