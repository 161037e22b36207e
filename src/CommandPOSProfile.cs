/*
 * A component that prepares SQL Server commands for a POS profile table and a RegisterExt table,
 * and runs them to read, insert, update and delete rows. The commands are built once in
 * InitializeComponent with their SQL text, parameters and design-time connections. Each public
 * method then points its command at the caller's connection or transaction before running it. The
 * command objects are reused across calls on one instance, and each call overwrites the parameter
 * values it sets. Values come in as Hashtable entries keyed by column name.
 */
namespace MELDADEX.RMSPOP.DB {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    
    
    public class CommandPOSProfile : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlConnection conn;
        
        private global::System.Data.SqlClient.SqlCommand cmdSelectPOSProfileById;
        
        private global::System.Data.SqlClient.SqlCommand cmdInsertPOSProfile;
        
        private global::System.Data.SqlClient.SqlCommand cmdUpdatePOSProfile;
        
        private global::System.Data.SqlClient.SqlCommand mCmdDeletePOSProfile;
        
        private global::System.Data.SqlClient.SqlCommand cmdSelectAllPOSProfile;
        
        private global::System.Data.SqlClient.SqlCommand insRegisterExtCommand;
        
        private global::System.Data.SqlClient.SqlCommand insEntry;
        
        private global::System.Data.SqlClient.SqlConnection loyaltyConn;
        
        private global::System.Data.SqlClient.SqlConnection otherConn;
        
        /// <summary>
        /// Holds the row count from the most recent update, delete or RegisterExt insert. Each of
        /// those calls overwrites it, and the same value is returned.
        /// </summary>
        private int mIntRecordAffected = 0;
        
        private global::System.ComponentModel.IContainer components = null;
        
        public CommandPOSProfile() {
            this.InitializeComponent();
        }
        
        #region Constructors
        
        public CommandPOSProfile(global::System.ComponentModel.IContainer container) {
            container.Add(this);
            InitializeComponent();
        }
        #endregion
        
        /// <summary>
        /// Fills a new DataSet through an adapter, which opens and closes the connection itself if
        /// it is closed. The UNION adds one row with ID 0 and Code 'None' and removes duplicates.
        /// That extra row only appears if the table has at least one row, because the first SELECT
        /// reads from the table. For example, three profiles give four rows, and an empty table
        /// gives none.
        /// </summary>
        public System.Data.DataSet SelectAllPOSProfile(global::System.Data.SqlClient.SqlConnection con) {
            SqlDataAdapter adapter;
            System.Data.DataSet retval = new DataSet();
            this.cmdSelectAllPOSProfile.Connection = con;
            adapter = new SqlDataAdapter(this.cmdSelectAllPOSProfile);
            adapter.Fill(retval);
            return retval;
        }
        
        /// <summary>
        /// Returns a DataSet whose table holds the row with the given ID. If no profile has that
        /// ID, the table has no rows.
        /// </summary>
        public System.Data.DataSet SelectPOSProfile(global::System.Data.SqlClient.SqlConnection con, int ID) {
            SqlDataAdapter adapter;
            System.Data.DataSet retval = new DataSet();
            this.cmdSelectPOSProfileById.Connection = con;
            this.cmdSelectPOSProfileById.Parameters["@ID"].Value = ID;
            adapter = new SqlDataAdapter(this.cmdSelectPOSProfileById);
            adapter.Fill(retval);
            return retval;
        }
        
        /// <summary>
        /// Runs the insert inside the caller's transaction, so the caller must commit or roll back.
        /// The profile Code is cut to 20 characters and the Description to 30 by the parameter
        /// sizes.
        /// </summary>
        public int InsertPOSProfile(global::System.Data.SqlClient.SqlTransaction tran, global::System.Collections.Hashtable hsPOSProfile) {
            object NewID;
            int intNewID;
            int retval;
            this.cmdInsertPOSProfile.Connection = tran.Connection;
            this.cmdInsertPOSProfile.Transaction = tran;
            this.cmdInsertPOSProfile.Parameters["@Code"].Value = hsPOSProfile["Code"];
            this.cmdInsertPOSProfile.Parameters["@Description"].Value = hsPOSProfile["Description"];
            this.cmdInsertPOSProfile.Parameters["@Profile"].Value = hsPOSProfile["Profile"];
            // Returns the first column of the first row produced by the resource-held statement. A
            // null result converts to 0, while DBNull throws.
            NewID = System.Convert.ToInt32(this.cmdInsertPOSProfile.ExecuteScalar());
            intNewID = ((int) (NewID));
            retval = intNewID;
            return retval;
        }
        
