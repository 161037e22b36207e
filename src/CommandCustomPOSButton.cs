/*
 * Wraps the CustomButtons table in reusable SqlCommand objects. InitializeComponent builds each
 * command and its typed parameters once. Each public method then points one command at the
 * caller's connection or transaction, fills its parameters and runs it. Reads take a
 * SqlConnection. Insert, update and delete take a SqlTransaction, so they commit or roll back with
 * the caller's other work. Button fields arrive in a Hashtable keyed by column name, and because
 * the commands are fields, values from one call stay on a command until the next call overwrites
 * them.
 */
namespace MELDADEX.RMSPOP.DB {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.ComponentModel;
    using System.Collections;

    /// <summary>
    /// Summary description for CommandCustomPOSButton.
    /// </summary>
    public class CommandCustomPOSButton : System.ComponentModel.Component
    {
        /// <summary>
        /// This is the connection the commands start with. Every public method assigns its own
        /// connection before executing.
        /// </summary>
        private System.Data.SqlClient.SqlConnection conn;
        /// <summary>
        /// Holds the row count of the last update or delete. It is shared across calls and
        /// overwritten by each one.
        /// </summary>
        private int RetVal = 0;

        private System.Data.SqlClient.SqlCommand cmdSelectCustomPOSButton;

        private System.Data.SqlClient.SqlCommand cmdInsertCustomPosButton;

        private System.Data.SqlClient.SqlCommand cmdUpdateCustomPosButton;

        private System.Data.SqlClient.SqlCommand cmdDeleteCustomPosButton;

