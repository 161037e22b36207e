using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace MELDADEX.RMSPOP.DB
{
    public class CommandPanel : System.ComponentModel.Component
	{
        System.Data.SqlClient.SqlConnection sqlConnection;
        System.Data.SqlClient.SqlCommand cmdSelectPanel;
        System.Data.SqlClient.SqlCommand cmdInsertPanel;
        System.Data.SqlClient.SqlCommand cmdUpdatePanel;
        System.Data.SqlClient.SqlCommand cmdSelectDuplicateName;
        System.Data.SqlClient.SqlCommand cmdDeletePanel;
        
        int rowsAffected = 0;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


        public CommandPanel()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandPanel));
            this.sqlConnection = new System.Data.SqlClient.SqlConnection();
            this.cmdSelectPanel = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertPanel = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdatePanel = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectDuplicateName = new System.Data.SqlClient.SqlCommand();
            this.cmdDeletePanel = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=sqlhost2.example\\SQL2014;Initial Catalog=MELDADEXDemo1;User ID=sa";
            this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdSelectPanel
            // 
            this.cmdSelectPanel.CommandText = @"SELECT        ID, Name, Description, Data, Version
FROM            MELDADEX_Panel
WHERE        (ID = @ID)";
            this.cmdSelectPanel.Connection = this.sqlConnection;
            this.cmdSelectPanel.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmdInsertPanel
            // 
            this.cmdInsertPanel.CommandText = resources.GetString("cmdInsertPanel.CommandText");
            this.cmdInsertPanel.Connection = this.sqlConnection;
            this.cmdInsertPanel.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 50, "Name"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.VarChar, 2147483647, "Description"),
            new System.Data.SqlClient.SqlParameter("@Data", System.Data.SqlDbType.NText, 2147483647, "Data"),
            new System.Data.SqlClient.SqlParameter("@Version", System.Data.SqlDbType.VarChar, 7, "Version")});
            // 
            // cmdUpdatePanel
            // 
            this.cmdUpdatePanel.CommandText = @"UPDATE       MELDADEX_Panel
SET                Name = @Name, Description = @Description, Data = @Data, Version = @Version
WHERE        (ID = @ID)";
            this.cmdUpdatePanel.Connection = this.sqlConnection;
            this.cmdUpdatePanel.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 50, "Name"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.VarChar, 2147483647, "Description"),
            new System.Data.SqlClient.SqlParameter("@Data", System.Data.SqlDbType.NText, 2147483647, "Data"),
            new System.Data.SqlClient.SqlParameter("@Version", System.Data.SqlDbType.VarChar, 7, "Version"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdSelectDuplicateName
            // 
            this.cmdSelectDuplicateName.CommandText = @"SELECT        Name
FROM            MELDADEX_Panel
WHERE        (ID <> @ID) AND (Name = @Name)";
            this.cmdSelectDuplicateName.Connection = this.sqlConnection;
            this.cmdSelectDuplicateName.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 50, "Name")});
            // 
            // cmdDeletePanel
            // 
            this.cmdDeletePanel.CommandText = @"DELETE FROM MELDADEX_Panel
WHERE        (ID = @ID)";
            this.cmdDeletePanel.Connection = this.sqlConnection;
            this.cmdDeletePanel.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
		}
		#endregion


		public CommandPanel(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		public DataSet SelectPanel(SqlConnection con, int ID)
		{
			this.cmdSelectPanel.Connection = con;
			this.cmdSelectPanel.Parameters["@ID"].Value = ID;

			System.Data.DataSet data_set = new DataSet();
			System.Data.SqlClient.SqlDataAdapter data_adapter = new SqlDataAdapter(this.cmdSelectPanel);
			data_adapter.Fill(data_set);

			return data_set;
		}

        public int UpdatePanel(SqlTransaction tran, Hashtable hsDept)
        {
            this.cmdUpdatePanel.Connection = tran.Connection;
            this.cmdUpdatePanel.Transaction = tran;
            this.cmdUpdatePanel.Parameters["@Name"].Value = Convert.ToString(hsDept["Name"]);
            this.cmdUpdatePanel.Parameters["@Description"].Value = Convert.ToString(hsDept["Description"]);
            this.cmdUpdatePanel.Parameters["@Data"].Value = Convert.ToString(hsDept["Data"]);
            this.cmdUpdatePanel.Parameters["@Version"].Value = Convert.ToString(hsDept["Version"]);
            this.cmdUpdatePanel.Parameters["@ID"].Value = Convert.ToInt32(hsDept["ID"]);

            rowsAffected = this.cmdUpdatePanel.ExecuteNonQuery();

            return rowsAffected;
        }

        public int InsertPanel(SqlTransaction tran, Hashtable hsDept)
        {
            this.cmdInsertPanel.Connection = tran.Connection;
            this.cmdInsertPanel.Transaction = tran;
            this.cmdInsertPanel.Parameters["@Name"].Value = Convert.ToString(hsDept["Name"]);
            this.cmdInsertPanel.Parameters["@Description"].Value = Convert.ToString(hsDept["Description"]);
            this.cmdInsertPanel.Parameters["@Data"].Value = Convert.ToString(hsDept["Data"]);
            this.cmdInsertPanel.Parameters["@Version"].Value = Convert.ToString(hsDept["Version"]);
            object result;

            result = Convert.ToInt32(this.cmdInsertPanel.ExecuteScalar());

            return (int)result;
        }

        public int DeletePanel(SqlTransaction tran, int ID)
        {
            this.cmdDeletePanel.Connection = tran.Connection;
            this.cmdDeletePanel.Transaction = tran;
            this.cmdDeletePanel.Parameters["@ID"].Value = ID;

            rowsAffected = this.cmdDeletePanel.ExecuteNonQuery();

            return rowsAffected;
        }

        public bool SelectDuplicateName(SqlConnection con, int ID, string Name)
        {
            this.cmdSelectDuplicateName.Connection = con;
            this.cmdSelectDuplicateName.Parameters["@ID"].Value = ID;
            this.cmdSelectDuplicateName.Parameters["@Name"].Value = Name;
            bool result = false;
            SqlDataReader reader;

            reader = this.cmdSelectDuplicateName.ExecuteReader();

            bool hasRow = reader.HasRows;

            if ( hasRow == true)
            {
                reader.Read();
                result = true;
            }

            reader.Close();

            return result;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
	}
}