        /// <summary>
        /// Changes Code, Description and Profile on the row matching the hashtable's ID. It returns
        /// 0 when no row matches.
        /// </summary>
        public int UpdatePOSProfile(global::System.Data.SqlClient.SqlTransaction tran, global::System.Collections.Hashtable hsPOSProfile) {
            int retval;
            this.cmdUpdatePOSProfile.Connection = tran.Connection;
            this.cmdUpdatePOSProfile.Transaction = tran;
            this.cmdUpdatePOSProfile.Parameters["@ID"].Value = hsPOSProfile["ID"];
            this.cmdUpdatePOSProfile.Parameters["@Code"].Value = hsPOSProfile["Code"];
            this.cmdUpdatePOSProfile.Parameters["@Description"].Value = hsPOSProfile["Description"];
            this.cmdUpdatePOSProfile.Parameters["@Profile"].Value = hsPOSProfile["Profile"];
            this.mIntRecordAffected = this.cmdUpdatePOSProfile.ExecuteNonQuery();
            retval = this.mIntRecordAffected;
            return retval;
        }
        
        /// <summary>
        /// Despite the command's name, this runs an UPDATE on the RegisterExt row with the given
        /// ID. It rewrites POSProfileID, RegisterID and ExtendedData together.
        /// </summary>
        public int UpdateRegisterExt(global::System.Data.SqlClient.SqlTransaction tran, global::System.Collections.Hashtable hsRegisterExt) {
            int retval;
            this.insEntry.Connection = tran.Connection;
            this.insEntry.Transaction = tran;
            this.insEntry.Parameters["@ID"].Value = hsRegisterExt["ID"];
            this.insEntry.Parameters["@POSProfileID"].Value = hsRegisterExt["POSProfileID"];
            this.insEntry.Parameters["@RegisterID"].Value = hsRegisterExt["RegisterID"];
            this.insEntry.Parameters["@ExtendedData"].Value = hsRegisterExt["ExtendedData"];
            this.mIntRecordAffected = this.insEntry.ExecuteNonQuery();
            retval = this.mIntRecordAffected;
            return retval;
        }
        
