/*
 * Reads and writes payment-processing configuration in SQL Server: payment profiles, device
 * profiles, functionality profiles with their card types, terminal assignments and journal
 * receipts. InitializeComponent builds every SqlCommand once, with its SQL text (inline or from
 * the class's resources) and a named, typed parameter set, and stores it in a field. Each public
 * method then points one of those commands at the caller's connection or transaction, copies its
 * arguments into the parameters by name and executes it. Reads take a SqlConnection and return a
 * bool or a DataSet. Writes take a SqlTransaction, so the caller decides when to commit or roll
 * back. The command objects and the rowsAffected field are shared by every call on an instance, so
 * calls on one instance must not overlap.
 */
namespace MELDADEX.RMSPOP.DB
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.ComponentModel;
    using System.Collections;

    /// <summary>
    /// Derives from Component so a container can own and dispose an instance; all database work
    /// goes through the command fields prepared in InitializeComponent.
    /// </summary>
    public class CommandPaymentProcessing : System.ComponentModel.Component
    {
        #region DECLARATION CLASS MEMBERS

        private System.Data.SqlClient.SqlCommand sqlSelectDuplicateProfileID;
        /// <summary>
        /// Same check as the profile ID query, but on PROCESSORTYPE in PSEFTPROFILE.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlSelectDuplicateProcessorType;
        private System.Data.SqlClient.SqlCommand sqlCmdSelectPSEFTProfile;
        /// <summary>
        /// Inserts a payment profile from 23 parameters; the value it returns through ExecuteScalar
        /// depends on the resource-held SQL text.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlCmdInsertPaymentProfile;
        /// <summary>
        /// Default connection for most commands; every public method replaces a command's
        /// connection with the caller's before executing, so this value only applies until the
        /// first call.
        /// </summary>
        private System.Data.SqlClient.SqlConnection meldadexEFTConnection;
        private System.Data.SqlClient.SqlCommand sqlCmdUpdatePaymentProfile;
        private System.Data.SqlClient.SqlCommand sqlCmdDeletePaymentProfile;
        private System.Data.SqlClient.SqlCommand sqlSelectDuplicateDeviceProfileID;
        private System.Data.SqlClient.SqlCommand sqlSelectDuplicateDeviceProcessorType;
        private System.Data.SqlClient.SqlCommand sqlCmdSelectPSEFTDeviceProfile;
        private System.Data.SqlClient.SqlCommand sqlCmdInsertPayDeviceProfile;
        private System.Data.SqlClient.SqlCommand sqlCmdUpdatePayDeviceProfile;
        private System.Data.SqlClient.SqlCommand sqlCmdDeletePayDeviceProfile;
        private System.Data.SqlClient.SqlCommand sqlSelectDuplicateFunctionalityProfileID;
        private System.Data.SqlClient.SqlCommand sqlCmdSelectPSEFTFunctionalityProfile;
        private System.Data.SqlClient.SqlCommand sqlCmdInsertPayFunctionalityProfile;
        private System.Data.SqlClient.SqlCommand sqlCmdUpdatePayFunctionalityProfile;
        private System.Data.SqlClient.SqlCommand sqlCmdDeletePayFunctionalityProfile;
        /// <summary>
        /// Terminal table query; it takes no parameters, and its text comes from the resource entry
        /// cmdSelectPSTerminalTable.CommandText.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlCmdSelectPSTerminalTable;
        /// <summary>
        /// Returns only the ID and PROFILEID columns of every PSEFTPROFILE row, with no filter.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlCmdSelectPSEFTProfileAll;
        private System.Data.SqlClient.SqlCommand sqlCmdUpdatePayTerminalProfile;
        private System.Data.SqlClient.SqlCommand sqlCmdInsertPayTerminalProfile;
        /// <summary>
        /// Despite the field's name, its SQL text reads PSEFTPROFILE, so it checks processor types
        /// among payment profiles rather than functionality profiles.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlSelectDuplicateFunctionalityProcessorType1;
        /// <summary>
        /// Inserts a PSEFTPROFILE row holding only PROCESSORTYPE, then selects SCOPE_IDENTITY cast
        /// to int. That makes the new row's identity the scalar result.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlInsertPSProfile;
        private System.Data.SqlClient.SqlCommand sqlUpdatePSProfile;
        private System.Data.SqlClient.SqlCommand sqlCmdSelectCardType;
        private System.Data.SqlClient.SqlConnection eftrmhConnection;
        private System.Data.SqlClient.SqlCommand sqlCmdInsertCardType;
        private System.Data.SqlClient.SqlCommand sqlCmdUpdateCardType;
        /// <summary>
        /// Deletes by functionality profile rather than by row ID, so one execution can remove
        /// several card type rows.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlCmdDeleteCardType;
        private System.Data.SqlClient.SqlCommand sqlCmdSelectJournalReceipt;
        private System.Data.SqlClient.SqlConnection meldadex_lab04Connection;
        private System.Data.SqlClient.SqlConnection eftrmhConnection1;
        private System.Data.SqlClient.SqlConnection sqldevConnection;
        /// <summary>
        /// Holds the count from the most recent update or delete on this instance; each such method
        /// overwrites it and returns it.
        /// </summary>
        private int rowsAffected = 0;
        /// <summary>
        /// Container for disposable child components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region CONSTRUCTORS AND DESTRUCTORS
		
		
        /// <summary>
        /// Builds all commands and connections; no database is contacted until a public method
        /// runs.
        /// </summary>
        public CommandPaymentProcessing()
        {
            // This call is required by the Win Form Designer.
            this.InitializeComponent();
        }
		
        /// <summary>
        /// Registers the instance with the given container before building the commands, so
        /// disposing the container also disposes this component.
        /// </summary>
        public CommandPaymentProcessing(System.ComponentModel.IContainer container)
        {
            // This call is required by the Win Forms Designer.
            container.Add(this);
            // Must run after Add so the registered instance has its commands in place; every
            // public method indexes parameters that this call creates.
            this.InitializeComponent();
        }

        #endregion

        #region SHARED FUNCTIONS

        /// <summary>
        /// Standard Component disposal pattern: managed children are released only when disposing
        /// is true, meaning an explicit Dispose rather than finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null test matters because components can be null, and calling Dispose on it
            // would then throw.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every command and connection, then assigns each command its SQL text, default
        /// connection and parameters. Parameter names added here must match the string indexers
        /// used in the public methods exactly. Removing or renaming one makes that method throw
        /// when it looks the parameter up. Each parameter also records an SqlDbType, a size and a
        /// source column name; the size caps string lengths, for example 20 characters for
        /// PROFILEID.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandPaymentProcessing));
            this.sqlSelectDuplicateProfileID = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectDuplicateProcessorType = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdSelectPSEFTProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdInsertPaymentProfile = new System.Data.SqlClient.SqlCommand();
            this.meldadexEFTConnection = new System.Data.SqlClient.SqlConnection();
            this.eftrmhConnection = new System.Data.SqlClient.SqlConnection();
            this.sqlCmdUpdatePaymentProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdDeletePaymentProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectDuplicateDeviceProfileID = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectDuplicateDeviceProcessorType = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdSelectPSEFTDeviceProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdInsertPayDeviceProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdUpdatePayDeviceProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdDeletePayDeviceProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectDuplicateFunctionalityProfileID = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdSelectPSEFTFunctionalityProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdInsertPayFunctionalityProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdUpdatePayFunctionalityProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdDeletePayFunctionalityProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdSelectPSTerminalTable = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdSelectPSEFTProfileAll = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdUpdatePayTerminalProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdInsertPayTerminalProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectDuplicateFunctionalityProcessorType1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertPSProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdatePSProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdSelectCardType = new System.Data.SqlClient.SqlCommand();
            this.sqldevConnection = new System.Data.SqlClient.SqlConnection();
            this.meldadex_lab04Connection = new System.Data.SqlClient.SqlConnection();
            this.sqlCmdInsertCardType = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdUpdateCardType = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdDeleteCardType = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdSelectJournalReceipt = new System.Data.SqlClient.SqlCommand();
            this.eftrmhConnection1 = new System.Data.SqlClient.SqlConnection();
            // 
            // sqlSelectDuplicateProfileID
            // 
            this.sqlSelectDuplicateProfileID.CommandText = "SELECT        PROFILEID\r\nFROM            PSEFTPROFILE\r\nWHERE        (ID <> @ID" +
    ") AND (PROFILEID = @ProfileID)";
            this.sqlSelectDuplicateProfileID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@ProfileID", System.Data.SqlDbType.NVarChar, 20, "PROFILEID")});
            // 
            // sqlSelectDuplicateProcessorType
            // 
            this.sqlSelectDuplicateProcessorType.CommandText = "SELECT        PROCESSORTYPE\r\nFROM            PSEFTPROFILE\r\nWHERE        (ID <> @" +
    "ID) AND (PROCESSORTYPE = @ProcessorType)";
            this.sqlSelectDuplicateProcessorType.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@ProcessorType", System.Data.SqlDbType.Int, 4, "PROCESSORTYPE")});
            // 
            // sqlCmdSelectPSEFTProfile
            // 
            this.sqlCmdSelectPSEFTProfile.CommandText = resources.GetString("cmdSelectPSEFTProfile.CommandText");
            this.sqlCmdSelectPSEFTProfile.Connection = this.meldadexEFTConnection;
            this.sqlCmdSelectPSEFTProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // meldadexEFTConnection
            // 
            this.meldadexEFTConnection.ConnectionString = "Data Source=dbserver1.example;Initial Catalog=RMHEFT;Persist Security Info=True;User ID=sa";
            this.meldadexEFTConnection.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlCmdInsertPaymentProfile
            // 
            this.sqlCmdInsertPaymentProfile.CommandText = resources.GetString("cmdInsertPaymentProfile.CommandText");
            this.sqlCmdInsertPaymentProfile.Connection = this.eftrmhConnection;
            this.sqlCmdInsertPaymentProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@PROFILEID", System.Data.SqlDbType.NVarChar, 20, "PROFILEID"),
            new System.Data.SqlClient.SqlParameter("@PROCESSORTYPE", System.Data.SqlDbType.Int, 4, "PROCESSORTYPE"),
            new System.Data.SqlClient.SqlParameter("@SERVERADDRESS", System.Data.SqlDbType.NVarChar, 255, "SERVERADDRESS"),
            new System.Data.SqlClient.SqlParameter("@SERVERPORTNUM", System.Data.SqlDbType.Int, 4, "SERVERPORTNUM"),
            new System.Data.SqlClient.SqlParameter("@MERCHANTID", System.Data.SqlDbType.NVarChar, 50, "MERCHANTID"),
            new System.Data.SqlClient.SqlParameter("@APISERIALNUMBER", System.Data.SqlDbType.NVarChar, 100, "APISERIALNUMBER"),
            new System.Data.SqlClient.SqlParameter("@APISERIALPASSWORD", System.Data.SqlDbType.NVarChar, 50, "APISERIALPASSWORD"),
            new System.Data.SqlClient.SqlParameter("@GLOBALMERCHANTID", System.Data.SqlDbType.NVarChar, 50, "GLOBALMERCHANTID"),
            new System.Data.SqlClient.SqlParameter("@GLOBALAPISERIALNUMBER", System.Data.SqlDbType.NVarChar, 100, "GLOBALAPISERIALNUMBER"),
            new System.Data.SqlClient.SqlParameter("@GLOBALAPISERIALPASSWORD", System.Data.SqlDbType.NVarChar, 50, "GLOBALAPISERIALPASSWORD"),
            new System.Data.SqlClient.SqlParameter("@DESTINATIONZIPCODE", System.Data.SqlDbType.NVarChar, 10, "DESTINATIONZIPCODE"),
            new System.Data.SqlClient.SqlParameter("@GLOBALTOKEN", System.Data.SqlDbType.Int, 4, "GLOBALTOKEN"),
            new System.Data.SqlClient.SqlParameter("@USERID", System.Data.SqlDbType.NVarChar, 20, "USERID"),
            new System.Data.SqlClient.SqlParameter("@PASSWORD", System.Data.SqlDbType.NVarChar, 50, "PASSWORD"),
            new System.Data.SqlClient.SqlParameter("@TRANSACTIONMODE", System.Data.SqlDbType.Int, 4, "TRANSACTIONMODE"),
            new System.Data.SqlClient.SqlParameter("@EMV", System.Data.SqlDbType.SmallInt, 2, "EMV"),
            new System.Data.SqlClient.SqlParameter("@CurrencyCode", System.Data.SqlDbType.NVarChar, 50, "CurrencyCode"),
            new System.Data.SqlClient.SqlParameter("@POSTURL", System.Data.SqlDbType.NVarChar, 255, "POSTURL"),
            new System.Data.SqlClient.SqlParameter("@LINEDISPLAY", System.Data.SqlDbType.Int, 4, "LINEDISPLAY"),
            new System.Data.SqlClient.SqlParameter("@PROTOCOL", System.Data.SqlDbType.Int, 4, "PROTOCOL"),
            new System.Data.SqlClient.SqlParameter("@AUTHTOKEN", System.Data.SqlDbType.NVarChar, 200, "AUTHTOKEN"),
            new System.Data.SqlClient.SqlParameter("@ACCESSTOKEN", System.Data.SqlDbType.NVarChar, 200, "ACCESSTOKEN"),
            new System.Data.SqlClient.SqlParameter("@ISACCESSTOKEN", System.Data.SqlDbType.Int, 4, "ISACCESSTOKEN")});
            // 
            // eftrmhConnection
            // 
            this.eftrmhConnection.ConnectionString = "Data Source=dbserver2.example\\SQL2014;Initial Catalog=eftrmh;User ID=sa";
            this.eftrmhConnection.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlCmdUpdatePaymentProfile
            // 
            this.sqlCmdUpdatePaymentProfile.CommandText = resources.GetString("cmdUpdatePaymentProfile.CommandText");
            this.sqlCmdUpdatePaymentProfile.Connection = this.meldadexEFTConnection;
            this.sqlCmdUpdatePaymentProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@PROFILEID", System.Data.SqlDbType.NVarChar, 20, "PROFILEID"),
            new System.Data.SqlClient.SqlParameter("@PROCESSORTYPE", System.Data.SqlDbType.Int, 4, "PROCESSORTYPE"),
            new System.Data.SqlClient.SqlParameter("@SERVERADDRESS", System.Data.SqlDbType.NVarChar, 255, "SERVERADDRESS"),
            new System.Data.SqlClient.SqlParameter("@SERVERPORTNUM", System.Data.SqlDbType.Int, 4, "SERVERPORTNUM"),
            new System.Data.SqlClient.SqlParameter("@MERCHANTID", System.Data.SqlDbType.NVarChar, 50, "MERCHANTID"),
            new System.Data.SqlClient.SqlParameter("@APISERIALNUMBER", System.Data.SqlDbType.NVarChar, 100, "APISERIALNUMBER"),
            new System.Data.SqlClient.SqlParameter("@APISERIALPASSWORD", System.Data.SqlDbType.NVarChar, 50, "APISERIALPASSWORD"),
            new System.Data.SqlClient.SqlParameter("@GLOBALMERCHANTID", System.Data.SqlDbType.NVarChar, 50, "GLOBALMERCHANTID"),
            new System.Data.SqlClient.SqlParameter("@GLOBALAPISERIALNUMBER", System.Data.SqlDbType.NVarChar, 100, "GLOBALAPISERIALNUMBER"),
            new System.Data.SqlClient.SqlParameter("@GLOBALAPISERIALPASSWORD", System.Data.SqlDbType.NVarChar, 50, "GLOBALAPISERIALPASSWORD"),
            new System.Data.SqlClient.SqlParameter("@DESTINATIONZIPCODE", System.Data.SqlDbType.NVarChar, 10, "DESTINATIONZIPCODE"),
            new System.Data.SqlClient.SqlParameter("@GLOBALTOKEN", System.Data.SqlDbType.Int, 4, "GLOBALTOKEN"),
            new System.Data.SqlClient.SqlParameter("@USERID", System.Data.SqlDbType.NVarChar, 20, "USERID"),
            new System.Data.SqlClient.SqlParameter("@PASSWORD", System.Data.SqlDbType.NVarChar, 50, "PASSWORD"),
            new System.Data.SqlClient.SqlParameter("@TRANSACTIONMODE", System.Data.SqlDbType.Int, 4, "TRANSACTIONMODE"),
            new System.Data.SqlClient.SqlParameter("@EMV", System.Data.SqlDbType.SmallInt, 2, "EMV"),
            new System.Data.SqlClient.SqlParameter("@CurrencyCode", System.Data.SqlDbType.NVarChar, 50, "CurrencyCode"),
            new System.Data.SqlClient.SqlParameter("@POSTURL", System.Data.SqlDbType.NVarChar, 255, "POSTURL"),
            new System.Data.SqlClient.SqlParameter("@LINEDISPLAY", System.Data.SqlDbType.Int, 4, "LINEDISPLAY"),
            new System.Data.SqlClient.SqlParameter("@PROTOCOL", System.Data.SqlDbType.Int, 4, "PROTOCOL"),
            new System.Data.SqlClient.SqlParameter("@AUTHTOKEN", System.Data.SqlDbType.NVarChar, 200, "AUTHTOKEN"),
            new System.Data.SqlClient.SqlParameter("@ACCESSTOKEN", System.Data.SqlDbType.NVarChar, 200, "ACCESSTOKEN"),
            new System.Data.SqlClient.SqlParameter("@ISACCESSTOKEN", System.Data.SqlDbType.Int, 4, "ISACCESSTOKEN"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlCmdDeletePaymentProfile
            // 
            this.sqlCmdDeletePaymentProfile.CommandText = "DELETE FROM PSEFTPROFILE\r\nWHERE        (ID = @ID)";
            this.sqlCmdDeletePaymentProfile.Connection = this.meldadexEFTConnection;
            this.sqlCmdDeletePaymentProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlSelectDuplicateDeviceProfileID
            // 
            this.sqlSelectDuplicateDeviceProfileID.CommandText = "SELECT        PROFILEID\r\nFROM            PSEFTDEVICEPROFILE\r\nWHERE        (ID" +
    " <> @ID) AND (PROFILEID = @ProfileID)";
            this.sqlSelectDuplicateDeviceProfileID.Connection = this.meldadexEFTConnection;
            this.sqlSelectDuplicateDeviceProfileID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@ProfileID", System.Data.SqlDbType.NVarChar, 20, "PROFILEID")});
            // 
            // sqlSelectDuplicateDeviceProcessorType
            // 
            this.sqlSelectDuplicateDeviceProcessorType.CommandText = "SELECT        PROCESSORTYPE\r\nFROM            PSEFTDEVICEPROFILE\r\nWHERE   " +
    "     (ID <> @ID) AND (PROCESSORTYPE = @ProcessorType)";
            this.sqlSelectDuplicateDeviceProcessorType.Connection = this.meldadexEFTConnection;
            this.sqlSelectDuplicateDeviceProcessorType.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@ProcessorType", System.Data.SqlDbType.Int, 4, "PROCESSORTYPE")});
            // 
            // sqlCmdSelectPSEFTDeviceProfile
            // 
            this.sqlCmdSelectPSEFTDeviceProfile.CommandText = resources.GetString("cmdSelectPSEFTDeviceProfile.CommandText");
            this.sqlCmdSelectPSEFTDeviceProfile.Connection = this.meldadexEFTConnection;
            this.sqlCmdSelectPSEFTDeviceProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // sqlCmdInsertPayDeviceProfile
            // 
            this.sqlCmdInsertPayDeviceProfile.CommandText = resources.GetString("cmdInsertPayDeviceProfile.CommandText");
            this.sqlCmdInsertPayDeviceProfile.Connection = this.meldadexEFTConnection;
            this.sqlCmdInsertPayDeviceProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@PROFILEID", System.Data.SqlDbType.NVarChar, 20, "PROFILEID"),
            new System.Data.SqlClient.SqlParameter("@PROCESSORTYPE", System.Data.SqlDbType.Int, 4, "PROCESSORTYPE"),
            new System.Data.SqlClient.SqlParameter("@GATEWAYCONTROL", System.Data.SqlDbType.Int, 4, "GATEWAYCONTROL")});
            // 
            // sqlCmdUpdatePayDeviceProfile
            // 
            this.sqlCmdUpdatePayDeviceProfile.CommandText = "UPDATE       PSEFTDEVICEPROFILE\r\nSET                PROFILEID = @PROFILEID" +
    ", PROCESSORTYPE = @PROCESSORTYPE, GATEWAYCONTROL = @GATEWAYCONTROL\r\nWHERE       " +
    " (ID = @ID)";
            this.sqlCmdUpdatePayDeviceProfile.Connection = this.meldadexEFTConnection;
            this.sqlCmdUpdatePayDeviceProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@PROFILEID", System.Data.SqlDbType.NVarChar, 20, "PROFILEID"),
            new System.Data.SqlClient.SqlParameter("@PROCESSORTYPE", System.Data.SqlDbType.Int, 4, "PROCESSORTYPE"),
            new System.Data.SqlClient.SqlParameter("@GATEWAYCONTROL", System.Data.SqlDbType.Int, 4, "GATEWAYCONTROL"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlCmdDeletePayDeviceProfile
            // 
            this.sqlCmdDeletePayDeviceProfile.CommandText = "DELETE FROM PSEFTDEVICEPROFILE\r\nWHERE        (ID = @ID)";
            this.sqlCmdDeletePayDeviceProfile.Connection = this.meldadexEFTConnection;
            this.sqlCmdDeletePayDeviceProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlSelectDuplicateFunctionalityProfileID
            // 
            this.sqlSelectDuplicateFunctionalityProfileID.CommandText = "SELECT        PROFILEID\r\nFROM            PSEFTFUNCTIONALITYPROFILE\r\nWHERE " +
    "       (ID <> @ID) AND (PROFILEID = @ProfileID)";
            this.sqlSelectDuplicateFunctionalityProfileID.Connection = this.meldadexEFTConnection;
            this.sqlSelectDuplicateFunctionalityProfileID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@ProfileID", System.Data.SqlDbType.NVarChar, 20, "PROFILEID")});
            // 
            // sqlCmdSelectPSEFTFunctionalityProfile
            // 
            this.sqlCmdSelectPSEFTFunctionalityProfile.CommandText = resources.GetString("cmdSelectPSEFTFunctionalityProfile.CommandText");
            this.sqlCmdSelectPSEFTFunctionalityProfile.Connection = this.meldadexEFTConnection;
            this.sqlCmdSelectPSEFTFunctionalityProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // sqlCmdInsertPayFunctionalityProfile
            // 
            this.sqlCmdInsertPayFunctionalityProfile.CommandText = resources.GetString("cmdInsertPayFunctionalityProfile.CommandText");
            this.sqlCmdInsertPayFunctionalityProfile.Connection = this.meldadexEFTConnection;
            this.sqlCmdInsertPayFunctionalityProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@PROFILEID", System.Data.SqlDbType.NVarChar, 20, "PROFILEID"),
            new System.Data.SqlClient.SqlParameter("@PROCESSORTYPE", System.Data.SqlDbType.Int, 4, "PROCESSORTYPE"),
            new System.Data.SqlClient.SqlParameter("@ADDRESSVERIFICATION", System.Data.SqlDbType.Int, 4, "ADDRESSVERIFICATION"),
            new System.Data.SqlClient.SqlParameter("@ADDRESSVERIFICATIONLEVEL", System.Data.SqlDbType.Int, 4, "ADDRESSVERIFICATIONLEVEL"),
            new System.Data.SqlClient.SqlParameter("@ADDRESSVERIFICATIONVOIDUNKNOWN", System.Data.SqlDbType.Int, 4, "ADDRESSVERIFICATIONVOIDUNKNOWN"),
            new System.Data.SqlClient.SqlParameter("@CARDVERIFICATIONCHECK", System.Data.SqlDbType.Int, 4, "CARDVERIFICATIONCHECK"),
            new System.Data.SqlClient.SqlParameter("@CARDVERIFICATIONCHECKALLOWBLANK", System.Data.SqlDbType.Int, 4, "CARDVERIFICATIONCHECKALLOWBLANK"),
            new System.Data.SqlClient.SqlParameter("@DEFAULTTENDERTYPEID", System.Data.SqlDbType.NVarChar, 10, "DEFAULTTENDERTYPEID"),
            new System.Data.SqlClient.SqlParameter("@GIFTCARDPROCESSOR", System.Data.SqlDbType.Int, 4, "GIFTCARDPROCESSOR"),
            new System.Data.SqlClient.SqlParameter("@GIFTCARDTENDERTYPEID", System.Data.SqlDbType.NVarChar, 10, "GIFTCARDTENDERTYPEID"),
            new System.Data.SqlClient.SqlParameter("@CUSTOMERNOTPRESENT", System.Data.SqlDbType.Int, 4, "CUSTOMERNOTPRESENT"),
            new System.Data.SqlClient.SqlParameter("@ORDERPROMPTMODE", System.Data.SqlDbType.Int, 4, "ORDERPROMPTMODE"),
            new System.Data.SqlClient.SqlParameter("@CONFIGURATIONXML", System.Data.SqlDbType.NVarChar, 4000, "CONFIGURATIONXML")});
            // 
            // sqlCmdUpdatePayFunctionalityProfile
            // 
            this.sqlCmdUpdatePayFunctionalityProfile.CommandText = resources.GetString("cmdUpdatePayFunctionalityProfile.CommandText");
            this.sqlCmdUpdatePayFunctionalityProfile.Connection = this.meldadexEFTConnection;
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@PROFILEID", System.Data.SqlDbType.NVarChar, 20, "PROFILEID"),
            new System.Data.SqlClient.SqlParameter("@PROCESSORTYPE", System.Data.SqlDbType.Int, 4, "PROCESSORTYPE"),
            new System.Data.SqlClient.SqlParameter("@ADDRESSVERIFICATION", System.Data.SqlDbType.Int, 4, "ADDRESSVERIFICATION"),
            new System.Data.SqlClient.SqlParameter("@ADDRESSVERIFICATIONLEVEL", System.Data.SqlDbType.Int, 4, "ADDRESSVERIFICATIONLEVEL"),
            new System.Data.SqlClient.SqlParameter("@ADDRESSVERIFICATIONVOIDUNKNOWN", System.Data.SqlDbType.Int, 4, "ADDRESSVERIFICATIONVOIDUNKNOWN"),
            new System.Data.SqlClient.SqlParameter("@CARDVERIFICATIONCHECK", System.Data.SqlDbType.Int, 4, "CARDVERIFICATIONCHECK"),
            new System.Data.SqlClient.SqlParameter("@CARDVERIFICATIONCHECKALLOWBLANK", System.Data.SqlDbType.Int, 4, "CARDVERIFICATIONCHECKALLOWBLANK"),
            new System.Data.SqlClient.SqlParameter("@DEFAULTTENDERTYPEID", System.Data.SqlDbType.NVarChar, 10, "DEFAULTTENDERTYPEID"),
            new System.Data.SqlClient.SqlParameter("@GIFTCARDPROCESSOR", System.Data.SqlDbType.Int, 4, "GIFTCARDPROCESSOR"),
            new System.Data.SqlClient.SqlParameter("@GIFTCARDTENDERTYPEID", System.Data.SqlDbType.NVarChar, 10, "GIFTCARDTENDERTYPEID"),
            new System.Data.SqlClient.SqlParameter("@CUSTOMERNOTPRESENT", System.Data.SqlDbType.Int, 4, "CUSTOMERNOTPRESENT"),
            new System.Data.SqlClient.SqlParameter("@ORDERPROMPTMODE", System.Data.SqlDbType.Int, 4, "ORDERPROMPTMODE"),
            new System.Data.SqlClient.SqlParameter("@CONFIGURATIONXML", System.Data.SqlDbType.NVarChar, 4000, "CONFIGURATIONXML"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlCmdDeletePayFunctionalityProfile
            // 
            this.sqlCmdDeletePayFunctionalityProfile.CommandText = "DELETE FROM PSEFTFUNCTIONALITYPROFILE\r\nWHERE        (ID = @ID)";
            this.sqlCmdDeletePayFunctionalityProfile.Connection = this.meldadexEFTConnection;
            this.sqlCmdDeletePayFunctionalityProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlCmdSelectPSTerminalTable
            // 
            this.sqlCmdSelectPSTerminalTable.CommandText = resources.GetString("cmdSelectPSTerminalTable.CommandText");
            this.sqlCmdSelectPSTerminalTable.Connection = this.meldadexEFTConnection;
            // 
            // sqlCmdSelectPSEFTProfileAll
            // 
            this.sqlCmdSelectPSEFTProfileAll.CommandText = "SELECT        ID, PROFILEID\r\nFROM            PSEFTPROFILE";
            this.sqlCmdSelectPSEFTProfileAll.Connection = this.meldadexEFTConnection;
            // 
            // sqlCmdUpdatePayTerminalProfile
            // 
            this.sqlCmdUpdatePayTerminalProfile.CommandText = resources.GetString("cmdUpdatePayTerminalProfile.CommandText");
            this.sqlCmdUpdatePayTerminalProfile.Connection = this.meldadexEFTConnection;
            this.sqlCmdUpdatePayTerminalProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EFTPROFILERECID", System.Data.SqlDbType.Int, 4, "EFTPROFILERECID"),
            new System.Data.SqlClient.SqlParameter("@EFTDEVICEPROFILERECID", System.Data.SqlDbType.Int, 4, "EFTDEVICEPROFILERECID"),
            new System.Data.SqlClient.SqlParameter("@EFTFUNCTIONALITYPROFILERECID", System.Data.SqlDbType.Int, 4, "EFTFUNCTIONALITYPROFILERECID"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlCmdInsertPayTerminalProfile
            // 
            this.sqlCmdInsertPayTerminalProfile.CommandText = resources.GetString("cmdInsertPayTerminalProfile.CommandText");
            this.sqlCmdInsertPayTerminalProfile.Connection = this.meldadexEFTConnection;
            this.sqlCmdInsertPayTerminalProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EFTPROFILERECID", System.Data.SqlDbType.Int, 4, "EFTPROFILERECID"),
            new System.Data.SqlClient.SqlParameter("@EFTDEVICEPROFILERECID", System.Data.SqlDbType.Int, 4, "EFTDEVICEPROFILERECID"),
            new System.Data.SqlClient.SqlParameter("@EFTFUNCTIONALITYPROFILERECID", System.Data.SqlDbType.Int, 4, "EFTFUNCTIONALITYPROFILERECID")});
            // 
            // sqlSelectDuplicateFunctionalityProcessorType1
            // 
            this.sqlSelectDuplicateFunctionalityProcessorType1.CommandText = "SELECT        PROCESSORTYPE\r\nFROM            PSEFTPROFILE\r\nWHERE        (I" +
    "D <> @ID) AND (PROCESSORTYPE = @ProcessorType)";
            this.sqlSelectDuplicateFunctionalityProcessorType1.Connection = this.meldadexEFTConnection;
            this.sqlSelectDuplicateFunctionalityProcessorType1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@ProcessorType", System.Data.SqlDbType.Int, 4, "PROCESSORTYPE")});
            // 
            // sqlInsertPSProfile
            // 
            this.sqlInsertPSProfile.CommandText = "INSERT INTO PSEFTPROFILE\r\n                         (PROCESSORTYPE)\r\nVALUES        (@PROCESSORTYPE);\r\nSELECT CAST(SCOPE_IDENTITY() AS int)";
            this.sqlInsertPSProfile.Connection = this.meldadexEFTConnection;
            this.sqlInsertPSProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@PROCESSORTYPE", System.Data.SqlDbType.Int, 4, "PROCESSORTYPE")});
            // 
            // sqlUpdatePSProfile
            // 
            this.sqlUpdatePSProfile.CommandText = "UPDATE       PSEFTPROFILE\r\nSET                PROCESSORTYPE = @PROCESSORTYPE" +
    "\r\nWHERE        (ID = @ID)";
            this.sqlUpdatePSProfile.Connection = this.meldadexEFTConnection;
            this.sqlUpdatePSProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@PROCESSORTYPE", System.Data.SqlDbType.Int, 4, "PROCESSORTYPE"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlCmdSelectCardType
            // 
            this.sqlCmdSelectCardType.CommandText = resources.GetString("cmdSelectCardType.CommandText");
            this.sqlCmdSelectCardType.Connection = this.meldadexEFTConnection;
            this.sqlCmdSelectCardType.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@FUNCTID", System.Data.SqlDbType.Int, 4, "EFTFUNCTIONALITYPROFILEID")});
            // 
            // sqldevConnection
            // 
            this.sqldevConnection.ConnectionString = "Data Source=dbserver3.example\\SQLDEV;Integrated Security=True";
            this.sqldevConnection.FireInfoMessageEventOnUserErrors = false;
            // 
            // meldadex_lab04Connection
            // 
            this.meldadex_lab04Connection.ConnectionString = "Data Source=dbserver4.example\\sql12;User ID=sa";
            this.meldadex_lab04Connection.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlCmdInsertCardType
            // 
            this.sqlCmdInsertCardType.CommandText = resources.GetString("cmdInsertCardType.CommandText");
            this.sqlCmdInsertCardType.Connection = this.meldadexEFTConnection;
            this.sqlCmdInsertCardType.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@TENDERID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TENDERID", System.Data.DataRowVersion.Current, ""),
            new System.Data.SqlClient.SqlParameter("@EFTFUNCTIONALITYPROFILEID", System.Data.SqlDbType.Int, 0, "EFTFUNCTIONALITYPROFILEID"),
            new System.Data.SqlClient.SqlParameter("@SupportCashBack", System.Data.SqlDbType.Int, 0, "SupportCashBack"),
            new System.Data.SqlClient.SqlParameter("@CashBackLimit", System.Data.SqlDbType.Decimal, 0, "CashBackLimit"),
            new System.Data.SqlClient.SqlParameter("@SignatureLimit", System.Data.SqlDbType.Decimal, 0, "SignatureLimit")});
            // 
            // sqlCmdUpdateCardType
            // 
            this.sqlCmdUpdateCardType.CommandText = resources.GetString("cmdUpdateCardType.CommandText");
            this.sqlCmdUpdateCardType.Connection = this.meldadexEFTConnection;
            this.sqlCmdUpdateCardType.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@TENDERID", System.Data.SqlDbType.Int, 4, "TENDERID"),
            new System.Data.SqlClient.SqlParameter("@EFTFUNCTIONALITYPROFILEID", System.Data.SqlDbType.Int, 4, "EFTFUNCTIONALITYPROFILEID"),
            new System.Data.SqlClient.SqlParameter("@SignatureLimit", System.Data.SqlDbType.Decimal, 17, System.Data.ParameterDirection.Input, false, ((byte)(32)), ((byte)(16)), "SIGNATURELIMIT", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlCmdDeleteCardType
            // 
            this.sqlCmdDeleteCardType.CommandText = "DELETE FROM PSEFTCARDTYPE\r\nWHERE        (EFTFUNCTIONALITYPROFILEID = @E" +
    "FTFUNCTIONALITYPROFILEID)";
            this.sqlCmdDeleteCardType.Connection = this.meldadexEFTConnection;
            this.sqlCmdDeleteCardType.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EFTFUNCTIONALITYPROFILEID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EFTFUNCTIONALITYPROFILEID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlCmdSelectJournalReceipt
            // 
            this.sqlCmdSelectJournalReceipt.CommandText = resources.GetString("cmdSelectJournalReceipt.CommandText");
            this.sqlCmdSelectJournalReceipt.Connection = this.meldadex_lab04Connection;
            this.sqlCmdSelectJournalReceipt.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@TRANSACTIONID", System.Data.SqlDbType.Int, 1024, "TRANSACTIONID")});
            // 
            // eftrmhConnection1
            // 
            this.eftrmhConnection1.ConnectionString = "Data Source=dbserver2.example\\SQL2014;Initial Catalog=eftrmh;User ID=sa";
            this.eftrmhConnection1.FireInfoMessageEventOnUserErrors = false;
        }

        #endregion

        /// <summary>
        /// Returns true when another PSEFTPROFILE row already uses ProfileID. For example, editing
        /// ID 5 with ProfileID "A" returns true only if some row with a different ID, say 7, also
        /// holds "A". The connection must already be open, because ExecuteReader does not open it.
        /// The command's Transaction is never set, so con should not be carrying a pending
        /// transaction.
        /// </summary>
        public bool SelectDuplicateProfileID(SqlConnection con, int ID, string ProfileID)
        {
            // Declared outside the execute call so the reader can be closed after HasRows is
            // checked.
            SqlDataReader dr = null;
            bool dbHasRows, duplicateProfileID = false;
            // Replaces whatever connection the command held before, so each call runs on the
            // caller's connection.
            this.sqlSelectDuplicateProfileID.Connection = con;
            this.sqlSelectDuplicateProfileID.Parameters["@ID"].Value = (int)ID;
            this.sqlSelectDuplicateProfileID.Parameters["@ProfileID"].Value = (string)ProfileID;
            // The reader stays attached to con until Close below, and no other command can use
            // that connection while it is open.
            dr = this.sqlSelectDuplicateProfileID.ExecuteReader();
            // Only the presence of rows matters; the PROFILEID value that comes back is never
            // read.
            dbHasRows = dr.HasRows;
            if (dbHasRows == true)
            {
                // Advances past the first row; its result and the row's content do not affect the
                // returned flag.
                dr.Read();
                duplicateProfileID = true;
            }
            // Frees the connection for the next command; skipping this leaves con busy with an
            // open reader.
            dr.Close();
            return (duplicateProfileID);
        }

        /// <summary>
        /// Returns true when another PSEFTPROFILE row has the same PROCESSORTYPE, with the row
        /// whose ID is ID excluded. It follows the same reader pattern and open-connection rule as
        /// SelectDuplicateProfileID.
        /// </summary>
        public bool SelectDuplicateProcessorType(SqlConnection con, int ID, int ProcessorType)
        {
            SqlDataReader dr = null;
            bool dbHasRows, duplicateProcessorType = false;
            this.sqlSelectDuplicateProcessorType.Connection = con;
            this.sqlSelectDuplicateProcessorType.Parameters["@ID"].Value = (int)ID;
            this.sqlSelectDuplicateProcessorType.Parameters["@ProcessorType"].Value = (int)ProcessorType;
            dr = this.sqlSelectDuplicateProcessorType.ExecuteReader();
            dbHasRows = dr.HasRows;
            if (dbHasRows == true)
            {
                dr.Read();
                duplicateProcessorType = true;
            }
            dr.Close();
            return (duplicateProcessorType);
        }

        /// <summary>
        /// Device-profile version of the duplicate ProfileID check: it returns true when another
        /// PSEFTDEVICEPROFILE row has ProfileID. The connection must be open beforehand.
        /// </summary>
        public bool SelectDuplicateDeviceProfileID(SqlConnection con, int ID, string ProfileID)
        {
            SqlDataReader dr = null;
            bool dbHasRows, duplicateDeviceProfileID = false;
            this.sqlSelectDuplicateDeviceProfileID.Connection = con;
            this.sqlSelectDuplicateDeviceProfileID.Parameters["@ID"].Value = (int)ID;
            this.sqlSelectDuplicateDeviceProfileID.Parameters["@ProfileID"].Value = (string)ProfileID;
            dr = this.sqlSelectDuplicateDeviceProfileID.ExecuteReader();
            dbHasRows = dr.HasRows;
            if (dbHasRows == true)
            {
                dr.Read();
                duplicateDeviceProfileID = true;
            }
            dr.Close();
            return (duplicateDeviceProfileID);
        }

        /// <summary>
        /// Returns true when another PSEFTDEVICEPROFILE row has ProcessorType, with the row whose
        /// ID is ID excluded. It needs an open connection and releases it by closing the reader.
        /// </summary>
        public bool SelectDuplicateDeviceProcessorType(SqlConnection con, int ID, int ProcessorType)
        {
            SqlDataReader dr = null;
            bool dbHasRows, duplicateDeviceProcessorType = false;
            this.sqlSelectDuplicateDeviceProcessorType.Connection = con;
            this.sqlSelectDuplicateDeviceProcessorType.Parameters["@ID"].Value = (int)ID;
            this.sqlSelectDuplicateDeviceProcessorType.Parameters["@ProcessorType"].Value = (int)ProcessorType;
            dr = this.sqlSelectDuplicateDeviceProcessorType.ExecuteReader();
            dbHasRows = dr.HasRows;
            if (dbHasRows == true)
            {
                dr.Read();
                duplicateDeviceProcessorType = true;
            }
            dr.Close();
            return (duplicateDeviceProcessorType);
        }

        /// <summary>
        /// Returns true when another PSEFTFUNCTIONALITYPROFILE row has ProfileID; passing the
        /// edited row's ID keeps that row from matching itself.
        /// </summary>
        public bool SelectDuplicateFunctionalityProfileID(SqlConnection con, int ID, string ProfileID)
        {
            SqlDataReader dr = null;
            bool dbHasRows, duplicateFunctionalityProfileID = false;
            this.sqlSelectDuplicateFunctionalityProfileID.Connection = con;
            this.sqlSelectDuplicateFunctionalityProfileID.Parameters["@ID"].Value = (int)ID;
            this.sqlSelectDuplicateFunctionalityProfileID.Parameters["@ProfileID"].Value = (string)ProfileID;
            dr = this.sqlSelectDuplicateFunctionalityProfileID.ExecuteReader();
            dbHasRows = dr.HasRows;
            if (dbHasRows == true)
            {
                dr.Read();
                duplicateFunctionalityProfileID = true;
            }
            dr.Close();
            return (duplicateFunctionalityProfileID);
        }

        /// <summary>
        /// Runs the query held in sqlSelectDuplicateFunctionalityProcessorType1, which reads
        /// PSEFTPROFILE. A true result therefore means another payment profile row has
        /// ProcessorType.
        /// </summary>
        public bool SelectDuplicateFunctionalityProcessorType(SqlConnection con, int ID, int ProcessorType)
        {
            SqlDataReader dr = null;
            bool dbHasRows, duplicateFunctionalityProcessorType = false;
            // Every parameter and execute step in this method uses the command with the 1 suffix;
            // no other duplicate command is involved.
            this.sqlSelectDuplicateFunctionalityProcessorType1.Connection = con;
            this.sqlSelectDuplicateFunctionalityProcessorType1.Parameters["@ID"].Value = (int)ID;
            this.sqlSelectDuplicateFunctionalityProcessorType1.Parameters["@ProcessorType"].Value = (int)ProcessorType;
            dr = this.sqlSelectDuplicateFunctionalityProcessorType1.ExecuteReader();
            dbHasRows = dr.HasRows;
            if (dbHasRows == true)
            {
                dr.Read();
                duplicateFunctionalityProcessorType = true;
            }
            dr.Close();
            return (duplicateFunctionalityProcessorType);
        }

        /// <summary>
        /// Loads the payment profile with the given ID into a new DataSet. SqlDataAdapter.Fill
        /// opens a closed connection and closes it again afterwards, so con may be open or closed.
        /// </summary>
        public DataSet SelectPSEFTProfile(SqlConnection con, int ID)
        {
            // The connection is set on the shared command before the adapter wraps it, so the
            // adapter runs on con.
            sqlCmdSelectPSEFTProfile.Connection = con;
            this.sqlCmdSelectPSEFTProfile.Parameters["@ID"].Value = (int)ID;
            // Execute the command
            DataSet dataSetPSEFTProfile = new DataSet();
            // The adapter uses the command as its SelectCommand, with @ID already set; no insert,
            // update or delete commands are attached.
            SqlDataAdapter sqlDataAdapterPSEFTProfile = new SqlDataAdapter(this.sqlCmdSelectPSEFTProfile);
            // Fill the dataset.
            sqlDataAdapterPSEFTProfile.Fill(dataSetPSEFTProfile);
            // With no table mapping given, Fill puts the rows in a table named Table. If no row
            // matches, the table has its columns but no rows.
            return dataSetPSEFTProfile;
        }

        public int InsertPaymentProfile(SqlTransaction tran, Hashtable hsPaymentProfile)
        {
            int ret;
            int newID = 0;
            //GENERAL SETTING
            this.sqlCmdInsertPaymentProfile.Connection = tran.Connection;
            // A command running on a connection that has a pending transaction must be enlisted in
            // it, otherwise ExecuteScalar throws. The connection and the transaction are therefore
            // both taken from tran.
            this.sqlCmdInsertPaymentProfile.Transaction = tran;
            // A missing or null key is sent as an empty string, not DBNull. The same substitution
            // applies to every field below, including integer columns.
            this.sqlCmdInsertPaymentProfile.Parameters["@PROFILEID"].Value = (hsPaymentProfile["PROFILEID"]== null ? "" : hsPaymentProfile["PROFILEID"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@PROCESSORTYPE"].Value = (hsPaymentProfile["PROCESSORTYPE"] == null ? "" : hsPaymentProfile["PROCESSORTYPE"]);
            //PS2000 SETTING
            this.sqlCmdInsertPaymentProfile.Parameters["@SERVERADDRESS"].Value = (hsPaymentProfile["SERVERADDRESS"] == null ? "" : hsPaymentProfile["SERVERADDRESS"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@SERVERPORTNUM"].Value = (hsPaymentProfile["SERVERPORTNUM"] == null ? "" : hsPaymentProfile["SERVERPORTNUM"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@MERCHANTID"].Value = (hsPaymentProfile["MERCHANTID"] == null ? "" : hsPaymentProfile["MERCHANTID"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@APISERIALNUMBER"].Value = (hsPaymentProfile["APISERIALNUMBER"] == null ? "" : hsPaymentProfile["APISERIALNUMBER"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@APISERIALPASSWORD"].Value = (hsPaymentProfile["APISERIALPASSWORD"] == null ? "" : hsPaymentProfile["APISERIALPASSWORD"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@GLOBALMERCHANTID"].Value = (hsPaymentProfile["GLOBALMERCHANTID"] == null ? "" : hsPaymentProfile["GLOBALMERCHANTID"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@GLOBALAPISERIALNUMBER"].Value = (hsPaymentProfile["GLOBALAPISERIALNUMBER"] == null ? "" : hsPaymentProfile["GLOBALAPISERIALNUMBER"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@GLOBALAPISERIALPASSWORD"].Value = (hsPaymentProfile["GLOBALAPISERIALPASSWORD"] == null ? "" : hsPaymentProfile["GLOBALAPISERIALPASSWORD"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@DESTINATIONZIPCODE"].Value = (hsPaymentProfile["DESTINATIONZIPCODE"] == null ? "" : hsPaymentProfile["DESTINATIONZIPCODE"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@GLOBALTOKEN"].Value = (hsPaymentProfile["GLOBALTOKEN"] == null ? "" : hsPaymentProfile["GLOBALTOKEN"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@USERID"].Value = (hsPaymentProfile["USERID"] == null ? "" : hsPaymentProfile["USERID"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@PASSWORD"].Value = (hsPaymentProfile["PASSWORD"] == null ? "" : hsPaymentProfile["PASSWORD"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@TRANSACTIONMODE"].Value = (hsPaymentProfile["TRANSACTIONMODE"] == null ? "" : hsPaymentProfile["TRANSACTIONMODE"]);
            // EMV is bound as SmallInt, unlike the Int flags around it, so the value given must
            // fit in 16 bits.
            this.sqlCmdInsertPaymentProfile.Parameters["@EMV"].Value = (hsPaymentProfile["EMV"] == null ? "" : hsPaymentProfile["EMV"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@CurrencyCode"].Value = (hsPaymentProfile["CurrencyCode"] == null ? "" : hsPaymentProfile["CurrencyCode"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@POSTURL"].Value = (hsPaymentProfile["POSTURL"] == null ? "" : hsPaymentProfile["POSTURL"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@LINEDISPLAY"].Value = (hsPaymentProfile["LINEDISPLAY"] == null ? "" : hsPaymentProfile["LINEDISPLAY"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@PROTOCOL"].Value = (hsPaymentProfile["PROTOCOL"] == null ? "" : hsPaymentProfile["PROTOCOL"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@AUTHTOKEN"].Value = (hsPaymentProfile["AUTHTOKEN"] == null ? "" : hsPaymentProfile["AUTHTOKEN"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@ACCESSTOKEN"].Value = (hsPaymentProfile["ACCESSTOKEN"] == null ? "" : hsPaymentProfile["ACCESSTOKEN"]);
            this.sqlCmdInsertPaymentProfile.Parameters["@ISACCESSTOKEN"].Value = (hsPaymentProfile["ISACCESSTOKEN"] == null ? "" : hsPaymentProfile["ISACCESSTOKEN"]);
            // ExecuteScalar returns the first column of the first row. If the statement yields no
            // row, the result is null and Convert.ToInt32 turns it into 0. A DBNull result makes
            // Convert.ToInt32 throw.
            ret = Convert.ToInt32(this.sqlCmdInsertPaymentProfile.ExecuteScalar());
            newID = (int)ret;
            return newID;
        }

        /// <summary>
        /// Rewrites every column of the payment profile identified by hsPaymentProfile["ID"] inside
        /// tran. It returns the number of rows changed, which is 0 when no row has that ID.
        /// </summary>
        public int UpdatePaymentProfile(SqlTransaction tran, Hashtable hsPaymentProfile)
        {
            this.sqlCmdUpdatePaymentProfile.Connection = tran.Connection;
            this.sqlCmdUpdatePaymentProfile.Transaction = tran;
            // ID is passed through without the empty-string substitution the other fields get, so
            // a missing ID key leaves the parameter null.
            this.sqlCmdUpdatePaymentProfile.Parameters["@ID"].Value = hsPaymentProfile["ID"];
            this.sqlCmdUpdatePaymentProfile.Parameters["@PROFILEID"].Value = (hsPaymentProfile["PROFILEID"] == null ? "" : hsPaymentProfile["PROFILEID"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@PROCESSORTYPE"].Value = (hsPaymentProfile["PROCESSORTYPE"] == null ? "" : hsPaymentProfile["PROCESSORTYPE"]);
            //PS2000 SETTING
            this.sqlCmdUpdatePaymentProfile.Parameters["@SERVERADDRESS"].Value = (hsPaymentProfile["SERVERADDRESS"] == null ? "" : hsPaymentProfile["SERVERADDRESS"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@SERVERPORTNUM"].Value = (hsPaymentProfile["SERVERPORTNUM"] == null ? "" : hsPaymentProfile["SERVERPORTNUM"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@MERCHANTID"].Value = (hsPaymentProfile["MERCHANTID"] == null ? "" : hsPaymentProfile["MERCHANTID"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@APISERIALNUMBER"].Value = (hsPaymentProfile["APISERIALNUMBER"] == null ? "" : hsPaymentProfile["APISERIALNUMBER"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@APISERIALPASSWORD"].Value = (hsPaymentProfile["APISERIALPASSWORD"] == null ? "" : hsPaymentProfile["APISERIALPASSWORD"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@GLOBALMERCHANTID"].Value = (hsPaymentProfile["GLOBALMERCHANTID"] == null ? "" : hsPaymentProfile["GLOBALMERCHANTID"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@GLOBALAPISERIALNUMBER"].Value = (hsPaymentProfile["GLOBALAPISERIALNUMBER"] == null ? "" : hsPaymentProfile["GLOBALAPISERIALNUMBER"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@GLOBALAPISERIALPASSWORD"].Value = (hsPaymentProfile["GLOBALAPISERIALPASSWORD"] == null ? "" : hsPaymentProfile["GLOBALAPISERIALPASSWORD"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@DESTINATIONZIPCODE"].Value = (hsPaymentProfile["DESTINATIONZIPCODE"] == null ? "" : hsPaymentProfile["DESTINATIONZIPCODE"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@GLOBALTOKEN"].Value = (hsPaymentProfile["GLOBALTOKEN"] == null ? "" : hsPaymentProfile["GLOBALTOKEN"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@USERID"].Value = (hsPaymentProfile["USERID"] == null ? "" : hsPaymentProfile["USERID"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@PASSWORD"].Value = (hsPaymentProfile["PASSWORD"] == null ? "" : hsPaymentProfile["PASSWORD"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@TRANSACTIONMODE"].Value = (hsPaymentProfile["TRANSACTIONMODE"] == null ? "" : hsPaymentProfile["TRANSACTIONMODE"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@EMV"].Value = (hsPaymentProfile["EMV"] == null ? "" : hsPaymentProfile["EMV"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@CurrencyCode"].Value = (hsPaymentProfile["CurrencyCode"] == null ? "" : hsPaymentProfile["CurrencyCode"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@POSTURL"].Value = (hsPaymentProfile["POSTURL"] == null ? "" : hsPaymentProfile["POSTURL"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@LINEDISPLAY"].Value = (hsPaymentProfile["LINEDISPLAY"] == null ? "" : hsPaymentProfile["LINEDISPLAY"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@PROTOCOL"].Value = (hsPaymentProfile["PROTOCOL"] == null ? "" : hsPaymentProfile["PROTOCOL"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@AUTHTOKEN"].Value = (hsPaymentProfile["AUTHTOKEN"] == null ? "" : hsPaymentProfile["AUTHTOKEN"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@ACCESSTOKEN"].Value = (hsPaymentProfile["ACCESSTOKEN"] == null ? "" : hsPaymentProfile["ACCESSTOKEN"]);
            this.sqlCmdUpdatePaymentProfile.Parameters["@ISACCESSTOKEN"].Value = (hsPaymentProfile["ISACCESSTOKEN"] == null ? "" : hsPaymentProfile["ISACCESSTOKEN"]);
            // The count is also kept in rowsAffected, which later updates and deletes on this
            // instance overwrite.
            rowsAffected = this.sqlCmdUpdatePaymentProfile.ExecuteNonQuery();
            return rowsAffected;
        }

        /// <summary>
        /// Deletes the PSEFTPROFILE row with the given ID inside tran and returns the number of
        /// rows removed, 0 or 1 when ID is unique.
        /// </summary>
        public int DeletePaymentProfile(SqlTransaction tran, int ID)
        {
            this.sqlCmdDeletePaymentProfile.Connection = tran.Connection;
            this.sqlCmdDeletePaymentProfile.Transaction = tran;
            // The delete uses only this parameter, so the ID alone decides which row goes.
            this.sqlCmdDeletePaymentProfile.Parameters["@ID"].Value = (int)ID;
            // Execute the command
            rowsAffected = this.sqlCmdDeletePaymentProfile.ExecuteNonQuery();
            return rowsAffected;
        }

        /// <summary>
        /// Loads one device profile by ID into a new DataSet; Fill handles opening and closing a
        /// closed connection.
        /// </summary>
        public DataSet SelectPSEFTDeviceProfile(SqlConnection con, int ID)
        {
            sqlCmdSelectPSEFTDeviceProfile.Connection = con;
            this.sqlCmdSelectPSEFTDeviceProfile.Parameters["@ID"].Value = (int)ID;
            // Execute the command
            DataSet dataSetPSEFTDeviceProfile = new DataSet();
            SqlDataAdapter sqlDataAdapterPSEFTDeviceProfile = new SqlDataAdapter(this.sqlCmdSelectPSEFTDeviceProfile);
            // Fill the dataset.
            sqlDataAdapterPSEFTDeviceProfile.Fill(dataSetPSEFTDeviceProfile);
            return dataSetPSEFTDeviceProfile;
        }

        /// <summary>
        /// Inserts a device profile with PROFILEID, PROCESSORTYPE and GATEWAYCONTROL inside tran.
        /// It returns the scalar from the resource-held insert text, converted to int.
        /// </summary>
        public int InsertPayDeviceProfile(SqlTransaction tran, Hashtable hsPaymentDeviceProfile)
        {
            int ret;
            int newID = 0;
            //GENERAL SETTING
            this.sqlCmdInsertPayDeviceProfile.Connection = tran.Connection;
            this.sqlCmdInsertPayDeviceProfile.Transaction = tran;
            this.sqlCmdInsertPayDeviceProfile.Parameters["@PROFILEID"].Value = (hsPaymentDeviceProfile["PROFILEID"] == null ? "" : hsPaymentDeviceProfile["PROFILEID"]);
            this.sqlCmdInsertPayDeviceProfile.Parameters["@PROCESSORTYPE"].Value = (hsPaymentDeviceProfile["PROCESSORTYPE"] == null ? "" : hsPaymentDeviceProfile["PROCESSORTYPE"]);
            //GENERAL CONTROLS
            this.sqlCmdInsertPayDeviceProfile.Parameters["@GATEWAYCONTROL"].Value = (hsPaymentDeviceProfile["GATEWAYCONTROL"] == null ? "" : hsPaymentDeviceProfile["GATEWAYCONTROL"]);
            // As with the payment profile insert, a statement that yields no row gives 0 here,
            // because Convert.ToInt32 maps a null result to 0.
            ret = Convert.ToInt32(this.sqlCmdInsertPayDeviceProfile.ExecuteScalar());
            newID = (int)ret;
            return newID;
        }

        /// <summary>
        /// Updates PROFILEID, PROCESSORTYPE and GATEWAYCONTROL of the PSEFTDEVICEPROFILE row
        /// matched by hsPaymentDeviceProfile["ID"]. It returns the number of rows changed.
        /// </summary>
        public int UpdatePayDeviceProfile(SqlTransaction tran, Hashtable hsPaymentDeviceProfile)
        {
            this.sqlCmdUpdatePayDeviceProfile.Connection = tran.Connection;
            this.sqlCmdUpdatePayDeviceProfile.Transaction = tran;
            // Taken as is from the Hashtable; a missing key gives a null value, not an empty
            // string.
            this.sqlCmdUpdatePayDeviceProfile.Parameters["@ID"].Value = hsPaymentDeviceProfile["ID"];
            this.sqlCmdUpdatePayDeviceProfile.Parameters["@PROFILEID"].Value = (hsPaymentDeviceProfile["PROFILEID"] == null ? "" : hsPaymentDeviceProfile["PROFILEID"]);
            this.sqlCmdUpdatePayDeviceProfile.Parameters["@PROCESSORTYPE"].Value = (hsPaymentDeviceProfile["PROCESSORTYPE"] == null ? "" : hsPaymentDeviceProfile["PROCESSORTYPE"]);
            //GENERAL CONTROLS
            this.sqlCmdUpdatePayDeviceProfile.Parameters["@GATEWAYCONTROL"].Value = (hsPaymentDeviceProfile["GATEWAYCONTROL"] == null ? "" : hsPaymentDeviceProfile["GATEWAYCONTROL"]);
            rowsAffected = this.sqlCmdUpdatePayDeviceProfile.ExecuteNonQuery();
            return rowsAffected;
        }

        /// <summary>
        /// Deletes the PSEFTDEVICEPROFILE row with the given ID inside tran and returns the number
        /// of rows removed.
        /// </summary>
        public int DeletePayDeviceProfile(SqlTransaction tran, int ID)
        {
            this.sqlCmdDeletePayDeviceProfile.Connection = tran.Connection;
            this.sqlCmdDeletePayDeviceProfile.Transaction = tran;
            this.sqlCmdDeletePayDeviceProfile.Parameters["@ID"].Value = (int)ID;
            // Execute the command
            rowsAffected = this.sqlCmdDeletePayDeviceProfile.ExecuteNonQuery();
            return rowsAffected;
        }

        /// <summary>
        /// Loads one functionality profile by ID into a new DataSet, using the resource-held select
        /// text.
        /// </summary>
        public DataSet SelectPSEFTFunctionalityProfile(SqlConnection con, int ID)
        {
            sqlCmdSelectPSEFTFunctionalityProfile.Connection = con;
            this.sqlCmdSelectPSEFTFunctionalityProfile.Parameters["@ID"].Value = (int)ID;
            // Execute the command
            DataSet dataSetPSEFTFunctionalityProfile = new DataSet();
            SqlDataAdapter sqlDataAdapterPSEFTFunctionalityProfile = new SqlDataAdapter(this.sqlCmdSelectPSEFTFunctionalityProfile);
            // Fill the dataset.
            sqlDataAdapterPSEFTFunctionalityProfile.Fill(dataSetPSEFTFunctionalityProfile);
            return dataSetPSEFTFunctionalityProfile;
        }

        /// <summary>
        /// Loads the card type rows of one functionality profile. Fill opens and closes a closed
        /// connection itself, so con may be open or closed.
        /// </summary>
        public DataSet SelectCardType(SqlConnection con, int FUNCTID)
        {
            sqlCmdSelectCardType.Connection = con;
            DataSet dataSet = new DataSet();
            // FUNCTID is the functionality profile's identifier, bound to the @FUNCTID parameter
            // that the resource query filters on.
            this.sqlCmdSelectCardType.Parameters["@FUNCTID"].Value = FUNCTID;
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(this.sqlCmdSelectCardType);
            sqlDataAdapter.Fill(dataSet);
            return dataSet;
        }

        /// <summary>
        /// Inserts a functionality profile inside tran and returns the scalar from the insert text
        /// as an int. A missing or null Hashtable key becomes an empty string, the same way the
        /// payment profile insert handles it.
        /// </summary>
        public int InsertPayFunctionalityProfile(SqlTransaction tran, Hashtable hsPaymentFunctionalityProfile)
        {
            int ret;
            int newID = 0;
            // GENERAL SETTING
            this.sqlCmdInsertPayFunctionalityProfile.Connection = tran.Connection;
            this.sqlCmdInsertPayFunctionalityProfile.Transaction = tran;
            this.sqlCmdInsertPayFunctionalityProfile.Parameters["@PROFILEID"].Value = (hsPaymentFunctionalityProfile["PROFILEID"] == null ? "" : hsPaymentFunctionalityProfile["PROFILEID"]);
            this.sqlCmdInsertPayFunctionalityProfile.Parameters["@PROCESSORTYPE"].Value = (hsPaymentFunctionalityProfile["PROCESSORTYPE"] == null ? "" : hsPaymentFunctionalityProfile["PROCESSORTYPE"]);
            this.sqlCmdInsertPayFunctionalityProfile.Parameters["@ADDRESSVERIFICATION"].Value = (hsPaymentFunctionalityProfile["ADDRESSVERIFICATION"] == null ? "" : hsPaymentFunctionalityProfile["ADDRESSVERIFICATION"]);
            this.sqlCmdInsertPayFunctionalityProfile.Parameters["@ADDRESSVERIFICATIONLEVEL"].Value = (hsPaymentFunctionalityProfile["ADDRESSVERIFICATIONLEVEL"] == null ? "" : hsPaymentFunctionalityProfile["ADDRESSVERIFICATIONLEVEL"]);
            this.sqlCmdInsertPayFunctionalityProfile.Parameters["@ADDRESSVERIFICATIONVOIDUNKNOWN"].Value = (hsPaymentFunctionalityProfile["ADDRESSVERIFICATIONVOIDUNKNOWN"] == null ? "" : hsPaymentFunctionalityProfile["ADDRESSVERIFICATIONVOIDUNKNOWN"]);
            this.sqlCmdInsertPayFunctionalityProfile.Parameters["@CARDVERIFICATIONCHECK"].Value = (hsPaymentFunctionalityProfile["CARDVERIFICATIONCHECK"] == null ? "" : hsPaymentFunctionalityProfile["CARDVERIFICATIONCHECK"]);
            this.sqlCmdInsertPayFunctionalityProfile.Parameters["@CARDVERIFICATIONCHECKALLOWBLANK"].Value = (hsPaymentFunctionalityProfile["CARDVERIFICATIONCHECKALLOWBLANK"] == null ? "" : hsPaymentFunctionalityProfile["CARDVERIFICATIONCHECKALLOWBLANK"]);
            this.sqlCmdInsertPayFunctionalityProfile.Parameters["@DEFAULTTENDERTYPEID"].Value = (hsPaymentFunctionalityProfile["DEFAULTTENDERTYPEID"] == null ? "" : hsPaymentFunctionalityProfile["DEFAULTTENDERTYPEID"]);
            this.sqlCmdInsertPayFunctionalityProfile.Parameters["@GIFTCARDPROCESSOR"].Value = (hsPaymentFunctionalityProfile["GIFTCARDPROCESSOR"] == null ? "" : hsPaymentFunctionalityProfile["GIFTCARDPROCESSOR"]);
            this.sqlCmdInsertPayFunctionalityProfile.Parameters["@GIFTCARDTENDERTYPEID"].Value = (hsPaymentFunctionalityProfile["GIFTCARDTENDERTYPEID"] == null ? "" : hsPaymentFunctionalityProfile["GIFTCARDTENDERTYPEID"]);
            this.sqlCmdInsertPayFunctionalityProfile.Parameters["@CUSTOMERNOTPRESENT"].Value = (hsPaymentFunctionalityProfile["CUSTOMERNOTPRESENT"] == null ? "" : hsPaymentFunctionalityProfile["CUSTOMERNOTPRESENT"]);
            this.sqlCmdInsertPayFunctionalityProfile.Parameters["@ORDERPROMPTMODE"].Value = (hsPaymentFunctionalityProfile["ORDERPROMPTMODE"] == null ? "" : hsPaymentFunctionalityProfile["ORDERPROMPTMODE"]);
            this.sqlCmdInsertPayFunctionalityProfile.Parameters["@CONFIGURATIONXML"].Value = (hsPaymentFunctionalityProfile["CONFIGURATIONXML"] == null ? "" : hsPaymentFunctionalityProfile["CONFIGURATIONXML"]);
            // ExecuteScalar needs an open connection, so the transaction's connection is opened
            // here if it is found closed.
            if (this.sqlCmdInsertPayFunctionalityProfile.Connection.State == ConnectionState.Closed)
            { this.sqlCmdInsertPayFunctionalityProfile.Connection.Open(); }
            // A statement that yields no row makes ExecuteScalar return null, which
            // Convert.ToInt32 turns into 0.
            ret = Convert.ToInt32(this.sqlCmdInsertPayFunctionalityProfile.ExecuteScalar());
            newID = (int)ret;
            return newID;
        }

        /// <summary>
        /// Inserts one card type for the functionality profile FunProfID inside tran, with its
        /// cash-back flag and both limits. It returns the scalar produced by the insert text,
        /// converted to int.
        /// </summary>
        public int InsertCardType (SqlTransaction tran, int TenderID, int FunProfID, int SupportCashBack, decimal CashBackLimit, decimal SignatureLimit)
        {
            SqlConnection DBConn;
            int ret;
            int newID = 0;

            // Both the connection and the transaction come from tran, so the insert commits or
            // rolls back with the caller's other writes.
            this.sqlCmdInsertCardType.Connection = tran.Connection;
            this.sqlCmdInsertCardType.Transaction = tran;

            this.sqlCmdInsertCardType.Parameters["@TenderID"].Value = TenderID;
            this.sqlCmdInsertCardType.Parameters["@EFTFUNCTIONALITYPROFILEID"].Value = FunProfID;
            this.sqlCmdInsertCardType.Parameters["@SupportCashBack"].Value = SupportCashBack;
            this.sqlCmdInsertCardType.Parameters["@CashBackLimit"].Value = CashBackLimit ;
            this.sqlCmdInsertCardType.Parameters["@SignatureLimit"].Value = SignatureLimit;

            // Kept in a local so the state check and Open below act on the same connection the
            // command will use.
            DBConn = this.sqlCmdInsertCardType.Connection;

            // Opens the connection only when it is closed; an already open connection is used as
            // is.
            if (DBConn.State == System.Data.ConnectionState.Closed)
                DBConn.Open();

            // Gives 0 when the statement returns no row, because Convert.ToInt32 maps a null
            // scalar to 0.
            ret = Convert.ToInt32(this.sqlCmdInsertCardType.ExecuteScalar());
            newID = (int)ret;


            return newID;
        }

        /// <summary>
        /// Removes every PSEFTCARDTYPE row of the functionality profile FunctProfID inside tran.
        /// The returned count can be greater than 1, or 0 when the profile has no card types.
        /// </summary>
        public int DeleteCardType(SqlTransaction tran, int FunctProfID)
        {
            this.sqlCmdDeleteCardType.Connection = tran.Connection;
            this.sqlCmdDeleteCardType.Transaction = tran;

            // The delete matches on this column only, so every card type of the profile is
            // removed, whatever its tender.
            this.sqlCmdDeleteCardType.Parameters["@EFTFUNCTIONALITYPROFILEID"].Value = FunctProfID;

            // The count also lands in the shared rowsAffected field.
            rowsAffected = this.sqlCmdDeleteCardType.ExecuteNonQuery();
            return rowsAffected;
        }

        /// <summary>
        /// Rewrites every column of the functionality profile matched by
        /// hsPaymentFunctionalityProfile["ID"] inside tran. It returns the number of rows changed.
        /// </summary>
        public int UpdatePayFunctionalityProfile(SqlTransaction tran, Hashtable hsPaymentFunctionalityProfile)
        {
            this.sqlCmdUpdatePayFunctionalityProfile.Connection = tran.Connection;
            this.sqlCmdUpdatePayFunctionalityProfile.Transaction = tran;
            // ID is passed through unchanged; every other field below turns a missing key into an
            // empty string.
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@ID"].Value = hsPaymentFunctionalityProfile["ID"];
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@PROFILEID"].Value = (hsPaymentFunctionalityProfile["PROFILEID"] == null ? "" : hsPaymentFunctionalityProfile["PROFILEID"]);
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@PROCESSORTYPE"].Value = (hsPaymentFunctionalityProfile["PROCESSORTYPE"] == null ? "" : hsPaymentFunctionalityProfile["PROCESSORTYPE"]);
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@ADDRESSVERIFICATION"].Value = (hsPaymentFunctionalityProfile["ADDRESSVERIFICATION"] == null ? "" : hsPaymentFunctionalityProfile["ADDRESSVERIFICATION"]);
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@ADDRESSVERIFICATIONLEVEL"].Value = (hsPaymentFunctionalityProfile["ADDRESSVERIFICATIONLEVEL"] == null ? "" : hsPaymentFunctionalityProfile["ADDRESSVERIFICATIONLEVEL"]);
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@ADDRESSVERIFICATIONVOIDUNKNOWN"].Value = (hsPaymentFunctionalityProfile["ADDRESSVERIFICATIONVOIDUNKNOWN"] == null ? "" : hsPaymentFunctionalityProfile["ADDRESSVERIFICATIONVOIDUNKNOWN"]);
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@CARDVERIFICATIONCHECK"].Value = (hsPaymentFunctionalityProfile["CARDVERIFICATIONCHECK"] == null ? "" : hsPaymentFunctionalityProfile["CARDVERIFICATIONCHECK"]);
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@CARDVERIFICATIONCHECKALLOWBLANK"].Value = (hsPaymentFunctionalityProfile["CARDVERIFICATIONCHECKALLOWBLANK"] == null ? "" : hsPaymentFunctionalityProfile["CARDVERIFICATIONCHECKALLOWBLANK"]);
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@DEFAULTTENDERTYPEID"].Value = (hsPaymentFunctionalityProfile["DEFAULTTENDERTYPEID"] == null ? "" : hsPaymentFunctionalityProfile["DEFAULTTENDERTYPEID"]);
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@GIFTCARDPROCESSOR"].Value = (hsPaymentFunctionalityProfile["GIFTCARDPROCESSOR"] == null ? "" : hsPaymentFunctionalityProfile["GIFTCARDPROCESSOR"]);
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@GIFTCARDTENDERTYPEID"].Value = (hsPaymentFunctionalityProfile["GIFTCARDTENDERTYPEID"] == null ? "" : hsPaymentFunctionalityProfile["GIFTCARDTENDERTYPEID"]);
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@CUSTOMERNOTPRESENT"].Value = (hsPaymentFunctionalityProfile["CUSTOMERNOTPRESENT"] == null ? "" : hsPaymentFunctionalityProfile["CUSTOMERNOTPRESENT"]);
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@ORDERPROMPTMODE"].Value = (hsPaymentFunctionalityProfile["ORDERPROMPTMODE"] == null ? "" : hsPaymentFunctionalityProfile["ORDERPROMPTMODE"]);
            this.sqlCmdUpdatePayFunctionalityProfile.Parameters["@CONFIGURATIONXML"].Value = (hsPaymentFunctionalityProfile["CONFIGURATIONXML"] == null ? "" : hsPaymentFunctionalityProfile["CONFIGURATIONXML"]);
            rowsAffected = this.sqlCmdUpdatePayFunctionalityProfile.ExecuteNonQuery();
            return rowsAffected;
        }

        /// <summary>
        /// Deletes the PSEFTFUNCTIONALITYPROFILE row with the given ID inside tran and returns the
        /// number of rows removed. Card type rows are handled separately by DeleteCardType.
        /// </summary>
        public int DeletePayFunctionalityProfile(SqlTransaction tran, int ID)
        {
            this.sqlCmdDeletePayFunctionalityProfile.Connection = tran.Connection;
            this.sqlCmdDeletePayFunctionalityProfile.Transaction = tran;
            this.sqlCmdDeletePayFunctionalityProfile.Parameters["@ID"].Value = (int)ID;
            // Execute the command
            rowsAffected = this.sqlCmdDeletePayFunctionalityProfile.ExecuteNonQuery();
            return rowsAffected;
        }

        /// <summary>
        /// Creates a PSEFTPROFILE row that holds only PROCESSORTYPE and returns its new identity,
        /// read through SCOPE_IDENTITY in the same batch. The value comes from the PROCESSORTYPE
        /// key of the passed Hashtable.
        /// </summary>
        public int InsertPSProfile(SqlTransaction tran, Hashtable hsPaymentFunctionalityProfile)
        {
            int ret;
            int newID = 0;
            this.sqlInsertPSProfile.Connection = tran.Connection;
            this.sqlInsertPSProfile.Transaction = tran;
            // A missing PROCESSORTYPE key is sent as an empty string.
            this.sqlInsertPSProfile.Parameters["@PROCESSORTYPE"].Value = (hsPaymentFunctionalityProfile["PROCESSORTYPE"] == null ? "" : hsPaymentFunctionalityProfile["PROCESSORTYPE"]);
            // Opens the transaction's connection if it is closed, because ExecuteScalar requires
            // an open connection.
            if (this.sqlInsertPSProfile.Connection.State == ConnectionState.Closed)
            { this.sqlInsertPSProfile.Connection.Open(); }
            // SCOPE_IDENTITY returns the identity generated by this insert in this scope. For
            // example, if the table's last identity was 41, the value returned here would be 42.
            ret = Convert.ToInt32(this.sqlInsertPSProfile.ExecuteScalar());
            newID = (int)ret;
            return newID;
        }

        /// <summary>
        /// Changes only PROCESSORTYPE on the PSEFTPROFILE row whose ID is given by the EFTPROFILEID
        /// key, then returns the number of rows changed.
        /// </summary>
        public int UpdatePSProfile(SqlTransaction tran, Hashtable hsPaymentFunctionalityProfile)
        {
            this.sqlUpdatePSProfile.Connection = tran.Connection;
            this.sqlUpdatePSProfile.Transaction = tran;
            // The row is chosen by the EFTPROFILEID key, not ID, so the caller's Hashtable must
            // carry that key.
            this.sqlUpdatePSProfile.Parameters["@ID"].Value = hsPaymentFunctionalityProfile["EFTPROFILEID"];
            this.sqlUpdatePSProfile.Parameters["@PROCESSORTYPE"].Value = (hsPaymentFunctionalityProfile["PROCESSORTYPE"] == null ? "" : hsPaymentFunctionalityProfile["PROCESSORTYPE"]);
            rowsAffected = this.sqlUpdatePSProfile.ExecuteNonQuery();
            return rowsAffected;
        }

        /// <summary>
        /// Loads the whole terminal table into a new DataSet using the parameterless resource
        /// query; Fill opens and closes a closed connection.
        /// </summary>
        public DataSet SelectPSTerminalTable(SqlConnection con)
        {
            sqlCmdSelectPSTerminalTable.Connection = con;
            // Execute the command
            DataSet dataSetPSTerminal = new DataSet();
            SqlDataAdapter sqlDataAdapterPSTerminal = new SqlDataAdapter(this.sqlCmdSelectPSTerminalTable);
            // Fill the dataset.
            sqlDataAdapterPSTerminal.Fill(dataSetPSTerminal);
            return dataSetPSTerminal;
        }

        /// <summary>
        /// Returns the ID and PROFILEID of every payment profile in a new DataSet, with no
        /// filtering or ordering in the query.
        /// </summary>
        public DataSet SelectPSEFTProfileAll(SqlConnection con)
        {
            sqlCmdSelectPSEFTProfileAll.Connection = con;
            // Execute the command
            DataSet dataSetPSEFTProfile = new DataSet();
            SqlDataAdapter sqlDataAdapterPSEFTProfile = new SqlDataAdapter(this.sqlCmdSelectPSEFTProfileAll);
            // Fill the dataset.
            sqlDataAdapterPSEFTProfile.Fill(dataSetPSEFTProfile);
            return dataSetPSEFTProfile;
        }

        /// <summary>
        /// Inserts a terminal assignment that links a payment, device and functionality profile by
        /// their record IDs inside tran. It returns the scalar from the insert text as an int.
        /// </summary>
        public int InsertPayTerminalProfile(SqlTransaction tran, Hashtable hsPOSRegister)
        {
            int ret;
            int newID = 0;
            //GENERAL SETTING
            this.sqlCmdInsertPayTerminalProfile.Connection = tran.Connection;
            this.sqlCmdInsertPayTerminalProfile.Transaction = tran;
            // The three record IDs are copied without null substitution, so a missing key leaves
            // the parameter null.
            this.sqlCmdInsertPayTerminalProfile.Parameters["@EFTPROFILERECID"].Value = hsPOSRegister["EFTPROFILERECID"];
            this.sqlCmdInsertPayTerminalProfile.Parameters["@EFTDEVICEPROFILERECID"].Value = hsPOSRegister["EFTDEVICEPROFILERECID"];
            this.sqlCmdInsertPayTerminalProfile.Parameters["@EFTFUNCTIONALITYPROFILERECID"].Value = hsPOSRegister["EFTFUNCTIONALITYPROFILERECID"];
            // A statement that yields no row gives 0, because ExecuteScalar returns null and
            // Convert.ToInt32 maps null to 0.
            ret = Convert.ToInt32(this.sqlCmdInsertPayTerminalProfile.ExecuteScalar());
            newID = (int)ret;
            return newID;
        }

        /// <summary>
        /// Repoints the terminal row identified by hsPOSRegister["ID"] to the three given profile
        /// record IDs inside tran. It returns the number of rows changed.
        /// </summary>
        public int UpdatePayTerminalProfile(SqlTransaction tran, Hashtable hsPOSRegister)
        {
            this.sqlCmdUpdatePayTerminalProfile.Connection = tran.Connection;
            this.sqlCmdUpdatePayTerminalProfile.Transaction = tran;
            // Row selection uses only this value; the three profile record IDs are the columns
            // being changed.
            this.sqlCmdUpdatePayTerminalProfile.Parameters["@ID"].Value = hsPOSRegister["ID"];
            this.sqlCmdUpdatePayTerminalProfile.Parameters["@EFTPROFILERECID"].Value = hsPOSRegister["EFTPROFILERECID"];
            this.sqlCmdUpdatePayTerminalProfile.Parameters["@EFTDEVICEPROFILERECID"].Value = hsPOSRegister["EFTDEVICEPROFILERECID"];
            this.sqlCmdUpdatePayTerminalProfile.Parameters["@EFTFUNCTIONALITYPROFILERECID"].Value = hsPOSRegister["EFTFUNCTIONALITYPROFILERECID"];
            rowsAffected = this.sqlCmdUpdatePayTerminalProfile.ExecuteNonQuery();
            return rowsAffected;
        }

        /// <summary>
        /// Loads the journal receipt rows for one transaction ID into a new DataSet. The connection
        /// is opened here, so con must be closed on entry, and it is left open when the method
        /// returns.
        /// </summary>
        public DataSet SelectJournalReceipt(SqlConnection con,int transID)
        {
            DataSet dataSetReceipt = new DataSet();
            // Opening before Fill means the adapter finds the connection open and does not close
            // it afterwards, so closing con falls to the caller.
            con.Open();
            this.sqlCmdSelectJournalReceipt.Connection = con;
            this.sqlCmdSelectJournalReceipt.Parameters["@TRANSACTIONID"].Value = transID;
            SqlDataAdapter sqlDataAdapterReceipt = new SqlDataAdapter(this.sqlCmdSelectJournalReceipt);
            // The rows land in a table named Table, which has no rows when the transaction ID has
            // no receipt.
            sqlDataAdapterReceipt.Fill(dataSetReceipt);
            return dataSetReceipt ;
        }
    }
}
