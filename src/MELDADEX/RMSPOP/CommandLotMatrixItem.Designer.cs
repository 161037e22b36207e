namespace MELDADEX.RMSPOP
{
    public class CommandLotMatrixItem : System.ComponentModel.Component
    {
        private System.Data.SqlClient.SqlConnection sqlConnection;
        private System.Data.SqlClient.SqlCommand cmdSelectMatrixItemLookupCode;
        private System.Data.SqlClient.SqlCommand cmdInsertItemClass;
        private System.Data.SqlClient.SqlCommand cmdUpdateItemClass;
        private System.Data.SqlClient.SqlCommand cmdInsertItemClassComp;
        private System.Data.SqlClient.SqlCommand cmdUpdateItemClassComp;
        private System.Data.SqlClient.SqlCommand cmdSelectDimensionFromID;
        private int _Result = 0;

        private System.ComponentModel.IContainer components = null;

        public CommandLotMatrixItem()
        {
            InitializeComponent();

        }

        public CommandLotMatrixItem(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }


        public System.Data.DataSet CheckItemLookupCode(string ItemLookupCode)
        {
            this.cmdSelectMatrixItemLookupCode.Parameters["@ItemLookupCode"].Value = ItemLookupCode;
            System.Data.SqlClient.SqlDataAdapter myDA = new System.Data.SqlClient.SqlDataAdapter(cmdSelectMatrixItemLookupCode);
            System.Data.DataSet myDataSet = new System.Data.DataSet();
            myDA.Fill(myDataSet);
            return myDataSet;
        }

        public System.Data.DataSet SelectDimensionFromID(System.Data.SqlClient.SqlConnection con, int ID)
        {
            cmdSelectDimensionFromID.Connection = con;
            cmdSelectDimensionFromID.Parameters["@ID"].Value = ID;
            System.Data.DataSet myDataSet = new System.Data.DataSet();
            System.Data.SqlClient.SqlDataAdapter myDA = new System.Data.SqlClient.SqlDataAdapter(cmdSelectDimensionFromID);
            myDA.Fill(myDataSet);
            return myDataSet;
        }

        public int UpdateItemClass(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsItemClass)
        {
            this.cmdUpdateItemClass.Connection = tran.Connection;
            this.cmdUpdateItemClass.Transaction = tran;
            this.cmdUpdateItemClass.Parameters["@ID"].Value = hsItemClass["ID"];
            this.cmdUpdateItemClass.Parameters["@Description"].Value = hsItemClass["Description"];
            this.cmdUpdateItemClass.Parameters["@Dimensions"].Value = hsItemClass["Dimensions"];
            this.cmdUpdateItemClass.Parameters["@Title1"].Value = hsItemClass["Title1"];
            this.cmdUpdateItemClass.Parameters["@Title2"].Value = hsItemClass["Title2"];
            this.cmdUpdateItemClass.Parameters["@Title3"].Value = hsItemClass["Title3"];
            this.cmdUpdateItemClass.Parameters["@ClassType"].Value = hsItemClass["ClassType"];
            this.cmdUpdateItemClass.Parameters["@UseComponentPrice"].Value = hsItemClass["UseComponentPrice"];
            this.cmdUpdateItemClass.Parameters["@HQID"].Value = hsItemClass["HQID"];
            this.cmdUpdateItemClass.Parameters["@ItemLookupCode"].Value = hsItemClass["ItemLookupCode"];
            this.cmdUpdateItemClass.Parameters["@Notes"].Value = hsItemClass["Notes"];
            this.cmdUpdateItemClass.Parameters["@DepartmentID"].Value = hsItemClass["DepartmentID"];
            this.cmdUpdateItemClass.Parameters["@CategoryID"].Value = hsItemClass["CategoryID"];
            this.cmdUpdateItemClass.Parameters["@Price"].Value = hsItemClass["Price"];
            this.cmdUpdateItemClass.Parameters["@Cost"].Value = hsItemClass["Cost"];
            this.cmdUpdateItemClass.Parameters["@SupplierID"].Value = hsItemClass["SupplierID"];
            this.cmdUpdateItemClass.Parameters["@BarcodeFormat"].Value = hsItemClass["BarcodeFormat"];
            this.cmdUpdateItemClass.Parameters["@SubDescription1"].Value = hsItemClass["SubDescription1"];
            this.cmdUpdateItemClass.Parameters["@SubDescription2"].Value = hsItemClass["SubDescription2"];
            this.cmdUpdateItemClass.Parameters["@SubDescription3"].Value = hsItemClass["SubDescription3"];
            this.cmdUpdateItemClass.Parameters["@TaxID"].Value = hsItemClass["TaxID"];
            _Result = this.cmdUpdateItemClass.ExecuteNonQuery();
            return _Result;
        }


        public int UpdateItemClassComp(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsItemClassComp)
        {
            this.cmdUpdateItemClassComp.Connection = tran.Connection;
            this.cmdUpdateItemClassComp.Transaction = tran;
            this.cmdUpdateItemClassComp.Parameters["@ID"].Value = hsItemClassComp["ID"];
            this.cmdUpdateItemClassComp.Parameters["@ItemClassID"].Value = hsItemClassComp["ItemClassID"];
            this.cmdUpdateItemClassComp.Parameters["@ItemID"].Value = hsItemClassComp["ItemID"];
            this.cmdUpdateItemClassComp.Parameters["@Quantity"].Value = hsItemClassComp["Quantity"];
            this.cmdUpdateItemClassComp.Parameters["@Detail1"].Value = hsItemClassComp["Detail1"];
            this.cmdUpdateItemClassComp.Parameters["@Detail2"].Value = hsItemClassComp["Detail2"];
            this.cmdUpdateItemClassComp.Parameters["@Detail3"].Value = hsItemClassComp["Detail3"];
            this.cmdUpdateItemClassComp.Parameters["@LastUpdated"].Value = hsItemClassComp["LastUpdated"];
            this.cmdUpdateItemClassComp.Parameters["@Price"].Value = hsItemClassComp["Price"];
            _Result = this.cmdUpdateItemClassComp.ExecuteNonQuery();
            return _Result;
        }


        public int InsertItemClass( System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsItemClass)
        {
            object outID;
            this.cmdInsertItemClass.Connection = tran.Connection;
            this.cmdInsertItemClass.Transaction = tran;
            this.cmdInsertItemClass.Parameters["@Description"].Value = hsItemClass["Description"];
            this.cmdInsertItemClass.Parameters["@Dimensions"].Value = hsItemClass["Dimensions"];
            this.cmdInsertItemClass.Parameters["@Title1"].Value = hsItemClass["Title1"];
            this.cmdInsertItemClass.Parameters["@Title2"].Value = hsItemClass["Title2"];
            this.cmdInsertItemClass.Parameters["@Title3"].Value = hsItemClass["Title3"];
            this.cmdInsertItemClass.Parameters["@ClassType"].Value = hsItemClass["ClassType"];
            this.cmdInsertItemClass.Parameters["@UseComponentPrice"].Value = hsItemClass["UseComponentPrice"];
            this.cmdInsertItemClass.Parameters["@HQID"].Value = hsItemClass["HQID"];
            this.cmdInsertItemClass.Parameters["@ItemLookupCode"].Value = hsItemClass["ItemLookupCode"];
            this.cmdInsertItemClass.Parameters["@Notes"].Value = hsItemClass["Notes"];
            this.cmdInsertItemClass.Parameters["@DepartmentID"].Value = hsItemClass["DepartmentID"];
            this.cmdInsertItemClass.Parameters["@CategoryID"].Value = hsItemClass["CategoryID"];
            this.cmdInsertItemClass.Parameters["@Price"].Value = hsItemClass["Price"];
            this.cmdInsertItemClass.Parameters["@Cost"].Value = hsItemClass["Cost"];
            this.cmdInsertItemClass.Parameters["@SupplierID"].Value = hsItemClass["SupplierID"];
            this.cmdInsertItemClass.Parameters["@BarcodeFormat"].Value = hsItemClass["BarcodeFormat"];
            this.cmdInsertItemClass.Parameters["@SubDescription1"].Value = hsItemClass["SubDescription1"];
            this.cmdInsertItemClass.Parameters["@SubDescription2"].Value = hsItemClass["SubDescription2"];
            this.cmdInsertItemClass.Parameters["@SubDescription3"].Value = hsItemClass["SubDescription3"];
            this.cmdInsertItemClass.Parameters["@TaxID"].Value = hsItemClass["TaxID"];
            outID = System.Convert.ToInt32(this.cmdInsertItemClass.ExecuteScalar());
            _Result = (int)outID;
            return _Result;
        }


        public int InsertItemClassComp(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsItemClassComp)
        {
            object outID;

            this.cmdInsertItemClassComp.Connection = tran.Connection;
            this.cmdInsertItemClassComp.Transaction = tran;
            this.cmdInsertItemClassComp.Parameters["@ItemClassID"].Value = hsItemClassComp["ItemClassID"];
            this.cmdInsertItemClassComp.Parameters["@ItemID"].Value = hsItemClassComp["ItemID"];
            this.cmdInsertItemClassComp.Parameters["@Quantity"].Value = hsItemClassComp["Quantity"];
            this.cmdInsertItemClassComp.Parameters["@Detail1"].Value = hsItemClassComp["Detail1"];
            this.cmdInsertItemClassComp.Parameters["@Detail2"].Value = hsItemClassComp["Detail2"];
            this.cmdInsertItemClassComp.Parameters["@Detail3"].Value = hsItemClassComp["Detail3"];
            this.cmdInsertItemClassComp.Parameters["@LastUpdated"].Value = hsItemClassComp["LastUpdated"];
            this.cmdInsertItemClassComp.Parameters["@Price"].Value = hsItemClassComp["Price"];
            outID = System.Convert.ToInt32(this.cmdInsertItemClassComp.ExecuteScalar());
            _Result = (int)outID;
            return _Result;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandLotMatrixItem));
            this.sqlConnection = new System.Data.SqlClient.SqlConnection();
            this.cmdSelectDimensionFromID = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertItemClass = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateItemClass = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertItemClassComp = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateItemClassComp = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectMatrixItemLookupCode = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = MELDADEX.APP.Core.Shared.AppSettings.Database.ConnectionString;
            this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdSelectDimensionFromID
            // 
            this.cmdSelectDimensionFromID.CommandText = resources.GetString("cmdSelectLotMatrixItem.CommandText");
            this.cmdSelectDimensionFromID.Connection = this.sqlConnection;
            this.cmdSelectDimensionFromID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmdInsertItemClass
            // 
            this.cmdInsertItemClass.CommandText = resources.GetString("cmdInsertItemClass.CommandText");
            this.cmdInsertItemClass.Connection = this.sqlConnection;
            this.cmdInsertItemClass.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
            new System.Data.SqlClient.SqlParameter("@Dimensions", System.Data.SqlDbType.SmallInt, 2, "Dimensions"),
            new System.Data.SqlClient.SqlParameter("@Title1", System.Data.SqlDbType.NVarChar, 20, "Title1"),
            new System.Data.SqlClient.SqlParameter("@Title2", System.Data.SqlDbType.NVarChar, 20, "Title2"),
            new System.Data.SqlClient.SqlParameter("@Title3", System.Data.SqlDbType.NVarChar, 20, "Title3"),
            new System.Data.SqlClient.SqlParameter("@ClassType", System.Data.SqlDbType.SmallInt, 2, "ClassType"),
            new System.Data.SqlClient.SqlParameter("@UseComponentPrice", System.Data.SqlDbType.Bit, 1, "UseComponentPrice"),
            new System.Data.SqlClient.SqlParameter("@HQID", System.Data.SqlDbType.Int, 4, "HQID"),
            new System.Data.SqlClient.SqlParameter("@ItemLookupCode", System.Data.SqlDbType.NVarChar, 25, "ItemLookupCode"),
            new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.NText, 1073741823, "Notes"),
            new System.Data.SqlClient.SqlParameter("@DepartmentID", System.Data.SqlDbType.Int, 4, "DepartmentID"),
            new System.Data.SqlClient.SqlParameter("@CategoryID", System.Data.SqlDbType.Int, 4, "CategoryID"),
            new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"),
            new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"),
            new System.Data.SqlClient.SqlParameter("@SupplierID", System.Data.SqlDbType.Int, 4, "SupplierID"),
            new System.Data.SqlClient.SqlParameter("@BarcodeFormat", System.Data.SqlDbType.SmallInt, 2, "BarcodeFormat"),
            new System.Data.SqlClient.SqlParameter("@SubDescription1", System.Data.SqlDbType.NVarChar, 30, "SubDescription1"),
            new System.Data.SqlClient.SqlParameter("@SubDescription2", System.Data.SqlDbType.NVarChar, 30, "SubDescription2"),
            new System.Data.SqlClient.SqlParameter("@SubDescription3", System.Data.SqlDbType.NVarChar, 30, "SubDescription3"),
            new System.Data.SqlClient.SqlParameter("@TaxID", System.Data.SqlDbType.Int, 4, "TaxID")});
            // 
            // cmdUpdateItemClass
            // 
            this.cmdUpdateItemClass.CommandText = resources.GetString("cmdUpdateItemClass.CommandText");
            this.cmdUpdateItemClass.Connection = this.sqlConnection;
            this.cmdUpdateItemClass.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
            new System.Data.SqlClient.SqlParameter("@Dimensions", System.Data.SqlDbType.SmallInt, 2, "Dimensions"),
            new System.Data.SqlClient.SqlParameter("@Title1", System.Data.SqlDbType.NVarChar, 20, "Title1"),
            new System.Data.SqlClient.SqlParameter("@Title2", System.Data.SqlDbType.NVarChar, 20, "Title2"),
            new System.Data.SqlClient.SqlParameter("@Title3", System.Data.SqlDbType.NVarChar, 20, "Title3"),
            new System.Data.SqlClient.SqlParameter("@ClassType", System.Data.SqlDbType.SmallInt, 2, "ClassType"),
            new System.Data.SqlClient.SqlParameter("@UseComponentPrice", System.Data.SqlDbType.Bit, 1, "UseComponentPrice"),
            new System.Data.SqlClient.SqlParameter("@HQID", System.Data.SqlDbType.Int, 4, "HQID"),
            new System.Data.SqlClient.SqlParameter("@ItemLookupCode", System.Data.SqlDbType.NVarChar, 25, "ItemLookupCode"),
            new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.NText, 1073741823, "Notes"),
            new System.Data.SqlClient.SqlParameter("@DepartmentID", System.Data.SqlDbType.Int, 4, "DepartmentID"),
            new System.Data.SqlClient.SqlParameter("@CategoryID", System.Data.SqlDbType.Int, 4, "CategoryID"),
            new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"),
            new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"),
            new System.Data.SqlClient.SqlParameter("@SupplierID", System.Data.SqlDbType.Int, 4, "SupplierID"),
            new System.Data.SqlClient.SqlParameter("@BarcodeFormat", System.Data.SqlDbType.SmallInt, 2, "BarcodeFormat"),
            new System.Data.SqlClient.SqlParameter("@SubDescription1", System.Data.SqlDbType.NVarChar, 30, "SubDescription1"),
            new System.Data.SqlClient.SqlParameter("@SubDescription2", System.Data.SqlDbType.NVarChar, 30, "SubDescription2"),
            new System.Data.SqlClient.SqlParameter("@SubDescription3", System.Data.SqlDbType.NVarChar, 30, "SubDescription3"),
            new System.Data.SqlClient.SqlParameter("@TaxID", System.Data.SqlDbType.Int, 4, "TaxID"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdInsertItemClassComp
            // 
            this.cmdInsertItemClassComp.CommandText = resources.GetString("cmdInsertItemClassComp.CommandText");
            this.cmdInsertItemClassComp.Connection = this.sqlConnection;
            this.cmdInsertItemClassComp.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemClassID", System.Data.SqlDbType.Int, 4, "ItemClassID"),
            new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID"),
            new System.Data.SqlClient.SqlParameter("@Quantity", System.Data.SqlDbType.Float, 8, "Quantity"),
            new System.Data.SqlClient.SqlParameter("@Detail1", System.Data.SqlDbType.NVarChar, 30, "Detail1"),
            new System.Data.SqlClient.SqlParameter("@Detail2", System.Data.SqlDbType.NVarChar, 30, "Detail2"),
            new System.Data.SqlClient.SqlParameter("@Detail3", System.Data.SqlDbType.NVarChar, 30, "Detail3"),
            new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated"),
            new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price")});

            // 
            // cmdUpdateItemClassComp
            // 
            this.cmdUpdateItemClassComp.CommandText = resources.GetString("cmdUpdateItemClassComp.CommandText");
            this.cmdUpdateItemClassComp.Connection = this.sqlConnection;
            this.cmdUpdateItemClassComp.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemClassID", System.Data.SqlDbType.Int, 4, "ItemClassID"),
            new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.Int, 4, "ItemID"),
            new System.Data.SqlClient.SqlParameter("@Quantity", System.Data.SqlDbType.Float, 8, "Quantity"),
            new System.Data.SqlClient.SqlParameter("@Detail1", System.Data.SqlDbType.NVarChar, 30, "Detail1"),
            new System.Data.SqlClient.SqlParameter("@Detail2", System.Data.SqlDbType.NVarChar, 30, "Detail2"),
            new System.Data.SqlClient.SqlParameter("@Detail3", System.Data.SqlDbType.NVarChar, 30, "Detail3"),
            new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated"),
            new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});

            // 
            // cmdSelectMatrixItemLookupCode
            // 
            this.cmdSelectMatrixItemLookupCode.CommandText = "SELECT        ID, ItemLookupCode\r\nFROM            ItemClass\r\nWHERE        (ItemLookupCode" +
                " = @ItemLookupCode)";
            this.cmdSelectMatrixItemLookupCode.Connection = this.sqlConnection;
            this.cmdSelectMatrixItemLookupCode.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ItemLookupCode", System.Data.SqlDbType.NVarChar, 25, "ItemLookupCode")});

        }

    }
}
