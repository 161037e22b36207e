using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace MELDADEX.RMSPOP.DB
{
    public class CommandRegisters : System.ComponentModel.Component
    {

        #region Insert Command

        public int InsertRegister (SqlTransaction tran,
                                   System.Collections.Hashtable hsRegisters)
        {

            object objReturn;

            cmdInsertRegisters.Connection = tran.Connection;
            cmdInsertRegisters.Transaction = tran;
            cmdInsertRegisters.Parameters["@Number"].Value = hsRegisters["Number"];
            cmdInsertRegisters.Parameters["@Description"].Value = hsRegisters["Description"];
            cmdInsertRegisters.Parameters["@DefaultPriceLevel"].Value = hsRegisters["DefaultPriceLevel"];
            cmdInsertRegisters.Parameters["@POSTaskpad"].Value = hsRegisters["POSTaskpad"];
            cmdInsertRegisters.Parameters["@DefaultServiceID"].Value = hsRegisters["DefaultServiceID"];
            cmdInsertRegisters.Parameters["@Receipt2ID"].Value = hsRegisters["Receipt2ID"];
            cmdInsertRegisters.Parameters["@Receipt1ID"].Value = hsRegisters["Receipt1ID"];
            cmdInsertRegisters.Parameters["@Printer1Type"].Value = hsRegisters["Printer1Type"];
            cmdInsertRegisters.Parameters["@Printer2Type"].Value = hsRegisters["Printer2Type"];
            cmdInsertRegisters.Parameters["@Printer1Name"].Value = hsRegisters["Printer1Name"];
            cmdInsertRegisters.Parameters["@Printer2Name"].Value = hsRegisters["Printer2Name"];
            cmdInsertRegisters.Parameters["@Printer1Options"].Value = hsRegisters["Printer1Options"];
            cmdInsertRegisters.Parameters["@Printer2Options"].Value = hsRegisters["Printer2Options"];
            cmdInsertRegisters.Parameters["@Printer1GiftOptions"].Value = hsRegisters["Printer1GiftOptions"];
            cmdInsertRegisters.Parameters["@Printer2GiftOptions"].Value = hsRegisters["Printer2GiftOptions"];
            cmdInsertRegisters.Parameters["@MSREnabled"].Value = hsRegisters["MSREnabled"];
            cmdInsertRegisters.Parameters["@MSRName"].Value = hsRegisters["MSRName"];
            cmdInsertRegisters.Parameters["@MICREnabled"].Value = hsRegisters["MICREnabled"];
            cmdInsertRegisters.Parameters["@MICRName"].Value = hsRegisters["MICRName"];
            cmdInsertRegisters.Parameters["@MICRTimeout"].Value = hsRegisters["MICRTimeout"];
            cmdInsertRegisters.Parameters["@SignatureCaptureEnabled"].Value = hsRegisters["SignatureCaptureEnabled"];
            cmdInsertRegisters.Parameters["@SignatureCaptureName"].Value = hsRegisters["SignatureCaptureName"];
            cmdInsertRegisters.Parameters["@SignatureCaptureFormName"].Value = hsRegisters["SignatureCaptureFormName"];
            cmdInsertRegisters.Parameters["@RealTimeSigCap"].Value = hsRegisters["RealTimeSigCap"];
            cmdInsertRegisters.Parameters["@CashDrawer1Enabled"].Value = hsRegisters["CashDrawer1Enabled"];
            cmdInsertRegisters.Parameters["@CashDrawer1Name"].Value = hsRegisters["CashDrawer1Name"];
            cmdInsertRegisters.Parameters["@CashDrawer1WaitForClose"].Value = hsRegisters["CashDrawer1WaitForClose"];
            cmdInsertRegisters.Parameters["@CashDrawer1OpenTimeout"].Value = hsRegisters["CashDrawer1OpenTimeout"];
            cmdInsertRegisters.Parameters["@CashDrawer2Enabled"].Value = hsRegisters["CashDrawer2Enabled"];
            cmdInsertRegisters.Parameters["@CashDrawer2Name"].Value = hsRegisters["CashDrawer2Name"];
            cmdInsertRegisters.Parameters["@CashDrawer2WaitForClose"].Value = hsRegisters["CashDrawer2WaitForClose"];
            cmdInsertRegisters.Parameters["@CashDrawer2OpenTimeout"].Value = hsRegisters["CashDrawer2OpenTimeout"];
            cmdInsertRegisters.Parameters["@PoleDisplayEnabled"].Value = hsRegisters["PoleDisplayEnabled"];
            cmdInsertRegisters.Parameters["@PoleDisplayName"].Value = hsRegisters["PoleDisplayName"];
            cmdInsertRegisters.Parameters["@PoleDisplayMessageID"].Value = hsRegisters["PoleDisplayMessageID"];
            cmdInsertRegisters.Parameters["@NetDisplayEnabled"].Value = hsRegisters["NetDisplayEnabled"];
            cmdInsertRegisters.Parameters["@ChannelID"].Value = hsRegisters["ChannelID"];
            cmdInsertRegisters.Parameters["@TouchScreenEnabled"].Value = hsRegisters["TouchScreenEnabled"];
            cmdInsertRegisters.Parameters["@KeyboardID"].Value = hsRegisters["KeyboardID"];
            cmdInsertRegisters.Parameters["@ScannerEnabled"].Value = hsRegisters["ScannerEnabled"];
            cmdInsertRegisters.Parameters["@ScannerName"].Value = hsRegisters["ScannerName"];
            cmdInsertRegisters.Parameters["@PINPadEnabled"].Value = hsRegisters["PINPadEnabled"];
            cmdInsertRegisters.Parameters["@PINPadName"].Value = hsRegisters["PINPadName"];
            cmdInsertRegisters.Parameters["@TransactionHost"].Value = hsRegisters["TransactionHost"];
            cmdInsertRegisters.Parameters["@ScaleName"].Value = hsRegisters["ScaleName"];
            cmdInsertRegisters.Parameters["@ScaleTimeout"].Value = hsRegisters["ScaleTimeout"];
            cmdInsertRegisters.Parameters["@ScaleEnabled"].Value = hsRegisters["ScaleEnabled"];

            objReturn = Convert.ToInt32(cmdInsertRegisters.ExecuteScalar());
            return (int)objReturn;
        }

        public int InsertPSTerminal(SqlTransaction tran,
                                   System.Collections.Hashtable hsRegisters)
        {

            object objReturn;

            cmdInsertPSTerminal.Connection = tran.Connection;
            cmdInsertPSTerminal.Transaction = tran;
            cmdInsertPSTerminal.Parameters["@TERMINALID"].Value = hsRegisters["TERMINALID"];
            cmdInsertPSTerminal.Parameters["@EFTPROFILERECID"].Value = hsRegisters["EFTPROFILERECID"];
            cmdInsertPSTerminal.Parameters["@EFTDEVICEPROFILERECID"].Value = hsRegisters["EFTDEVICEPROFILERECID"];
            cmdInsertPSTerminal.Parameters["@EFTFUNCTIONALITYPROFILERECID"].Value = hsRegisters["EFTFUNCTIONALITYPROFILERECID"];
            objReturn = Convert.ToInt32(cmdInsertPSTerminal.ExecuteScalar());
            return (int)objReturn;
        }

        #endregion

        #region Update Command

        public int UpdateRegister(SqlTransaction tran,
                                  System.Collections.Hashtable hsRegisters)
        {
            cmdUpdateRegister.Connection = tran.Connection;
            cmdUpdateRegister.Transaction = tran;
            cmdUpdateRegister.Parameters["@ID"].Value = hsRegisters["ID"];
            cmdUpdateRegister.Parameters["@Number"].Value = hsRegisters["Number"];
            cmdUpdateRegister.Parameters["@Description"].Value = hsRegisters["Description"];
            cmdUpdateRegister.Parameters["@DefaultPriceLevel"].Value = hsRegisters["DefaultPriceLevel"];
            cmdUpdateRegister.Parameters["@POSTaskpad"].Value = hsRegisters["POSTaskpad"];
            cmdUpdateRegister.Parameters["@DefaultServiceID"].Value = hsRegisters["DefaultServiceID"];
            cmdUpdateRegister.Parameters["@Receipt2ID"].Value = hsRegisters["Receipt2ID"];
            cmdUpdateRegister.Parameters["@Receipt1ID"].Value = hsRegisters["Receipt1ID"];
            cmdUpdateRegister.Parameters["@Printer1Type"].Value = hsRegisters["Printer1Type"];
            cmdUpdateRegister.Parameters["@Printer2Type"].Value = hsRegisters["Printer2Type"];
            cmdUpdateRegister.Parameters["@Printer1Name"].Value = hsRegisters["Printer1Name"];
            cmdUpdateRegister.Parameters["@Printer2Name"].Value = hsRegisters["Printer2Name"];
            cmdUpdateRegister.Parameters["@Printer1Options"].Value = hsRegisters["Printer1Options"];
            cmdUpdateRegister.Parameters["@Printer2Options"].Value = hsRegisters["Printer2Options"];
            cmdUpdateRegister.Parameters["@Printer1GiftOptions"].Value = hsRegisters["Printer1GiftOptions"];
            cmdUpdateRegister.Parameters["@Printer2GiftOptions"].Value = hsRegisters["Printer2GiftOptions"];
            cmdUpdateRegister.Parameters["@MSREnabled"].Value = hsRegisters["MSREnabled"];
            cmdUpdateRegister.Parameters["@MSRName"].Value = hsRegisters["MSRName"];
            cmdUpdateRegister.Parameters["@MICREnabled"].Value = hsRegisters["MICREnabled"];
            cmdUpdateRegister.Parameters["@MICRName"].Value = hsRegisters["MICRName"];
            cmdUpdateRegister.Parameters["@MICRTimeout"].Value = hsRegisters["MICRTimeout"];
            cmdUpdateRegister.Parameters["@SignatureCaptureEnabled"].Value = hsRegisters["SignatureCaptureEnabled"];
            cmdUpdateRegister.Parameters["@SignatureCaptureName"].Value = hsRegisters["SignatureCaptureName"];
            cmdUpdateRegister.Parameters["@SignatureCaptureFormName"].Value = hsRegisters["SignatureCaptureFormName"];
            cmdUpdateRegister.Parameters["@RealTimeSigCap"].Value = hsRegisters["RealTimeSigCap"];
            cmdUpdateRegister.Parameters["@CashDrawer1Enabled"].Value = hsRegisters["CashDrawer1Enabled"];
            cmdUpdateRegister.Parameters["@CashDrawer1Name"].Value = hsRegisters["CashDrawer1Name"];
            cmdUpdateRegister.Parameters["@CashDrawer1WaitForClose"].Value = hsRegisters["CashDrawer1WaitForClose"];
            cmdUpdateRegister.Parameters["@CashDrawer1OpenTimeout"].Value = hsRegisters["CashDrawer1OpenTimeout"];
            cmdUpdateRegister.Parameters["@CashDrawer2Enabled"].Value = hsRegisters["CashDrawer2Enabled"];
            cmdUpdateRegister.Parameters["@CashDrawer2Name"].Value = hsRegisters["CashDrawer2Name"];
            cmdUpdateRegister.Parameters["@CashDrawer2WaitForClose"].Value = hsRegisters["CashDrawer2WaitForClose"];
            cmdUpdateRegister.Parameters["@CashDrawer2OpenTimeout"].Value = hsRegisters["CashDrawer2OpenTimeout"];
            cmdUpdateRegister.Parameters["@PoleDisplayEnabled"].Value = hsRegisters["PoleDisplayEnabled"];
            cmdUpdateRegister.Parameters["@PoleDisplayName"].Value = hsRegisters["PoleDisplayName"];
            cmdUpdateRegister.Parameters["@PoleDisplayMessageID"].Value = hsRegisters["PoleDisplayMessageID"];
            cmdUpdateRegister.Parameters["@NetDisplayEnabled"].Value = hsRegisters["NetDisplayEnabled"];
            cmdUpdateRegister.Parameters["@ChannelID"].Value = hsRegisters["ChannelID"];
            cmdUpdateRegister.Parameters["@TouchScreenEnabled"].Value = hsRegisters["TouchScreenEnabled"];
            cmdUpdateRegister.Parameters["@KeyboardID"].Value = hsRegisters["KeyboardID"];
            cmdUpdateRegister.Parameters["@ScannerEnabled"].Value = hsRegisters["ScannerEnabled"];
            cmdUpdateRegister.Parameters["@ScannerName"].Value = hsRegisters["ScannerName"];
            cmdUpdateRegister.Parameters["@PINPadEnabled"].Value = hsRegisters["PINPadEnabled"];
            cmdUpdateRegister.Parameters["@PINPadName"].Value = hsRegisters["PINPadName"];
            cmdUpdateRegister.Parameters["@TransactionHost"].Value = hsRegisters["TransactionHost"];
            cmdUpdateRegister.Parameters["@ScaleName"].Value = hsRegisters["ScaleName"];
            cmdUpdateRegister.Parameters["@ScaleTimeout"].Value = hsRegisters["ScaleTimeout"];
            cmdUpdateRegister.Parameters["@ScaleEnabled"].Value = hsRegisters["ScaleEnabled"];

            count = cmdUpdateRegister.ExecuteNonQuery();

            return count;
        }

        public int UpdatePSTerminal(SqlTransaction tran,
                                  System.Collections.Hashtable hsRegisters)
        {
            cmdUpdatePSTerminal.Connection = tran.Connection;
            cmdUpdatePSTerminal.Transaction = tran;
            cmdUpdatePSTerminal.Parameters["@EFTPROFILERECID"].Value = hsRegisters["EFTPROFILERECID"];
            cmdUpdatePSTerminal.Parameters["@EFTDEVICEPROFILERECID"].Value = hsRegisters["EFTDEVICEPROFILERECID"];
            cmdUpdatePSTerminal.Parameters["@EFTFUNCTIONALITYPROFILERECID"].Value = hsRegisters["EFTFUNCTIONALITYPROFILERECID"];
            cmdUpdatePSTerminal.Parameters["@TERMINALID"].Value = hsRegisters["TERMINALID"];

            count = cmdUpdatePSTerminal.ExecuteNonQuery();

            return count;
        }

        #endregion

        #region Delete Command

        public int DeleteRegister(SqlTransaction tran,
                                  int ID)
        {
            cmdDeleteRegister.Connection = tran.Connection;
            cmdDeleteRegister.Transaction = tran;
            cmdDeleteRegister.Parameters["@ID"].Value = ID;

            count = cmdDeleteRegister.ExecuteNonQuery();

            return count;
        }

        public int DeleteRegisterExt(SqlTransaction tran,
                                  int ID)        {
            cmdDeleteExtended.Connection = tran.Connection;
            cmdDeleteExtended.Transaction = tran;
            cmdDeleteExtended.Parameters["@RegID"].Value = ID;

            count = cmdDeleteExtended.ExecuteNonQuery();

            return count;
        }

        public int DeletePSTerminal(SqlTransaction tran,
                                  int TERMINALID)
        {
            cmdDeletePSTerminal.Connection = tran.Connection;
            cmdDeletePSTerminal.Transaction = tran;
            cmdDeletePSTerminal.Parameters["@TERMINALID"].Value = TERMINALID;

            count = cmdDeletePSTerminal.ExecuteNonQuery();

            return count;
        }


        #endregion

        #region Misc. Methods
        /// <summary>
        /// This method is used to get the last inserted number in the Register table.
        /// </summary>
        public int GetLastNumber(SqlTransaction tran)
        {
            SqlCommand cmdTemp = new SqlCommand();
            cmdTemp.Connection = tran.Connection;
            cmdTemp.Transaction = tran;
            cmdTemp.CommandText = cmdGetLastNumber.CommandText;
            SqlDataReader objDataReader = cmdTemp.ExecuteReader(CommandBehavior.SingleResult);
            int serviceID = 0;
            if (objDataReader.HasRows)
            {
                objDataReader.Read();
                serviceID = (objDataReader[0] == DBNull.Value) ? 0 : Convert.ToInt32(objDataReader[0]);
            }
            objDataReader.Close();

            return serviceID;
        }

        public bool SelectDuplicateRegNo(SqlConnection con, int ID, int Number)
        {
            SqlDataReader objReader = null;
            bool blnSuccess = false;

            cmdSelectDuplicateRegNo.Connection = con;
            cmdSelectDuplicateRegNo.Parameters["@ID"].Value = ID;
            cmdSelectDuplicateRegNo.Parameters["@Number"].Value = Number;
            objReader = cmdSelectDuplicateRegNo.ExecuteReader();

            if (objReader.HasRows)
            {
                objReader.Read();
                blnSuccess = true;
            }

            objReader.Close();
            return blnSuccess;
        }

        #endregion

        #region Select Methods



        public DataSet SelectRegister(SqlConnection con, int ID)
        {
            SqlDataAdapter da;
            cmdSelectRegister.Connection = con;
            DataSet ds = new DataSet();
            cmdSelectRegister.Parameters["@ID"].Value = ID;
            da = new SqlDataAdapter(cmdSelectRegister);
            da.Fill(ds);
            return ds;
        }

        public DataSet SelectRegisterByRegisterNumber(SqlConnection con , int registerNumber )
        {
            const string cmd = @"SELECT        Register.ID, Register.Number, Register.Description, Register.POSTaskpad, Register.DefaultPriceLevel, Register.DefaultServiceID, ShippingService.Name, ISNULL(ShippingService.CarrierID, 0) AS CarrierID, 
                         Register.Printer1Type, Register.Printer2Type, Register.Printer1Name, Register.Printer2Name, Register.Printer1Options, Register.Printer2Options, Register.Printer1GiftOptions, Register.Printer2GiftOptions, 
                         Register.MSREnabled, Register.MSRName, Register.MICRName, Register.MICREnabled, Register.MICRTimeout, Register.SignatureCaptureEnabled, Register.SignatureCaptureName, 
                         Register.SignatureCaptureFormName, Register.RealTimeSigCap, Register.CashDrawer1Name, Register.CashDrawer1Enabled, Register.CashDrawer1WaitForClose, Register.CashDrawer1OpenTimeout, 
                         Register.CashDrawer2Name, Register.CashDrawer2Enabled, Register.CashDrawer2WaitForClose, Register.CashDrawer2OpenTimeout, Register.PoleDisplayEnabled, Register.PoleDisplayName, 
                         Register.PoleDisplayMessageID, Register.NetDisplayEnabled, Register.ChannelID, Register.TouchScreenEnabled, Register.KeyboardID, Register.ScaleEnabled, Register.ScaleName, Register.ScaleTimeout, Register.ZZBatchNumber,Register.CurrentBatchNumber,
                         Register.ScannerEnabled, Register.ScannerName, Register.PINPadEnabled, Register.PINPadName, Register.TransactionHost, Register.Receipt1ID, Register.Receipt2ID, ShippingCarrier.Name AS CarrierName, 
                         Receipt1.Description AS Receipt1Name, Receipt2.Description AS Receipt2Name, PoleDisplayMessage.Description AS PoleDisplayMessage, TouchScreenKeyboard.Name AS Keyboard, 
                         NetDisplayChannel.Name AS Channel, RegisterExt.POSProfileID,MELDADEX_POSProfile.Code As PosCode, MELDADEX_POSProfile.Description AS POSDescription, RegisterExt.RegisterID, 
                         RegisterExt.ID AS RegisterExtID,ExtendedData
                         FROM           
                         Register LEFT OUTER JOIN
                         ShippingService ON Register.DefaultServiceID = ShippingService.ID LEFT OUTER JOIN
                         ShippingCarrier ON ShippingService.CarrierID = ShippingCarrier.ID LEFT OUTER JOIN
                         Receipt AS Receipt1 ON Register.Receipt1ID = Receipt1.ID LEFT OUTER JOIN
                         Receipt AS Receipt2 ON Register.Receipt2ID = Receipt2.ID LEFT OUTER JOIN
                         PoleDisplayMessage ON Register.PoleDisplayMessageID = PoleDisplayMessage.ID LEFT OUTER JOIN
                         TouchScreenKeyboard ON Register.KeyboardID = TouchScreenKeyboard.ID LEFT OUTER JOIN
                         NetDisplayChannel ON Register.ChannelID = NetDisplayChannel.ID LEFT OUTER JOIN
                         RegisterExt ON Register.ID = RegisterExt.RegisterID LEFT OUTER JOIN
                         MELDADEX_POSProfile ON MELDADEX_POSProfile.ID = RegisterExt.POSProfileID
WHERE        (Register.Number = @RegisterNumber)";

            SqlCommand registersCmd= new SqlCommand(cmd, con);
            registersCmd.Parameters.AddWithValue("@RegisterNumber", registerNumber);
            SqlDataAdapter da = new SqlDataAdapter(registersCmd);
            DataSet ds=new DataSet();
            da.Fill(ds);
            return ds;
        }


        #endregion

        #region Designer Code

        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private int count = 0;
        private System.ComponentModel.IContainer components = null;

        private System.Data.SqlClient.SqlCommand cmdInsertRegisters;
        private System.Data.SqlClient.SqlCommand cmdUpdateRegister;
        private System.Data.SqlClient.SqlCommand cmdDeleteRegister;
        private System.Data.SqlClient.SqlCommand cmdSelectRegister;
        private System.Data.SqlClient.SqlConnection sqlConnection11;
        private System.Data.SqlClient.SqlConnection sqlConnection2;
        private System.Data.SqlClient.SqlCommand cmdGetLastNumber;
        private System.Data.SqlClient.SqlCommand cmdSelectDuplicateRegNo;
        private System.Data.SqlClient.SqlCommand cmdUpdatePSTerminal;
        private System.Data.SqlClient.SqlCommand cmdInsertPSTerminal;
        private System.Data.SqlClient.SqlCommand cmdDeletePSTerminal;
        private System.Data.SqlClient.SqlCommand cmdDeleteExtended;
        #region InitializeComponent
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandRegisters));
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.cmdInsertRegisters = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateRegister = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteRegister = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectRegister = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection11 = new System.Data.SqlClient.SqlConnection();
            this.sqlConnection2 = new System.Data.SqlClient.SqlConnection();
            this.cmdGetLastNumber = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectDuplicateRegNo = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdatePSTerminal = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertPSTerminal = new System.Data.SqlClient.SqlCommand();
            this.cmdDeletePSTerminal = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteExtended = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=devbox.example\\sql2019;Initial Catalog=rmhsample;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdInsertRegisters
            // 
            this.cmdInsertRegisters.CommandText = resources.GetString("cmdInsertRegisters.CommandText");
            this.cmdInsertRegisters.Connection = this.sqlConnection1;
            this.cmdInsertRegisters.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Number", System.Data.SqlDbType.SmallInt, 2, "Number"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
            new System.Data.SqlClient.SqlParameter("@DefaultPriceLevel", System.Data.SqlDbType.Int, 4, "DefaultPriceLevel"),
            new System.Data.SqlClient.SqlParameter("@DefaultServiceID", System.Data.SqlDbType.Int, 4, "DefaultServiceID"),
            new System.Data.SqlClient.SqlParameter("@POSTaskpad", System.Data.SqlDbType.Int, 4, "POSTaskpad"),
            new System.Data.SqlClient.SqlParameter("@Receipt1ID", System.Data.SqlDbType.Int, 4, "Receipt1ID"),
            new System.Data.SqlClient.SqlParameter("@Receipt2ID", System.Data.SqlDbType.Int, 4, "Receipt2ID"),
            new System.Data.SqlClient.SqlParameter("@Printer1Type", System.Data.SqlDbType.Int, 4, "Printer1Type"),
            new System.Data.SqlClient.SqlParameter("@Printer2Type", System.Data.SqlDbType.Int, 4, "Printer2Type"),
            new System.Data.SqlClient.SqlParameter("@Printer1Name", System.Data.SqlDbType.NVarChar, 255, "Printer1Name"),
            new System.Data.SqlClient.SqlParameter("@Printer2Name", System.Data.SqlDbType.NVarChar, 255, "Printer2Name"),
            new System.Data.SqlClient.SqlParameter("@Printer1Options", System.Data.SqlDbType.Int, 4, "Printer1Options"),
            new System.Data.SqlClient.SqlParameter("@Printer2Options", System.Data.SqlDbType.Int, 4, "Printer2Options"),
            new System.Data.SqlClient.SqlParameter("@Printer1GiftOptions", System.Data.SqlDbType.Int, 4, "Printer1GiftOptions"),
            new System.Data.SqlClient.SqlParameter("@Printer2GiftOptions", System.Data.SqlDbType.Int, 4, "Printer2GiftOptions"),
            new System.Data.SqlClient.SqlParameter("@MSREnabled", System.Data.SqlDbType.Bit, 1, "MSREnabled"),
            new System.Data.SqlClient.SqlParameter("@MSRName", System.Data.SqlDbType.NVarChar, 255, "MSRName"),
            new System.Data.SqlClient.SqlParameter("@MICREnabled", System.Data.SqlDbType.Bit, 1, "MICREnabled"),
            new System.Data.SqlClient.SqlParameter("@MICRName", System.Data.SqlDbType.NVarChar, 255, "MICRName"),
            new System.Data.SqlClient.SqlParameter("@MICRTimeout", System.Data.SqlDbType.Float, 8, "MICRTimeout"),
            new System.Data.SqlClient.SqlParameter("@SignatureCaptureEnabled", System.Data.SqlDbType.Bit, 1, "SignatureCaptureEnabled"),
            new System.Data.SqlClient.SqlParameter("@SignatureCaptureName", System.Data.SqlDbType.NVarChar, 255, "SignatureCaptureName"),
            new System.Data.SqlClient.SqlParameter("@SignatureCaptureFormName", System.Data.SqlDbType.NVarChar, 255, "SignatureCaptureFormName"),
            new System.Data.SqlClient.SqlParameter("@RealTimeSigCap", System.Data.SqlDbType.Bit, 1, "RealTimeSigCap"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer1Name", System.Data.SqlDbType.NVarChar, 255, "CashDrawer1Name"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer1Enabled", System.Data.SqlDbType.Bit, 1, "CashDrawer1Enabled"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer1WaitForClose", System.Data.SqlDbType.Bit, 1, "CashDrawer1WaitForClose"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer1OpenTimeout", System.Data.SqlDbType.Int, 4, "CashDrawer1OpenTimeout"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer2Name", System.Data.SqlDbType.NVarChar, 255, "CashDrawer2Name"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer2Enabled", System.Data.SqlDbType.Bit, 1, "CashDrawer2Enabled"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer2WaitForClose", System.Data.SqlDbType.Bit, 1, "CashDrawer2WaitForClose"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer2OpenTimeout", System.Data.SqlDbType.Int, 4, "CashDrawer2OpenTimeout"),
            new System.Data.SqlClient.SqlParameter("@PoleDisplayEnabled", System.Data.SqlDbType.Bit, 1, "PoleDisplayEnabled"),
            new System.Data.SqlClient.SqlParameter("@PoleDisplayName", System.Data.SqlDbType.NVarChar, 255, "PoleDisplayName"),
            new System.Data.SqlClient.SqlParameter("@PoleDisplayMessageID", System.Data.SqlDbType.Int, 4, "PoleDisplayMessageID"),
            new System.Data.SqlClient.SqlParameter("@NetDisplayEnabled", System.Data.SqlDbType.Bit, 1, "NetDisplayEnabled"),
            new System.Data.SqlClient.SqlParameter("@ChannelID", System.Data.SqlDbType.Int, 4, "ChannelID"),
            new System.Data.SqlClient.SqlParameter("@TouchScreenEnabled", System.Data.SqlDbType.Bit, 1, "TouchScreenEnabled"),
            new System.Data.SqlClient.SqlParameter("@KeyboardID", System.Data.SqlDbType.Int, 4, "KeyboardID"),
            new System.Data.SqlClient.SqlParameter("@ScannerEnabled", System.Data.SqlDbType.Bit, 1, "ScannerEnabled"),
            new System.Data.SqlClient.SqlParameter("@ScannerName", System.Data.SqlDbType.NVarChar, 255, "ScannerName"),
            new System.Data.SqlClient.SqlParameter("@PINPadEnabled", System.Data.SqlDbType.Bit, 1, "PINPadEnabled"),
            new System.Data.SqlClient.SqlParameter("@PINPadName", System.Data.SqlDbType.NVarChar, 255, "PINPadName"),
            new System.Data.SqlClient.SqlParameter("@TransactionHost", System.Data.SqlDbType.Int, 4, "TransactionHost"),
            new System.Data.SqlClient.SqlParameter("@ScaleEnabled", System.Data.SqlDbType.Bit, 1, "ScaleEnabled"),
            new System.Data.SqlClient.SqlParameter("@ScaleTimeout", System.Data.SqlDbType.Float, 8, "ScaleTimeout"),
            new System.Data.SqlClient.SqlParameter("@ScaleName", System.Data.SqlDbType.NVarChar, 255, "ScaleName")});
            // 
            // cmdUpdateRegister
            // 
            this.cmdUpdateRegister.CommandText = resources.GetString("cmdUpdateRegister.CommandText");
            this.cmdUpdateRegister.Connection = this.sqlConnection1;
            this.cmdUpdateRegister.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Number", System.Data.SqlDbType.SmallInt, 2, "Number"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
            new System.Data.SqlClient.SqlParameter("@DefaultPriceLevel", System.Data.SqlDbType.Int, 4, "DefaultPriceLevel"),
            new System.Data.SqlClient.SqlParameter("@POSTaskpad", System.Data.SqlDbType.Int, 4, "POSTaskpad"),
            new System.Data.SqlClient.SqlParameter("@DefaultServiceID", System.Data.SqlDbType.Int, 4, "DefaultServiceID"),
            new System.Data.SqlClient.SqlParameter("@Printer1Type", System.Data.SqlDbType.Int, 4, "Printer1Type"),
            new System.Data.SqlClient.SqlParameter("@Printer2Type", System.Data.SqlDbType.Int, 4, "Printer2Type"),
            new System.Data.SqlClient.SqlParameter("@Printer1Name", System.Data.SqlDbType.NVarChar, 255, "Printer1Name"),
            new System.Data.SqlClient.SqlParameter("@Printer2Name", System.Data.SqlDbType.NVarChar, 255, "Printer2Name"),
            new System.Data.SqlClient.SqlParameter("@Printer1Options", System.Data.SqlDbType.Int, 4, "Printer1Options"),
            new System.Data.SqlClient.SqlParameter("@Printer2Options", System.Data.SqlDbType.Int, 4, "Printer2Options"),
            new System.Data.SqlClient.SqlParameter("@Printer1GiftOptions", System.Data.SqlDbType.Int, 4, "Printer1GiftOptions"),
            new System.Data.SqlClient.SqlParameter("@Printer2GiftOptions", System.Data.SqlDbType.Int, 4, "Printer2GiftOptions"),
            new System.Data.SqlClient.SqlParameter("@MSREnabled", System.Data.SqlDbType.Bit, 1, "MSREnabled"),
            new System.Data.SqlClient.SqlParameter("@MSRName", System.Data.SqlDbType.NVarChar, 255, "MSRName"),
            new System.Data.SqlClient.SqlParameter("@MICREnabled", System.Data.SqlDbType.Bit, 1, "MICREnabled"),
            new System.Data.SqlClient.SqlParameter("@MICRName", System.Data.SqlDbType.NVarChar, 255, "MICRName"),
            new System.Data.SqlClient.SqlParameter("@MICRTimeout", System.Data.SqlDbType.Float, 8, "MICRTimeout"),
            new System.Data.SqlClient.SqlParameter("@SignatureCaptureEnabled", System.Data.SqlDbType.Bit, 1, "SignatureCaptureEnabled"),
            new System.Data.SqlClient.SqlParameter("@SignatureCaptureName", System.Data.SqlDbType.NVarChar, 255, "SignatureCaptureName"),
            new System.Data.SqlClient.SqlParameter("@SignatureCaptureFormName", System.Data.SqlDbType.NVarChar, 255, "SignatureCaptureFormName"),
            new System.Data.SqlClient.SqlParameter("@RealTimeSigCap", System.Data.SqlDbType.Bit, 1, "RealTimeSigCap"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer1Name", System.Data.SqlDbType.NVarChar, 255, "CashDrawer1Name"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer1Enabled", System.Data.SqlDbType.Bit, 1, "CashDrawer1Enabled"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer1WaitForClose", System.Data.SqlDbType.Bit, 1, "CashDrawer1WaitForClose"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer1OpenTimeout", System.Data.SqlDbType.Int, 4, "CashDrawer1OpenTimeout"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer2Name", System.Data.SqlDbType.NVarChar, 255, "CashDrawer2Name"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer2Enabled", System.Data.SqlDbType.Bit, 1, "CashDrawer2Enabled"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer2WaitForClose", System.Data.SqlDbType.Bit, 1, "CashDrawer2WaitForClose"),
            new System.Data.SqlClient.SqlParameter("@CashDrawer2OpenTimeout", System.Data.SqlDbType.Int, 4, "CashDrawer2OpenTimeout"),
            new System.Data.SqlClient.SqlParameter("@PoleDisplayEnabled", System.Data.SqlDbType.Bit, 1, "PoleDisplayEnabled"),
            new System.Data.SqlClient.SqlParameter("@PoleDisplayName", System.Data.SqlDbType.NVarChar, 255, "PoleDisplayName"),
            new System.Data.SqlClient.SqlParameter("@PoleDisplayMessageID", System.Data.SqlDbType.Int, 4, "PoleDisplayMessageID"),
            new System.Data.SqlClient.SqlParameter("@NetDisplayEnabled", System.Data.SqlDbType.Bit, 1, "NetDisplayEnabled"),
            new System.Data.SqlClient.SqlParameter("@ChannelID", System.Data.SqlDbType.Int, 4, "ChannelID"),
            new System.Data.SqlClient.SqlParameter("@TouchScreenEnabled", System.Data.SqlDbType.Bit, 1, "TouchScreenEnabled"),
            new System.Data.SqlClient.SqlParameter("@KeyboardID", System.Data.SqlDbType.Int, 4, "KeyboardID"),
            new System.Data.SqlClient.SqlParameter("@ScannerEnabled", System.Data.SqlDbType.Bit, 1, "ScannerEnabled"),
            new System.Data.SqlClient.SqlParameter("@ScannerName", System.Data.SqlDbType.NVarChar, 255, "ScannerName"),
            new System.Data.SqlClient.SqlParameter("@PINPadEnabled", System.Data.SqlDbType.Bit, 1, "PINPadEnabled"),
            new System.Data.SqlClient.SqlParameter("@PINPadName", System.Data.SqlDbType.NVarChar, 255, "PINPadName"),
            new System.Data.SqlClient.SqlParameter("@TransactionHost", System.Data.SqlDbType.Int, 4, "TransactionHost"),
            new System.Data.SqlClient.SqlParameter("@Receipt2ID", System.Data.SqlDbType.Int, 4, "Receipt2ID"),
            new System.Data.SqlClient.SqlParameter("@Receipt1ID", System.Data.SqlDbType.Int, 4, "Receipt1ID"),
            new System.Data.SqlClient.SqlParameter("@ScaleEnabled", System.Data.SqlDbType.Bit, 1, "ScaleEnabled"),
            new System.Data.SqlClient.SqlParameter("@ScaleTimeout", System.Data.SqlDbType.Float, 8, "ScaleTimeout"),
            new System.Data.SqlClient.SqlParameter("@ScaleName", System.Data.SqlDbType.NVarChar, 255, "ScaleName"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdDeleteRegister
            // 
            this.cmdDeleteRegister.CommandText = "DELETE FROM Register\r\nWHERE        (ID = @ID)";
            this.cmdDeleteRegister.Connection = this.sqlConnection1;
            this.cmdDeleteRegister.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdSelectRegister
            // 
            this.cmdSelectRegister.CommandText = resources.GetString("cmdSelectRegisters.CommandText");
            this.cmdSelectRegister.Connection = this.sqlConnection1;
            this.cmdSelectRegister.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // sqlConnection11
            // 
            this.sqlConnection11.ConnectionString = "Data Source=dbserver.example\\SQL2014;Initial Catalog=EFTRMH;Integrated Security=True";
            this.sqlConnection11.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlConnection2
            // 
            this.sqlConnection2.ConnectionString = "Data Source=dbserver.example\\SQL2014;Initial Catalog=TEST_RMS;Integrated Security=True";
            this.sqlConnection2.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdGetLastNumber
            // 
            this.cmdGetLastNumber.CommandText = "SELECT        TOP (1) Number\r\nFROM            Register\r\nORDER BY ID DESC";
            this.cmdGetLastNumber.Connection = this.sqlConnection1;
            // 
            // cmdSelectDuplicateRegNo
            // 
            this.cmdSelectDuplicateRegNo.CommandText = "SELECT        Number\r\nFROM            Register\r\nWHERE        (ID <> @ID) AND (Number = @" +
                "Number)";
            this.cmdSelectDuplicateRegNo.Connection = this.sqlConnection1;
            this.cmdSelectDuplicateRegNo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@Number", System.Data.SqlDbType.SmallInt, 2, "Number")});
            // 
            // cmdUpdatePSTerminal
            // 
            this.cmdUpdatePSTerminal.CommandText = resources.GetString("cmdUpdatePSTerminal.CommandText");
            this.cmdUpdatePSTerminal.Connection = this.sqlConnection1;
            this.cmdUpdatePSTerminal.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EFTPROFILERECID", System.Data.SqlDbType.Int, 4, "EFTPROFILERECID"),
            new System.Data.SqlClient.SqlParameter("@EFTDEVICEPROFILERECID", System.Data.SqlDbType.Int, 4, "EFTDEVICEPROFILERECID"),
            new System.Data.SqlClient.SqlParameter("@EFTFUNCTIONALITYPROFILERECID", System.Data.SqlDbType.Int, 4, "EFTFUNCTIONALITYPROFILERECID"),
            new System.Data.SqlClient.SqlParameter("@TERMINALID", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TERMINALID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdInsertPSTerminal
            // 
            this.cmdInsertPSTerminal.CommandText = resources.GetString("cmdInsertPSTerminal.CommandText");
            this.cmdInsertPSTerminal.Connection = this.sqlConnection1;
            this.cmdInsertPSTerminal.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@TERMINALID", System.Data.SqlDbType.NVarChar, 10, "TERMINALID"),
            new System.Data.SqlClient.SqlParameter("@EFTPROFILERECID", System.Data.SqlDbType.Int, 4, "EFTPROFILERECID"),
            new System.Data.SqlClient.SqlParameter("@EFTDEVICEPROFILERECID", System.Data.SqlDbType.Int, 4, "EFTDEVICEPROFILERECID"),
            new System.Data.SqlClient.SqlParameter("@EFTFUNCTIONALITYPROFILERECID", System.Data.SqlDbType.Int, 4, "EFTFUNCTIONALITYPROFILERECID")});
            // 
            // cmdDeletePSTerminal
            // 
            this.cmdDeletePSTerminal.CommandText = "DELETE FROM PSTERMINALTABLE\r\nWHERE        (TERMINALID = @TERMINALID)";
            this.cmdDeletePSTerminal.Connection = this.sqlConnection1;
            this.cmdDeletePSTerminal.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@TERMINALID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TERMINALID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdDeleteExtended
            //
            this.cmdDeleteExtended.CommandText = "DELETE FROM RegisterExt\r\nWHERE        (RegisterID = @RegID)";
            this.cmdDeleteExtended.Connection = this.sqlConnection1;
            this.cmdDeleteExtended.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RegID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "RegisterID", System.Data.DataRowVersion.Original, null)});
        }
        #endregion

        public CommandRegisters()
        {
            InitializeComponent();
        }

        public CommandRegisters(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