        /// <summary>
        /// Finds rows that already use a given Number under a different ID. SelectDuplicateNumber
        /// is the method that runs it.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdSelectDuplicateCode;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public  CommandCustomPOSButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding this component to the container means disposing the container disposes it too. A
        /// null container throws before the commands are built.
        /// </summary>
        public  CommandCustomPOSButton(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        /// <summary> 
        /// Returns Customizable Pos Button Data 
        /// </summary>         
        /// <param name="con">Connection Object.</param>
        /// <param name="ID">Button ID.</param>
        /// <returns>
        ///  Dataset 
        /// </returns>
        public DataSet SelectCustomPOSButton(SqlConnection con, int ID) 
        {
			// The adapter opens the connection if it is closed and closes it again after filling,
			// so the caller may pass it either way.
			cmdSelectCustomPOSButton.Connection = con;
			cmdSelectCustomPOSButton.Parameters["@ID"].Value = ID;
            DataSet objDataSet = new DataSet();
            SqlDataAdapter objSqlDataAdapter = new SqlDataAdapter(cmdSelectCustomPOSButton);
            // An ID that matches no button yields a DataSet whose table has no rows.
            objSqlDataAdapter.Fill(objDataSet);
			return objDataSet;

        }

        /// <summary>
        ///Update Customizable Pos Button Detail
        /// </summary>
        /// <param name="tran">Transaction object</param>
        /// <param name="hsDept">Hashtable fot Button Details</param>
        /// <returns>Number of rows affected</returns>
        public int UpdateCustomPosButton(SqlTransaction tran, Hashtable hsDept) 
        {

			// The command's Transaction must be the one active on its connection, or SqlClient
			// refuses to execute it. Taking both from tran keeps them matched.
			this.cmdUpdateCustomPosButton.Connection = tran.Connection;								
			cmdUpdateCustomPosButton.Transaction = tran;
			// Convert.ToString turns a missing key into an empty string. Number, Style and
			// MaskColor are Int parameters and UseMask is a Bit, so their strings must convert to
			// those types when the command runs, for example "12" for Number.
			cmdUpdateCustomPosButton.Parameters["@Caption"].Value = Convert.ToString(hsDept["Caption"]);
			cmdUpdateCustomPosButton.Parameters["@Number"].Value =  Convert.ToString(hsDept["Number"]);			
			cmdUpdateCustomPosButton.Parameters["@Style"].Value =  Convert.ToString(hsDept["Style"]);
			cmdUpdateCustomPosButton.Parameters["@Command"].Value =  Convert.ToString(hsDept["Command"]);			
			cmdUpdateCustomPosButton.Parameters["@Description"].Value =  Convert.ToString(hsDept["Description"]);
			cmdUpdateCustomPosButton.Parameters["@MaskColor"].Value =  Convert.ToString(hsDept["MaskColor"]);
			cmdUpdateCustomPosButton.Parameters["@UseMask"].Value =  Convert.ToString(hsDept["UseMask"]);
			// A missing picture is sent as SQL NULL. Otherwise the object goes to the Image
			// parameter unchanged.
			cmdUpdateCustomPosButton.Parameters["@Picture"].Value = hsDept["Picture"] == null ? DBNull.Value : hsDept["Picture"];
			// A missing ID converts to 0, so the update then touches only a row whose ID is 0.
			cmdUpdateCustomPosButton.Parameters["@ID"].Value = Convert.ToInt32(hsDept["ID"]);
			// The result is the number of rows changed, which is 0 when no button has that ID.
			RetVal=cmdUpdateCustomPosButton.ExecuteNonQuery();

			return RetVal;
        }

        /// <summary>
        ///Insert Customizable Pos Button Detail
        /// </summary>
        /// <param name="tran">Transaction object</param>
        /// <param name="hsDept">Hashtable fot Button Details</param>
        /// <returns>Result of the insert command</returns>
        public	int InsertCustomPosButton(SqlTransaction tran, Hashtable hsDept) 
        {
            object objResult;
            int intResult;

			// The transaction is attached for the same reason as in UpdateCustomPosButton.
			this.cmdInsertCustomPosButton.Connection = tran.Connection;
			cmdInsertCustomPosButton.Transaction =tran;		
			// The conversions are the same as in UpdateCustomPosButton. The insert sets no ID
			// parameter.
			cmdInsertCustomPosButton.Parameters["@Caption"].Value = Convert.ToString(hsDept["Caption"]);
			cmdInsertCustomPosButton.Parameters["@Number"].Value = Convert.ToString(hsDept["Number"]);
			cmdInsertCustomPosButton.Parameters["@Style"].Value = Convert.ToString(hsDept["Style"]);
			cmdInsertCustomPosButton.Parameters["@Command"].Value =  Convert.ToString(hsDept["Command"]);
			cmdInsertCustomPosButton.Parameters["@Description"].Value =  Convert.ToString(hsDept["Description"]);
			cmdInsertCustomPosButton.Parameters["@MaskColor"].Value =  Convert.ToString(hsDept["MaskColor"]);
			cmdInsertCustomPosButton.Parameters["@UseMask"].Value =  Convert.ToString(hsDept["UseMask"]);
			cmdInsertCustomPosButton.Parameters["@Picture"].Value = hsDept["Picture"] == null ? DBNull.Value : hsDept["Picture"];
			// ExecuteScalar returns the first column of the first row produced by the
			// resource-stored insert text. Convert.ToInt32 turns a null result into 0, and the
			// cast below only unboxes that int.
			objResult=Convert.ToInt32(cmdInsertCustomPosButton.ExecuteScalar());
					
			intResult=(int)objResult;

			return intResult;

        }

        /// <summary>
        ///Delete Customizable POS button detail
        /// </summary>
        /// <param name="tran">Transaction object</param>
        /// <param name="ID">Button ID</param>
        /// <returns>Number of rows affected</returns>
        public int DeleteCustomPosButton(SqlTransaction tran, int ID) 
        {
            
			cmdDeleteCustomPosButton.Connection = tran.Connection;
			cmdDeleteCustomPosButton.Transaction = tran;
			cmdDeleteCustomPosButton.Parameters["@ID"].Value = ID;
			// The result is the number of rows removed, where 0 means no button had that ID.
			RetVal = cmdDeleteCustomPosButton.ExecuteNonQuery();

			return RetVal;

        }

        /// <summary>
        /// Reports whether another button already uses Number, with the given ID excluded. With
        /// rows (ID 3, Number 10) and (ID 5, Number 12), a call with (5, 10) returns true, while
        /// (3, 10) returns false because the only match is the excluded row.
        /// </summary>
        public bool SelectDuplicateNumber(System.Data.SqlClient.SqlConnection con, Int32 ID, Int32 Number) 
        {
            bool SelectDuplicate = false;
			this.cmdSelectDuplicateCode.Connection = con;			
			this.cmdSelectDuplicateCode.Parameters["@ID"].Value = ID;
			this.cmdSelectDuplicateCode.Parameters["@Number"].Value = Number;
	
			// Unlike the adapter-based select, ExecuteReader needs con to be open already.
			SqlDataReader objSqlDataReader = cmdSelectDuplicateCode.ExecuteReader();
			bool IdExists= objSqlDataReader.HasRows;
        
			if (IdExists) 
			{
				objSqlDataReader.Read();		
				SelectDuplicate = true;
			}
			// The reader is closed before returning so the connection can run another command.
			objSqlDataReader.Close();
			return SelectDuplicate;       
        }


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandCustomPOSButton));
			this.conn = new System.Data.SqlClient.SqlConnection();
			this.cmdSelectCustomPOSButton = new System.Data.SqlClient.SqlCommand();
			this.cmdInsertCustomPosButton = new System.Data.SqlClient.SqlCommand();
			this.cmdUpdateCustomPosButton = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteCustomPosButton = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectDuplicateCode = new System.Data.SqlClient.SqlCommand();
			// 
			// conn
			// 
			this.conn.ConnectionString = "Data Source=sqlserver.example\\SQL2014;Initial Catalog=RMSTest1;User ID=sa";
			this.conn.FireInfoMessageEventOnUserErrors = false;
			// 
			// cmdSelectCustomPOSButton
			// 
			this.cmdSelectCustomPOSButton.CommandText = "SELECT        ID, Caption, Number, Style, Command, Description, Picture, MaskColor, UseMask\r\nFROM            CustomButtons\r\nWHERE        (ID = @ID)";
			this.cmdSelectCustomPOSButton.Connection = this.conn;
			this.cmdSelectCustomPOSButton.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
			// 
			// cmdInsertCustomPosButton
			// 
			this.cmdInsertCustomPosButton.CommandText = resources.GetString("cmdInsertCustomPosButton.CommandText");
			this.cmdInsertCustomPosButton.Connection = this.conn;
			this.cmdInsertCustomPosButton.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Number", System.Data.SqlDbType.Int, 4, "Number"),
            new System.Data.SqlClient.SqlParameter("@Caption", System.Data.SqlDbType.NVarChar, 50, "Caption"),
            new System.Data.SqlClient.SqlParameter("@Command", System.Data.SqlDbType.NVarChar, 255, "Command"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 50, "Description"),
            new System.Data.SqlClient.SqlParameter("@Picture", System.Data.SqlDbType.Image, 2147483647, "Picture"),
            new System.Data.SqlClient.SqlParameter("@Style", System.Data.SqlDbType.Int, 4, "Style"),
            new System.Data.SqlClient.SqlParameter("@MaskColor", System.Data.SqlDbType.Int, 4, "MaskColor"),
            new System.Data.SqlClient.SqlParameter("@UseMask", System.Data.SqlDbType.Bit, 1, "UseMask")});
			// 
			// cmdUpdateCustomPosButton
			// 
			this.cmdUpdateCustomPosButton.CommandText = resources.GetString("cmdUpdateCustomPosButton.CommandText");
			this.cmdUpdateCustomPosButton.Connection = this.conn;
			this.cmdUpdateCustomPosButton.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Caption", System.Data.SqlDbType.NVarChar, 50, "Caption"),
            new System.Data.SqlClient.SqlParameter("@Number", System.Data.SqlDbType.Int, 4, "Number"),
            new System.Data.SqlClient.SqlParameter("@Style", System.Data.SqlDbType.Int, 4, "Style"),
            new System.Data.SqlClient.SqlParameter("@Command", System.Data.SqlDbType.NVarChar, 255, "Command"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 50, "Description"),
            new System.Data.SqlClient.SqlParameter("@MaskColor", System.Data.SqlDbType.Int, 4, "MaskColor"),
            new System.Data.SqlClient.SqlParameter("@UseMask", System.Data.SqlDbType.Bit, 1, "UseMask"),
            new System.Data.SqlClient.SqlParameter("@Picture", System.Data.SqlDbType.Image, 2147483647, "Picture"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdDeleteCustomPosButton
			// 
			this.cmdDeleteCustomPosButton.CommandText = "DELETE FROM CustomButtons\r\nWHERE        (ID = @ID)";
			this.cmdDeleteCustomPosButton.Connection = this.conn;
			this.cmdDeleteCustomPosButton.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdSelectDuplicateCode
			// 
			this.cmdSelectDuplicateCode.CommandText = "SELECT        Number\r\nFROM            CustomButtons\r\nWHERE        (ID <> @ID) A" +
    "ND (Number = @Number)";
			this.cmdSelectDuplicateCode.Connection = this.conn;
			this.cmdSelectDuplicateCode.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@Number", System.Data.SqlDbType.Int, 4, "Number")});

		}
        #endregion

        /// <summary>
        /// Disposes the designer container if one was assigned, then lets Component run its own
        /// cleanup.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    }
}
