/*
 * Wraps the Department table, plus deletion of its Category rows, in SqlCommand objects that
 * InitializeComponent creates once with typed parameters. Lookup methods take a SqlConnection and
 * return a DataSet or a bool. Insert, update and delete methods take a SqlTransaction, attach it
 * to the command and return a new ID or a row count. Department fields come in a Hashtable keyed
 * Code, Name and ID, and each call reassigns the shared command's connection and parameters, so
 * values from one call remain until the next.
 */
namespace MELDADEX.RMSPOP.DB {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.ComponentModel;
    using System.Collections;

    /// <summary>
    /// Summary description for CommandDepartment.
    /// </summary>
    public class CommandDepartment : System.ComponentModel.Component
    {
        /// <summary>
        /// This is the connection the commands start with. Every public method assigns its own
        /// connection before executing.
        /// </summary>
        private System.Data.SqlClient.SqlConnection conn;
        private System.Data.SqlClient.SqlCommand cmdSelectDeptFromID;

        private System.Data.SqlClient.SqlCommand cmdUpdateDepartment;

        private System.Data.SqlClient.SqlCommand cmdInsertDepartment;

        private System.Data.SqlClient.SqlCommand cmdDeleteDepartment;

        private System.Data.SqlClient.SqlCommand cmdSelectAllDepartments;

        /// <summary>
        /// Removes every Category row of one department. It can share a transaction with
        /// DeleteDepartment.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdDeleteCategory;

        /// <summary>
        /// Looks for a different department that has the same code.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdSelectDuplicateCode;

        /// <summary>
        /// Lists the ID and Name of every department, with no filter or ordering.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdSelectAllDepartmentList;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the row count of the last update or delete. Each call overwrites it.
        /// </summary>
        private int RetVal = 0;

