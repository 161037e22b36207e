/*
 * Keeps the mask-options text in RROPT_MaskOption through three commands bound to the caller's
 * connection. The update has no WHERE clause, so it rewrites every row and stamps LastUpdated. On
 * an empty table it returns 0, so the row must first be created by InsertMaskOption.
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

    public class CommandMaskOption : Component
    {
        #region Private Variables
        SqlConnection sqlConMaskOption;
        SqlCommand cmdSelectMaskOptions;
        private SqlCommand cmdUpdateMaskOption;
        private SqlCommand cmdInsertMaskOption;
        private IContainer components = null;
        #endregion

        #region constructors

        public CommandMaskOption()
        {
            this.InitializeComponent();
        }


        public CommandMaskOption(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }
        #endregion

        #region methods

        /// <summary>
        /// Returns the reader still open; the caller must close it before the connection runs
        /// another command.
        /// </summary>
        public SqlDataReader SelectMaskOptions(SqlConnection con)
        {
            this.cmdSelectMaskOptions.Connection = con;
            return this.cmdSelectMaskOptions.ExecuteReader();
        }
        /// <summary>
        /// Every row receives the same text, and the return value counts them.
        /// </summary>
        public int UpdateMaskOption(SqlConnection con, string maskOption)
        {
            this.cmdUpdateMaskOption.Connection = con;
            this.cmdUpdateMaskOption.Parameters["@MaskOptions"].Value = maskOption;
            return this.cmdUpdateMaskOption.ExecuteNonQuery();

        }
        /// <summary>
        /// Each call adds another row and leaves LastUpdated unset.
        /// </summary>
        public int InsertMaskOption(SqlConnection con, string maskOption)
        {
            this.cmdInsertMaskOption.Connection = con;
            this.cmdInsertMaskOption.Parameters["@MaskOptions"].Value = maskOption;
            return this.cmdInsertMaskOption.ExecuteNonQuery();

        }
        #endregion

        #region IDisposable interface
        /** Dispose of the object. This method allows clients to explicitly demand release of resources before the object
goes out of scope */
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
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
            this.sqlConMaskOption = new System.Data.SqlClient.SqlConnection();
            this.cmdSelectMaskOptions = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateMaskOption = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertMaskOption = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConMaskOption
            // 
            this.sqlConMaskOption.ConnectionString = "Data Source=sqlhost3.example;Initial Catalog=Opt;Persist Security Info=True;User ID=sa;P" +
    "assword=<password>";
            this.sqlConMaskOption.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdSelectMaskOptions
            // 
            this.cmdSelectMaskOptions.CommandText = "SELECT     MaskOptions\r\nFROM         RROPT_MaskOption";
            this.cmdSelectMaskOptions.Connection = this.sqlConMaskOption;
            // 
            // cmdUpdateMaskOption
            // 
            this.cmdUpdateMaskOption.CommandText = "UPDATE    RROPT_MaskOption\r\nSET              MaskOptions = @MaskOptions, LastUp" +
    "dated = GETDATE()";
            this.cmdUpdateMaskOption.Connection = this.sqlConMaskOption;
            this.cmdUpdateMaskOption.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MaskOptions", System.Data.SqlDbType.NText, 1073741823, "MaskOptions")});
            // 
            // cmdInsertMaskOption
            // 
            this.cmdInsertMaskOption.CommandText = "INSERT INTO RROPT_MaskOption\r\n                      (MaskOptions)\r\nVALUES     (@MaskO" +
    "ptions)";
            this.cmdInsertMaskOption.Connection = this.sqlConMaskOption;
            this.cmdInsertMaskOption.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MaskOptions", System.Data.SqlDbType.NText, 1073741823, "MaskOptions")});

        }
        #endregion

    }
}
