/*
 * Reads item data and checks the PhysicalInventory table through SqlCommands that
 * InitializeComponent builds once per instance and every call reuses. Each public method first
 * binds its command to the connection the caller passes, then sets the command's parameter if it
 * has one. Most methods then fill a new DataSet through a SqlDataAdapter, which opens a closed
 * connection and restores its state afterwards. CheckCodePresent uses a data reader instead, so
 * its connection must already be open. Because the commands are instance fields, two calls running
 * at once on one instance share their connection and parameter values.
 */
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
    using Microsoft.SqlServer.Server;
    using MELDADEX.RMSPOP.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;

    public class CommandItems : Component
    {
        #region Private Variables
        /// <summary>
        /// Default connection given to every command in InitializeComponent; each public method
        /// replaces it with the caller's connection before executing.
        /// </summary>
        SqlConnection sqlConItem;
        SqlCommand cmdSelectItems;

        SqlCommand cmdCheckCode;

        private SqlCommand cmdGetItem;
        private SqlCommand cmdGetItemByLookupCode;
        private SqlCommand cmdGetItemByLookupCodeOrAlias;
        private IContainer components = null;
        #endregion

        #region constructors

        public CommandItems()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Registering with the container means disposing the container also disposes this
        /// component.
        /// </summary>
        public CommandItems(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }
        #endregion

        #region methods

        /// <summary>
        /// The command text comes from the resource file; the result lands in a new DataSet whose
        /// first table Fill names "Table".
        /// </summary>
        public DataSet SelectAllItems(SqlConnection con)
        {
            this.cmdSelectItems.Connection = con;
            DataSet myDataSet = new DataSet();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter(this.cmdSelectItems);
            myDataAdapter.Fill(myDataSet);
            return myDataSet;
        }

        /// <summary>
        /// Returns true when the PhysicalInventory query yields at least one row; the row read is
        /// never used, and any database error propagates to the caller.
        /// </summary>
        public bool CheckCodePresent(SqlConnection con)
        {
            this.cmdCheckCode.Connection = con;
            System.Data.SqlClient.SqlDataReader objDataReader;
            objDataReader = this.cmdCheckCode.ExecuteReader();
            objDataReader.Read();

            // HasRows is captured before Close because a closed reader no longer answers it.
            bool _readrows = objDataReader.HasRows;
            // Closing the reader frees the connection, which otherwise cannot run another command
            // while this reader is open.
            objDataReader.Close();

            return _readrows;
        }

        /// <summary>
        /// Provide the item with the given ID.
        /// </summary>
        /// <param name="con">Database connection object</param>
        /// <param name="ID">Item ID.</param>
        /// <returns><see cref="System.Data.DataSet"/>. of resultant query, or null on failure.</returns>
        public DataSet GetItemByID(SqlConnection con, int ID)
        {
            DataSet ds = new DataSet();
            DataSet retVal = null;
            // Any exception, from a bad connection or a SQL error, is swallowed and the method
            // returns null, so callers must test for null instead of catching.
            try
            {
                this.cmdGetItem.Connection = con;
                // The parameter was declared as Int of size 4 in InitializeComponent; its value is
                // overwritten on every call.
                this.cmdGetItem.Parameters["@ItemID"].Value = ID;
                SqlDataAdapter myDataAdapter = new SqlDataAdapter(this.cmdGetItem);
                myDataAdapter.Fill(ds);

                // retVal is assigned only after Fill succeeds, so a failed fill never returns a
                // partly filled DataSet.
                retVal = ds;
            }
            catch (Exception)
            {
                ds = null;
            }

            return retVal;
        }

        /// <summary>
        /// Provide the item based on the item lookup code.
        /// </summary>
        /// <param name="con">Database connection object</param>
        /// <param name="ItemLookupCode">Item lookup code.</param>
        /// <returns><see cref="System.Data.DataSet"/>. of resultant query.</returns>
        public DataSet GetItemByItemLookupCode(SqlConnection con, string ItemLookupCode)
        {
            DataSet ds = new DataSet();
            DataSet retVal = null;
            try
            {
                this.cmdGetItemByLookupCode.Connection = con;
                // The parameter is NVarChar with size 25, so a longer value is cut to its first 25
                // characters before it is sent.
                this.cmdGetItemByLookupCode.Parameters["@ItemLookupCode"].Value = ItemLookupCode;
                SqlDataAdapter myDataAdapter = new SqlDataAdapter(this.cmdGetItemByLookupCode);
                myDataAdapter.Fill(ds);

                retVal = ds;
            }
            catch (Exception)
            {
                ds = null;
            }

            return retVal;
        }

        /// <summary>
        /// Provide the item based on the item lookup code or alias.
        /// </summary>
        /// <param name="con">Database connection object</param>
        /// <param name="itemLookupCodeOrAlias">Item lookup code or alias.</param>
        /// <returns><see cref="System.Data.DataSet"/>. of resultant query.</returns>
        public DataSet GetItemByItemLookupCodeOrAlias(SqlConnection con, string itemLookupCodeOrAlias)
        {
            var ds = new DataSet();
            DataSet retVal = null;
            try
            {
                cmdGetItemByLookupCodeOrAlias.Connection = con;
                // This parameter also has size 25, so a 30-character code or alias reaches the
                // server as its first 25 characters.
                cmdGetItemByLookupCodeOrAlias.Parameters["@ItemLookupCodeOrAlias"].Value = itemLookupCodeOrAlias;
                var myDataAdapter = new SqlDataAdapter(cmdGetItemByLookupCodeOrAlias);
                myDataAdapter.Fill(ds);

                retVal = ds;
            }
            catch (Exception)
            {
                ds = null;
            }

            return retVal;
        }
        #endregion

        #region IDisposable interface
        /** Dispose of the object. This method allows clients to explicitly demand release of resources before the object
goes out of scope */
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit Dispose, not on the finalizer
            // path; the base call runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /** Initialize all the Components, that are required to use this object's functionality */
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandItems));
            this.sqlConItem = new System.Data.SqlClient.SqlConnection();
            this.cmdSelectItems = new System.Data.SqlClient.SqlCommand();
            this.cmdCheckCode = new System.Data.SqlClient.SqlCommand();
            this.cmdGetItem = new System.Data.SqlClient.SqlCommand();
            this.cmdGetItemByLookupCode = new System.Data.SqlClient.SqlCommand();
            this.cmdGetItemByLookupCodeOrAlias = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConItem
            // 
            this.sqlConItem.ConnectionString = "Data Source=sqlhost1.example\\SQL2008;Initial Catalog=WAMV17;User ID=sa";
            this.sqlConItem.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdSelectItems
            // 
            this.cmdSelectItems.CommandText = resources.GetString("cmdSelectItems.CommandText");
            this.cmdSelectItems.Connection = this.sqlConItem;

            this.cmdCheckCode.CommandText = "SELECT        ID, Code\r\nFROM            PhysicalInventory";
            this.cmdCheckCode.Connection = this.sqlConItem;
            // 
            // cmdGetItem
            // 
            this.cmdGetItem.CommandText = resources.GetString("cmdGetItem.CommandText");
            this.cmdGetItem.Connection = this.sqlConItem;
            this.cmdGetItem.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID")});
            // 
            // cmdGetItemByLookupCode
            // 
            this.cmdGetItemByLookupCode.CommandText = resources.GetString("cmdGetItemByLookupCode.CommandText");
            this.cmdGetItemByLookupCode.Connection = this.sqlConItem;
            this.cmdGetItemByLookupCode.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemLookupCode", System.Data.SqlDbType.NVarChar, 25, "ItemLookupCode")});

            // 
            // cmdGetItemByLookupCodeOrAlias
            // 
            this.cmdGetItemByLookupCodeOrAlias.CommandText = resources.GetString("cmdGetItemByLookupCodeOrAlias.CommandText");
            this.cmdGetItemByLookupCodeOrAlias.Connection = this.sqlConItem;
            this.cmdGetItemByLookupCodeOrAlias.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemLookupCodeOrAlias", SqlDbType.NVarChar, 25, "ItemLookupCode")});
        }
        #endregion

    }
}