        /// <summary>
        /// Builds a new command on each call and removes every RegisterExt row for the register.
        /// The row count is not kept or returned.
        /// </summary>
        public void DeleteRegisterExtEntry(global::System.Data.SqlClient.SqlTransaction tran, int registerID) {
            SqlCommand delCmd = new SqlCommand("DELETE FROM  REGISTEREXT WHERE REGISTERID=@RegisterID", tran.Connection);
            delCmd.Parameters.Add("@RegisterID", SqlDbType.Int).Value = registerID;
            delCmd.Transaction = tran;
            delCmd.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Adds a RegisterExt row using the caller's transaction. It returns the affected count,
        /// which is also stored in mIntRecordAffected.
        /// </summary>
        public int InsertRegisterExt(global::System.Data.SqlClient.SqlTransaction tran, global::System.Collections.Hashtable hsRegisterExt) {
            int retval;
            this.insRegisterExtCommand.Connection = tran.Connection;
            this.insRegisterExtCommand.Transaction = tran;
            this.insRegisterExtCommand.Parameters["@POSProfileID"].Value = hsRegisterExt["POSProfileID"];
            this.insRegisterExtCommand.Parameters["@RegisterID"].Value = hsRegisterExt["RegisterID"];
            this.insRegisterExtCommand.Parameters["@ExtendedData"].Value = hsRegisterExt["ExtendedData"];
            this.mIntRecordAffected = this.insRegisterExtCommand.ExecuteNonQuery();
            retval = this.mIntRecordAffected;
            return retval;
        }
        
        /// <summary>
        /// Deletes the profile by ID. It returns 0 when no row has that ID.
        /// </summary>
        public int DeletePOSProfile(global::System.Data.SqlClient.SqlTransaction tran, int ID) {
            int retval;
            this.mCmdDeletePOSProfile.Connection = tran.Connection;
            this.mCmdDeletePOSProfile.Transaction = tran;
            this.mCmdDeletePOSProfile.Parameters["@ID"].Value = ID;
            this.mIntRecordAffected = this.mCmdDeletePOSProfile.ExecuteNonQuery();
            retval = this.mIntRecordAffected;
            return retval;
        }
        
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates every command and connection, then sets their SQL text and typed parameters. The
        /// public methods look up these parameters by name, so renaming one here breaks those
        /// lookups. The design-time connections only serve as defaults until a method replaces
        /// them.
        /// </summary>
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(CommandPOSProfile));
            this.conn = new global::System.Data.SqlClient.SqlConnection();
            this.cmdSelectPOSProfileById = new global::System.Data.SqlClient.SqlCommand();
            this.loyaltyConn = new global::System.Data.SqlClient.SqlConnection();
            this.cmdInsertPOSProfile = new global::System.Data.SqlClient.SqlCommand();
            this.cmdUpdatePOSProfile = new global::System.Data.SqlClient.SqlCommand();
            this.mCmdDeletePOSProfile = new global::System.Data.SqlClient.SqlCommand();
            this.cmdSelectAllPOSProfile = new global::System.Data.SqlClient.SqlCommand();
            this.insRegisterExtCommand = new global::System.Data.SqlClient.SqlCommand();
            this.otherConn = new global::System.Data.SqlClient.SqlConnection();
            this.insEntry = new global::System.Data.SqlClient.SqlCommand();
            // 
            // conn
            // 
            this.conn.ConnectionString = "Data Source=dbhost.example\\SQL2014;Initial Catalog=MELDADEX_TEST2;Integrated Security=True";
            this.conn.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdSelectPOSProfileById
            // 
            this.cmdSelectPOSProfileById.CommandText = "SELECT        ID, Code, Description, Profile\r\nFROM            MELDADEX_POSProfile" +
                "\r\nWHERE        (ID = @ID)";
            this.cmdSelectPOSProfileById.Connection = this.loyaltyConn;
            this.cmdSelectPOSProfileById.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // loyaltyConn
            // 
            this.loyaltyConn.ConnectionString = "Data Source=dbhost.example\\SQL2014;Initial Catalog=SAMPLESTOREDB;Integrated Security=True";
            this.loyaltyConn.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdInsertPOSProfile
            // 
            this.cmdInsertPOSProfile.CommandText = resources.GetString("cmdInsertPOSProfile.CommandText");
            this.cmdInsertPOSProfile.Connection = this.loyaltyConn;
            this.cmdInsertPOSProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 20, "Code"),
                        new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
                        new System.Data.SqlClient.SqlParameter("@Profile", System.Data.SqlDbType.NText, 1073741823, "Profile")});
            // 
            // cmdUpdatePOSProfile
            // 
            this.cmdUpdatePOSProfile.CommandText = "UPDATE       MELDADEX_POSProfile\r\nSET                Code = @Code, Description = @Descri" +
                "ption, Profile = @Profile\r\nWHERE        (ID = @ID)";
            this.cmdUpdatePOSProfile.Connection = this.loyaltyConn;
            this.cmdUpdatePOSProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 20, "Code"),
                        new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
                        new System.Data.SqlClient.SqlParameter("@Profile", System.Data.SqlDbType.NText, 1073741823, "Profile"),
                        new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // mCmdDeletePOSProfile
            // 
            this.mCmdDeletePOSProfile.CommandText = "DELETE FROM MELDADEX_POSProfile\r\nWHERE        (ID = @ID)";
            this.mCmdDeletePOSProfile.Connection = this.loyaltyConn;
            this.mCmdDeletePOSProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdSelectAllPOSProfile
            // 
            this.cmdSelectAllPOSProfile.CommandText = "SELECT        0 AS ID, \'None\' AS Code\r\nFROM            MELDADEX_POSProfile" +
                "\r\nUNION\r\nSELECT        ID, Code\r\nFROM            MELDADEX_POSProfile AS MELDADEX_POSP" +
                "rofile_1";
            this.cmdSelectAllPOSProfile.Connection = this.loyaltyConn;
            // 
            // insRegisterExtCommand
            // 
            this.insRegisterExtCommand.CommandText = resources.GetString("cmdInsertRgisterExt.CommandText");
            this.insRegisterExtCommand.Connection = this.otherConn;
            this.insRegisterExtCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@POSProfileID", System.Data.SqlDbType.Int, 4, "POSProfileID"),
                        new System.Data.SqlClient.SqlParameter("@RegisterID", System.Data.SqlDbType.Int, 4, "RegisterID"),
                        new System.Data.SqlClient.SqlParameter("@ExtendedData", System.Data.SqlDbType.NText, 1073741823, "ExtendedData")});
            // 
            // otherConn
            // 
            this.otherConn.ConnectionString = "Data Source=dbhost.example\\SQL2014;Initial Catalog=TEST_RMS;Integrated Security=True";
            this.otherConn.FireInfoMessageEventOnUserErrors = false;
            // 
            // insEntry
            // 
            this.insEntry.CommandText = "UPDATE       RegisterExt\r\nSET                POSProfileID = @POSProfileID, Register" +
                "ID = @RegisterID, ExtendedData = @ExtendedData\r\nWHERE        (ID = @ID)";
            this.insEntry.Connection = this.otherConn;
            this.insEntry.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@POSProfileID", System.Data.SqlDbType.Int, 4, "POSProfileID"),
                        new System.Data.SqlClient.SqlParameter("@RegisterID", System.Data.SqlDbType.Int, 4, "RegisterID"),
                        new System.Data.SqlClient.SqlParameter("@ExtendedData", System.Data.SqlDbType.NText, 1073741823, "ExtendedData"),
                        new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            
        }
    }
}
