/*
 * Keeps one reusable SqlCommand per application-role operation, built in InitializeComponent. Each
 * public method binds a caller's connection or transaction to its command, sets the parameter
 * values and runs it. An update that changes a role also copies that role's privileges and
 * over/short limits onto linked cashiers in the same transaction. Because the commands are fields,
 * parameter values and the bound connection stay set between calls until the next call replaces
 * them.
 */
namespace MELDADEX.RMSPOP.DB
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using System.Collections;


	/// <summary>
	/// Designer component that owns the role commands; callers supply and open connections and
	/// transactions themselves.
	/// </summary>
	public class CommandUserRoles : System.ComponentModel.Component
	{
		#region " Component Designer generated code "

		public CommandUserRoles()
		{
			//This call is required by the Component Designer.
			InitializeComponent();
		}

		public CommandUserRoles(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		#endregion

		#region " Variables "

		private System.Data.SqlClient.SqlConnection sqlConnection1;
		System.Data.SqlClient.SqlCommand cmdSelectUserRoles;
		/// <summary>
		/// Affected-row count of the last update, kept in a field and returned to the caller.
		/// </summary>
		private int intReturnType=0;
		System.Data.SqlClient.SqlCommand cmdInsertUserRoles;
		System.Data.SqlClient.SqlCommand cmdUpdateUserRoles;
		System.Data.SqlClient.SqlCommand cmdDeleteUserRoles;
		System.Data.SqlClient.SqlCommand cmdSelectDuplicateCode;
		System.Data.SqlClient.SqlCommand cmdSelectPosRoleAssignmentInCashier;
		System.Data.SqlClient.SqlCommand cmdUpdatePrivilegesInCashier;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region " Public Methods "
		/// <summary>
		/// Returns a DataSet whose first table holds the role row with this ID, or no rows when
		/// none matches; Fill opens and closes the connection itself if it is closed.
		/// </summary>
		public System.Data.DataSet SelectUserRoles(System.Data.SqlClient.SqlConnection con,int ID)
		{

			cmdSelectUserRoles.Connection=con;

			cmdSelectUserRoles.Parameters["@ID"].Value=ID;

			System.Data.DataSet ds=new DataSet();
			System.Data.SqlClient.SqlDataAdapter da=new SqlDataAdapter(cmdSelectUserRoles);
			da.Fill(ds);
			return ds;

		}

		/// <summary>
		/// Reads Code, Name, PrivilegesType, Privileges, the over/short fields and ID from the
		/// hashtable; a missing key becomes an empty string, or 0 for ID.
		/// </summary>
		public int UpdateUserRoles(System.Data.SqlClient.SqlTransaction tran,System.Collections.Hashtable hsDept)
		{

			cmdUpdateUserRoles.Connection=tran.Connection;
			cmdUpdateUserRoles.Transaction=tran;

			cmdUpdateUserRoles.Parameters["@Code"].Value=Convert.ToString(hsDept["Code"]);
			cmdUpdateUserRoles.Parameters["@Name"].Value=Convert.ToString(hsDept["Name"]);
			cmdUpdateUserRoles.Parameters["@PrivilegesType"].Value=Convert.ToString(hsDept["PrivilegesType"]);
			cmdUpdateUserRoles.Parameters["@Privileges"].Value=Convert.ToString(hsDept["Privileges"]);
			cmdUpdateUserRoles.Parameters["@OverShortLimitType"].Value=Convert.ToString(hsDept["OverShortLimitType"]);
			cmdUpdateUserRoles.Parameters["@MaxOverShortAmount"].Value=Convert.ToString(hsDept["MaxOverShortAmount"]);
			cmdUpdateUserRoles.Parameters["@MaxOverShortPercent"].Value=Convert.ToString(hsDept["MaxOverShortPercent"]);
			cmdUpdateUserRoles.Parameters["@ID"].Value=Convert.ToInt32(hsDept["ID"]);

			intReturnType=cmdUpdateUserRoles.ExecuteNonQuery();

			// The cashier sync runs only when the role row was actually updated, and in the same
			// transaction, so a rollback undoes both.
			if(intReturnType!=0)
			{
				// Updates only cashiers whose login role points at this role and only when the
				// role's PrivilegesType is 1; the text Privileges value goes through varchar(30)
				// to int.
				string query = " UPDATE CASHIER SET Privileges = CONVERT(INT, CONVERT(VARCHAR(30), APPROLE.Privileges))," +
				               " OverShortLimitType = APPROLE.OverShortLimitType, MaxOverShortAmount = APPROLE.MaxOverShortAmount," +
							   " MaxOverShortPercent = APPROLE.MaxOverShortPercent FROM CASHIER C INNER JOIN MELDADEX_LoginRole LR" +
							   " ON C.ID = LR.CashierID INNER JOIN MELDADEX_APPLICATIONROLE APPROLE" +
							   " ON LR.PosRoleID = APPROLE.ID AND APPROLE.PrivilegesType = 1 WHERE LR.PosRoleID = @PosRoleID";
				SqlCommand cmd = new SqlCommand(query, tran.Connection);
				cmd.Transaction = tran;
				cmd.Parameters.AddWithValue("@PosRoleID", Convert.ToInt32(hsDept["ID"]));
				cmd.ExecuteNonQuery(); 
			}

			return intReturnType;

		}

		/// <summary>
		/// Binds to the transaction and returns the first column of the first result row as an int,
		/// which callers use as the new role's ID.
		/// </summary>
		public int InsertUserRoles(System.Data.SqlClient.SqlTransaction tran,System.Collections.Hashtable hsDept)
		{

			cmdInsertUserRoles.Connection=tran.Connection;

			cmdInsertUserRoles.Transaction=tran;


			cmdInsertUserRoles.Parameters["@Code"].Value=Convert.ToString(hsDept["Code"]);
			cmdInsertUserRoles.Parameters["@Name"].Value=Convert.ToString(hsDept["Name"]);
			cmdInsertUserRoles.Parameters["@PrivilegesType"].Value=Convert.ToString(hsDept["PrivilegesType"]);
			cmdInsertUserRoles.Parameters["@Privileges"].Value=Convert.ToString(hsDept["Privileges"]);
			cmdInsertUserRoles.Parameters["@OverShortLimitType"].Value=Convert.ToString(hsDept["OverShortLimitType"]);
			cmdInsertUserRoles.Parameters["@MaxOverShortAmount"].Value=Convert.ToString(hsDept["MaxOverShortAmount"]);
			cmdInsertUserRoles.Parameters["@MaxOverShortPercent"].Value=Convert.ToString(hsDept["MaxOverShortPercent"]);

			object newid=Convert.ToInt32(cmdInsertUserRoles.ExecuteScalar());

			int intNewID =(int)newid;
			return intNewID;
		}

		/// <summary>
		/// Counts login-role rows that use this POS role and have a non-zero CashierID; any result
		/// above 0 means the role is in use.
		/// </summary>
		public int PosRoleAssigned(System.Data.SqlClient.SqlConnection cn, int posRoleID)
		{
			SqlCommand cmdPosRoleAssigned = new SqlCommand("Select count(Id) from MELDADEX_LoginRole where PosRoleId=@PosRoleId and CashierID<>0",cn);
			cmdPosRoleAssigned.Parameters.AddWithValue("@PosRoleId", posRoleID);
			return Convert.ToInt32(cmdPosRoleAssigned.ExecuteScalar());
			
		}

		/// <summary>
		/// Same count as PosRoleAssigned, but matched on ManagerRoleId.
		/// </summary>
		public int ManagerRoleAssigned(System.Data.SqlClient.SqlConnection cn, int managerRoleID)
		{
			SqlCommand cmdPosRoleAssigned = new SqlCommand("Select count(Id) from MELDADEX_LoginRole where ManagerRoleId=@ManagerRoleId and CashierID<>0",cn);
			cmdPosRoleAssigned.Parameters.AddWithValue("@ManagerRoleId", managerRoleID);
			return Convert.ToInt32(cmdPosRoleAssigned.ExecuteScalar());
			
		}



		/// <summary>
		/// Returns the number of rows deleted, 0 when no role has this ID.
		/// </summary>
		public int DeleteUserRole(System.Data.SqlClient.SqlConnection con,int roleID)
		{
			cmdDeleteUserRoles.Connection = con;
			cmdDeleteUserRoles.Parameters["@ID"].Value=roleID;
			int deletedRows=cmdDeleteUserRoles.ExecuteNonQuery();

			return deletedRows;
		}

		/// <summary>
		/// Transactional form of the delete, so it commits or rolls back with the caller's other
		/// steps.
		/// </summary>
		public int DeleteUserRoles(System.Data.SqlClient.SqlTransaction tran,int ID)
		{
			cmdDeleteUserRoles.Connection = tran.Connection;
			cmdDeleteUserRoles.Transaction = tran;
			cmdDeleteUserRoles.Parameters["@ID"].Value=ID;
			return cmdDeleteUserRoles.ExecuteNonQuery();
		}

		/// <summary>
		/// True when another role, with a different ID, already has this Code under the same
		/// privileges type. On edit, pass the role's own ID so its own row is excluded.
		/// </summary>
		public bool SelectDuplicateCode(System.Data.SqlClient.SqlConnection con,int ID,string Code ,int privilegesType)
		{

			cmdSelectDuplicateCode.Connection=con;

			cmdSelectDuplicateCode.Parameters["@ID"].Value=ID;

			cmdSelectDuplicateCode.Parameters["@Code"].Value=Code;

			cmdSelectDuplicateCode.Parameters["@PrivilegesType"].Value=privilegesType;

			System.Data.SqlClient.SqlDataReader dr;
			dr=cmdSelectDuplicateCode.ExecuteReader();

			bool isduplicated=false;
			if(dr.HasRows)
			{
				dr.Read();

				isduplicated=true;
			}

			// Closing the reader frees the connection for the next command on it.
			dr.Close();

			return isduplicated;
		}

		#endregion

		#region " Dispose "
		protected override void  Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		/// <summary>
		/// Creates every command with typed parameters; the insert, update and cashier-privilege
		/// command texts come from the class's resources. For example, Code is declared
		/// NVarChar(20) and Name NVarChar(50).
		/// </summary>
		private void InitializeComponent() {

		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandUserRoles));
		    this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
		    this.cmdSelectUserRoles = new System.Data.SqlClient.SqlCommand();
		    this.cmdInsertUserRoles = new System.Data.SqlClient.SqlCommand();
		    this.cmdUpdateUserRoles = new System.Data.SqlClient.SqlCommand();
		    this.cmdDeleteUserRoles = new System.Data.SqlClient.SqlCommand();
		    this.cmdSelectDuplicateCode = new System.Data.SqlClient.SqlCommand();
		    this.cmdSelectPosRoleAssignmentInCashier = new System.Data.SqlClient.SqlCommand();
		    this.cmdUpdatePrivilegesInCashier = new System.Data.SqlClient.SqlCommand();
		    // 
		    // sqlConnection1
		    // 
		    this.sqlConnection1.ConnectionString = "Data Source=dbhost.example\\SQL2014;Initial Catalog=RMSOLD1;User ID=sa" +
		        "";
		    this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
		    // 
		    // cmdSelectUserRoles
		    // 
		    this.cmdSelectUserRoles.CommandText = "SELECT        ID, Code, Name, PrivilegesType, Privileges, OverShortLimitTy" +
		        "pe, MaxOverShortAmount, MaxOverShortPercent\r\nFROM            MELDADEX_Application" +
		        "Role\r\nWHERE        (ID = @ID)";
		    this.cmdSelectUserRoles.Connection = this.sqlConnection1;
		    this.cmdSelectUserRoles.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
		                    new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
		    // 
		    // cmdInsertUserRoles
		    // 
		    this.cmdInsertUserRoles.CommandText = resources.GetString("cmdInsertUserRoles.CommandText");
		    this.cmdInsertUserRoles.Connection = this.sqlConnection1;
		    this.cmdInsertUserRoles.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
		                    new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 20, "Code"),
		                    new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "Name"),
		                    new System.Data.SqlClient.SqlParameter("@PrivilegesType", System.Data.SqlDbType.SmallInt, 2, "PrivilegesType"),
		                    new System.Data.SqlClient.SqlParameter("@Privileges", System.Data.SqlDbType.NText, 1073741823, "Privileges"),
		                    new System.Data.SqlClient.SqlParameter("@OverShortLimitType", System.Data.SqlDbType.SmallInt, 2, "OverShortLimitType"),
		                    new System.Data.SqlClient.SqlParameter("@MaxOverShortAmount", System.Data.SqlDbType.Money, 8, "MaxOverShortAmount"),
		                    new System.Data.SqlClient.SqlParameter("@MaxOverShortPercent", System.Data.SqlDbType.Float, 8, "MaxOverShortPercent")});
		    // 
		    // cmdUpdateUserRoles
		    // 
		    this.cmdUpdateUserRoles.CommandText = resources.GetString("cmdUpdateUserRoles.CommandText");
		    this.cmdUpdateUserRoles.Connection = this.sqlConnection1;
		    this.cmdUpdateUserRoles.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
		                    new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 20, "Code"),
		                    new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "Name"),
		                    new System.Data.SqlClient.SqlParameter("@PrivilegesType", System.Data.SqlDbType.SmallInt, 2, "PrivilegesType"),
		                    new System.Data.SqlClient.SqlParameter("@Privileges", System.Data.SqlDbType.NText, 1073741823, "Privileges"),
		                    new System.Data.SqlClient.SqlParameter("@OverShortLimitType", System.Data.SqlDbType.SmallInt, 2, "OverShortLimitType"),
		                    new System.Data.SqlClient.SqlParameter("@MaxOverShortAmount", System.Data.SqlDbType.Money, 8, "MaxOverShortAmount"),
		                    new System.Data.SqlClient.SqlParameter("@MaxOverShortPercent", System.Data.SqlDbType.Float, 8, "MaxOverShortPercent"),
		                    new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
		    // 
		    // cmdDeleteUserRoles
		    // 
		    this.cmdDeleteUserRoles.CommandText = "DELETE FROM MELDADEX_ApplicationRole\r\nWHERE        (ID = @ID)";
		    this.cmdDeleteUserRoles.Connection = this.sqlConnection1;
		    this.cmdDeleteUserRoles.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
		                    new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
		    // 
		    // cmdSelectDuplicateCode
		    // 
		    this.cmdSelectDuplicateCode.CommandText = "SELECT        Code\r\nFROM            MELDADEX_ApplicationRole\r\nWHERE        (ID " +
		        "<> @ID) AND (Code = @Code) AND (PrivilegesType = @PrivilegesType)";
		    this.cmdSelectDuplicateCode.Connection = this.sqlConnection1;
		    this.cmdSelectDuplicateCode.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
		                    new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
		                    new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 20, "Code"),
		                    new System.Data.SqlClient.SqlParameter("@PrivilegesType", System.Data.SqlDbType.SmallInt, 2, "PrivilegesType")});
		    // 
		    // cmdSelectPosRoleAssignmentInCashier
		    // 
		    this.cmdSelectPosRoleAssignmentInCashier.CommandText = "SELECT        CashierID\r\nFROM            MELDADEX_LoginRole\r\nWHERE        (" +
		        "PosRoleID = @PosRoleID)";
		    this.cmdSelectPosRoleAssignmentInCashier.Connection = this.sqlConnection1;
		    this.cmdSelectPosRoleAssignmentInCashier.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
		                    new System.Data.SqlClient.SqlParameter("@PosRoleID", System.Data.SqlDbType.Int, 4, "PosRoleID")});
		    // 
		    // cmdUpdatePrivilegesInCashier
		    // 
		    this.cmdUpdatePrivilegesInCashier.CommandText = resources.GetString("cmdUpdatePrivilegesInCashier.CommandText");
		    this.cmdUpdatePrivilegesInCashier.Connection = this.sqlConnection1;
		    this.cmdUpdatePrivilegesInCashier.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
		                    new System.Data.SqlClient.SqlParameter("@PosRoleID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PosRoleID", System.Data.DataRowVersion.Original, null)});
		}

	}
}
