/*
 * Wraps six parameterized SQL commands on the Category table and exposes one method per command.
 * InitializeComponent builds the commands once, when the component is constructed. Read methods
 * take a SqlConnection and return a DataSet or a bool. Write methods take a SqlTransaction and use
 * its connection, so insert, update and delete run inside the caller's transaction. Each call
 * rebinds the shared command's Connection and overwrites its parameter values, so an instance
 * keeps the last call's values until the next call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;

namespace MELDADEX.RMSPOP.DB
{
/// <summary>
/// Summary description for CommandCategory.
/// </summary>
public class CommandCategory: System.ComponentModel.Component
{
    private SqlConnection sqlConnection;
    private SqlCommand cmdSelectCategoryFromID;
    private SqlCommand cmdUpdateCategory;
    private SqlCommand cmdInsertCategory;
    private SqlCommand cmdDeleteCategory;
    private SqlCommand cmdSelectDuplicateCode;
    private SqlCommand cmdSelectCategoryFromDeptID;
    int RecordUpdated = 0;
    private System.ComponentModel.IContainer components = null;
        
    public CommandCategory()
    {
        InitializeComponent();
    }

    public CommandCategory(System.ComponentModel.IContainer container)
    {
        container.Add(this);
        InitializeComponent();
    }

    /// <summary>
    /// Runs the select query stored in resources for this ID. Fill opens con itself if it is closed
    /// and closes it again afterwards, and an ID with no match yields no rows.
    /// </summary>
    public System.Data.DataSet SelectCategoryFromID(System.Data.SqlClient.SqlConnection con,int ID)
    {
        cmdSelectCategoryFromID.Connection = con;
        cmdSelectCategoryFromID.Parameters["@ID"].Value = ID;
        DataSet dsCat = new DataSet();
        SqlDataAdapter da = new SqlDataAdapter(cmdSelectCategoryFromID);
        da.Fill(dsCat);
        return dsCat;
    }

    /// <summary>
    /// Reads the DepartmentID, Code, Name and ID entries from the hashtable and returns the number
    /// of rows changed, which is 0 when no category has that ID. A missing key reads as null, which
    /// Convert.ToInt32 turns into 0 and Convert.ToString into an empty string.
    /// </summary>
    public int UpdateCategory(SqlTransaction tran,Hashtable hsCat)
    {
        // The command must use the transaction's own connection, or ExecuteNonQuery throws because
        // the transaction belongs to a different connection.
        cmdUpdateCategory.Connection = tran.Connection;
        cmdUpdateCategory.Transaction = tran;
        cmdUpdateCategory.Parameters["@DepartmentID"].Value = Convert.ToInt32(hsCat["DepartmentID"]);
        cmdUpdateCategory.Parameters["@Code"].Value = Convert.ToString(hsCat["Code"]);
        cmdUpdateCategory.Parameters["@Name"].Value = Convert.ToString(hsCat["Name"]);
        cmdUpdateCategory.Parameters["@ID"].Value = Convert.ToInt32(hsCat["ID"]);
        RecordUpdated = cmdUpdateCategory.ExecuteNonQuery();
        return RecordUpdated;
    }

    /// <summary>
    /// Takes the same hashtable keys as UpdateCategory except ID, since the database assigns the
    /// new row's ID and this method returns it.
    /// </summary>
    public int InsertCategory(SqlTransaction tran,Hashtable hsCat)
    {
        cmdInsertCategory.Connection = tran.Connection;
        cmdInsertCategory.Transaction = tran;
        cmdInsertCategory.Parameters["@DepartmentID"].Value = Convert.ToInt32(hsCat["DepartmentID"]);
        cmdInsertCategory.Parameters["@Code"].Value = Convert.ToString(hsCat["Code"]);
        cmdInsertCategory.Parameters["@Name"].Value = Convert.ToString(hsCat["Name"]);
        // The command inserts, then selects Scope_Identity(); ExecuteScalar takes that
        // first value, a decimal, which is converted to int.
        object identity = Convert.ToInt32(cmdInsertCategory.ExecuteScalar());
        int identityvalue = (int)identity;
        return identityvalue;
    }

    /// <summary>
    /// Removes the row with categoryID inside the caller's transaction and returns the count
    /// removed, which is 0 when no row has that ID.
    /// </summary>
    public int DeleteCategory(SqlTransaction tran,int categoryID)
    {
        cmdDeleteCategory.Connection = tran.Connection;
        cmdDeleteCategory.Transaction = tran;
        cmdDeleteCategory.Parameters["@ID"].Value = categoryID;
        RecordUpdated = cmdDeleteCategory.ExecuteNonQuery();
        return RecordUpdated;
    }

    /// <summary>
    /// Returns true when some other category already uses Code. Row ID is excluded, so editing
    /// category 5 with its own code gives false, while an ID that matches no row checks the code
    /// against every row. con must already be open, because ExecuteReader, unlike the adapter, does
    /// not open it.
    /// </summary>
    public bool SelectDuplicateCode(SqlConnection con , int ID, string Code)
    {
        bool DuplicateCode = false;
        cmdSelectDuplicateCode.Connection = con;
        cmdSelectDuplicateCode.Parameters["@ID"].Value = ID;
        cmdSelectDuplicateCode.Parameters["@Code"].Value = Code;
        SqlDataReader drReader = cmdSelectDuplicateCode.ExecuteReader(CommandBehavior.SingleResult);
        bool hasRows = drReader.HasRows;
        if(hasRows)
        {
            drReader.Read();
            DuplicateCode = true;
        }
        // Closing the reader frees con so it can run further commands.
        drReader.Close();
        return DuplicateCode;	
    }

    /// <summary>
    /// Lists the ID, Name and DepartmentID of every category whose DepartmentID equals ID, as a
    /// single table.
    /// </summary>
    public System.Data.DataSet SelectCategoryFromDeptID(System.Data.SqlClient.SqlConnection con,int ID)
    {
        cmdSelectCategoryFromDeptID.Connection = con;
        cmdSelectCategoryFromDeptID.Parameters["@DeptID"].Value = ID;
        DataSet dsCat = new DataSet();
        SqlDataAdapter da = new SqlDataAdapter(cmdSelectCategoryFromDeptID);
        da.Fill(dsCat);
        return dsCat;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Disposes components only on an explicit Dispose call, not during finalization.
        if( disposing && components != null )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }


    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandCategory));
        this.sqlConnection = new System.Data.SqlClient.SqlConnection();
        this.cmdSelectCategoryFromID = new System.Data.SqlClient.SqlCommand();
        this.cmdUpdateCategory = new System.Data.SqlClient.SqlCommand();
        this.cmdInsertCategory = new System.Data.SqlClient.SqlCommand();
        this.cmdDeleteCategory = new System.Data.SqlClient.SqlCommand();
        this.cmdSelectDuplicateCode = new System.Data.SqlClient.SqlCommand();
        this.cmdSelectCategoryFromDeptID = new System.Data.SqlClient.SqlCommand();
        // 
        // sqlConnection
        // 
        this.sqlConnection.ConnectionString =
                       "Data Source=DBSERVER\\SQLINSTANCE;Initial Catalog=DATABASE;User ID=USER;Password=PASSWORD";
        this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
        // 
        // cmdSelectCategoryFromID
        // 
        this.cmdSelectCategoryFromID.CommandText = resources.GetString("cmdSelectCategoryFromID.CommandText");
        this.cmdSelectCategoryFromID.Connection = this.sqlConnection;
        this.cmdSelectCategoryFromID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                   new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
        // 
        // cmdUpdateCategory
        // 
        this.cmdUpdateCategory.CommandText = @"UPDATE    Category
SET              DepartmentID = @DepartmentID, Name = @Name, Code = @Code
WHERE     (ID = @ID)";
        this.cmdUpdateCategory.Connection = this.sqlConnection;
        this.cmdUpdateCategory.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                              new System.Data.SqlClient.SqlParameter("@DepartmentID", System.Data.SqlDbType.Int, 4, "DepartmentID"),
                                                                                              new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 30, "Name"),
                                                                                              new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "Code"),
                                                                                              new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
        // 
        // cmdInsertCategory
        // 
        this.cmdInsertCategory.CommandText = @"Insert Into Category (DepartmentID , Name , Code) Values( @DepartmentID, @Name ,@Code)
Select Scope_Identity()";
        this.cmdInsertCategory.Connection = this.sqlConnection;
        this.cmdInsertCategory.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                              new System.Data.SqlClient.SqlParameter("@DepartmentID", System.Data.SqlDbType.Int, 4, "DepartmentID"),
                                                                                              new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 30, "Name"),
                                                                                              new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "Code")});
        // 
        // cmdDeleteCategory
        // 
        this.cmdDeleteCategory.CommandText = @"DELETE FROM Category
WHERE     (ID = @ID)";
        this.cmdDeleteCategory.Connection = this.sqlConnection;
        this.cmdDeleteCategory.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                              new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
        // 
        // cmdSelectDuplicateCode
        // 
        this.cmdSelectDuplicateCode.CommandText = @"SELECT     Code
FROM         Category
WHERE     (ID <> @ID) AND (Code = @Code)";
        this.cmdSelectDuplicateCode.Connection = this.sqlConnection;
        this.cmdSelectDuplicateCode.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                   new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
                                                                                                   new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "Code")});
        // 
        // cmdSelectCategoryFromDeptID
        // 
        this.cmdSelectCategoryFromDeptID.CommandText = @"SELECT        ID, Name, DepartmentID
FROM            Category
WHERE        (DepartmentID = @DeptID)";
        this.cmdSelectCategoryFromDeptID.Connection = this.sqlConnection;
        this.cmdSelectCategoryFromDeptID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                        new System.Data.SqlClient.SqlParameter("@DeptID", System.Data.SqlDbType.Int, 4, "DepartmentID")});
    }
    #endregion
}
}
