namespace MELDADEX.RMSPOP.DB {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Collections;
    using MELDADEX.RMSPOP.DB.ExtMethods;
    
    
    [global::System.ComponentModel.ToolboxItem(true)]
    public class CommandShippingAddress : global::System.ComponentModel.Component {
        
        private SqlConnection _con;
        
        private SqlCommand _cmdShippingAddress;
        
        private SqlCommand _cmdInsert;
        
        private SqlCommand _cmdUpdate;
        
        private SqlCommand _cmdDelete;
        
        private SqlCommand _cmdChkedit;
        
        private SqlCommand sqlSelectShippingAddByCustID;

        private SqlCommand sqlDeleteShippingAddByCustID;

        int iRet = 0;

        private global::System.ComponentModel.IContainer components = null;
        
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "17.0.0.0")]
        public CommandShippingAddress() {
            this.InitializeComponent();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "17.0.0.0")]
        public CommandShippingAddress(global::System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
        }

        public DataSet SelectShippingAddressByCustId(SqlConnection con, int CustID)
        {
            sqlSelectShippingAddByCustID.Parameters.Clear();
            string sql = "SELECT A.ID, A.Name, A.Address + ' ' + A.Address2 + ' ' + A.City + ', ' + A.State + ' ' + A.Zip + ' ' + A.Country AS FullAddress, A.Address, A.Address2, \r\n                A.City, A.Company, A.Country, A.CustomerID, A.State, A.Zip, A.EmailAddress, A.PhoneNumber, A.FaxNumber, CASE WHEN C.PrimaryShipToID = A.ID \r\n                THEN 1 ELSE 0 END AS Setprimary,A.StoreID,A.LastUpdated FROM  ShipTo AS A LEFT OUTER JOIN Customer AS C \r\n                ON A.CustomerID = C.ID  WHERE {0} ORDER BY A.ID";
               
            if (CustID == 0)
            {
                sql = string.Format(sql, "1=2");
            }
            else
            {
                sql = string.Format(sql, "A.CustomerID = @CustID");
                sqlSelectShippingAddByCustID.Parameters.AddWithValue("@CustID", CustID);
            }

            sqlSelectShippingAddByCustID.Connection =  con;
            sqlSelectShippingAddByCustID.CommandText = sql;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(sqlSelectShippingAddByCustID);
            da.Fill(ds);
            return ds;
        }       

        public DataSet SelectShippingAddress(SqlConnection con, int ID)
        {
            _cmdShippingAddress.Connection = con;
            _cmdShippingAddress.Parameters["@ID"].Value = ID;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(_cmdShippingAddress);
            da.Fill(ds);
            return ds;
        }

        public int UpdateShippingAddress(SqlTransaction tran, Hashtable hsChk)
        {
            _cmdUpdate.Connection = tran.Connection;
            _cmdUpdate.Transaction = tran;
            _cmdUpdate.Parameters["@ID"].Value = Convert.ToInt32(hsChk["ID"]);
            _cmdUpdate.Parameters["@Address"].Value = Convert.ToString(hsChk["Address"]);
            _cmdUpdate.Parameters["@Address2"].Value = Convert.ToString(hsChk["Address2"]);
            _cmdUpdate.Parameters["@City"].Value = Convert.ToString(hsChk["City"]);
            _cmdUpdate.Parameters["@Company"].Value = Convert.ToString(hsChk["Company"]);
            _cmdUpdate.Parameters["@Country"].Value = Convert.ToString(hsChk["Country"]);
            _cmdUpdate.Parameters["@CustomerID"].Value = Convert.ToInt32(hsChk["CustomerID"]);
            _cmdUpdate.Parameters["@Name"].Value = Convert.ToString(hsChk["Name"]);
            _cmdUpdate.Parameters["@State"].Value = Convert.ToString(hsChk["State"]);
            _cmdUpdate.Parameters["@Zip"].Value = Convert.ToString(hsChk["Zip"]);
            _cmdUpdate.Parameters["@EmailAddress"].Value = Convert.ToString(hsChk["EmailAddress"]);
            _cmdUpdate.Parameters["@PhoneNumber"].Value = Convert.ToString(hsChk["PhoneNumber"]);
            _cmdUpdate.Parameters["@FaxNumber"].Value = Convert.ToString(hsChk["FaxNumber"]);
            _cmdUpdate.Parameters["@LastUpdated"].Value = DateTime.Today.Date;
            _cmdUpdate.TruncateParameters();
            iRet = _cmdUpdate.ExecuteNonQuery();
            return iRet;
        }

        public int InsertShippingAddress(SqlTransaction tran, Hashtable hsChk)
        {
            _cmdInsert.Connection = tran.Connection;
            _cmdInsert.Transaction = tran;            
            _cmdInsert.Parameters["@Address"].Value = Convert.ToString(hsChk["Address"]);
            _cmdInsert.Parameters["@Address2"].Value = Convert.ToString(hsChk["Address2"]);
            _cmdInsert.Parameters["@City"].Value = Convert.ToString(hsChk["City"]);
            _cmdInsert.Parameters["@Company"].Value = Convert.ToString(hsChk["Company"]);
            _cmdInsert.Parameters["@Country"].Value = Convert.ToString(hsChk["Country"]);
            _cmdInsert.Parameters["@CustomerID"].Value = Convert.ToInt32(hsChk["CustomerID"]);
            _cmdInsert.Parameters["@Name"].Value = Convert.ToString(hsChk["Name"]);
            _cmdInsert.Parameters["@State"].Value = Convert.ToString(hsChk["State"]);
            _cmdInsert.Parameters["@Zip"].Value = Convert.ToString(hsChk["Zip"]);
            _cmdInsert.Parameters["@EmailAddress"].Value = Convert.ToString(hsChk["EmailAddress"]);
            _cmdInsert.Parameters["@PhoneNumber"].Value = Convert.ToString(hsChk["PhoneNumber"]);
            _cmdInsert.Parameters["@FaxNumber"].Value = Convert.ToString(hsChk["FaxNumber"]);
            _cmdInsert.Parameters["@LastUpdated"].Value = DateTime.Today.Date;
            _cmdInsert.TruncateParameters();
            object o = Convert.ToInt32(_cmdInsert.ExecuteScalar());
            iRet = (int)o;
            return iRet;
        }

        public int DeleteShippingAddress(SqlTransaction tran,int ShipID)
        {
            _cmdDelete.Connection = tran.Connection;
            _cmdDelete.Transaction = tran;
            _cmdDelete.Parameters["@ID"].Value = ShipID;
            iRet = _cmdDelete.ExecuteNonQuery();            
            return iRet;
        }

        public int DeleteShippingAddByCustID(SqlTransaction tran, int CustID)
        {
            sqlDeleteShippingAddByCustID.Connection = tran.Connection;
            sqlDeleteShippingAddByCustID.Transaction = tran;
            sqlDeleteShippingAddByCustID.Parameters["@CustID"].Value = CustID;
            iRet = sqlDeleteShippingAddByCustID.ExecuteNonQuery();
            return iRet;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "17.0.0.0")]
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "17.0.0.0")]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandShippingAddress));
            this._con = new System.Data.SqlClient.SqlConnection();
            this._cmdShippingAddress = new System.Data.SqlClient.SqlCommand();
            this._cmdInsert = new System.Data.SqlClient.SqlCommand();
            this._cmdUpdate = new System.Data.SqlClient.SqlCommand();
            this._cmdDelete = new System.Data.SqlClient.SqlCommand();
            this._cmdChkedit = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectShippingAddByCustID = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteShippingAddByCustID = new System.Data.SqlClient.SqlCommand();
            // 
            // _con
            // 
            this._con.ConnectionString = "Data Source=dbhost.example\\SQL2008;Initial Catalog=WAMV17;User ID=sa";
            this._con.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdSelectShippingAddress
            // 
            this._cmdShippingAddress.CommandText = resources.GetString("cmdSelectShippingAddress.CommandText");
            this._cmdShippingAddress.Connection = this._con;
            this._cmdShippingAddress.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmdInsert
            // 
            this._cmdInsert.CommandText = resources.GetString("cmdInsertShippingAddress.CommandText");
            this._cmdInsert.Connection = this._con;
            this._cmdInsert.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Address", System.Data.SqlDbType.NVarChar, 50, "Address"),
                        new System.Data.SqlClient.SqlParameter("@Address2", System.Data.SqlDbType.NVarChar, 50, "Address2"),
                        new System.Data.SqlClient.SqlParameter("@City", System.Data.SqlDbType.NVarChar, 50, "City"),
                        new System.Data.SqlClient.SqlParameter("@Company", System.Data.SqlDbType.NVarChar, 50, "Company"),
                        new System.Data.SqlClient.SqlParameter("@Country", System.Data.SqlDbType.NVarChar, 20, "Country"),
                        new System.Data.SqlClient.SqlParameter("@CustomerID", System.Data.SqlDbType.Int, 4, "CustomerID"),
                        new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "Name"),
                        new System.Data.SqlClient.SqlParameter("@State", System.Data.SqlDbType.NVarChar, 20, "State"),
                        new System.Data.SqlClient.SqlParameter("@Zip", System.Data.SqlDbType.NVarChar, 15, "Zip"),
                        new System.Data.SqlClient.SqlParameter("@EmailAddress", System.Data.SqlDbType.NVarChar, 255, "EmailAddress"),
                        new System.Data.SqlClient.SqlParameter("@PhoneNumber", System.Data.SqlDbType.NVarChar, 30, "PhoneNumber"),
                        new System.Data.SqlClient.SqlParameter("@FaxNumber", System.Data.SqlDbType.NVarChar, 30, "FaxNumber"),
                        new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated")});
            // 
            // cmdUpdate
            // 
            this._cmdUpdate.CommandText = resources.GetString("cmdUpdateShippingAddress.CommandText");
            this._cmdUpdate.Connection = this._con;
            this._cmdUpdate.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Address", System.Data.SqlDbType.NVarChar, 50, "Address"),
                        new System.Data.SqlClient.SqlParameter("@Address2", System.Data.SqlDbType.NVarChar, 50, "Address2"),
                        new System.Data.SqlClient.SqlParameter("@City", System.Data.SqlDbType.NVarChar, 50, "City"),
                        new System.Data.SqlClient.SqlParameter("@Company", System.Data.SqlDbType.NVarChar, 50, "Company"),
                        new System.Data.SqlClient.SqlParameter("@Country", System.Data.SqlDbType.NVarChar, 20, "Country"),
                        new System.Data.SqlClient.SqlParameter("@CustomerID", System.Data.SqlDbType.Int, 4, "CustomerID"),
                        new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "Name"),
                        new System.Data.SqlClient.SqlParameter("@State", System.Data.SqlDbType.NVarChar, 20, "State"),
                        new System.Data.SqlClient.SqlParameter("@Zip", System.Data.SqlDbType.NVarChar, 15, "Zip"),
                        new System.Data.SqlClient.SqlParameter("@EmailAddress", System.Data.SqlDbType.NVarChar, 255, "EmailAddress"),
                        new System.Data.SqlClient.SqlParameter("@PhoneNumber", System.Data.SqlDbType.NVarChar, 30, "PhoneNumber"),
                        new System.Data.SqlClient.SqlParameter("@FaxNumber", System.Data.SqlDbType.NVarChar, 30, "FaxNumber"),
                        new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated"),
                        new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdDelete
            // 
            this._cmdDelete.CommandText = "DELETE FROM ShipTo\r\nWHERE        (ID = @ID)";
            this._cmdDelete.Connection = this._con;
            this._cmdDelete.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdChkedit
            // 
            this._cmdChkedit.CommandText = "SELECT        LookupCode\r\nFROM            [Check]\r\nWHERE        (ID <> @ID) AND (LookupCode = @Looku" +
                "pCode)";
            this._cmdChkedit.Connection = this._con;
            this._cmdChkedit.Parameters.AddRange(new SqlParameter[] {
                new SqlParameter("@ID", SqlDbType.Int, 4, "ID"),
                new SqlParameter("@LookupCode", SqlDbType.NVarChar, 30, "LookupCode")});
            // 
            // cmdSelectShippingAddByCustID
            // 
            this.sqlSelectShippingAddByCustID.CommandText = resources.GetString("sqlSelectShippingAddByCustID.CommandText");
            this.sqlSelectShippingAddByCustID.Connection = this._con;
            this.sqlSelectShippingAddByCustID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@CustID", System.Data.SqlDbType.Int, 4, "CustomerID")});
            // 
            // sqlDeleteShippingAddByCustID
            // 
            this.sqlDeleteShippingAddByCustID.CommandText = "DELETE FROM ShipTo\r\nWHERE        (CustomerID = @CustID)";
            this.sqlDeleteShippingAddByCustID.Connection = this._con;
            this.sqlDeleteShippingAddByCustID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@CustID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false,
                        ((byte)(0)), ((byte)(0)), "CustomerID", System.Data.DataRowVersion.Original, null)});
        }
    }
}
