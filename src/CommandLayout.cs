/*
 * Prepared commands built once in InitializeComponent handle selecting, inserting, updating and
 * deleting layout rows and finding name clashes. Insert and update take a Hashtable keyed Name,
 * Description, Data and Version, and update also reads ID. The duplicate-name check skips the row
 * with the given ID, so it serves both a new layout and a rename.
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

    /// <summary>
    /// Reads and writes MELDADEX_Layout rows. Reads use the caller's connection, and writes join
    /// the caller's transaction.
    /// </summary>
    public class CommandLayout : Component
    {
        #region Private Variables
        /// <summary>
        /// Default connection for the commands; every method replaces it with the caller's
        /// connection or the transaction's.
        /// </summary>
        SqlConnection sqlConLayout;
        SqlCommand cmdSelectLayout;
        private SqlCommand cmdInsertLayout;
        private SqlCommand cmdUpdateLayout;
        private SqlCommand cmdDeleteLayout;
        private SqlCommand cmdSelectDuplicateName;

        /// <summary>
        /// Holds the count from the latest update or delete and is shared by both, so it reflects
        /// only the most recent of those calls.
        /// </summary>
        private int rowsAffected = 0;
        private IContainer components = null;
        #endregion

        #region constructors

        public CommandLayout()
        {
            this.InitializeComponent();
        }


        public CommandLayout(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }
        #endregion

        #region methods
   
        /// <summary>
        /// Returns the rows whose ID equals the argument; Fill opens and restores the connection
        /// itself.
        /// </summary>
        public DataSet SelectLayout(SqlConnection con, int ID)
        {
            this.cmdSelectLayout.Connection = con;
            this.cmdSelectLayout.Parameters["@ID"].Value = ID;
            DataSet myDataSet = new DataSet();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter(this.cmdSelectLayout);
            myDataAdapter.Fill(myDataSet);
            return myDataSet;
        }
        /// <summary>
        /// A missing Hashtable key gives null, which Convert.ToString turns into an empty string
        /// and Convert.ToInt32 into 0, so an absent ID targets ID 0. Names over 50 characters and
        /// versions over 7 are truncated by the parameter sizes. Returns 0 when no row has the ID.
        /// </summary>
        public int UpdateLayout(SqlTransaction tran, System.Collections.Hashtable hsDept)
        {
            this.cmdUpdateLayout.Connection = tran.Connection;
            this.cmdUpdateLayout.Transaction = tran;
            this.cmdUpdateLayout.Parameters["@Name"].Value = Convert.ToString(hsDept["Name"]);
            this.cmdUpdateLayout.Parameters["@Description"].Value = Convert.ToString(hsDept["Description"]);
            this.cmdUpdateLayout.Parameters["@Data"].Value = Convert.ToString(hsDept["Data"]);
            this.cmdUpdateLayout.Parameters["@Version"].Value = Convert.ToString(hsDept["Version"]);

            this.cmdUpdateLayout.Parameters["@ID"].Value = Convert.ToInt32(hsDept["ID"]);
            this.rowsAffected = this.cmdUpdateLayout.ExecuteNonQuery();

            return rowsAffected;   
        }
        /// <summary>
        /// The insert text comes from the resource file, and the scalar it returns is converted to
        /// int and returned as the new ID. A null scalar converts to 0, while DBNull makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public int InsertLayout(SqlTransaction tran, System.Collections.Hashtable hsDept)
        {
            object ti;
            this.cmdInsertLayout.Connection = tran.Connection;
            this.cmdInsertLayout.Transaction = tran;
            this.cmdInsertLayout.Parameters["@Name"].Value = Convert.ToString(hsDept["Name"]);
            this.cmdInsertLayout.Parameters["@Description"].Value = Convert.ToString(hsDept["Description"]);
            this.cmdInsertLayout.Parameters["@Data"].Value = Convert.ToString(hsDept["Data"]);
            this.cmdInsertLayout.Parameters["@Version"].Value = Convert.ToString(hsDept["Version"]);
            
            ti = Convert.ToInt32(cmdInsertLayout.ExecuteScalar());

            int ID;
            ID = (int)ti;
            return ID;
            
            
        }
        /// <summary>
        /// Returns the number of rows deleted, 0 when the ID is absent.
        /// </summary>
        public int DeleteLayout(SqlTransaction tran, int ID)
        {
            this.cmdDeleteLayout.Connection = tran.Connection;
            this.cmdDeleteLayout.Transaction = tran;
            this.cmdDeleteLayout.Parameters["@ID"].Value = ID;
            this.rowsAffected = this.cmdDeleteLayout.ExecuteNonQuery();
            return rowsAffected;
        }
        /// <summary>
        /// With rows (1,"Main") and (2,"Back"), ID 2 with "Main" returns true, while ID 1 with
        /// "Main" returns false because a row never clashes with itself.
        /// </summary>
        public bool SelectDuplicateName(SqlConnection con, int ID, string Name)
        {
            bool rty = false;
            cmdSelectDuplicateName.Connection = con;
            cmdSelectDuplicateName.Parameters["@ID"].Value = ID;
            cmdSelectDuplicateName.Parameters["@Name"].Value = Name;
            System.Data.SqlClient.SqlDataReader objDataReader;
            objDataReader = this.cmdSelectDuplicateName.ExecuteReader();
            // HasRows needs the reader still open, and ExecuteReader needs the connection open
            // beforehand.
            bool checkRows = objDataReader.HasRows;
            if (checkRows == true)
            {
                objDataReader.Read();
                rty = true;
            }
            objDataReader.Close();
            return rty;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandLayout));
            this.sqlConLayout = new System.Data.SqlClient.SqlConnection();
            this.cmdSelectLayout = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertLayout = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateLayout = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteLayout = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectDuplicateName = new System.Data.SqlClient.SqlCommand();



            // 
            // sqlConLayout
            // 
            this.sqlConLayout.ConnectionString = "Data Source=sqlhost2.example\\SQL2014;Initial Catalog=MELDADEXDemo1;User ID=sa";
            this.sqlConLayout.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdSelectLayout
            // 
            this.cmdSelectLayout.CommandText = "SELECT        ID, Name, Description, Data, Version\r\nFROM            MELDADEX_Layout" +
    "\r\nWHERE        (ID = @ID)";
            this.cmdSelectLayout.Connection = this.sqlConLayout;
            this.cmdSelectLayout.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});

            // 
            // cmdInsertLayout
            // 
            this.cmdInsertLayout.CommandText = resources.GetString("cmdInsertLayout.CommandText");
            this.cmdInsertLayout.Connection = this.sqlConLayout;
            this.cmdInsertLayout.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 50, "Name"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.VarChar, 2147483647, "Description"),
            new System.Data.SqlClient.SqlParameter("@Data", System.Data.SqlDbType.NText, 2147483647, "Data"),
            new System.Data.SqlClient.SqlParameter("@Version", System.Data.SqlDbType.VarChar, 7, "Version")});
            // 
            // cmdUpdateLayout
            // 
            this.cmdUpdateLayout.CommandText = "UPDATE       MELDADEX_Layout\r\nSET                Name = @Name, Description = @Description, Data = " +
    "@Data, Version = @Version\r\nWHERE        (ID = @ID)";
            this.cmdUpdateLayout.Connection = this.sqlConLayout;
            this.cmdUpdateLayout.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 50, "Name"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.VarChar, 2147483647, "Description"),
            new System.Data.SqlClient.SqlParameter("@Data", System.Data.SqlDbType.NText, 2147483647, "Data"),
            new System.Data.SqlClient.SqlParameter("@Version", System.Data.SqlDbType.VarChar, 7, "Version"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdDeleteLayout
            // 
            this.cmdDeleteLayout.CommandText = "DELETE FROM MELDADEX_Layout\r\nWHERE        (ID = @ID)";
            this.cmdDeleteLayout.Connection = this.sqlConLayout;
            this.cmdDeleteLayout.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdSelectDuplicateName
            // 
            this.cmdSelectDuplicateName.CommandText = "SELECT        Name\r\nFROM            MELDADEX_Layout\r\nWHERE        (ID <> @ID) AN" +
    "D (Name = @Name)";
            this.cmdSelectDuplicateName.Connection = this.sqlConLayout;
            this.cmdSelectDuplicateName.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 50, "Name")});
        }
        #endregion

    }
}
