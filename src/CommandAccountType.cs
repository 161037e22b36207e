/*
 * Runs two prepared SqlCommands for account types, built once by InitializeComponent: a select of
 * rows for an ID into a new DataSet, and a delete by ID within a caller's transaction.
 */
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
	public class CommandAccountType : Component
	{
		private SqlConnection _connection;

		private SqlCommand _SelectAccountType;

		private SqlCommand _DeleteAccountType;

		private int _rowsAffected = 0;

		public CommandAccountType()
		{
			InitializeComponent();
		}

		public CommandAccountType(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Fill opens and closes con itself when it is closed, and leaves an already open one open.
		/// </summary>
		public DataSet SelectAccountType(SqlConnection con, int ID)
		{
			_SelectAccountType.Connection = con;
			_SelectAccountType.Parameters["@ID"].Value = ID;
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(_SelectAccountType);
			DataSet dataSet = new DataSet();
			sqlDataAdapter.Fill(dataSet);
			return dataSet;
		}

		/// <summary>
		/// Returns the number of rows deleted, so 0 means no AccountType row had that ID.
		/// </summary>
		public int DeleteAccountType(SqlTransaction tran, int ID)
		{
			_DeleteAccountType.Connection = tran.Connection;
			_DeleteAccountType.Transaction = tran;
			_DeleteAccountType.Parameters["@ID"].Value = ID;
			_rowsAffected = _DeleteAccountType.ExecuteNonQuery();
			return _rowsAffected;
		}

		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(CommandAccountType));
			_connection = new System.Data.SqlClient.SqlConnection();
			_SelectAccountType = new System.Data.SqlClient.SqlCommand();
			_DeleteAccountType = new System.Data.SqlClient.SqlCommand();
			_connection.ConnectionString = "Data Source=dbserver.example\\SQL12;Initial Catalog=rmstest;User ID=sa";
			_connection.FireInfoMessageEventOnUserErrors = false;
			_SelectAccountType.CommandText = componentResourceManager.GetString("cmdSelectAccountType.CommandText");
			_SelectAccountType.Connection = _connection;
			_SelectAccountType.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[1]
			{
				new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")
			});
			_DeleteAccountType.CommandText = "DELETE FROM AccountType\r\nWHERE        (ID = @ID)";
			_DeleteAccountType.Connection = _connection;
			_DeleteAccountType.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[1]
			{
				new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null)
			});
		}
	}
}
