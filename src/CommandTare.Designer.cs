namespace MELDADEX.RMSPOP.DB
{
    public class CommandTare : System.ComponentModel.Component
    {
        private System.Data.SqlClient.SqlConnection connection;

        private System.Data.SqlClient.SqlCommand cmdSelectTare;

        private System.Data.SqlClient.SqlCommand cmdInsertTare;

        private System.Data.SqlClient.SqlCommand cmdUpdateTare;

        private System.Data.SqlClient.SqlCommand cmdDeleteTare;

        private System.Data.SqlClient.SqlCommand cmdSelectDuplicateLabel;

        private System.Data.SqlClient.SqlCommand cmdSelectTenderDescription;

        private int rowsAffected = 0;

        public CommandTare()
        {
            this.InitializeComponent();
        }

        public CommandTare(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            this.InitializeComponent();
        }

        public System.Data.DataSet SelectTare(System.Data.SqlClient.SqlConnection con, int ID)
        {
            this.cmdSelectTare.Connection = con;

            this.cmdSelectTare.Parameters["@ID"].Value = ID;

            System.Data.DataSet dataSet = new System.Data.DataSet();

            System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(this.cmdSelectTare);

            adapter.Fill(dataSet);

            return dataSet;
        }

        public int UpdateTare(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hs)
        {
            this.cmdUpdateTare.Connection = tran.Connection;

            this.cmdUpdateTare.Transaction = tran;

            this.cmdUpdateTare.Parameters["@Weight"].Value = System.Convert.ToDouble(hs["Weight"]);

            this.cmdUpdateTare.Parameters["@Percent"].Value = System.Convert.ToDouble(hs["Percent"]);

            this.cmdUpdateTare.Parameters["@Label"].Value = System.Convert.ToString(hs["Label"]);

            this.cmdUpdateTare.Parameters["@ID"].Value = System.Convert.ToInt32(hs["ID"]);

            this.cmdUpdateTare.Parameters["@LastUpdated"].Value = System.DateTime.Now;

            this.rowsAffected = this.cmdUpdateTare.ExecuteNonQuery();

            return this.rowsAffected;
        }

        public int InsertTare(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hs)
        {
            this.cmdInsertTare.Connection = tran.Connection;

            this.cmdInsertTare.Transaction = tran;

            this.cmdInsertTare.Parameters["@Weight"].Value = System.Convert.ToDouble(hs["Weight"]);

            this.cmdInsertTare.Parameters["@Percent"].Value = System.Convert.ToDouble(hs["Percent"]);

            this.cmdInsertTare.Parameters["@Label"].Value = System.Convert.ToString(hs["Label"]);

            this.cmdInsertTare.Parameters["@LastUpdated"].Value = System.DateTime.Now;

            int newID = System.Convert.ToInt32(this.cmdInsertTare.ExecuteScalar());

            return newID;
        }

        public int AssignedToItems(System.Data.SqlClient.SqlConnection cn, int TareConfigID)
        {
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("select TareConfigID from MELDADEX_WAM_PresetTareDetails where TareConfigID= @TareConfigID", cn);

            command.Parameters.Add("@TareConfigID", System.Data.SqlDbType.Int).Value = TareConfigID;

            return System.Convert.ToInt32(command.ExecuteScalar());
        }

        public int DeleteTare(System.Data.SqlClient.SqlConnection con, int ID)
        {
            this.cmdDeleteTare.Connection = con;

            this.cmdDeleteTare.Parameters["@ID"].Value = ID;

            this.rowsAffected = this.cmdDeleteTare.ExecuteNonQuery();

            return this.rowsAffected;
        }

        public bool SelectDuplicateLabel(System.Data.SqlClient.SqlConnection con, int ID, string Label)
        {
            bool isDuplicate = false;

            this.cmdSelectDuplicateLabel.Connection = con;

            this.cmdSelectDuplicateLabel.Parameters["@ID"].Value = ID;

            this.cmdSelectDuplicateLabel.Parameters["@Label"].Value = Label;

            System.Data.SqlClient.SqlDataReader reader = this.cmdSelectDuplicateLabel.ExecuteReader();

            if (reader.HasRows)
            {
                reader.Read();

                isDuplicate = true;
            }

            reader.Close();

            return isDuplicate;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region COMPONENT DESIGNER

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandTare));

            this.connection = new System.Data.SqlClient.SqlConnection();
            this.cmdSelectTare = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertTare = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateTare = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteTare = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectDuplicateLabel = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectTenderDescription = new System.Data.SqlClient.SqlCommand();

            this.connection.ConnectionString = "Data Source=dbserver.example\\SQL2014;Initial Catalog=posdata;User ID=sa";
            this.connection.FireInfoMessageEventOnUserErrors = false;

            this.cmdSelectTare.CommandText = "SELECT        ID, Weight, [Percent], Label\r\nFROM            MELDADEX_WAM_TareConfig\r\nWHERE        (" +
                    "ID = @ID)";

            this.cmdSelectTare.Connection = this.connection;

            this.cmdSelectTare.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});

            this.cmdInsertTare.CommandText = resources.GetString("cmdInsertTare.CommandText");

            this.cmdInsertTare.Connection = this.connection;

            this.cmdInsertTare.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Weight", System.Data.SqlDbType.Float, 8, "Weight"),
                        new System.Data.SqlClient.SqlParameter("@Percent", System.Data.SqlDbType.Float, 8, "Percent"),
                        new System.Data.SqlClient.SqlParameter("@Label", System.Data.SqlDbType.NVarChar, 200, "Label"),
                        new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated")});

            this.cmdUpdateTare.CommandText = "UPDATE       MELDADEX_WAM_TareConfig\r\nSET                Weight = @Weight, [Percent] =" +
                    " @Percent, Label = @Label, LastUpdated = @LastUpdated\r\nWHERE        (ID = @ID)";

            this.cmdUpdateTare.Connection = this.connection;

            this.cmdUpdateTare.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Weight", System.Data.SqlDbType.Float, 8, "Weight"),
                        new System.Data.SqlClient.SqlParameter("@Percent", System.Data.SqlDbType.Float, 8, "Percent"),
                        new System.Data.SqlClient.SqlParameter("@Label", System.Data.SqlDbType.NVarChar, 200, "Label"),
                        new System.Data.SqlClient.SqlParameter("@LastUpdated", System.Data.SqlDbType.DateTime, 8, "LastUpdated"),
                        new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});

            this.cmdDeleteTare.CommandText = "DELETE FROM MELDADEX_WAM_TareConfig\r\nWHERE        (ID = @ID)";

            this.cmdDeleteTare.Connection = this.connection;

            this.cmdDeleteTare.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});

            this.cmdSelectDuplicateLabel.CommandText = "SELECT        Label\r\nFROM            MELDADEX_WAM_TareConfig\r\nWHERE        (ID " +
                    "<> @ID) AND (Label = @Label)";

            this.cmdSelectDuplicateLabel.Connection = this.connection;

            this.cmdSelectDuplicateLabel.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
                        new System.Data.SqlClient.SqlParameter("@Label", System.Data.SqlDbType.VarChar, 200, "Label")});

            this.cmdSelectTenderDescription.CommandText = resources.GetString("cmdSelectTenderDescription.CommandText");

            this.cmdSelectTenderDescription.Connection = this.connection;

            this.cmdSelectTenderDescription.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@BatchNumber", System.Data.SqlDbType.Int, 4)});
        }

        #endregion COMPONENT DESIGNER
    }
}