        public  CommandDepartment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding this component to the container means disposing the container disposes it too. A
        /// null container throws before the commands are built.
        /// </summary>
        public  CommandDepartment(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        /// <summary> 
        /// Returns Department Data with given ID
        /// </summary>
        /// <param name="con">Connection Object.</param>
        /// <param name="ID">Department ID</param>			
        /// <returns>
        ///  Dataset 
        /// </returns>
        public System.Data.DataSet SelectDepartmentFromID(System.Data.SqlClient.SqlConnection con, Int32 ID) 
        {
			// The adapter opens the connection if it is closed and closes it afterwards.
			cmdSelectDeptFromID.Connection = con;
			cmdSelectDeptFromID.Parameters["@ID"].Value = ID;

			DataSet objDataSet = new DataSet();
			SqlDataAdapter objSqlDataAdapter = new SqlDataAdapter(cmdSelectDeptFromID);
			// An ID that matches no department yields a DataSet whose table has no rows.
			objSqlDataAdapter.Fill(objDataSet);
			return objDataSet;                
        }

        /// <summary>
        ///Update department with given ID
        /// </summary>
        /// <param name="tran">Transaction object</param>
        /// <param name="hsDept">Hashtable fot Department Details</param>
        /// <returns>Number of rows affected</returns>
        public int UpdateDepartment(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsDept) 
        {
			// The command's Transaction must match the one active on the connection, so both are
			// taken from tran.
			this.cmdUpdateDepartment.Connection = tran.Connection;        
			cmdUpdateDepartment.Transaction = tran;
			// A missing key becomes an empty string. The parameters are NVarChar 17 and 30, so
			// SqlClient cuts longer values to those sizes; for example, a 20-character code is
			// sent as its first 17 characters.
			cmdUpdateDepartment.Parameters["@Code"].Value = Convert.ToString(hsDept["Code"]);
			cmdUpdateDepartment.Parameters["@Name"].Value = Convert.ToString(hsDept["Name"]);
			// A missing ID converts to 0, so only a row whose ID is 0 could be updated.
			cmdUpdateDepartment.Parameters["@ID"].Value = Convert.ToInt32(hsDept["ID"]);
			// The result is the number of rows changed, which is 0 when no department has that ID.
			RetVal=cmdUpdateDepartment.ExecuteNonQuery();

			return RetVal;
        }

        /// <summary>
        ///Insert New Department
        /// </summary>
        /// <param name="tran">Transaction object</param>
        /// <param name="hsDept">Hashtable fot Department Details</param>
        /// <returns>ID of the new department</returns>
        public int InsertDepartment(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsDept) 
        {
           
            object objResult;
            int intResult;

			// The transaction is attached for the same reason as in UpdateDepartment.
			this.cmdInsertDepartment.Connection = tran.Connection;
			cmdInsertDepartment.Transaction = tran ;
			// The INSERT and SELECT SCOPE_IDENTITY() run as one batch, so the scalar is the
			// identity generated by this insert and not by another session or a trigger.
			cmdInsertDepartment.Parameters["@Code"].Value  = Convert.ToString(hsDept["Code"]);
			cmdInsertDepartment.Parameters["@Name"].Value = Convert.ToString(hsDept["Name"]);			
			// SCOPE_IDENTITY returns a numeric value, so it is converted to int here. A missing
			// Code or Name is inserted as an empty string.
			objResult=Convert.ToInt32(cmdInsertDepartment.ExecuteScalar());
					
			// objResult already holds a boxed int, so this cast only unboxes it.
			intResult=(int)objResult;
			
			return intResult;

        }


        /// <summary>
        ///Delete Department detail with given ID
        /// </summary>
        /// <param name="tran">Transaction object</param>
        /// <param name="ID">Department ID</param>
        /// <returns>Number of rows affected</returns>
        public int DeleteDepartment(System.Data.SqlClient.SqlTransaction tran, Int32 ID) 
        {
			// Category rows for this department are not touched here; DeleteCategory removes them.
			// Passing the same transaction to both lets them commit or roll back together.
			cmdDeleteDepartment.Connection = tran.Connection;        
			cmdDeleteDepartment.Transaction = tran;
			cmdDeleteDepartment.Parameters["@ID"].Value = ID;
			RetVal = cmdDeleteDepartment.ExecuteNonQuery();
			return RetVal;
        }

        /// <summary> 
        /// Returns Department Data with Category
        /// </summary>
        /// <param name="con">Connection Object.</param>		
        /// <returns>
        ///  Dataset 
        /// </returns>
        public System.Data.DataSet SelectAllDepartments(System.Data.SqlClient.SqlConnection con) 
        {
			// The command text comes from the resource file and takes no parameters.
			cmdSelectAllDepartments.Connection = con;			
			DataSet objDataSet = new DataSet();
			SqlDataAdapter objSqlDataAdapter = new SqlDataAdapter(cmdSelectAllDepartments);
			objSqlDataAdapter.Fill(objDataSet);
			return objDataSet;                
        }

        /// <summary>
        ///Delete all category with given departent ID
        /// </summary>
        /// <param name="tran">Transaction object</param>
        /// <param name="departmentID">Department ID</param>
        /// <returns>Number of rows affected</returns>
        public int DeleteCategory(System.Data.SqlClient.SqlTransaction tran, int departmentID) 
        {
			cmdDeleteCategory.Connection = tran.Connection;        
			cmdDeleteCategory.Transaction = tran;
			cmdDeleteCategory.Parameters["@DepartmentID"].Value =departmentID;
			// The result is how many categories were deleted, which is 0 for a department without
			// any.
			RetVal = cmdDeleteCategory.ExecuteNonQuery();
			return RetVal;
        }

        /// <summary>
        /// Reports whether a department other than ID already uses Code. With (ID 1, "A1") and (ID
        /// 2, "B2") stored, a call with (2, "A1") returns true, while (1, "A1") returns false
        /// because the only match is the excluded row.
        /// </summary>
        public bool SelectDuplicateCode(System.Data.SqlClient.SqlConnection con, Int32 ID, String Code) 
        {
            bool SelectDuplicate = false;
			this.cmdSelectDuplicateCode.Connection = con;			
			this.cmdSelectDuplicateCode.Parameters["@ID"].Value = ID;
			this.cmdSelectDuplicateCode.Parameters["@Code"].Value = Code;
	
			// SingleResult tells the provider that only one result set is expected. con must
			// already be open, because ExecuteReader does not open it.
			SqlDataReader objSqlDataReader = cmdSelectDuplicateCode.ExecuteReader (CommandBehavior.SingleResult);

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

        /// <summary> 
        /// Returns Department Data
        /// </summary>
        /// <param name="con">Connection Object.</param>		
        /// <returns>
        ///  Dataset 
        /// </returns>
        public System.Data.DataSet SelectAllDepartmentList(System.Data.SqlClient.SqlConnection con) 
        {
			// Gives one table with the ID and Name columns of every department.
			cmdSelectAllDepartmentList.Connection = con;			
			DataSet objDataSet = new DataSet();
			SqlDataAdapter objSqlDataAdapter = new SqlDataAdapter(cmdSelectAllDepartmentList);
			objSqlDataAdapter.Fill(objDataSet);
			return objDataSet;                
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandDepartment));
			this.conn = new System.Data.SqlClient.SqlConnection();
			this.cmdSelectDeptFromID = new System.Data.SqlClient.SqlCommand();
			this.cmdUpdateDepartment = new System.Data.SqlClient.SqlCommand();
			this.cmdInsertDepartment = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteDepartment = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectAllDepartments = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteCategory = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectDuplicateCode = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectAllDepartmentList = new System.Data.SqlClient.SqlCommand();
			// 
			// conn
			// 
			this.conn.ConnectionString = "Data Source=sqlserver.example\\SQL2008;Initial Catalog=WAMV17;User ID=sa;Password=<password>";
			this.conn.FireInfoMessageEventOnUserErrors = false;
			// 
			// cmdSelectDeptFromID
			// 
			this.cmdSelectDeptFromID.CommandText = resources.GetString("cmdSelectDeptFromID.CommandText");
			this.cmdSelectDeptFromID.Connection = this.conn;
			this.cmdSelectDeptFromID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
			// 
			// cmdUpdateDepartment
			// 
			this.cmdUpdateDepartment.CommandText = "UPDATE    Department\r\nSET              code = @Code, Name = @Name\r\nWHERE     (ID = @ID)";
			this.cmdUpdateDepartment.Connection = this.conn;
			this.cmdUpdateDepartment.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "code"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 30, "Name"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdInsertDepartment
			// 
			this.cmdInsertDepartment.CommandText = "INSERT INTO Department\r\n                      (Code, Name)\r\nVALUES     (@Code,@Name)\r\n                          SELECT     SCOPE_IDENTITY()";
			this.cmdInsertDepartment.Connection = this.conn;
			this.cmdInsertDepartment.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "code"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 30, "Name")});
			// 
			// cmdDeleteDepartment
			// 
			this.cmdDeleteDepartment.CommandText = "DELETE FROM Department\r\nWHERE     (ID = @ID)";
			this.cmdDeleteDepartment.Connection = this.conn;
			this.cmdDeleteDepartment.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdSelectAllDepartments
			// 
			this.cmdSelectAllDepartments.CommandText = resources.GetString("cmdSelectAllDeptWithCat.CommandText");
			this.cmdSelectAllDepartments.Connection = this.conn;
			// 
			// cmdDeleteCategory
			// 
			this.cmdDeleteCategory.CommandText = "DELETE FROM Category\r\nWHERE     (DepartmentID = @DepartmentID)";
			this.cmdDeleteCategory.Connection = this.conn;
			this.cmdDeleteCategory.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@DepartmentID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DepartmentID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdSelectDuplicateCode
			// 
			this.cmdSelectDuplicateCode.CommandText = "SELECT     code\r\nFROM         Department\r\nWHERE     (ID <> @ID) AND (cod" +
    "e = @Code)";
			this.cmdSelectDuplicateCode.Connection = this.conn;
			this.cmdSelectDuplicateCode.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "code")});
			// 
			// cmdSelectAllDepartmentList
			// 
			this.cmdSelectAllDepartmentList.CommandText = "SELECT        ID, Name\r\nFROM            Department";
			this.cmdSelectAllDepartmentList.Connection = this.conn;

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
